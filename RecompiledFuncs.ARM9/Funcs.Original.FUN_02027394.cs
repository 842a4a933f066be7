/*
 * Runs one emulated ARM routine on the structure whose address arrives in R0, keeping that address
 * in R5 while it pushes R4-R7 and R14 and reserves 180 bytes of locals. Bits of the halfword at
 * +314 and of the word at +4 choose the route: a short bit-2 route, a route that passes two
 * pointer triples to FUN_01FF8E0C, or one of two longer routes. The longer routes turn the
 * halfwords at +260, +262 and +264 into table entries and products scaled down by 4096, write the
 * words at +232 to +240, and add the +300 triple into +44 to +52. Every route except the bit-2 one
 * meets at 0x0202790a for four shared calls, then sets a halfword flag at a fixed address that
 * selects how fields at that address are filled. Each call is bracketed so that an unwinding
 * callee either stops this routine or resumes it at the call's return label, which also appears in
 * the resume list at entry.
 */
#pragma warning disable CS8981, CS0234, CS8073, CS0162

using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            //Source Address: 0x02027394
            public static void FUN_02027394(RecompContext ctx) {
                // NoteEntry runs before the resume check, so it is recorded both for a resumed
                // entry and for a fresh call. NoteBlock, the first event check and the prologue
                // below are all bypassed when a pending resume is accepted, because the accepted
                // label is entered with a goto.
                Recomp.NoteEntry(0x02027394);
                // Bit 0 of R14 only carries the instruction-set state. It is cleared here so the
                // comparison at the end tests plain halfword-aligned addresses.
                uint returnAddress = ctx.R14 & ~1u;
                // A pending resume means an earlier run was suspended at one of the labels below.
                // Each label is offered to TakePendingResume in address order, and the first one
                // accepted is entered directly. This path skips the prologue, so the 200-byte
                // frame (20 saved bytes plus 180 local bytes) pushed by the suspended run must
                // still be on the emulated stack. It also skips every R5/R6 setup, so those
                // registers must hold what they held when the run was suspended. Any new call site
                // or branch label needs a matching entry in this list.
                if (Recomp.HasPendingResume) {
                    // 0x020273ae is the return point of FUN_01FF98BC on the bit-2 route. A resume
                    // here continues with the step that advances R5 by 8 and then calls
                    // FUN_01FF9898, so R5 must still be the unadvanced structure base at that
                    // moment or the second call gets the wrong address.
                    if (Recomp.TakePendingResume(0x020273ae)) { goto L_020273ae; }
                    // 0x020273b8 comes after R5 has been advanced by 8. The code after this label
                    // only charges cycles and jumps to 0x02027afa, and the tail code there does
                    // not itself read R5, so a resume at this address needs just the pushed
                    // 200-byte frame.
                    if (Recomp.TakePendingResume(0x020273b8)) { goto L_020273b8; }
                    if (Recomp.TakePendingResume(0x020273ba)) { goto L_020273ba; }
                    if (Recomp.TakePendingResume(0x020273e2)) { goto L_020273e2; }
                    if (Recomp.TakePendingResume(0x020273fa)) { goto L_020273fa; }
                    if (Recomp.TakePendingResume(0x020273fc)) { goto L_020273fc; }
                    // 0x02027406 is both a call return point and the target of the backward jump
                    // from the first long route. The code there rebuilds R0 and R1 from R5 before
                    // calling FUN_01FF87E8, so a resume at this address depends on R5 and the
                    // frame, not on anything left in R0-R3.
                    if (Recomp.TakePendingResume(0x02027406)) { goto L_02027406; }
                    if (Recomp.TakePendingResume(0x02027412)) { goto L_02027412; }
                    if (Recomp.TakePendingResume(0x02027414)) { goto L_02027414; }
                    // A resume at 0x02027426 lands on a zero test of R0, so it depends on R0 still
                    // holding the FUN_020290F0 result. If that test continues to 0x0202742c, the
                    // table code there forms its halfword offsets from R6, which must therefore
                    // still be 314.
                    if (Recomp.TakePendingResume(0x02027426)) { goto L_02027426; }
                    if (Recomp.TakePendingResume(0x0202742a)) { goto L_0202742a; }
                    if (Recomp.TakePendingResume(0x0202742c)) { goto L_0202742c; }
                    if (Recomp.TakePendingResume(0x02027488)) { goto L_02027488; }
                    if (Recomp.TakePendingResume(0x0202749a)) { goto L_0202749a; }
                    if (Recomp.TakePendingResume(0x020274a2)) { goto L_020274a2; }
                    if (Recomp.TakePendingResume(0x020274aa)) { goto L_020274aa; }
                    if (Recomp.TakePendingResume(0x020274b8)) { goto L_020274b8; }
                    if (Recomp.TakePendingResume(0x020274c2)) { goto L_020274c2; }
                    if (Recomp.TakePendingResume(0x020274d2)) { goto L_020274d2; }
                    if (Recomp.TakePendingResume(0x020274dc)) { goto L_020274dc; }
                    if (Recomp.TakePendingResume(0x020274f0)) { goto L_020274f0; }
                    if (Recomp.TakePendingResume(0x020274f8)) { goto L_020274f8; }
                    if (Recomp.TakePendingResume(0x02027502)) { goto L_02027502; }
                    if (Recomp.TakePendingResume(0x0202750c)) { goto L_0202750c; }
                    if (Recomp.TakePendingResume(0x02027516)) { goto L_02027516; }
                    if (Recomp.TakePendingResume(0x02027550)) { goto L_02027550; }
                    if (Recomp.TakePendingResume(0x0202755a)) { goto L_0202755a; }
                    if (Recomp.TakePendingResume(0x0202755c)) { goto L_0202755c; }
                    if (Recomp.TakePendingResume(0x02027568)) { goto L_02027568; }
                    // The join label 0x02027572 reads [sp+28], [sp+20], [sp+16], [sp+12], R7 and
                    // R4 without recomputing any of them, and the arithmetic after it reads the
                    // triple at sp+144 to sp+152. A resume here therefore depends on all of these
                    // still holding the suspended run's values.
                    if (Recomp.TakePendingResume(0x02027572)) { goto L_02027572; }
                    if (Recomp.TakePendingResume(0x0202758e)) { goto L_0202758e; }
                    if (Recomp.TakePendingResume(0x020275a6)) { goto L_020275a6; }
                    if (Recomp.TakePendingResume(0x020275bc)) { goto L_020275bc; }
                    if (Recomp.TakePendingResume(0x020275be)) { goto L_020275be; }
                    if (Recomp.TakePendingResume(0x020275d2)) { goto L_020275d2; }
                    if (Recomp.TakePendingResume(0x020275d4)) { goto L_020275d4; }
                    if (Recomp.TakePendingResume(0x020275e0)) { goto L_020275e0; }
                    if (Recomp.TakePendingResume(0x020275ee)) { goto L_020275ee; }
                    if (Recomp.TakePendingResume(0x020275f0)) { goto L_020275f0; }
                    if (Recomp.TakePendingResume(0x020275f6)) { goto L_020275f6; }
                    if (Recomp.TakePendingResume(0x0202761a)) { goto L_0202761a; }
                    if (Recomp.TakePendingResume(0x0202761c)) { goto L_0202761c; }
                    if (Recomp.TakePendingResume(0x02027640)) { goto L_02027640; }
                    if (Recomp.TakePendingResume(0x02027642)) { goto L_02027642; }
                    if (Recomp.TakePendingResume(0x02027654)) { goto L_02027654; }
                    if (Recomp.TakePendingResume(0x02027656)) { goto L_02027656; }
                    if (Recomp.TakePendingResume(0x02027660)) { goto L_02027660; }
                    if (Recomp.TakePendingResume(0x02027688)) { goto L_02027688; }
                    if (Recomp.TakePendingResume(0x0202768a)) { goto L_0202768a; }
                    if (Recomp.TakePendingResume(0x0202768e)) { goto L_0202768e; }
                    if (Recomp.TakePendingResume(0x020276a8)) { goto L_020276a8; }
                    if (Recomp.TakePendingResume(0x020276ca)) { goto L_020276ca; }
                    // After 0x020276e8 the code reads only R5, and memory through it, before
                    // jumping back to 0x02027406. A resume at this address therefore needs no
                    // other live register, only R5 and the frame.
                    if (Recomp.TakePendingResume(0x020276e8)) { goto L_020276e8; }
                    if (Recomp.TakePendingResume(0x0202770a)) { goto L_0202770a; }
                    if (Recomp.TakePendingResume(0x02027714)) { goto L_02027714; }
                    if (Recomp.TakePendingResume(0x02027780)) { goto L_02027780; }
                    if (Recomp.TakePendingResume(0x020277a4)) { goto L_020277a4; }
                    if (Recomp.TakePendingResume(0x020277be)) { goto L_020277be; }
                    if (Recomp.TakePendingResume(0x020277c0)) { goto L_020277c0; }
                    if (Recomp.TakePendingResume(0x020277d4)) { goto L_020277d4; }
                    if (Recomp.TakePendingResume(0x020277d6)) { goto L_020277d6; }
                    if (Recomp.TakePendingResume(0x020277e0)) { goto L_020277e0; }
                    if (Recomp.TakePendingResume(0x020277f0)) { goto L_020277f0; }
                    if (Recomp.TakePendingResume(0x020277f2)) { goto L_020277f2; }
                    if (Recomp.TakePendingResume(0x020277f6)) { goto L_020277f6; }
                    if (Recomp.TakePendingResume(0x0202781a)) { goto L_0202781a; }
                    if (Recomp.TakePendingResume(0x0202781c)) { goto L_0202781c; }
                    if (Recomp.TakePendingResume(0x02027840)) { goto L_02027840; }
                    if (Recomp.TakePendingResume(0x02027842)) { goto L_02027842; }
                    if (Recomp.TakePendingResume(0x02027856)) { goto L_02027856; }
                    if (Recomp.TakePendingResume(0x02027858)) { goto L_02027858; }
                    if (Recomp.TakePendingResume(0x02027862)) { goto L_02027862; }
                    if (Recomp.TakePendingResume(0x02027872)) { goto L_02027872; }
                    if (Recomp.TakePendingResume(0x02027874)) { goto L_02027874; }
                    if (Recomp.TakePendingResume(0x02027878)) { goto L_02027878; }
                    if (Recomp.TakePendingResume(0x02027896)) { goto L_02027896; }
                    if (Recomp.TakePendingResume(0x020278b8)) { goto L_020278b8; }
                    if (Recomp.TakePendingResume(0x020278d6)) { goto L_020278d6; }
                    if (Recomp.TakePendingResume(0x02027902)) { goto L_02027902; }
                    if (Recomp.TakePendingResume(0x0202790a)) { goto L_0202790a; }
                    if (Recomp.TakePendingResume(0x02027914)) { goto L_02027914; }
                    if (Recomp.TakePendingResume(0x0202791e)) { goto L_0202791e; }
                    if (Recomp.TakePendingResume(0x0202792a)) { goto L_0202792a; }
                    if (Recomp.TakePendingResume(0x02027938)) { goto L_02027938; }
                    if (Recomp.TakePendingResume(0x02027948)) { goto L_02027948; }
                    if (Recomp.TakePendingResume(0x0202794a)) { goto L_0202794a; }
                    if (Recomp.TakePendingResume(0x0202795c)) { goto L_0202795c; }
                    if (Recomp.TakePendingResume(0x02027972)) { goto L_02027972; }
                    if (Recomp.TakePendingResume(0x0202798e)) { goto L_0202798e; }
                    if (Recomp.TakePendingResume(0x020279aa)) { goto L_020279aa; }
                    if (Recomp.TakePendingResume(0x020279bc)) { goto L_020279bc; }
                    if (Recomp.TakePendingResume(0x020279d8)) { goto L_020279d8; }
                    if (Recomp.TakePendingResume(0x020279e4)) { goto L_020279e4; }
                    // A resume at 0x02027a02 goes straight into the zero test of R0 and then into
                    // the box stores. Those stores use R4, R6 and R7 as they were before
                    // FUN_02062660 ran, so all three registers must carry the suspended run's
                    // values.
                    if (Recomp.TakePendingResume(0x02027a02)) { goto L_02027a02; }
                    if (Recomp.TakePendingResume(0x02027a12)) { goto L_02027a12; }
                    if (Recomp.TakePendingResume(0x02027a3a)) { goto L_02027a3a; }
                    if (Recomp.TakePendingResume(0x02027a4e)) { goto L_02027a4e; }
                    if (Recomp.TakePendingResume(0x02027a88)) { goto L_02027a88; }
                    if (Recomp.TakePendingResume(0x02027a9a)) { goto L_02027a9a; }
                    if (Recomp.TakePendingResume(0x02027ad8)) { goto L_02027ad8; }
                    if (Recomp.TakePendingResume(0x02027afa)) { goto L_02027afa; }
                    // 0x02027b08 is the last resume point: only the zero store and the epilogue
                    // follow it. The epilogue reads its five saved words at R13+180, so R13 must
                    // still be the lowered local-area pointer when execution resumes here.
                    if (Recomp.TakePendingResume(0x02027b08)) { goto L_02027b08; }
                }
                // FetchCycles always takes a 32-byte-aligned base (0x02027380, 0x020273a0, ...)
                // and a count charged from that line. A stretch that crosses a line boundary is
                // charged as two terms, as here.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027380, 6, true) + CPUTiming.FetchCycles(0x020273a0, 2, true);
                // NoteBlock and the event check are keyed on the entry address. Like the prologue,
                // they run only on a fresh call, because a resumed entry jumps past them to its
                // label.
                Recomp.NoteBlock(ctx, 0x02027394);
                // Scheduler events due by now run before the prologue touches the stack. The same
                // check is repeated at 0x02027406 because that label is also reached by a backward
                // jump.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02027394); }
                // The entry R13 is kept in sp so that all five stores address sp-20 to sp-4 from
                // one base. R13 itself is lowered only after the stores, and the epilogue raises
                // it by the same 200 bytes in total.
                uint sp = ctx.R13;
                uint addr0 = sp - 20u;
                // Pushes R4-R7 and R14 at sp-20 to sp-1, lowest register at the lowest address.
                // The epilogue reads the same five slots in the same order, so both sides must
                // change together.
                Memory.Write32(addr0 + 0, ctx.R4);
                Memory.Write32(addr0 + 4, ctx.R5);
                Memory.Write32(addr0 + 8, ctx.R6);
                Memory.Write32(addr0 + 12, ctx.R7);
                Memory.Write32(addr0 + 16, ctx.R14);
                // The word count passed to SequentialSaving must equal the number of consecutive
                // words written (5 here); the same holds for every block transfer below.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 5, true);
                // R13 drops first by 20 and then by 180. The epilogue mirrors this: it adds 180
                // before reading the saved words and adds 20 after reading them, so the two
                // amounts must stay paired.
                ctx.R13 = sp - 20u;
                // 180 bytes of locals. The highest slot used is the 12-byte copy at sp+168, which
                // ends exactly at sp+180. Anything larger would overlap the saved R4.
                ctx.R13 = ctx.R13 - 180u;
                // R6 = 314 is the offset of the flag halfword. Several routes derive neighbouring
                // offsets from it: 314-18 = 296, 314-22 = 292, and 314-54, -52, -50 = 260, 262,
                // 264. Changing R6 before those points would change every offset derived from it.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027670u);
                ctx.R6 = (uint)(314u);
                // The structure pointer stays in R5 for the whole routine. Offsets such as +44,
                // +232, +244, +256, +260 and +314 are all relative to it. R5 changes only in the
                // two view-box branches, at 0x02027a2a and 0x02027ae0.
                ctx.R5 = (uint)(ctx.R0);
                // Halfword loads zero-extend, so bits 16 to 31 of R0 are clear and each pair of
                // shifts below isolates exactly one flag bit. R0 is not reloaded before the bit-1
                // test at 0x020273ba, so it must reach that label unchanged.
                ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + ctx.R6));
                // Shifting left 29 then right 31 isolates bit 2 of the halfword at +314. For
                // example, 0x0004 gives 1 and 0x0003 gives 0. When the bit is set, only the two
                // calls below run before the tail at 0x02027afa.
                ctx.R1 = (uint)(ctx.R0 << 29);
                uint shifted1 = ctx.R1 >> 31;
                ctx.Z = shifted1 == 0u;
                ctx.R1 = (uint)(shifted1);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020273ba, true);
                    goto L_020273ba;
                }
                // Bit 2 path. It makes the same two calls that open 0x0202790a (R5+104 and R5+8,
                // each with its own constant), then skips all movement and view-box work.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020273a0, 5, true);
                ctx.R0 = (uint)(ctx.R5);
                // The literal for this constant is charged at 0x02027674. The same value is loaded
                // again at 0x0202790a, but there its cycle charge is taken from 0x02027a68, so the
                // two call sites are costed from different literal addresses.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027674u);
                ctx.R1 = (uint)(34699116u);
                uint lhs1 = ctx.R0;
                uint rhs1 = 104u;
                uint sum1 = lhs1 + rhs1;
                ctx.N = (int)sum1 < 0;
                ctx.Z = sum1 == 0u;
                ctx.C = sum1 < lhs1;
                ctx.V = (int)((lhs1 ^ sum1) & (rhs1 ^ sum1)) < 0;
                ctx.R0 = (uint)(sum1);
                // Calls to the 0x01FF.... routines are charged a flat 2 cycles. Calls to the other
                // targets use a JumpCycles lookup instead.
                Scheduler.Cycles += 2;
                // Every call in this routine follows one pattern. R14 gets the return label's
                // address with bit 0 set. PushActiveCall and PopActiveCall bracket the call with
                // the same address with bit 0 clear. If the callee leaves the runtime unwinding,
                // the routine returns at once, leaving its pushed frame in place, unless
                // TryResumeAt accepts this exact label, in which case execution continues from it.
                // The R14 value, both Push/Try addresses, the label name and the resume-list entry
                // must all agree.
                ctx.R14 = (uint)(0x020273af);
                Recomp.PushActiveCall(0x020273ae);
                Funcs.FUN_01FF98BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020273ae)) { return; }
                L_020273ae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020273a0, 5, true);
                // On this route R5 is advanced to base+8 and then copied into R0 by an add of 0.
                // Nothing after the jump to 0x02027afa reads R5 here, and the epilogue reloads the
                // saved R5, so the advanced value does not reach the caller.
                ctx.R5 = (uint)(ctx.R5 + 8u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027678u);
                ctx.R1 = (uint)(34699184u);
                uint lhs2 = ctx.R5;
                uint rhs2 = 0u;
                uint sum2 = lhs2 + rhs2;
                ctx.N = (int)sum2 < 0;
                ctx.Z = sum2 == 0u;
                ctx.C = sum2 < lhs2;
                ctx.V = (int)((lhs2 ^ sum2) & (rhs2 ^ sum2)) < 0;
                ctx.R0 = (uint)(sum2);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x020273b9);
                Recomp.PushActiveCall(0x020273b8);
                Funcs.FUN_01FF9898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020273b8)) { return; }
                L_020273b8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020273a0, 1, true);
                // Skips both the movement update and the view-box update. Only the bit clear, the
                // FUN_0201C810 call and the zero store at the tail still run.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027afa, true);
                goto L_02027afa;
                L_020273ba:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020273a0, 3, true);
                // Shifting left 30 then right 31 isolates bit 1 of the halfword still in R0. When
                // it is clear, control goes to the path at 0x02027414, where R6 still holds 314.
                ctx.R0 = (uint)(ctx.R0 << 30);
                uint shifted2 = ctx.R0 >> 31;
                ctx.Z = shifted2 == 0u;
                ctx.R0 = (uint)(shifted2);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027414, true);
                    goto L_02027414;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020273c0, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202767cu);
                ctx.R3 = (uint)(34482956u);
                // Copies 12 bytes from the constant address to sp+168 as two words plus one word.
                // R3 and R2 are advanced by 8 so the third word follows. FUN_01FF8E0C at
                // 0x020273fc later receives sp+168 in R1.
                ctx.R2 = (uint)(ctx.R13 + 168u);
                uint blockBase1 = ctx.R3;
                uint blockAddr1 = blockBase1;
                // The first two words are read as one two-word block and written as another, and
                // each transfer is charged with SequentialSaving over 2 words. The third word uses
                // single Loads.Word and Memory.Write32 accesses at source+8 and sp+176.
                ctx.R0 = Memory.Read32(blockAddr1);
                ctx.R1 = Memory.Read32(blockAddr1 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(blockAddr1, 2, false);
                ctx.R3 = (uint)(blockBase1 + 8u);
                uint blockBase2 = ctx.R2;
                uint blockAddr2 = blockBase2;
                Memory.Write32(blockAddr2, ctx.R0);
                Memory.Write32(blockAddr2 + 4u, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(blockAddr2, 2, true);
                ctx.R2 = (uint)(blockBase2 + 8u);
                // R0 now holds the third source word. It is stored at sp+176 only after R6 is
                // adjusted, so the 12-byte copy is complete before R0 is reused for the +296
                // pointer.
                ctx.R0 = Loads.Word(ctx.R3);
                // R6 becomes 314-18 = 296 on this path only. The 0x02027414 path never reaches
                // this line and still sees 314.
                ctx.R6 = (uint)(ctx.R6 - 18u);
                Memory.Write32(ctx.R2, ctx.R0);
                // Loads the pointer stored at +296 and tests the three words it addresses. If all
                // three are zero, the routine jumps to 0x020273fa and then straight to 0x0202790a.
                // If any is nonzero, it goes on to the second triple.
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R6));
                ctx.R1 = (uint)(Loads.Word(ctx.R0));
                uint test1 = ctx.R1;
                ctx.Z = test1 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020273e2, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020273c0, 3, true);
                    // Each further word is tested only while the earlier ones were zero. For
                    // example, the words 0, 5, 0 stop at the second test and go to 0x020273e2. The
                    // words 0, 0, 0 fall through all three tests to 0x020273fa.
                    ctx.R1 = (uint)(Loads.Word(ctx.R0 + 4u));
                    uint test2 = ctx.R1;
                    ctx.Z = test2 == 0u;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020273e2, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020273c0, 2, true) + CPUTiming.FetchCycles(0x020273e0, 1, true);
                        ctx.R1 = (uint)(Loads.Word(ctx.R0 + 8u));
                        uint test3 = ctx.R1;
                        ctx.Z = test3 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020273fa, true);
                            goto L_020273fa;
                        }
                    }
                }
                // Reached when the first triple has a nonzero word. 73<<2 = 292, so this tests the
                // three words behind the pointer stored at +292.
                L_020273e2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020273e0, 6, true);
                ctx.R1 = (uint)(73u);
                ctx.R1 = (uint)(ctx.R1 << 2);
                // R2 keeps the +292 pointer and becomes the third argument of FUN_01FF8E0C at
                // 0x020273fc. R0 still holds the +296 pointer here, because this label does not
                // touch it.
                ctx.R2 = (uint)(Loads.Word(ctx.R5 + ctx.R1));
                ctx.R1 = (uint)(Loads.Word(ctx.R2));
                uint test4 = ctx.R1;
                ctx.Z = test4 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020273fc, true);
                    goto L_020273fc;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020273e0, 3, true);
                ctx.R1 = (uint)(Loads.Word(ctx.R2 + 4u));
                uint test5 = ctx.R1;
                ctx.Z = test5 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020273fc, true);
                    goto L_020273fc;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020273e0, 3, true);
                ctx.R1 = (uint)(Loads.Word(ctx.R2 + 8u));
                uint test6 = ctx.R1;
                ctx.Z = test6 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020273fc, true);
                    goto L_020273fc;
                }
                // Reached when either tested triple is all zero. The movement update is skipped in
                // that case, but the calls at 0x0202790a still run.
                L_020273fa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020273e0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202790a, true);
                goto L_0202790a;
                L_020273fc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020273e0, 2, true) + CPUTiming.FetchCycles(0x02027400, 3, true);
                // The arguments for FUN_01FF8E0C on this route are R0 = the +296 pointer, R1 =
                // sp+168 (the 12-byte copy), R2 = the +292 pointer and R3 = R5+8. The calls at
                // 0x020276e8 and 0x020278d6 use the same four-argument shape, with R5+232 as R0.
                ctx.R3 = (uint)(ctx.R5);
                ctx.R1 = (uint)(ctx.R13 + 168u);
                uint lhs3 = ctx.R3;
                uint rhs3 = 8u;
                uint sum3 = lhs3 + rhs3;
                ctx.N = (int)sum3 < 0;
                ctx.Z = sum3 == 0u;
                ctx.C = sum3 < lhs3;
                ctx.V = (int)((lhs3 ^ sum3) & (rhs3 ^ sum3)) < 0;
                ctx.R3 = (uint)(sum3);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x02027407);
                Recomp.PushActiveCall(0x02027406);
                Funcs.FUN_01FF8E0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027406)) { return; }
                L_02027406:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027400, 6, true);
                // Also entered by the jump back from 0x02027708. Both callers expect
                // FUN_01FF87E8(R5+8, R5+56) to run next, followed by 0x0202790a.
                Recomp.NoteBlock(ctx, 0x02027406);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02027406); }
                // R0 = R5+8 and R1 = R5+56 are rebuilt from R5 here. As a result, neither the
                // return from FUN_01FF8E0C nor the backward jump from the first long route has to
                // leave anything in R0-R3.
                ctx.R0 = (uint)(ctx.R5);
                ctx.R1 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 8u);
                uint lhs4 = ctx.R1;
                uint rhs4 = 56u;
                uint sum4 = lhs4 + rhs4;
                ctx.N = (int)sum4 < 0;
                ctx.Z = sum4 == 0u;
                ctx.C = sum4 < lhs4;
                ctx.V = (int)((lhs4 ^ sum4) & (rhs4 ^ sum4)) < 0;
                ctx.R1 = (uint)(sum4);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x02027413);
                Recomp.PushActiveCall(0x02027412);
                Funcs.FUN_01FF87E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027412)) { return; }
                L_02027412:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027400, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202790a, true);
                goto L_0202790a;
                L_02027414:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027400, 5, true);
                // R6 is still 314 here, so 314-22 = 292. If the pointer at +292 is zero, the
                // routine goes through 0x0202742a to 0x0202770a.
                ctx.R0 = (uint)(ctx.R6);
                ctx.R0 = (uint)(ctx.R0 - 22u);
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                uint test7 = ctx.R0;
                ctx.Z = test7 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202742a, true);
                    goto L_0202742a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027400, 1, true) + CPUTiming.FetchCycles(0x02027420, 3, true);
                // R0 still holds the nonzero +292 pointer and goes to FUN_020290F0 as its first
                // argument. R1 = R5+244 is the second argument.
                ctx.R1 = (uint)(ctx.R5);
                uint lhs5 = ctx.R1;
                uint rhs5 = 244u;
                uint sum5 = lhs5 + rhs5;
                ctx.N = (int)sum5 < 0;
                ctx.Z = sum5 == 0u;
                ctx.C = sum5 < lhs5;
                ctx.V = (int)((lhs5 ^ sum5) & (rhs5 ^ sum5)) < 0;
                ctx.R1 = (uint)(sum5);
                // FUN_020290F0 is called with the pointer from +292 and R5+244. A zero result
                // sends control to 0x0202770a. Any other result continues to the table lookups at
                // 0x0202742c.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020290f0, false);
                ctx.R14 = (uint)(0x02027427);
                Recomp.PushActiveCall(0x02027426);
                Funcs.FUN_020290F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027426)) { return; }
                L_02027426:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027420, 2, true);
                // Only whether FUN_020290F0 returned zero matters. A nonzero result continues to
                // the table lookups. A zero result joins the null-pointer case at 0x0202742a and
                // ends up testing bit 0 of the word at +4 at 0x0202770a.
                uint test8 = ctx.R0;
                ctx.Z = test8 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202742c, true);
                    goto L_0202742c;
                }
                L_0202742a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027420, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202770a, true);
                goto L_0202770a;
                L_0202742c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027420, 10, true) + CPUTiming.FetchCycles(0x02027440, 16, true) + CPUTiming.FetchCycles(0x02027460, 13, true);
                ctx.R0 = (uint)(ctx.R6);
                // Offsets 314-54 = 260, 314-52 = 262 and 314-50 = 264 are the three angle-like
                // halfwords. Each one is read unsigned, so shifting right by 4 gives an index from
                // 0 to 4095.
                ctx.R0 = (uint)(ctx.R0 - 54u);
                ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + ctx.R0));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027680u);
                // R1 holds the table base for all six signed reads on this route and is not
                // reloaded between them. The second long route at 0x02027714 instead reloads the
                // same base, and charges for the literal, before each read.
                ctx.R1 = (uint)(34462712u);
                ctx.R0 = (uint)((int)ctx.R0 >> 4);
                // Each index selects a pair of signed 16-bit entries in the table at the loaded
                // constant. The first entry is at byte index*4 and the second at index*4+2. For
                // example, halfword 0x4000 gives index 1024, so the entries are at bytes 4096 and
                // 4098.
                ctx.R2 = (uint)(ctx.R0 << 1);
                ctx.R0 = (uint)(ctx.R2 << 1);
                ctx.R0 = (uint)(Loads.SignedHalfword(ctx.R1 + ctx.R0));
                // Slot map after these lookups. From +260: first entry to [sp+16], second to R4.
                // From +262: first to [sp+20], second to R7. From +264: first to [sp+28], second
                // to [sp+12]. R4 and R7 must survive the calls that follow.
                Memory.Write32(ctx.R13 + 16u, ctx.R0);
                // R2 holds index*2, so (index*2+1)*2 = index*4+2 is the byte offset of the pair's
                // second entry. For example, index 1024 gives R2 = 2048, and 2049*2 = 4098.
                ctx.R0 = (uint)(ctx.R2 + 1u);
                ctx.R0 = (uint)(ctx.R0 << 1);
                ctx.R4 = (uint)(Loads.SignedHalfword(ctx.R1 + ctx.R0));
                ctx.R0 = (uint)(ctx.R6);
                ctx.R0 = (uint)(ctx.R0 - 52u);
                ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + ctx.R0));
                ctx.R0 = (uint)((int)ctx.R0 >> 4);
                ctx.R2 = (uint)(ctx.R0 << 1);
                ctx.R0 = (uint)(ctx.R2 << 1);
                ctx.R0 = (uint)(Loads.SignedHalfword(ctx.R1 + ctx.R0));
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 = (uint)(ctx.R2 + 1u);
                ctx.R0 = (uint)(ctx.R0 << 1);
                ctx.R7 = (uint)(Loads.SignedHalfword(ctx.R1 + ctx.R0));
                ctx.R0 = (uint)(ctx.R6);
                ctx.R0 = (uint)(ctx.R0 - 50u);
                ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + ctx.R0));
                // For the +264 halfword the code keeps index*2 in R0 and index*4 in R2 at the same
                // time. Both entries are therefore fetched before either is stored, and the order
                // of the two stores below does not depend on a reload.
                ctx.R0 = (uint)((int)ctx.R0 >> 4);
                ctx.R0 = (uint)(ctx.R0 << 1);
                ctx.R2 = (uint)(ctx.R0 << 1);
                uint lhs6 = ctx.R0;
                uint rhs6 = 1u;
                uint sum6 = lhs6 + rhs6;
                ctx.V = (int)((lhs6 ^ sum6) & (rhs6 ^ sum6)) < 0;
                ctx.R0 = (uint)(sum6);
                ctx.R2 = (uint)(Loads.SignedHalfword(ctx.R1 + ctx.R2));
                ctx.R0 = (uint)(ctx.R0 << 1);
                ctx.R0 = (uint)(Loads.SignedHalfword(ctx.R1 + ctx.R0));
                Memory.Write32(ctx.R13 + 28u, ctx.R2);
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                // Bit 0 of the halfword at +314. When it is set, the limit checks are skipped and
                // the pointer at +292 is applied directly at 0x0202755c.
                ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + ctx.R6));
                ctx.R0 = (uint)(ctx.R0 << 31);
                uint shifted3 = ctx.R0 >> 31;
                ctx.Z = shifted3 == 0u;
                ctx.R0 = (uint)(shifted3);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202755c, true);
                    goto L_0202755c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027460, 3, true) + CPUTiming.FetchCycles(0x02027480, 4, true);
                // This is a second FUN_020290F0 call, with the same arguments as at 0x02027414:
                // the +292 pointer and R5+244. It runs only when bit 0 of +314 is clear, and only
                // its nonzero result opens the compact and adjusting routes.
                ctx.R0 = (uint)(ctx.R6);
                ctx.R0 = (uint)(ctx.R0 - 22u);
                ctx.R1 = (uint)(ctx.R5);
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                uint lhs7 = ctx.R1;
                uint rhs7 = 244u;
                uint sum7 = lhs7 + rhs7;
                ctx.N = (int)sum7 < 0;
                ctx.Z = sum7 == 0u;
                ctx.C = sum7 < lhs7;
                ctx.V = (int)((lhs7 ^ sum7) & (rhs7 ^ sum7)) < 0;
                ctx.R1 = (uint)(sum7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020290f0, false);
                ctx.R14 = (uint)(0x02027489);
                Recomp.PushActiveCall(0x02027488);
                Funcs.FUN_020290F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027488)) { return; }
                L_02027488:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027480, 2, true);
                // A zero result from FUN_020290F0 also takes the direct path at 0x0202755c.
                uint lhs8 = ctx.R0;
                uint rhs8 = 0u;
                uint diff8 = lhs8 - rhs8;
                ctx.Z = diff8 == 0u;
                ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ diff8)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202755c, true);
                    goto L_0202755c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027480, 7, true);
                // R6 becomes 292. The calls below build a triple at sp+120 from the pointer at
                // +292 and R5+244, then pass it through FUN_02029164 into sp+144.
                ctx.R6 = (uint)(ctx.R6 - 22u);
                ctx.R2 = (uint)(ctx.R5);
                ctx.R1 = (uint)(Loads.Word(ctx.R5 + ctx.R6));
                ctx.R0 = (uint)(ctx.R13 + 120u);
                uint lhs9 = ctx.R2;
                uint rhs9 = 244u;
                uint sum9 = lhs9 + rhs9;
                ctx.N = (int)sum9 < 0;
                ctx.Z = sum9 == 0u;
                ctx.C = sum9 < lhs9;
                ctx.V = (int)((lhs9 ^ sum9) & (rhs9 ^ sum9)) < 0;
                ctx.R2 = (uint)(sum9);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029120, false);
                ctx.R14 = (uint)(0x0202749b);
                Recomp.PushActiveCall(0x0202749a);
                Funcs.FUN_02029120(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202749a)) { return; }
                L_0202749a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027480, 3, true) + CPUTiming.FetchCycles(0x020274a0, 1, true);
                // FUN_02029164 gets R0 = sp+144 and R1 = sp+120 here. The calls returning at
                // 0x020274d2 and 0x02027568 pass the +292 pointer as R1. The calls returning at
                // 0x020274dc, 0x0202755a and 0x02027572 pass R5+244 as R0.
                ctx.R0 = (uint)(ctx.R13 + 144u);
                ctx.R1 = (uint)(ctx.R13 + 120u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = (uint)(0x020274a3);
                Recomp.PushActiveCall(0x020274a2);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020274a2)) { return; }
                L_020274a2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274a0, 3, true);
                // Takes the absolute value of the first component at sp+144. A value of N == V
                // after subtracting 0 means the value is signed non-negative.
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 144u));
                uint lhs10 = ctx.R0;
                uint rhs10 = 0u;
                uint diff10 = lhs10 - rhs10;
                ctx.N = (int)diff10 < 0;
                ctx.V = (int)((lhs10 ^ rhs10) & (lhs10 ^ diff10)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020274aa, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020274a0, 1, true);
                    // Negation turns a negative first component into its magnitude. 0x80000000
                    // negates to itself and stays negative, so that value passes this first test
                    // as lying below 512.
                    ctx.R0 = (uint)(0u - ctx.R0);
                }
                L_020274aa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274a0, 4, true);
                // 2<<8 = 512 is the limit. A first component with magnitude 512 or more, or a
                // FUN_02027388 result for sp+148 or sp+152 that is signed >= 512, sends control to
                // the adjusting path at 0x020274f0.
                ctx.R6 = (uint)(2u);
                ctx.R6 = (uint)(ctx.R6 << 8);
                uint lhs11 = ctx.R0;
                uint rhs11 = ctx.R6;
                uint diff11 = lhs11 - rhs11;
                ctx.N = (int)diff11 < 0;
                ctx.Z = diff11 == 0u;
                ctx.C = lhs11 >= rhs11;
                ctx.V = (int)((lhs11 ^ rhs11) & (lhs11 ^ diff11)) < 0;
                // After R0 - 512, the condition N == V is a signed R0 >= 512 test. For example,
                // 600 gives 88 with N = 0 and V = 0, so control goes to 0x020274f0. A value of 511
                // gives -1 with N = 1 and stays on the compact route.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020274f0, true);
                    goto L_020274f0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274a0, 3, true);
                // FUN_02027388 reads the word at R0 and returns its absolute value in R0. On its
                // normal return it writes only R0, the flags and CPSR bit 5. R6 = 512 is therefore
                // still the limit for the comparison after the call.
                ctx.R0 = (uint)(ctx.R13 + 148u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027388, true);
                ctx.R14 = (uint)(0x020274b9);
                Recomp.PushActiveCall(0x020274b8);
                Funcs.FUN_02027388(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020274b8)) { return; }
                L_020274b8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274a0, 2, true);
                // R0 is FUN_02027388's result for sp+148, compared against the same 512 in R6. A
                // word of 0x80000000 comes back unchanged and negative, so in this signed test it
                // counts as below the limit.
                uint lhs12 = ctx.R0;
                uint rhs12 = ctx.R6;
                uint diff12 = lhs12 - rhs12;
                ctx.N = (int)diff12 < 0;
                ctx.Z = diff12 == 0u;
                ctx.C = lhs12 >= rhs12;
                ctx.V = (int)((lhs12 ^ rhs12) & (lhs12 ^ diff12)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020274f0, true);
                    goto L_020274f0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274a0, 2, true) + CPUTiming.FetchCycles(0x020274c0, 1, true);
                // The third component at sp+152 is checked the same way. Reaching the code after
                // this call's test means all three magnitudes are below 512 in the signed sense
                // used above.
                ctx.R0 = (uint)(ctx.R13 + 152u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027388, true);
                ctx.R14 = (uint)(0x020274c3);
                Recomp.PushActiveCall(0x020274c2);
                Funcs.FUN_02027388(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020274c2)) { return; }
                L_020274c2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274c0, 2, true);
                uint lhs13 = ctx.R0;
                uint rhs13 = ctx.R6;
                uint diff13 = lhs13 - rhs13;
                ctx.N = (int)diff13 < 0;
                ctx.V = (int)((lhs13 ^ rhs13) & (lhs13 ^ diff13)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020274f0, true);
                    goto L_020274f0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274c0, 6, true);
                // R6 is still 512, so 512-220 = 292 and this reloads the pointer from +292.
                // FUN_02029164 is then applied to sp+144, and afterwards to R5+244.
                ctx.R1 = (uint)(ctx.R6);
                uint lhs14 = ctx.R1;
                uint rhs14 = 220u;
                uint diff14 = lhs14 - rhs14;
                ctx.N = (int)diff14 < 0;
                ctx.Z = diff14 == 0u;
                ctx.C = lhs14 >= rhs14;
                ctx.V = (int)((lhs14 ^ rhs14) & (lhs14 ^ diff14)) < 0;
                ctx.R1 = (uint)(diff14);
                ctx.R1 = (uint)(Loads.Word(ctx.R5 + ctx.R1));
                // R0 = sp+144 and R1 = the +292 pointer form the same argument pair that the
                // direct route passes at 0x0202755c. The two routes differ in what happens before
                // this call, not in its arguments.
                ctx.R0 = (uint)(ctx.R13 + 144u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = (uint)(0x020274d3);
                Recomp.PushActiveCall(0x020274d2);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020274d2)) { return; }
                L_020274d2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274c0, 5, true);
                // The second FUN_02029164 call receives in R1 whatever the first call returned in
                // R0.
                ctx.R1 = (uint)(ctx.R0);
                ctx.R0 = (uint)(ctx.R5);
                uint lhs15 = ctx.R0;
                uint rhs15 = 244u;
                uint sum15 = lhs15 + rhs15;
                ctx.N = (int)sum15 < 0;
                ctx.Z = sum15 == 0u;
                ctx.C = sum15 < lhs15;
                ctx.V = (int)((lhs15 ^ sum15) & (rhs15 ^ sum15)) < 0;
                ctx.R0 = (uint)(sum15);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = (uint)(0x020274dd);
                Recomp.PushActiveCall(0x020274dc);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020274dc)) { return; }
                L_020274dc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274c0, 2, true) + CPUTiming.FetchCycles(0x020274e0, 8, true);
                // 512-198 = 314. The halfword at +314 is rewritten with bit 0 set; the &~1
                // followed by |1 leaves every other bit unchanged. Once the bit is set, later runs
                // take 0x0202755c at the bit-0 test.
                ctx.R0 = (uint)(ctx.R6);
                ctx.R0 = (uint)(ctx.R0 - 198u);
                ctx.R1 = (uint)(Loads.Halfword(ctx.R5 + ctx.R0));
                ctx.R0 = (uint)(1u);
                // R6 becomes 314, so the store below addresses the same halfword the load just
                // read. R6 is not read again before 0x02027572 reassigns it to 67.
                ctx.R6 = (uint)(ctx.R6 - 198u);
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                ctx.R0 = (uint)(1u);
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027572, true);
                goto L_02027572;
                L_020274f0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274e0, 4, true);
                // R0 and R1 both point at sp+144, so FUN_01FF90FC gets the same triple as both
                // input and output.
                ctx.R0 = (uint)(ctx.R13 + 144u);
                uint lhs16 = ctx.R0;
                uint rhs16 = 0u;
                uint sum16 = lhs16 + rhs16;
                ctx.N = (int)sum16 < 0;
                ctx.Z = sum16 == 0u;
                ctx.C = sum16 < lhs16;
                ctx.V = (int)((lhs16 ^ sum16) & (rhs16 ^ sum16)) < 0;
                ctx.R1 = (uint)(sum16);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x020274f9);
                Recomp.PushActiveCall(0x020274f8);
                Funcs.FUN_01FF90FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020274f8)) { return; }
                L_020274f8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020274e0, 4, true) + CPUTiming.FetchCycles(0x02027500, 1, true);
                // R6 holds this constant address across the three FUN_01FF8F20 calls. Its +4 word
                // is the second argument to every one of them, and each result replaces the
                // component it came from at sp+144, sp+148 or sp+152.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027684u);
                ctx.R6 = (uint)(34581492u);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 144u));
                // The +4 word is reloaded from the constant address before each call, because R0
                // and R1 carry the argument and are replaced by each result. Only R6 carries the
                // address itself across the calls.
                ctx.R1 = (uint)(Loads.Word(ctx.R6 + 4u));
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x02027503);
                Recomp.PushActiveCall(0x02027502);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027502)) { return; }
                L_02027502:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027500, 5, true);
                // Each FUN_01FF8F20 result is stored over its source component before the next
                // component is loaded. The sp+144 to sp+152 triple is therefore replaced in index
                // order, and no call sees an already-replaced neighbour.
                Memory.Write32(ctx.R13 + 144u, ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 148u));
                ctx.R1 = (uint)(Loads.Word(ctx.R6 + 4u));
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x0202750d);
                Recomp.PushActiveCall(0x0202750c);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202750c)) { return; }
                L_0202750c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027500, 5, true);
                Memory.Write32(ctx.R13 + 148u, ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 152u));
                ctx.R1 = (uint)(Loads.Word(ctx.R6 + 4u));
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x02027517);
                Recomp.PushActiveCall(0x02027516);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027516)) { return; }
                L_02027516:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02027500, 5, true) + CPUTiming.FetchCycles(0x02027520, 16, true) + CPUTiming.FetchCycles(0x02027540, 8, true);
                // R0 still holds the third FUN_01FF8F20 result. It is stored to sp+152 here and is
                // later added to the +252 word without being reloaded.
                ctx.R1 = (uint)(ctx.R5);
                Memory.Write32(ctx.R13 + 152u, ctx.R0);
                ctx.R1 = (uint)(ctx.R1 + 244u);
                ctx.R2 = (uint)(Loads.Word(ctx.R1));
                ctx.R1 = (uint)(Loads.Word(ctx.R13 + 144u));
                // R3 = sp+96 is set now but is used only later, as the source base of the 12-byte
                // copy. The sums written to sp+96, sp+100 and sp+104 must all be in place before
                // that copy reads them.
                ctx.R3 = (uint)(ctx.R13 + 96u);
                // sp+96 to sp+104 receive the triple at +244, +248 and +252 plus the three
                // adjusted components. Each sum wraps modulo 2^32.
                ctx.R1 = (uint)(ctx.R2 + ctx.R1);
                Memory.Write32(ctx.R13 + 96u, ctx.R1);
                ctx.R1 = (uint)(ctx.R5);
                ctx.R1 = (uint)(ctx.R1 + 248u);
                ctx.R2 = (uint)(Loads.Word(ctx.R1));
                ctx.R1 = (uint)(Loads.Word(ctx.R13 + 148u));
                ctx.R1 = (uint)(ctx.R2 + ctx.R1);
                Memory.Write32(ctx.R13 + 100u, ctx.R1);
                ctx.R1 = (uint)(ctx.R5);
                ctx.R1 = (uint)(ctx.R1 + 252u);
                ctx.R1 = (uint)(Loads.Word(ctx.R1));
                // R2 = sp+108 is the copy destination. It is set before R0 is needed for the third
                // sum, so R0 stays free to hold the +252 total.
                ctx.R2 = (uint)(ctx.R13 + 108u);
                ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                Memory.Write32(ctx.R13 + 104u, ctx.R0);
                uint blockBase3 = ctx.R3;
                uint blockAddr3 = blockBase3;
                // This copies sp+96..sp+107 to sp+108..sp+119. Two words go through a pair of
                // block transfers, and the third goes through R3 and R2 after each has advanced by
                // 8.
                ctx.R0 = Memory.Read32(blockAddr3);
                ctx.R1 = Memory.Read32(blockAddr3 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(blockAddr3, 2, false);
                ctx.R3 = (uint)(blockBase3 + 8u);
                // R6 captures sp+108 before R2 advances. It becomes R1 for the call at 0x02027550,
                // which receives the 12-byte copy of sp+96 made just here.
                ctx.R6 = (uint)(ctx.R2);
                uint blockBase4 = ctx.R2;
                uint blockAddr4 = blockBase4;
                Memory.Write32(blockAddr4, ctx.R0);
                Memory.Write32(blockAddr4 + 4u, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(blockAddr4, 2, true);
                ctx.R2 = (uint)(blockBase4 + 8u);
                ctx.R0 = (uint)(Loads.Word(ctx.R3));
                uint lhs17 = ctx.R6;
                uint rhs17 = 0u;
                uint sum17 = lhs17 + rhs17;
                ctx.N = (int)sum17 < 0;
                ctx.Z = sum17 == 0u;
                ctx.C = sum17 < lhs17;
                ctx.V = (int)((lhs17 ^ sum17) & (rhs17 ^ sum17)) < 0;
                ctx.R1 = (uint)(sum17);
                Memory.Write32(ctx.R2, ctx.R0);
                // This call gets R0 = sp+144 and R1 = sp+108. The next call gets R0 = R5+244 and
                // R1 = sp+144, so it sees sp+144 only after this call has handled it, and the
                // order of the two calls matters.
                ctx.R0 = (uint)(ctx.R13 + 144u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = (uint)(0x02027551);
                Recomp.PushActiveCall(0x02027550);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027550)) { return; }
                L_02027550:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027540, 5, true);
                ctx.R0 = (uint)(ctx.R5);
                uint lhs18 = ctx.R0;
                uint rhs18 = 244u;
                uint sum18 = lhs18 + rhs18;
                ctx.N = (int)sum18 < 0;
                ctx.Z = sum18 == 0u;
                ctx.C = sum18 < lhs18;
                ctx.V = (int)((lhs18 ^ sum18) & (rhs18 ^ sum18)) < 0;
                ctx.R0 = (uint)(sum18);
                ctx.R1 = (uint)(ctx.R13 + 144u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = (uint)(0x0202755b);
                Recomp.PushActiveCall(0x0202755a);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202755a)) { return; }
                L_0202755a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027540, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027572, true);
                goto L_02027572;
                // Direct path. 73<<2 = 292. FUN_02029164 is applied to sp+144 using the pointer at
                // +292, then to R5+244 using the result.
                L_0202755c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027540, 2, true) + CPUTiming.FetchCycles(0x02027560, 4, true);
                ctx.R1 = (uint)(73u);
                uint shifted4 = ctx.R1 << 2;
                ctx.N = (int)shifted4 < 0;
                ctx.Z = shifted4 == 0u;
                ctx.C = (ctx.R1 & 0x40000000u) != 0u;
                ctx.R1 = (uint)(shifted4);
                ctx.R1 = (uint)(Loads.Word(ctx.R5 + ctx.R1));
                ctx.R0 = (uint)(ctx.R13 + 144u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = (uint)(0x02027569);
                Recomp.PushActiveCall(0x02027568);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027568)) { return; }
                L_02027568:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027560, 5, true);
                // R1 takes the value that FUN_02029164 returned, as on the compact route at
                // 0x020274d2. The call that follows gets that value together with R0 = R5+244.
                ctx.R1 = (uint)(ctx.R0);
                ctx.R0 = (uint)(ctx.R5);
                uint lhs19 = ctx.R0;
                uint rhs19 = 244u;
                uint sum19 = lhs19 + rhs19;
                ctx.N = (int)sum19 < 0;
                ctx.Z = sum19 == 0u;
                ctx.C = sum19 < lhs19;
                ctx.V = (int)((lhs19 ^ sum19) & (rhs19 ^ sum19)) < 0;
                ctx.R0 = (uint)(sum19);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = (uint)(0x02027573);
                Recomp.PushActiveCall(0x02027572);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027572)) { return; }
                // Join point for all three routes through 0x0202742c. On every route, sp+144 to
                // sp+152 hold the triple used below.
                L_02027572:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027560, 7, true) + CPUTiming.FetchCycles(0x02027580, 7, true);
                // The three first entries are laid out as a contiguous triple with the +264 entry
                // at the lowest address: sp+84 = [sp+28], sp+88 = [sp+20] and sp+92 = [sp+16]. R3,
                // R2 and R1 then point at these slots in that order.
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 28u));
                // 67<<2 = 268. The first FUN_020290D4 call gets R5+268 plus three pointers: R1 to
                // the +260 entry, R2 to the +262 entry and R3 to the +264 entry.
                ctx.R6 = (uint)(67u);
                Memory.Write32(ctx.R13 + 84u, ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 20u));
                ctx.R6 = (uint)(ctx.R6 << 2);
                Memory.Write32(ctx.R13 + 88u, ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 16u));
                ctx.R1 = (uint)(ctx.R13 + 92u);
                Memory.Write32(ctx.R13 + 92u, ctx.R0);
                uint lhs20 = ctx.R5;
                uint rhs20 = ctx.R6;
                uint sum20 = lhs20 + rhs20;
                ctx.N = (int)sum20 < 0;
                ctx.Z = sum20 == 0u;
                ctx.C = sum20 < lhs20;
                ctx.V = (int)((lhs20 ^ sum20) & (rhs20 ^ sum20)) < 0;
                ctx.R0 = (uint)(sum20);
                ctx.R2 = (uint)(ctx.R13 + 88u);
                ctx.R3 = (uint)(ctx.R13 + 84u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020290d4, false);
                ctx.R14 = (uint)(0x0202758f);
                Recomp.PushActiveCall(0x0202758e);
                Funcs.FUN_020290D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202758e)) { return; }
                L_0202758e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027580, 9, true) + CPUTiming.FetchCycles(0x020275a0, 3, true);
                // The second triple uses the same order 12 bytes lower: sp+72 = [sp+12] (+264),
                // sp+76 = R7 (+262) and sp+80 = R4 (+260). The layouts must match because both
                // calls receive their pointers in the same registers.
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 12u));
                ctx.R1 = (uint)(ctx.R13 + 80u);
                Memory.Write32(ctx.R13 + 72u, ctx.R0);
                ctx.R0 = (uint)(ctx.R6);
                // 268+12 = 280. The second FUN_020290D4 call uses the same argument layout with
                // the second entries: R4 (+260), R7 (+262) and [sp+12] (+264).
                ctx.R0 = (uint)(ctx.R0 + 12u);
                uint lhs21 = ctx.R5;
                uint rhs21 = ctx.R0;
                uint sum21 = lhs21 + rhs21;
                ctx.N = (int)sum21 < 0;
                ctx.Z = sum21 == 0u;
                ctx.C = sum21 < lhs21;
                ctx.V = (int)((lhs21 ^ sum21) & (rhs21 ^ sum21)) < 0;
                ctx.R0 = (uint)(sum21);
                ctx.R2 = (uint)(ctx.R13 + 76u);
                ctx.R3 = (uint)(ctx.R13 + 72u);
                // R4 and R7 are read after these calls. This relies on the callees preserving
                // R4-R7, as the standard ARM calling convention requires.
                Memory.Write32(ctx.R13 + 76u, ctx.R7);
                Memory.Write32(ctx.R13 + 80u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020290d4, false);
                ctx.R14 = (uint)(0x020275a7);
                Recomp.PushActiveCall(0x020275a6);
                Funcs.FUN_020290D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020275a6)) { return; }
                L_020275a6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275a0, 5, true);
                // 268-12 = 256. The word at +256 scales every product below.
                ctx.R6 = (uint)(ctx.R6 - 12u);
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R6));
                ctx.R1 = (uint)(ctx.R4);
                // A negative product is re-done with the sign flipped, shifted, then negated. This
                // divides by 4096 rounding toward zero instead of toward minus infinity. For
                // example, -6144>>12 gives -2, while this path gives -1.
                uint product1 = ctx.R0 * ctx.R1;
                ctx.R1 = (uint)(product1);
                ctx.N = (int)product1 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020275bc, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020275a0, 6, true);
                    // Here R4 is negated instead of the product. For example, w256 = 4096 and R4 =
                    // -3 give a product of -12288. With -R4 = 3 the product is 12288, 12288>>12 =
                    // 3, and the negation gives -3, a truncation toward zero.
                    ctx.R2 = (uint)(0u - ctx.R4);
                    ctx.R3 = (uint)(ctx.R2);
                    uint product2 = ctx.R0 * ctx.R3;
                    ctx.R3 = (uint)(product2);
                    ctx.R2 = (uint)((int)ctx.R3 >> 12);
                    ctx.R3 = (uint)(0u - ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020275be, true);
                    goto L_020275be;
                }
                L_020275bc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275a0, 1, true);
                // For a non-negative product a plain arithmetic shift already truncates toward
                // zero. For example, 6144>>12 = 1, which matches 6144/4096 rounded down.
                ctx.R3 = (uint)((int)ctx.R1 >> 12);
                L_020275be:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275a0, 1, true) + CPUTiming.FetchCycles(0x020275c0, 2, true);
                // R3 is overwritten by the product here. The negative branch therefore rebuilds
                // trunc(word+256 * R4 / 4096) from R1 before multiplying again with the opposite
                // sign.
                ctx.R2 = (uint)(Loads.Word(ctx.R13 + 20u));
                uint product3 = ctx.R2 * ctx.R3;
                ctx.R3 = (uint)(product3);
                ctx.N = (int)product3 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020275e0, true);
                    goto L_020275e0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275c0, 2, true);
                // This branch is entered only when [sp+20] times the intermediate value is
                // negative. R1 still holds w256*R4, so this repeats the sign test made at
                // 0x020275a6 and rebuilds the intermediate into R0 the same way.
                uint lhs22 = ctx.R1;
                uint rhs22 = 0u;
                uint diff22 = lhs22 - rhs22;
                ctx.N = (int)diff22 < 0;
                ctx.V = (int)((lhs22 ^ rhs22) & (lhs22 ^ diff22)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020275d2, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020275c0, 5, true);
                    ctx.R1 = (uint)(0u - ctx.R4);
                    uint product4 = ctx.R1 * ctx.R0;
                    ctx.R0 = (uint)(product4);
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R0 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020275d4, true);
                    goto L_020275d4;
                }
                L_020275d2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275c0, 1, true);
                // For a non-negative w256*R4, R0 takes the plain shifted value. This branch and
                // the negated one above both reach 0x020275d4 with the same truncated intermediate
                // in R0.
                ctx.R0 = (uint)((int)ctx.R1 >> 12);
                L_020275d4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275c0, 6, true);
                // Net result in R1: trunc([sp+20] * trunc(word+256 * R4 / 4096) / 4096). It is
                // added to the first word at sp+144 and stored at +232.
                ctx.R1 = (uint)(0u - ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 20u));
                uint product5 = ctx.R0 * ctx.R1;
                ctx.R1 = (uint)(product5);
                ctx.R0 = (uint)((int)ctx.R1 >> 12);
                ctx.R1 = (uint)(0u - ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020275f6, true);
                goto L_020275f6;
                L_020275e0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275e0, 2, true);
                uint lhs23 = ctx.R1;
                uint rhs23 = 0u;
                uint diff23 = lhs23 - rhs23;
                ctx.N = (int)diff23 < 0;
                ctx.V = (int)((lhs23 ^ rhs23) & (lhs23 ^ diff23)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020275ee, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020275e0, 5, true);
                    ctx.R1 = (uint)(0u - ctx.R4);
                    uint product6 = ctx.R1 * ctx.R0;
                    ctx.R0 = (uint)(product6);
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R1 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020275f0, true);
                    goto L_020275f0;
                }
                L_020275ee:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275e0, 1, true);
                ctx.R1 = (uint)((int)ctx.R1 >> 12);
                L_020275f0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275e0, 3, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 20u));
                uint product7 = ctx.R0 * ctx.R1;
                ctx.R1 = (uint)(product7);
                ctx.R1 = (uint)((int)ctx.R1 >> 12);
                L_020275f6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020275e0, 5, true) + CPUTiming.FetchCycles(0x02027600, 8, true);
                // Every path through 0x020275bc to 0x020275f0 leaves the same truncated value in
                // R1. Only the cycle charges differ.
                ctx.R0 = (uint)(ctx.R13 + 144u);
                ctx.R0 = (uint)(Loads.Word(ctx.R0));
                ctx.R1 = (uint)(ctx.R0 + ctx.R1);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 232u);
                // R5+232 is later passed to FUN_01FF8E0C as its first argument, after +236 and
                // +240 have also been written. All three words must therefore be complete before
                // that call.
                Memory.Write32(ctx.R0, ctx.R1);
                // 1<<8 = 256. The result at +236 is the second word at sp+144 plus trunc(word+256
                // * [sp+16] / 4096).
                ctx.R0 = (uint)(1u);
                ctx.R0 = (uint)(ctx.R0 << 8);
                ctx.R1 = (uint)(Loads.Word(ctx.R13 + 16u));
                // The scale word at 1<<8 = 256 is reloaded because R0 was used for the +232
                // address.
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                ctx.R2 = (uint)(ctx.R1);
                uint product8 = ctx.R0 * ctx.R2;
                ctx.R2 = (uint)(product8);
                ctx.N = (int)product8 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202761a, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027600, 5, true);
                    // For a negative product the sign moves onto [sp+16] in R1. The multiply is
                    // redone with -R1, shifted by 12 and negated, which gives the same truncation
                    // toward zero as for +232.
                    ctx.R1 = (uint)(0u - ctx.R1);
                    uint product9 = ctx.R1 * ctx.R0;
                    ctx.R0 = (uint)(product9);
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R1 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202761c, true);
                    goto L_0202761c;
                }
                L_0202761a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027600, 1, true);
                // A non-negative product is shifted directly, so R1 ends up as trunc(word+256 *
                // [sp+16] / 4096) on either branch.
                ctx.R1 = (uint)((int)ctx.R2 >> 12);
                L_0202761c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027600, 2, true) + CPUTiming.FetchCycles(0x02027620, 10, true);
                ctx.R0 = (uint)(ctx.R13 + 144u);
                ctx.R0 = (uint)(Loads.Word(ctx.R0 + 4u));
                ctx.R1 = (uint)(ctx.R0 + ctx.R1);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 236u);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = (uint)(1u);
                ctx.R0 = (uint)(ctx.R0 << 8);
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                ctx.R1 = (uint)(ctx.R4);
                // The result at +240 is the third word at sp+144 plus trunc(R7 * trunc(word+256 *
                // R4 / 4096) / 4096), using the same two-step rounding toward zero.
                uint product10 = ctx.R0 * ctx.R1;
                ctx.R1 = (uint)(product10);
                ctx.N = (int)product10 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027640, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027620, 6, true);
                    ctx.R2 = (uint)(0u - ctx.R4);
                    ctx.R3 = (uint)(ctx.R2);
                    uint product11 = ctx.R0 * ctx.R3;
                    ctx.R3 = (uint)(product11);
                    ctx.R2 = (uint)((int)ctx.R3 >> 12);
                    ctx.R2 = (uint)(0u - ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027642, true);
                    goto L_02027642;
                }
                L_02027640:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027640, 1, true);
                ctx.R2 = (uint)((int)ctx.R1 >> 12);
                L_02027642:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027640, 2, true);
                uint product12 = ctx.R7 * ctx.R2;
                ctx.R2 = (uint)(product12);
                ctx.N = (int)product12 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027660, true);
                    goto L_02027660;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027640, 2, true);
                uint lhs24 = ctx.R1;
                uint rhs24 = 0u;
                uint diff24 = lhs24 - rhs24;
                ctx.N = (int)diff24 < 0;
                ctx.V = (int)((lhs24 ^ rhs24) & (lhs24 ^ diff24)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027654, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027640, 5, true);
                    ctx.R1 = (uint)(0u - ctx.R4);
                    uint product13 = ctx.R1 * ctx.R0;
                    ctx.R0 = (uint)(product13);
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R0 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027656, true);
                    goto L_02027656;
                }
                L_02027654:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027640, 1, true);
                ctx.R0 = (uint)((int)ctx.R1 >> 12);
                L_02027656:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027640, 5, true);
                ctx.R0 = (uint)(0u - ctx.R0);
                uint product14 = ctx.R7 * ctx.R0;
                ctx.R0 = (uint)(product14);
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R1 = (uint)(0u - ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202768e, true);
                goto L_0202768e;
                L_02027660:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027660, 2, true);
                uint lhs25 = ctx.R1;
                uint rhs25 = 0u;
                uint diff25 = lhs25 - rhs25;
                ctx.N = (int)diff25 < 0;
                ctx.V = (int)((lhs25 ^ rhs25) & (lhs25 ^ diff25)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027688, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027660, 5, true);
                    ctx.R1 = (uint)(0u - ctx.R4);
                    uint product15 = ctx.R1 * ctx.R0;
                    ctx.R0 = (uint)(product15);
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R0 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202768a, true);
                    goto L_0202768a;
                }
                L_02027688:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027680, 1, true);
                ctx.R0 = (uint)((int)ctx.R1 >> 12);
                L_0202768a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027680, 2, true);
                uint product16 = ctx.R7 * ctx.R0;
                ctx.R0 = (uint)(product16);
                ctx.R1 = (uint)((int)ctx.R0 >> 12);
                L_0202768e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027680, 9, true) + CPUTiming.FetchCycles(0x020276a0, 4, true);
                ctx.R0 = (uint)(ctx.R13 + 144u);
                ctx.R0 = (uint)(Loads.Word(ctx.R0 + 8u));
                // R3 is the sign word of R7 and R1 (via R6) is the sign word of [sp+28]. Both
                // arguments reach FUN_020185C8 sign-extended to 64 bits in R0:R1 and R2:R3.
                ctx.R3 = (uint)((int)ctx.R7 >> 31);
                // The R1 left by any route through 0x0202768e is added to the third word at sp+144
                // and stored at +240. This happens before R1 is reused for the call arguments.
                ctx.R1 = (uint)(ctx.R0 + ctx.R1);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 240u);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 28u));
                ctx.R2 = (uint)(ctx.R7);
                // R6 keeps the sign word of [sp+28] across the call, so the second FUN_020185C8
                // call can reuse it.
                ctx.R6 = (uint)((int)ctx.R0 >> 31);
                uint lhs26 = ctx.R6;
                uint rhs26 = 0u;
                uint sum26 = lhs26 + rhs26;
                ctx.N = (int)sum26 < 0;
                ctx.Z = sum26 == 0u;
                ctx.C = sum26 < lhs26;
                ctx.V = (int)((lhs26 ^ sum26) & (rhs26 ^ sum26)) < 0;
                ctx.R1 = (uint)(sum26);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x020276a9);
                Recomp.PushActiveCall(0x020276a8);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020276a8)) { return; }
                L_020276a8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020276a0, 12, true) + CPUTiming.FetchCycles(0x020276c0, 5, true);
                // R7 = 2<<10 = 2048 and R4 = 0. These overwrite the table entries, which are no
                // longer needed. 2048 is half of 4096.
                ctx.R7 = (uint)(2u);
                ctx.R4 = (uint)(0u);
                ctx.R7 = (uint)(ctx.R7 << 10);
                uint lhs27 = ctx.R0;
                uint rhs27 = ctx.R7;
                uint sum27 = lhs27 + rhs27;
                ctx.C = sum27 < lhs27;
                ctx.R2 = (uint)(sum27);
                // Adds 2048 to the 64-bit result R0:R1, carrying into the high word, then keeps
                // bits 12 to 43. This rounds to the nearest value after dividing by 4096. For
                // example, 6144 + 2048 = 8192, which gives 2.
                ctx.R1 = (uint)(ctx.R1 + ctx.R4 + ((ctx.C) ? 1u : 0u));
                ctx.R0 = (uint)(ctx.R1 << 20);
                ctx.R1 = (uint)(ctx.R2 >> 12);
                ctx.R1 = (uint)(ctx.R1 | ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 12u));
                // [sp+156] gets the rounded value, [sp+160] the second +264 entry and, after the
                // next call, [sp+164] the negated rounded value. These three words form the triple
                // passed as R1 to FUN_01FF8E0C.
                Memory.Write32(ctx.R13 + 156u, ctx.R1);
                // The second FUN_020185C8 call takes R0:R1 = [sp+28] with the sign word kept in
                // R6, and R2:R3 = [sp+20] with a sign word computed here by an arithmetic shift of
                // 31.
                ctx.R2 = (uint)(Loads.Word(ctx.R13 + 20u));
                Memory.Write32(ctx.R13 + 160u, ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 28u));
                uint lhs28 = ctx.R6;
                uint rhs28 = 0u;
                uint sum28 = lhs28 + rhs28;
                ctx.V = (int)((lhs28 ^ sum28) & (rhs28 ^ sum28)) < 0;
                ctx.R1 = (uint)(sum28);
                uint shifted5 = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)shifted5 < 0;
                ctx.Z = shifted5 == 0u;
                ctx.C = (ctx.R2 & 0x40000000u) != 0u;
                ctx.R3 = (uint)(shifted5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x020276cb);
                Recomp.PushActiveCall(0x020276ca);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020276ca)) { return; }
                L_020276ca:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020276c0, 11, true) + CPUTiming.FetchCycles(0x020276e0, 4, true);
                uint lhs29 = ctx.R0;
                uint rhs29 = ctx.R7;
                uint sum29 = lhs29 + rhs29;
                ctx.C = sum29 < lhs29;
                ctx.R2 = (uint)(sum29);
                ctx.R1 = (uint)(ctx.R1 + ctx.R4 + ((ctx.C) ? 1u : 0u));
                ctx.R0 = (uint)(ctx.R1 << 20);
                ctx.R1 = (uint)(ctx.R2 >> 12);
                ctx.R1 = (uint)(ctx.R1 | ctx.R0);
                // The result is negated before it is stored. For example, a rounded value of 2 is
                // stored as 0xFFFFFFFE.
                ctx.R0 = (uint)(0u - ctx.R1);
                Memory.Write32(ctx.R13 + 164u, ctx.R0);
                ctx.R0 = (uint)(ctx.R5);
                // FUN_01FF8E0C is called with R5+232, sp+156, sp+144 and R5+8.
                ctx.R3 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 232u);
                ctx.R1 = (uint)(ctx.R13 + 156u);
                ctx.R2 = (uint)(ctx.R13 + 144u);
                uint lhs30 = ctx.R3;
                uint rhs30 = 8u;
                uint sum30 = lhs30 + rhs30;
                ctx.N = (int)sum30 < 0;
                ctx.Z = sum30 == 0u;
                ctx.C = sum30 < lhs30;
                ctx.V = (int)((lhs30 ^ sum30) & (rhs30 ^ sum30)) < 0;
                ctx.R3 = (uint)(sum30);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x020276e9);
                Recomp.PushActiveCall(0x020276e8);
                Funcs.FUN_01FF8E0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020276e8)) { return; }
                L_020276e8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020276e0, 12, true) + CPUTiming.FetchCycles(0x02027700, 5, true);
                // 75<<2 = 300. The words at +300, +304 and +308 are added to the words at +44, +48
                // and +52, wrapping modulo 2^32.
                ctx.R1 = (uint)(75u);
                ctx.R1 = (uint)(ctx.R1 << 2);
                ctx.R2 = (uint)(Loads.Word(ctx.R5 + 44u));
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R1));
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                Memory.Write32(ctx.R5 + 44u, ctx.R0);
                // R1 stays 300 for the first sum. R0 = 304 and then R1 = 308 select the other two
                // addends, so the +44, +48 and +52 updates read their addends in that order.
                ctx.R0 = (uint)(ctx.R1 + 4u);
                ctx.R2 = (uint)(Loads.Word(ctx.R5 + 48u));
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                ctx.R1 = (uint)(ctx.R1 + 8u);
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                Memory.Write32(ctx.R5 + 48u, ctx.R0);
                ctx.R2 = (uint)(Loads.Word(ctx.R5 + 52u));
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R1));
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                Memory.Write32(ctx.R5 + 52u, ctx.R0);
                // Jumps back to 0x02027406 so this path also ends with FUN_01FF87E8(R5+8, R5+56)
                // before reaching 0x0202790a.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027406, true);
                goto L_02027406;
                L_0202770a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027700, 4, true);
                // Bit 0 of the word at +4. If it is clear, the whole second movement path is
                // skipped.
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + 4u));
                ctx.R0 = (uint)(ctx.R0 << 31);
                uint shifted6 = ctx.R0 >> 31;
                ctx.Z = shifted6 == 0u;
                ctx.R0 = (uint)(shifted6);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027714, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027700, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202790a, true);
                    goto L_0202790a;
                }
                L_02027714:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027700, 6, true) + CPUTiming.FetchCycles(0x02027720, 16, true) + CPUTiming.FetchCycles(0x02027740, 16, true) + CPUTiming.FetchCycles(0x02027760, 16, true);
                ctx.R0 = (uint)(ctx.R5);
                // [sp+32] ends up holding R5+244; the first store is replaced by the second. Later
                // steps read the +244 triple through this slot.
                Memory.Write32(ctx.R13 + 32u, ctx.R0);
                ctx.R0 = (uint)(ctx.R0 + 244u);
                Memory.Write32(ctx.R13 + 32u, ctx.R0);
                // 65<<2 = 260. Offsets +2, +4, +8, +20 and -4 from it give 262, 264, 268, 280 and
                // 256.
                ctx.R0 = (uint)(65u);
                ctx.R0 = (uint)(ctx.R0 << 2);
                ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + ctx.R0));
                // R3 = sp+60 is set here and not written again before the FUN_020290D4 call, where
                // it is the +264 slot argument. R2 and R1 get their slot addresses only after
                // their last use as scratch registers.
                ctx.R3 = (uint)(ctx.R13 + 60u);
                ctx.R0 = (uint)((int)ctx.R0 >> 4);
                ctx.R2 = (uint)(ctx.R0 << 1);
                // The literal is reloaded, and charged, before every table access because R0 is
                // reused as the index in between.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a64u);
                ctx.R0 = (uint)(34462712u);
                ctx.R1 = (uint)(ctx.R2 << 1);
                ctx.R0 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R1));
                // [sp+4] keeps the first +260 entry. It is stored again at sp+68 for FUN_020290D4
                // and is read once more for the +236 result.
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = (uint)(ctx.R2 + 1u);
                ctx.R1 = (uint)(ctx.R0 << 1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a64u);
                ctx.R0 = (uint)(34462712u);
                ctx.R4 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R1));
                ctx.R0 = (uint)(65u);
                ctx.R0 = (uint)(ctx.R0 << 2);
                ctx.R0 = (uint)(ctx.R0 + 2u);
                ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + ctx.R0));
                ctx.R0 = (uint)((int)ctx.R0 >> 4);
                ctx.R2 = (uint)(ctx.R0 << 1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a64u);
                ctx.R0 = (uint)(34462712u);
                ctx.R1 = (uint)(ctx.R2 << 1);
                ctx.R7 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R1));
                ctx.R0 = (uint)(ctx.R2 + 1u);
                ctx.R1 = (uint)(ctx.R0 << 1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a64u);
                ctx.R0 = (uint)(34462712u);
                ctx.R2 = (uint)(ctx.R13 + 64u);
                ctx.R6 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R1));
                ctx.R0 = (uint)(65u);
                ctx.R0 = (uint)(ctx.R0 << 2);
                ctx.R0 = (uint)(ctx.R0 + 4u);
                ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + ctx.R0));
                ctx.R0 = (uint)((int)ctx.R0 >> 4);
                ctx.R0 = (uint)(ctx.R0 << 1);
                // [sp+8] keeps index*2 for the +264 halfword, so its second entry can still be
                // fetched after FUN_020290D4 has reused R0-R3.
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R1 = (uint)(ctx.R0 << 1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a64u);
                ctx.R0 = (uint)(34462712u);
                ctx.R0 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R1));
                ctx.R1 = (uint)(ctx.R13 + 68u);
                Memory.Write32(ctx.R13 + 24u, ctx.R0);
                // Slot map for this path. First entries go to [sp+4] (+260), R7 (+262) and
                // [sp+24]/[sp+60] (+264). Second entries go to R4 (+260), R6 (+262) and
                // [sp]/[sp+48] (+264).
                Memory.Write32(ctx.R13 + 60u, ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 4u));
                // Same argument layout as the first FUN_020290D4 call at 0x02027580: R1 is the
                // +260 entry, R2 the +262 entry and R3 the +264 entry, with R0 = R5+268.
                Memory.Write32(ctx.R13 + 64u, ctx.R7);
                Memory.Write32(ctx.R13 + 68u, ctx.R0);
                ctx.R0 = (uint)(65u);
                ctx.R0 = (uint)(ctx.R0 << 2);
                ctx.R0 = (uint)(ctx.R0 + 8u);
                uint lhs31 = ctx.R5;
                uint rhs31 = ctx.R0;
                uint sum31 = lhs31 + rhs31;
                ctx.N = (int)sum31 < 0;
                ctx.Z = sum31 == 0u;
                ctx.C = sum31 < lhs31;
                ctx.V = (int)((lhs31 ^ sum31) & (rhs31 ^ sum31)) < 0;
                ctx.R0 = (uint)(sum31);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020290d4, false);
                ctx.R14 = (uint)(0x02027781);
                Recomp.PushActiveCall(0x02027780);
                Funcs.FUN_020290D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027780)) { return; }
                L_02027780:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027780, 16, true) + CPUTiming.FetchCycles(0x020277a0, 2, true);
                // The second +264 entry is rebuilt from [sp+8] as (index*2+1)*2 = index*4+2. For
                // example, [sp+8] = 2048 gives byte 4098.
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 8u));
                ctx.R2 = (uint)(ctx.R13 + 52u);
                ctx.R0 = (uint)(ctx.R0 + 1u);
                ctx.R1 = (uint)(ctx.R0 << 1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a64u);
                ctx.R0 = (uint)(34462712u);
                ctx.R3 = (uint)(ctx.R13 + 48u);
                ctx.R0 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R1));
                ctx.R1 = (uint)(ctx.R13 + 56u);
                Memory.Write32(ctx.R13 + 52u, ctx.R6);
                // The second +264 entry is stored both at [sp] and at sp+48. sp+48 is the R3 slot
                // of the second FUN_020290D4 triple, and [sp] is read again later for [sp+136].
                Memory.Write32(ctx.R13, ctx.R0);
                Memory.Write32(ctx.R13 + 48u, ctx.R0);
                ctx.R0 = (uint)(65u);
                ctx.R0 = (uint)(ctx.R0 << 2);
                ctx.R0 = (uint)(ctx.R0 + 20u);
                uint lhs32 = ctx.R5;
                uint rhs32 = ctx.R0;
                uint sum32 = lhs32 + rhs32;
                ctx.N = (int)sum32 < 0;
                ctx.Z = sum32 == 0u;
                ctx.C = sum32 < lhs32;
                ctx.V = (int)((lhs32 ^ sum32) & (rhs32 ^ sum32)) < 0;
                ctx.R0 = (uint)(sum32);
                // R4, the second +260 entry, is stored at sp+56 just before the call. R4 itself is
                // still read afterwards for the products, so it must survive FUN_020290D4.
                Memory.Write32(ctx.R13 + 56u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020290d4, false);
                ctx.R14 = (uint)(0x020277a5);
                Recomp.PushActiveCall(0x020277a4);
                Funcs.FUN_020290D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020277a4)) { return; }
                L_020277a4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277a0, 7, true);
                // 260-4 = 256, the same scale word as in the first path.
                ctx.R0 = (uint)(65u);
                ctx.R0 = (uint)(ctx.R0 << 2);
                ctx.R0 = (uint)(ctx.R0 - 4u);
                ctx.R2 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                ctx.R3 = (uint)(ctx.R4);
                // Same rounding toward zero as at 0x020275a6. Here, +232 becomes the +244 word
                // plus trunc(R7 * trunc(word+256 * R4 / 4096) / 4096).
                uint product17 = ctx.R2 * ctx.R3;
                ctx.R3 = (uint)(product17);
                ctx.N = (int)product17 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020277be, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020277a0, 6, true);
                    // R4 is negated into R0 and R1 rather than into R3, because R3 must keep
                    // w256*R4 for the sign tests at 0x020277c0 and 0x020277e0.
                    ctx.R0 = (uint)(0u - ctx.R4);
                    ctx.R1 = (uint)(ctx.R0);
                    uint product18 = ctx.R2 * ctx.R1;
                    ctx.R1 = (uint)(product18);
                    ctx.R0 = (uint)((int)ctx.R1 >> 12);
                    ctx.R0 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020277c0, true);
                    goto L_020277c0;
                }
                L_020277be:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277a0, 1, true);
                // A non-negative w256*R4 is shifted straight from R3. Both branches reach
                // 0x020277c0 with the truncated intermediate in R0.
                ctx.R0 = (uint)((int)ctx.R3 >> 12);
                L_020277c0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277c0, 2, true);
                uint product19 = ctx.R7 * ctx.R0;
                ctx.R0 = (uint)(product19);
                ctx.N = (int)product19 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020277e0, true);
                    goto L_020277e0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277c0, 2, true);
                uint lhs33 = ctx.R3;
                uint rhs33 = 0u;
                uint diff33 = lhs33 - rhs33;
                ctx.N = (int)diff33 < 0;
                ctx.V = (int)((lhs33 ^ rhs33) & (lhs33 ^ diff33)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020277d4, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020277c0, 6, true);
                    ctx.R0 = (uint)(0u - ctx.R4);
                    ctx.R1 = (uint)(ctx.R0);
                    uint product20 = ctx.R2 * ctx.R1;
                    ctx.R1 = (uint)(product20);
                    ctx.R0 = (uint)((int)ctx.R1 >> 12);
                    ctx.R0 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020277d6, true);
                    goto L_020277d6;
                }
                L_020277d4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277c0, 1, true);
                ctx.R0 = (uint)((int)ctx.R3 >> 12);
                L_020277d6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277c0, 5, true);
                ctx.R0 = (uint)(0u - ctx.R0);
                uint product21 = ctx.R7 * ctx.R0;
                ctx.R0 = (uint)(product21);
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R1 = (uint)(0u - ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020277f6, true);
                goto L_020277f6;
                L_020277e0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277e0, 2, true);
                uint lhs34 = ctx.R3;
                uint rhs34 = 0u;
                uint diff34 = lhs34 - rhs34;
                ctx.N = (int)diff34 < 0;
                ctx.V = (int)((lhs34 ^ rhs34) & (lhs34 ^ diff34)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020277f0, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020277e0, 6, true);
                    ctx.R0 = (uint)(0u - ctx.R4);
                    ctx.R1 = (uint)(ctx.R0);
                    uint product22 = ctx.R2 * ctx.R1;
                    ctx.R1 = (uint)(product22);
                    ctx.R0 = (uint)((int)ctx.R1 >> 12);
                    ctx.R0 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020277f2, true);
                    goto L_020277f2;
                }
                L_020277f0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277e0, 1, true);
                ctx.R0 = (uint)((int)ctx.R3 >> 12);
                L_020277f2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277e0, 2, true);
                uint product23 = ctx.R7 * ctx.R0;
                ctx.R0 = (uint)(product23);
                ctx.R1 = (uint)((int)ctx.R0 >> 12);
                L_020277f6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020277e0, 5, true) + CPUTiming.FetchCycles(0x02027800, 8, true);
                // Reads through [sp+32], so the new +232, +236 and +240 words are built from the
                // live +244 triple rather than from a stack copy.
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 32u));
                // These three formulas match the first long route entry for entry: the first +262
                // entry times the intermediate for +232, the first +260 entry for +236, and the
                // second +262 entry for +240. Only the base triple added to them differs.
                ctx.R0 = (uint)(Loads.Word(ctx.R0));
                ctx.R1 = (uint)(ctx.R0 + ctx.R1);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 232u);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = (uint)(1u);
                ctx.R0 = (uint)(ctx.R0 << 8);
                // +236 becomes the +248 word plus trunc(word+256 * [sp+4] / 4096).
                ctx.R1 = (uint)(Loads.Word(ctx.R13 + 4u));
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                ctx.R2 = (uint)(ctx.R1);
                uint product24 = ctx.R0 * ctx.R2;
                ctx.R2 = (uint)(product24);
                ctx.N = (int)product24 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202781a, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027800, 5, true);
                    ctx.R1 = (uint)(0u - ctx.R1);
                    uint product25 = ctx.R1 * ctx.R0;
                    ctx.R0 = (uint)(product25);
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R1 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202781c, true);
                    goto L_0202781c;
                }
                L_0202781a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027800, 1, true);
                ctx.R1 = (uint)((int)ctx.R2 >> 12);
                L_0202781c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027800, 2, true) + CPUTiming.FetchCycles(0x02027820, 10, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 32u));
                // R3 = R4 is set so that the product lands in R3, where the sign tests at
                // 0x02027840 and 0x02027862 read it.
                ctx.R3 = (uint)(ctx.R4);
                ctx.R0 = (uint)(Loads.Word(ctx.R0 + 4u));
                ctx.R1 = (uint)(ctx.R0 + ctx.R1);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 236u);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = (uint)(1u);
                ctx.R0 = (uint)(ctx.R0 << 8);
                ctx.R2 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                uint product26 = ctx.R2 * ctx.R3;
                ctx.R3 = (uint)(product26);
                ctx.N = (int)product26 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027840, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027820, 6, true);
                    ctx.R0 = (uint)(0u - ctx.R4);
                    ctx.R1 = (uint)(ctx.R0);
                    uint product27 = ctx.R2 * ctx.R1;
                    ctx.R1 = (uint)(product27);
                    ctx.R0 = (uint)((int)ctx.R1 >> 12);
                    ctx.R0 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027842, true);
                    goto L_02027842;
                }
                L_02027840:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027840, 1, true);
                ctx.R0 = (uint)((int)ctx.R3 >> 12);
                L_02027842:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027840, 2, true);
                // +240 becomes the +252 word plus trunc(R6 * trunc(word+256 * R4 / 4096) / 4096),
                // with R6 the second +262 entry.
                uint product28 = ctx.R6 * ctx.R0;
                ctx.R0 = (uint)(product28);
                ctx.N = (int)product28 < 0;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027862, true);
                    goto L_02027862;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027840, 2, true);
                uint lhs35 = ctx.R3;
                uint rhs35 = 0u;
                uint diff35 = lhs35 - rhs35;
                ctx.N = (int)diff35 < 0;
                ctx.V = (int)((lhs35 ^ rhs35) & (lhs35 ^ diff35)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027856, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027840, 6, true);
                    ctx.R0 = (uint)(0u - ctx.R4);
                    ctx.R1 = (uint)(ctx.R0);
                    uint product29 = ctx.R2 * ctx.R1;
                    ctx.R1 = (uint)(product29);
                    ctx.R0 = (uint)((int)ctx.R1 >> 12);
                    ctx.R0 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027858, true);
                    goto L_02027858;
                }
                L_02027856:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027840, 1, true);
                ctx.R0 = (uint)((int)ctx.R3 >> 12);
                L_02027858:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027840, 4, true) + CPUTiming.FetchCycles(0x02027860, 1, true);
                ctx.R0 = (uint)(0u - ctx.R0);
                uint product30 = ctx.R6 * ctx.R0;
                ctx.R0 = (uint)(product30);
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R1 = (uint)(0u - ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027878, true);
                goto L_02027878;
                L_02027862:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027860, 2, true);
                uint lhs36 = ctx.R3;
                uint rhs36 = 0u;
                uint diff36 = lhs36 - rhs36;
                ctx.N = (int)diff36 < 0;
                ctx.V = (int)((lhs36 ^ rhs36) & (lhs36 ^ diff36)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027872, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027860, 6, true);
                    ctx.R0 = (uint)(0u - ctx.R4);
                    ctx.R1 = (uint)(ctx.R0);
                    uint product31 = ctx.R2 * ctx.R1;
                    ctx.R1 = (uint)(product31);
                    ctx.R0 = (uint)((int)ctx.R1 >> 12);
                    ctx.R0 = (uint)(0u - ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027874, true);
                    goto L_02027874;
                }
                L_02027872:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027860, 1, true);
                ctx.R0 = (uint)((int)ctx.R3 >> 12);
                L_02027874:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027860, 2, true);
                uint product32 = ctx.R6 * ctx.R0;
                ctx.R0 = (uint)(product32);
                ctx.R1 = (uint)((int)ctx.R0 >> 12);
                L_02027878:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027860, 4, true) + CPUTiming.FetchCycles(0x02027880, 11, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 32u));
                ctx.R3 = (uint)((int)ctx.R6 >> 31);
                ctx.R0 = (uint)(Loads.Word(ctx.R0 + 8u));
                ctx.R2 = (uint)(ctx.R6);
                // The R1 from whichever route reached 0x02027878 is added to the third +244 word
                // and written to +240.
                ctx.R1 = (uint)(ctx.R0 + ctx.R1);
                ctx.R0 = (uint)(ctx.R5);
                uint lhs37 = ctx.R0;
                uint rhs37 = 240u;
                uint sum37 = lhs37 + rhs37;
                ctx.V = (int)((lhs37 ^ sum37) & (rhs37 ^ sum37)) < 0;
                ctx.R0 = (uint)(sum37);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 24u));
                uint shifted7 = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)shifted7 < 0;
                ctx.Z = shifted7 == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = (uint)(shifted7);
                // The sign word of [sp+24] is spilled to [sp+36] because R0-R3 are lost across
                // FUN_020185C8. Both FUN_020185C8 calls reload the pair from the stack.
                Memory.Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 24u));
                ctx.R1 = (uint)(Loads.Word(ctx.R13 + 36u));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x02027897);
                Recomp.PushActiveCall(0x02027896);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027896)) { return; }
                L_02027896:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027880, 5, true) + CPUTiming.FetchCycles(0x020278a0, 12, true);
                // R6 = 2048 and R4 = 0 replace the entries. [sp+132] gets rounded([sp+24] *
                // R6_entry) before R6 is overwritten. [sp+136] gets [sp], and [sp+140] gets the
                // negated rounded([sp+24] * R7).
                ctx.R6 = (uint)(2u);
                ctx.R4 = (uint)(0u);
                ctx.R6 = (uint)(ctx.R6 << 10);
                uint lhs38 = ctx.R0;
                uint rhs38 = ctx.R6;
                uint sum38 = lhs38 + rhs38;
                ctx.C = sum38 < lhs38;
                ctx.R2 = (uint)(sum38);
                ctx.R1 = (uint)(ctx.R1 + ctx.R4 + ((ctx.C) ? 1u : 0u));
                ctx.R0 = (uint)(ctx.R1 << 20);
                ctx.R1 = (uint)(ctx.R2 >> 12);
                ctx.R1 = (uint)(ctx.R1 | ctx.R0);
                // [sp+136] takes [sp], the second +264 entry, matching [sp+160] on the first long
                // route. The triple at sp+132 thus has the same layout as the one at sp+156.
                ctx.R0 = (uint)(Loads.Word(ctx.R13));
                Memory.Write32(ctx.R13 + 132u, ctx.R1);
                Memory.Write32(ctx.R13 + 136u, ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 24u));
                ctx.R1 = (uint)(Loads.Word(ctx.R13 + 36u));
                // For the second call, R2:R3 = R7, the first +262 entry, with its sign word. R0:R1
                // are reloaded from [sp+24] and from the sign word spilled at [sp+36].
                ctx.R3 = (uint)((int)ctx.R7 >> 31);
                uint lhs39 = ctx.R7;
                uint rhs39 = 0u;
                uint sum39 = lhs39 + rhs39;
                ctx.N = (int)sum39 < 0;
                ctx.Z = sum39 == 0u;
                ctx.C = sum39 < lhs39;
                ctx.V = (int)((lhs39 ^ sum39) & (rhs39 ^ sum39)) < 0;
                ctx.R2 = (uint)(sum39);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x020278b9);
                Recomp.PushActiveCall(0x020278b8);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020278b8)) { return; }
                L_020278b8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020278a0, 4, true) + CPUTiming.FetchCycles(0x020278c0, 11, true);
                uint lhs40 = ctx.R0;
                uint rhs40 = ctx.R6;
                uint sum40 = lhs40 + rhs40;
                ctx.C = sum40 < lhs40;
                ctx.R2 = (uint)(sum40);
                ctx.R1 = (uint)(ctx.R1 + ctx.R4 + ((ctx.C) ? 1u : 0u));
                ctx.R0 = (uint)(ctx.R1 << 20);
                ctx.R1 = (uint)(ctx.R2 >> 12);
                ctx.R1 = (uint)(ctx.R1 | ctx.R0);
                // The value is negated before the store, as for [sp+164] on the first long route.
                ctx.R0 = (uint)(0u - ctx.R1);
                Memory.Write32(ctx.R13 + 140u, ctx.R0);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R3 = (uint)(ctx.R5);
                // FUN_01FF8E0C is called with R5+232, sp+132, R5+244 (read from [sp+32]) and R5+8.
                ctx.R2 = (uint)(Loads.Word(ctx.R13 + 32u));
                ctx.R0 = (uint)(ctx.R0 + 232u);
                ctx.R1 = (uint)(ctx.R13 + 132u);
                uint lhs41 = ctx.R3;
                uint rhs41 = 8u;
                uint sum41 = lhs41 + rhs41;
                ctx.N = (int)sum41 < 0;
                ctx.Z = sum41 == 0u;
                ctx.C = sum41 < lhs41;
                ctx.V = (int)((lhs41 ^ sum41) & (rhs41 ^ sum41)) < 0;
                ctx.R3 = (uint)(sum41);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x020278d7);
                Recomp.PushActiveCall(0x020278d6);
                Funcs.FUN_01FF8E0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020278d6)) { return; }
                L_020278d6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020278c0, 5, true) + CPUTiming.FetchCycles(0x020278e0, 16, true) + CPUTiming.FetchCycles(0x02027900, 1, true);
                // This is the same +300..+308 accumulation into +44..+52 as at 0x020276e8. Here
                // FUN_01FF87E8(R5+8, R5+56) follows directly instead of through the jump back to
                // 0x02027406.
                ctx.R1 = (uint)(75u);
                ctx.R1 = (uint)(ctx.R1 << 2);
                ctx.R2 = (uint)(Loads.Word(ctx.R5 + 44u));
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R1));
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                Memory.Write32(ctx.R5 + 44u, ctx.R0);
                ctx.R0 = (uint)(ctx.R1 + 4u);
                ctx.R2 = (uint)(Loads.Word(ctx.R5 + 48u));
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                ctx.R1 = (uint)(ctx.R1 + 8u);
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                Memory.Write32(ctx.R5 + 48u, ctx.R0);
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R1));
                ctx.R2 = (uint)(Loads.Word(ctx.R5 + 52u));
                ctx.R1 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                Memory.Write32(ctx.R5 + 52u, ctx.R0);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 8u);
                uint lhs42 = ctx.R1;
                uint rhs42 = 56u;
                uint sum42 = lhs42 + rhs42;
                ctx.N = (int)sum42 < 0;
                ctx.Z = sum42 == 0u;
                ctx.C = sum42 < lhs42;
                ctx.V = (int)((lhs42 ^ sum42) & (rhs42 ^ sum42)) < 0;
                ctx.R1 = (uint)(sum42);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x02027903);
                Recomp.PushActiveCall(0x02027902);
                Funcs.FUN_01FF87E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027902)) { return; }
                L_02027902:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027900, 4, true);
                // Clears bit 0 of the word at +4, the bit that selected this path at 0x0202770a. A
                // later call takes the path again only if the bit has been set again in between.
                ctx.R1 = (uint)(Loads.Word(ctx.R5 + 4u));
                ctx.R0 = (uint)(1u);
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                Memory.Write32(ctx.R5 + 4u, ctx.R1);
                // Every path except the bit-2 path reaches here. The three calls below update
                // R5+104 and R5+8, then FUN_02000DE8 gets R5+168 as both R0 and R2, with R1 =
                // R5+104.
                L_0202790a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027900, 5, true);
                ctx.R0 = (uint)(ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a68u);
                ctx.R1 = (uint)(34699116u);
                uint lhs43 = ctx.R0;
                uint rhs43 = 104u;
                uint sum43 = lhs43 + rhs43;
                ctx.N = (int)sum43 < 0;
                ctx.Z = sum43 == 0u;
                ctx.C = sum43 < lhs43;
                ctx.V = (int)((lhs43 ^ sum43) & (rhs43 ^ sum43)) < 0;
                ctx.R0 = (uint)(sum43);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x02027915);
                Recomp.PushActiveCall(0x02027914);
                Funcs.FUN_01FF98BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027914)) { return; }
                L_02027914:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027900, 5, true);
                // These are the same FUN_01FF9898 arguments as at 0x020273ae, but they are built
                // from R5 without advancing it. R5 is therefore still the base when FUN_01FF8684
                // and FUN_02000DE8 get their arguments below.
                ctx.R0 = (uint)(ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a6cu);
                ctx.R1 = (uint)(34699184u);
                uint lhs44 = ctx.R0;
                uint rhs44 = 8u;
                uint sum44 = lhs44 + rhs44;
                ctx.N = (int)sum44 < 0;
                ctx.Z = sum44 == 0u;
                ctx.C = sum44 < lhs44;
                ctx.V = (int)((lhs44 ^ sum44) & (rhs44 ^ sum44)) < 0;
                ctx.R0 = (uint)(sum44);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x0202791f);
                Recomp.PushActiveCall(0x0202791e);
                Funcs.FUN_01FF9898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202791e)) { return; }
                L_0202791e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027900, 1, true) + CPUTiming.FetchCycles(0x02027920, 5, true);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R1 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 8u);
                uint lhs45 = ctx.R1;
                uint rhs45 = 168u;
                uint sum45 = lhs45 + rhs45;
                ctx.N = (int)sum45 < 0;
                ctx.Z = sum45 == 0u;
                ctx.C = sum45 < lhs45;
                ctx.V = (int)((lhs45 ^ sum45) & (rhs45 ^ sum45)) < 0;
                ctx.R1 = (uint)(sum45);
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x0202792b);
                Recomp.PushActiveCall(0x0202792a);
                Funcs.FUN_01FF8684(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202792a)) { return; }
                L_0202792a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027920, 7, true);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 168u);
                ctx.R1 = (uint)(ctx.R5);
                ctx.R1 = (uint)(ctx.R1 + 104u);
                uint lhs46 = ctx.R0;
                uint rhs46 = 0u;
                uint sum46 = lhs46 + rhs46;
                ctx.N = (int)sum46 < 0;
                ctx.Z = sum46 == 0u;
                ctx.C = sum46 < lhs46;
                ctx.V = (int)((lhs46 ^ sum46) & (rhs46 ^ sum46)) < 0;
                ctx.R2 = (uint)(sum46);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02000de8, false);
                ctx.R14 = (uint)(0x02027939);
                Recomp.PushActiveCall(0x02027938);
                Funcs.FUN_02000DE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027938)) { return; }
                L_02027938:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027920, 4, true) + CPUTiming.FetchCycles(0x02027940, 2, true);
                ctx.R0 = (uint)(65u);
                ctx.R0 = (uint)(ctx.R0 << 2);
                // Here the halfword at +260 is read signed, so 0x8000 and above count as negative
                // and fall below 3000. The flag is 1 when the value is below 3000 and 0 otherwise.
                ctx.R1 = (uint)(Loads.SignedHalfword(ctx.R5 + ctx.R0));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a70u);
                ctx.R0 = (uint)(3000u);
                uint lhs47 = ctx.R1;
                uint rhs47 = ctx.R0;
                uint diff47 = lhs47 - rhs47;
                ctx.N = (int)diff47 < 0;
                ctx.V = (int)((lhs47 ^ rhs47) & (lhs47 ^ diff47)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027948, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027940, 2, true);
                    // For example, a signed +260 value of 2999 gives 1, 3000 gives 0, and 0xFFFF
                    // (read as -1) gives 1.
                    ctx.R1 = (uint)(1u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202794a, true);
                    goto L_0202794a;
                }
                L_02027948:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027940, 1, true);
                ctx.R1 = (uint)(0u);
                L_0202794a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027940, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a74u);
                // The same constant address is loaded twice. R0 is used for the halfword store,
                // and R6 keeps it for the branch at 0x02027a3a, which writes its box fields
                // through R6.
                ctx.R0 = (uint)(34768708u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a74u);
                ctx.R6 = (uint)(34768708u);
                // R0 and R6 hold the same address here. The dispatch below reloads the halfword
                // through R6 instead of testing R1.
                Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
                // Dispatch on the halfword just stored: 0 goes to 0x0202795c, 1 goes to
                // 0x02027a3a, and any other value skips to 0x02027afa without updating the box.
                ctx.R0 = (uint)(Loads.Halfword(ctx.R6 + 4u));
                uint test9 = ctx.R0;
                ctx.Z = test9 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202795c, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027940, 2, true);
                    uint lhs48 = ctx.R0;
                    uint rhs48 = 1u;
                    uint diff48 = lhs48 - rhs48;
                    ctx.Z = diff48 == 0u;
                    ctx.C = lhs48 >= rhs48;
                    ctx.V = (int)((lhs48 ^ rhs48) & (lhs48 ^ diff48)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02027a3a, true);
                        goto L_02027a3a;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027940, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027afa, true);
                    goto L_02027afa;
                }
                L_0202795c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027940, 2, true) + CPUTiming.FetchCycles(0x02027960, 8, true);
                // 78<<2 = 312 and 312-52 = 260. R6 = 32767 - h260 - h312, and R4 = h260 - h312,
                // floored at 0. For example, h260 = 1000 and h312 = 4096 give R6 = 27671 and R4 =
                // 0.
                ctx.R1 = (uint)(78u);
                ctx.R1 = (uint)(ctx.R1 << 2);
                // h312 is read zero-extended, while h260 at 312-52 is read sign-extended. R6 and
                // R4 therefore combine a signed input with an unsigned one.
                ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + ctx.R1));
                ctx.R1 = (uint)(ctx.R1 - 52u);
                ctx.R2 = (uint)(Loads.SignedHalfword(ctx.R5 + ctx.R1));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a78u);
                ctx.R1 = (uint)(32767u);
                ctx.R1 = (uint)(ctx.R1 - ctx.R2);
                ctx.R6 = (uint)(ctx.R1 - ctx.R0);
                uint diff49 = ctx.R2 - ctx.R0;
                ctx.N = (int)diff49 < 0;
                ctx.R4 = (uint)(diff49);
                // R4 is floored by testing the N flag of h260 - h312 alone. With h260 between
                // -32768 and 32767 and h312 between 0 and 65535, the difference stays between
                // -98303 and 32767, so N is the true sign.
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027972, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027960, 1, true);
                    ctx.R4 = (uint)(0u);
                }
                L_02027972:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027960, 7, true) + CPUTiming.FetchCycles(0x02027980, 7, true);
                // h312 is zero-extended, so the arithmetic shift gives an index from 0 to 4095.
                // For example, 4096 gives index 256 and byte offset 1024.
                ctx.R0 = (uint)((int)ctx.R0 >> 4);
                // The index for the +312 halfword times 4 is the byte offset of that pair's first
                // entry, which goes to R7. Its sign word is spilled to [sp+40] for both
                // FUN_020185C8 calls.
                ctx.R1 = (uint)(ctx.R0 << 2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a64u);
                ctx.R0 = (uint)(34462712u);
                ctx.R7 = (uint)(Loads.SignedHalfword(ctx.R0 + ctx.R1));
                ctx.R0 = (uint)((int)ctx.R7 >> 31);
                Memory.Write32(ctx.R13 + 40u, ctx.R0);
                ctx.R0 = (uint)(1u);
                ctx.R0 = (uint)(ctx.R0 << 8);
                // This first FUN_020185C8 call takes R0:R1 = the +256 word with its sign word, and
                // R2:R3 = R7 with the sign word reloaded from [sp+40].
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                ctx.R3 = (uint)(Loads.Word(ctx.R13 + 40u));
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                uint lhs50 = ctx.R7;
                uint rhs50 = 0u;
                uint sum50 = lhs50 + rhs50;
                ctx.N = (int)sum50 < 0;
                ctx.Z = sum50 == 0u;
                ctx.C = sum50 < lhs50;
                ctx.V = (int)((lhs50 ^ sum50) & (rhs50 ^ sum50)) < 0;
                ctx.R2 = (uint)(sum50);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x0202798f);
                Recomp.PushActiveCall(0x0202798e);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202798e)) { return; }
                L_0202798e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027980, 9, true) + CPUTiming.FetchCycles(0x020279a0, 5, true);
                // 1<<11 = 2048, the same round-to-nearest before taking bits 12 to 43 as at
                // 0x020276a8.
                ctx.R2 = (uint)(1u);
                ctx.R2 = (uint)(ctx.R2 << 11);
                uint lhs51 = ctx.R0;
                uint rhs51 = ctx.R2;
                uint sum51 = lhs51 + rhs51;
                ctx.C = sum51 < lhs51;
                ctx.R0 = (uint)(sum51);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a7cu);
                ctx.R2 = (uint)(0u);
                uint lhs52 = ctx.R1;
                uint rhs52 = ctx.R2;
                uint carry52 = ctx.C ? 1u : 0u;
                uint sum52 = lhs52 + rhs52 + carry52;
                ctx.V = (int)((lhs52 ^ sum52) & (rhs52 ^ sum52)) < 0;
                ctx.R1 = (uint)(sum52);
                // This is the same rounding as elsewhere: add 2048, carry into the high word, then
                // keep bits 12 to 43. Here the carry goes in with a zero register loaded from a
                // literal rather than with R4.
                ctx.R1 = (uint)(ctx.R1 << 20);
                ctx.R0 = (uint)(ctx.R0 >> 12);
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                // The first table entry selected by R6>>4 is the second argument to FUN_01FF8F20.
                // Its result replaces R6.
                ctx.R1 = (uint)((int)ctx.R6 >> 4);
                uint shifted8 = ctx.R1 << 2;
                ctx.N = (int)shifted8 < 0;
                ctx.Z = shifted8 == 0u;
                ctx.C = (ctx.R1 & 0x40000000u) != 0u;
                ctx.R2 = (uint)(shifted8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a64u);
                ctx.R1 = (uint)(34462712u);
                ctx.R1 = (uint)(Loads.SignedHalfword(ctx.R1 + ctx.R2));
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x020279ab);
                Recomp.PushActiveCall(0x020279aa);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020279aa)) { return; }
                L_020279aa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020279a0, 9, true);
                // R6 takes the FUN_01FF8F20 result. The next FUN_020185C8 call gets the same
                // inputs as the one at 0x0202798e (the +256 word and R7, with the sign word from
                // [sp+40]), because R0-R3 were not kept across the calls.
                ctx.R6 = (uint)(ctx.R0);
                ctx.R0 = (uint)(1u);
                ctx.R0 = (uint)(ctx.R0 << 8);
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                ctx.R3 = (uint)(Loads.Word(ctx.R13 + 40u));
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                uint lhs53 = ctx.R7;
                uint rhs53 = 0u;
                uint sum53 = lhs53 + rhs53;
                ctx.N = (int)sum53 < 0;
                ctx.Z = sum53 == 0u;
                ctx.C = sum53 < lhs53;
                ctx.V = (int)((lhs53 ^ sum53) & (rhs53 ^ sum53)) < 0;
                ctx.R2 = (uint)(sum53);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x020279bd);
                Recomp.PushActiveCall(0x020279bc);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020279bc)) { return; }
                L_020279bc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020279a0, 2, true) + CPUTiming.FetchCycles(0x020279c0, 12, true);
                ctx.R2 = (uint)(1u);
                ctx.R2 = (uint)(ctx.R2 << 11);
                uint lhs54 = ctx.R0;
                uint rhs54 = ctx.R2;
                uint sum54 = lhs54 + rhs54;
                ctx.C = sum54 < lhs54;
                ctx.R2 = (uint)(sum54);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a7cu);
                ctx.R0 = (uint)(0u);
                uint lhs55 = ctx.R1;
                uint rhs55 = ctx.R0;
                uint carry55 = ctx.C ? 1u : 0u;
                uint sum55 = lhs55 + rhs55 + carry55;
                ctx.V = (int)((lhs55 ^ sum55) & (rhs55 ^ sum55)) < 0;
                ctx.R1 = (uint)(sum55);
                ctx.R1 = (uint)(ctx.R1 << 20);
                ctx.R0 = (uint)(ctx.R2 >> 12);
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                // The same steps with R4 in place of R6. The FUN_01FF8F20 result becomes the new
                // R4.
                ctx.R1 = (uint)((int)ctx.R4 >> 4);
                uint shifted9 = ctx.R1 << 2;
                ctx.N = (int)shifted9 < 0;
                ctx.Z = shifted9 == 0u;
                ctx.C = (ctx.R1 & 0x40000000u) != 0u;
                ctx.R2 = (uint)(shifted9);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a64u);
                ctx.R1 = (uint)(34462712u);
                ctx.R1 = (uint)(Loads.SignedHalfword(ctx.R1 + ctx.R2));
                Scheduler.Cycles += 2;
                ctx.R14 = (uint)(0x020279d9);
                Recomp.PushActiveCall(0x020279d8);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020279d8)) { return; }
                L_020279d8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020279c0, 4, true) + CPUTiming.FetchCycles(0x020279e0, 2, true);
                uint lhs56 = ctx.R0;
                uint rhs56 = 0u;
                uint sum56 = lhs56 + rhs56;
                ctx.V = (int)((lhs56 ^ sum56) & (rhs56 ^ sum56)) < 0;
                // R4 takes the second FUN_01FF8F20 result. The floored difference it held before
                // was needed only to index the table.
                ctx.R4 = (uint)(sum56);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a80u);
                // R4 is scaled by 5461 with rounding. For example, R4 = 8192 gives (8192*5461 +
                // 2048)>>12 = 10922.
                ctx.R2 = (uint)(5461u);
                uint shifted10 = (uint)((int)ctx.R4 >> 31);
                ctx.C = (ctx.R4 & 0x40000000u) != 0u;
                ctx.R1 = (uint)(shifted10);
                // R1 is the sign word of R4 and R3 = 0 is the high word of 5461, so the call sees
                // both R4 and 5461 as 64-bit values.
                uint zero1 = 0u;
                ctx.N = (int)zero1 < 0;
                ctx.Z = zero1 == 0u;
                ctx.R3 = (uint)(zero1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x020279e5);
                Recomp.PushActiveCall(0x020279e4);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020279e4)) { return; }
                L_020279e4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020279e0, 14, true) + CPUTiming.FetchCycles(0x02027a00, 1, true);
                ctx.R2 = (uint)(1u);
                ctx.R2 = (uint)(ctx.R2 << 11);
                uint lhs57 = ctx.R0;
                uint rhs57 = ctx.R2;
                uint sum57 = lhs57 + rhs57;
                ctx.C = sum57 < lhs57;
                ctx.R2 = (uint)(sum57);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a7cu);
                ctx.R0 = (uint)(0u);
                ctx.R1 = (uint)(ctx.R1 + ctx.R0 + ((ctx.C) ? 1u : 0u));
                ctx.R0 = (uint)(ctx.R1 << 20);
                ctx.R1 = (uint)(ctx.R2 >> 12);
                ctx.R1 = (uint)(ctx.R1 | ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a84u);
                // The word at this address is added to the scaled value (giving R7), to R6 and to
                // R4. It is also the argument R0 passed to FUN_02062660.
                ctx.R0 = (uint)(34581492u);
                ctx.R0 = (uint)(Loads.Word(ctx.R0));
                // R7 becomes the rounded 5461 product plus the word at the constant address. The
                // table entry R7 held earlier is no longer read after the two FUN_020185C8 calls
                // above.
                ctx.R7 = (uint)(ctx.R1 + ctx.R0);
                ctx.R6 = (uint)(ctx.R6 + ctx.R0);
                uint lhs58 = ctx.R4;
                uint rhs58 = ctx.R0;
                uint sum58 = lhs58 + rhs58;
                ctx.N = (int)sum58 < 0;
                ctx.Z = sum58 == 0u;
                ctx.C = sum58 < lhs58;
                ctx.V = (int)((lhs58 ^ sum58) & (rhs58 ^ sum58)) < 0;
                ctx.R4 = (uint)(sum58);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02062660, true);
                ctx.R14 = (uint)(0x02027a03);
                Recomp.PushActiveCall(0x02027a02);
                Funcs.FUN_02062660(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027a02)) { return; }
                L_02027a02:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027a00, 2, true);
                uint test10 = ctx.R0;
                ctx.Z = test10 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02027a12, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02027a00, 6, true);
                    // A nonzero result from FUN_02062660 adds 1<<13 = 8192 to both R6 and R4. R7
                    // is left unchanged.
                    ctx.R0 = (uint)(1u);
                    ctx.R0 = (uint)(ctx.R0 << 13);
                    ctx.R6 = (uint)(ctx.R6 + ctx.R0);
                    ctx.R0 = (uint)(1u);
                    ctx.R0 = (uint)(ctx.R0 << 13);
                    ctx.R4 = (uint)(ctx.R4 + ctx.R0);
                }
                L_02027a12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027a00, 7, true) + CPUTiming.FetchCycles(0x02027a20, 13, true);
                // R5 is still the base here and is advanced only after the +248 read, so this load
                // reads the +244 word.
                ctx.R0 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 244u);
                ctx.R0 = (uint)(Loads.Word(ctx.R0));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a74u);
                ctx.R1 = (uint)(34768708u);
                // Box fields relative to the constant address: +92/+104 = word+244 ∓ R7, +96 and
                // +108 both = word+248, +100 = word+252 - R4, and +112 = word+252 + R6.
                ctx.R2 = (uint)(ctx.R0 - ctx.R7);
                Memory.Write32(ctx.R1 + 92u, ctx.R2);
                ctx.R0 = (uint)(ctx.R0 + ctx.R7);
                Memory.Write32(ctx.R1 + 104u, ctx.R0);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R0 = (uint)(ctx.R0 + 248u);
                ctx.R0 = (uint)(Loads.Word(ctx.R0));
                // R5 now points at +252 and is never restored to the base. Code added after this
                // point must not use R5 as the structure pointer.
                ctx.R5 = (uint)(ctx.R5 + 252u);
                Memory.Write32(ctx.R1 + 96u, ctx.R0);
                Memory.Write32(ctx.R1 + 108u, ctx.R0);
                // With R5 now at +252, this load reads the +252 word used for both +100 and +112.
                ctx.R0 = (uint)(Loads.Word(ctx.R5));
                ctx.R2 = (uint)(ctx.R0 - ctx.R4);
                Memory.Write32(ctx.R1 + 100u, ctx.R2);
                uint lhs59 = ctx.R0;
                uint rhs59 = ctx.R6;
                uint sum59 = lhs59 + rhs59;
                ctx.C = sum59 < lhs59;
                ctx.V = (int)((lhs59 ^ sum59) & (rhs59 ^ sum59)) < 0;
                ctx.R0 = (uint)(sum59);
                Memory.Write32(ctx.R1 + 112u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027afa, true);
                goto L_02027afa;
                L_02027a3a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027a20, 3, true) + CPUTiming.FetchCycles(0x02027a40, 7, true);
                // R2 = 65<<2 = 260. Then R0 = the word at 260-4 = 256, R7 = the signed halfword at
                // +260, and the second factor is 260+243 = 503, passed with a zero high word.
                ctx.R2 = (uint)(65u);
                ctx.R2 = (uint)(ctx.R2 << 2);
                ctx.R0 = (uint)(ctx.R2 - 4u);
                ctx.R0 = (uint)(Loads.Word(ctx.R5 + ctx.R0));
                ctx.R7 = (uint)(Loads.SignedHalfword(ctx.R5 + ctx.R2));
                // R1 = the sign word of the +256 word, R2 = 503 and R3 = 0 form the two 64-bit
                // arguments for FUN_020185C8.
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                uint lhs60 = ctx.R2;
                uint rhs60 = 243u;
                uint sum60 = lhs60 + rhs60;
                ctx.C = sum60 < lhs60;
                ctx.V = (int)((lhs60 ^ sum60) & (rhs60 ^ sum60)) < 0;
                ctx.R2 = (uint)(sum60);
                uint zero2 = 0u;
                ctx.N = (int)zero2 < 0;
                ctx.Z = zero2 == 0u;
                ctx.R3 = (uint)(zero2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x02027a4f);
                Recomp.PushActiveCall(0x02027a4e);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027a4e)) { return; }
                L_02027a4e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027a40, 9, true) + CPUTiming.FetchCycles(0x02027a60, 2, true);
                ctx.R2 = (uint)(2u);
                ctx.R2 = (uint)(ctx.R2 << 10);
                uint lhs61 = ctx.R0;
                uint rhs61 = ctx.R2;
                uint sum61 = lhs61 + rhs61;
                ctx.C = sum61 < lhs61;
                ctx.R2 = (uint)(sum61);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a7cu);
                ctx.R0 = (uint)(0u);
                ctx.R1 = (uint)(ctx.R1 + ctx.R0 + ((ctx.C) ? 1u : 0u));
                ctx.R0 = (uint)(ctx.R1 << 20);
                ctx.R1 = (uint)(ctx.R2 >> 12);
                ctx.R1 = (uint)(ctx.R1 | ctx.R0);
                // R0 gets the constant address and R2 gets 5461 here. The code at 0x02027a88
                // dereferences R0 and uses R2 unchanged as the low word of the next call's second
                // argument.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a84u);
                ctx.R0 = (uint)(34581492u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027a80u);
                ctx.R2 = (uint)(5461u);
                // A branch to 0x02027a88 is charged here, but execution simply continues into that
                // label.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027a88, true);
                L_02027a88:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027a80, 9, true);
                // R4 = rounded(word+256 * 503) plus the word at the constant address. Its sign
                // word is spilled to [sp+44] for both FUN_020185C8 calls.
                ctx.R0 = (uint)(Loads.Word(ctx.R0));
                // R3 = 0 completes R2:R3 = 5461 for the next call, with R2 still holding 5461 from
                // before the label. A jump into 0x02027a88 from the switch would need R0 and R2
                // set the same way.
                ctx.R3 = (uint)(0u);
                ctx.R4 = (uint)(ctx.R1 + ctx.R0);
                ctx.R0 = (uint)((int)ctx.R4 >> 31);
                Memory.Write32(ctx.R13 + 44u, ctx.R0);
                ctx.R1 = (uint)(Loads.Word(ctx.R13 + 44u));
                uint lhs62 = ctx.R4;
                uint rhs62 = 0u;
                uint sum62 = lhs62 + rhs62;
                ctx.N = (int)sum62 < 0;
                ctx.Z = sum62 == 0u;
                ctx.C = sum62 < lhs62;
                ctx.V = (int)((lhs62 ^ sum62) & (rhs62 ^ sum62)) < 0;
                ctx.R0 = (uint)(sum62);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x02027a9b);
                Recomp.PushActiveCall(0x02027a9a);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027a9a)) { return; }
                L_02027a9a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027a80, 3, true) + CPUTiming.FetchCycles(0x02027aa0, 16, true) + CPUTiming.FetchCycles(0x02027ac0, 12, true);
                ctx.R2 = (uint)(2u);
                ctx.R2 = (uint)(ctx.R2 << 10);
                uint lhs63 = ctx.R0;
                uint rhs63 = ctx.R2;
                uint sum63 = lhs63 + rhs63;
                ctx.C = sum63 < lhs63;
                ctx.R0 = (uint)(sum63);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027b14u);
                ctx.R2 = (uint)(0u);
                ctx.R1 = (uint)(ctx.R1 + ctx.R2 + ((ctx.C) ? 1u : 0u));
                ctx.R1 = (uint)(ctx.R1 << 20);
                ctx.R0 = (uint)(ctx.R0 >> 12);
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                // R5 is still the base on this branch at this point, so this reads the +244 word.
                // The advance to +248 comes after the next call.
                ctx.R1 = (uint)(ctx.R5);
                ctx.R1 = (uint)(ctx.R1 + 244u);
                ctx.R1 = (uint)(Loads.Word(ctx.R1));
                // +92/+104 = word+244 ∓ rounded(R4 * 5461). R6 still holds the address loaded at
                // 0x0202794a.
                ctx.R2 = (uint)(ctx.R1 - ctx.R0);
                Memory.Write32(ctx.R6 + 92u, ctx.R2);
                ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                // (R7>>4)*2+1, doubled, is the byte offset of the pair's second entry. For
                // example, R7 = 4096 gives 513 and byte 1026.
                ctx.R2 = (uint)((int)ctx.R7 >> 4);
                ctx.R2 = (uint)(ctx.R2 << 1);
                ctx.R2 = (uint)(ctx.R2 + 1u);
                Memory.Write32(ctx.R6 + 104u, ctx.R0);
                ctx.R0 = (uint)(ctx.R5);
                ctx.R3 = (uint)(ctx.R2 << 1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027b18u);
                ctx.R2 = (uint)(34462712u);
                ctx.R0 = (uint)(ctx.R0 + 248u);
                ctx.R0 = (uint)(Loads.Word(ctx.R0));
                ctx.R2 = (uint)(Loads.SignedHalfword(ctx.R2 + ctx.R3));
                // +96 = word+248 - R4, and +108 = word+248 + rounded(R4 * table entry).
                ctx.R0 = (uint)(ctx.R0 - ctx.R4);
                Memory.Write32(ctx.R6 + 96u, ctx.R0);
                // The arguments for the last FUN_020185C8 call are R0 = R4, R1 = R4's sign word
                // reloaded from [sp+44], R2 = the table entry and R3 = that entry's sign word.
                ctx.R1 = (uint)(Loads.Word(ctx.R13 + 44u));
                uint lhs64 = ctx.R4;
                uint rhs64 = 0u;
                uint sum64 = lhs64 + rhs64;
                ctx.V = (int)((lhs64 ^ sum64) & (rhs64 ^ sum64)) < 0;
                ctx.R0 = (uint)(sum64);
                uint shifted11 = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)shifted11 < 0;
                ctx.Z = shifted11 == 0u;
                ctx.C = (ctx.R2 & 0x40000000u) != 0u;
                ctx.R3 = (uint)(shifted11);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = (uint)(0x02027ad9);
                Recomp.PushActiveCall(0x02027ad8);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027ad8)) { return; }
                L_02027ad8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027ac0, 4, true) + CPUTiming.FetchCycles(0x02027ae0, 13, true);
                ctx.R3 = (uint)(2u);
                // R5 now points at +248 and is not restored to the base before the pop.
                ctx.R5 = (uint)(ctx.R5 + 248u);
                ctx.R3 = (uint)(ctx.R3 << 10);
                uint lhs65 = ctx.R0;
                uint rhs65 = ctx.R3;
                uint sum65 = lhs65 + rhs65;
                ctx.C = sum65 < lhs65;
                ctx.R3 = (uint)(sum65);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027b14u);
                ctx.R0 = (uint)(0u);
                // With R5 now at +248, this loads the +248 word, to which the rounded product is
                // added for +108.
                ctx.R2 = (uint)(Loads.Word(ctx.R5));
                ctx.R1 = (uint)(ctx.R1 + ctx.R0 + ((ctx.C) ? 1u : 0u));
                ctx.R0 = (uint)(ctx.R1 << 20);
                ctx.R1 = (uint)(ctx.R3 >> 12);
                ctx.R1 = (uint)(ctx.R1 | ctx.R0);
                uint lhs66 = ctx.R2;
                uint rhs66 = ctx.R1;
                uint sum66 = lhs66 + rhs66;
                ctx.V = (int)((lhs66 ^ sum66) & (rhs66 ^ sum66)) < 0;
                ctx.R0 = (uint)(sum66);
                Memory.Write32(ctx.R6 + 108u, ctx.R0);
                // 2<<30 = 0x80000000 goes to +100 and 0x7FFFFFFF to +112, the widest signed 32-bit
                // range for that pair.
                ctx.R0 = (uint)(2u);
                uint shifted12 = ctx.R0 << 30;
                ctx.C = (ctx.R0 & 4u) != 0u;
                ctx.R0 = (uint)(shifted12);
                Memory.Write32(ctx.R6 + 100u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027b1cu);
                ctx.R0 = (uint)(2147483647u);
                Memory.Write32(ctx.R6 + 112u, ctx.R0);
                L_02027afa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02027ae0, 3, true) + CPUTiming.FetchCycles(0x02027b00, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027b20u);
                ctx.R1 = (uint)(34699236u);
                // R1 is a second constant address, separate from the one held in R6. The masking
                // below reads and writes only its word at +124.
                ctx.R0 = (uint)(248u);
                ctx.R2 = (uint)(Loads.Word(ctx.R1 + 124u));
                // 248 = 0xF8, so bits 3 to 7 of the word at +124 are cleared and all other bits
                // are kept.
                uint masked1 = ctx.R2 & ~ctx.R0;
                ctx.N = (int)masked1 < 0;
                ctx.Z = masked1 == 0u;
                ctx.R2 = (uint)(masked1);
                Memory.Write32(ctx.R1 + 124u, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c810, true);
                ctx.R14 = (uint)(0x02027b09);
                Recomp.PushActiveCall(0x02027b08);
                Funcs.FUN_0201C810(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02027b08)) { return; }
                L_02027b08:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02027b00, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02027b24u);
                // The zero store comes after FUN_0201C810 and is the last memory write before the
                // frame is popped.
                ctx.R0 = (uint)(67109972u);
                uint zero3 = 0u;
                ctx.N = (int)zero3 < 0;
                ctx.Z = zero3 == 0u;
                ctx.R1 = (uint)(zero3);
                Memory.Write32(ctx.R0, ctx.R1);
                // Undo in reverse order: first the 180 local bytes, then the five saved registers,
                // read in the same slot order the prologue wrote them (R4 at the lowest address,
                // R14 at +16).
                ctx.R13 = (uint)(ctx.R13 + 180u);
                uint frame = ctx.R13;
                uint frameAddr = frame;
                // The saved R5 is reloaded here. This also discards the +248 or +252 offset that
                // the two box branches leave in R5, and the +8 left by the bit-2 route.
                ctx.R4 = Memory.Read32(frameAddr);
                ctx.R5 = Memory.Read32(frameAddr + 4u);
                ctx.R6 = Memory.Read32(frameAddr + 8u);
                ctx.R7 = Memory.Read32(frameAddr + 12u);
                // The saved R14 slot is popped into switchAddr, not back into R14. The cycle
                // charge and the return-or-jump decision below both depend on this value.
                uint switchAddr = Memory.Read32(frameAddr + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddr, 5, false);
                // R13 ends 200 bytes above its value after the prologue, which equals R13 on
                // entry.
                ctx.R13 = frame + 20u;
                // Bit 0 of the popped word is passed as the instruction-set flag for the jump
                // charge.
                Scheduler.Cycles += CPUTiming.JumpCycles(switchAddr, (switchAddr & 1u) != 0);
                // If the popped word matches the R14 seen on entry (both with bit 0 ignored), this
                // is an ordinary return and only the CPSR update below runs. Any other value is
                // treated as a computed jump. It goes either to one of this routine's branch
                // labels or out through IndirectJump.
                if ((switchAddr & 0xFFFFFFFEu) != returnAddress) {
                    // The cases cover the routine's branch targets. Call return points other than
                    // 0x02027406 and 0x02027572 are not listed, so a popped address equal to one
                    // of them goes on to the range check below.
                    switch (switchAddr & 0xFFFFFFFEu) {
                    case 0x020273ba: goto L_020273ba;
                    case 0x020273e2: goto L_020273e2;
                    case 0x020273fa: goto L_020273fa;
                    case 0x020273fc: goto L_020273fc;
                    case 0x02027406: goto L_02027406;
                    case 0x02027414: goto L_02027414;
                    case 0x0202742a: goto L_0202742a;
                    case 0x0202742c: goto L_0202742c;
                    case 0x020274aa: goto L_020274aa;
                    case 0x020274f0: goto L_020274f0;
                    case 0x0202755c: goto L_0202755c;
                    case 0x02027572: goto L_02027572;
                    case 0x020275bc: goto L_020275bc;
                    case 0x020275be: goto L_020275be;
                    case 0x020275d2: goto L_020275d2;
                    case 0x020275d4: goto L_020275d4;
                    case 0x020275e0: goto L_020275e0;
                    case 0x020275ee: goto L_020275ee;
                    case 0x020275f0: goto L_020275f0;
                    case 0x020275f6: goto L_020275f6;
                    case 0x0202761a: goto L_0202761a;
                    case 0x0202761c: goto L_0202761c;
                    case 0x02027640: goto L_02027640;
                    case 0x02027642: goto L_02027642;
                    case 0x02027654: goto L_02027654;
                    case 0x02027656: goto L_02027656;
                    case 0x02027660: goto L_02027660;
                    case 0x02027688: goto L_02027688;
                    case 0x0202768a: goto L_0202768a;
                    case 0x0202768e: goto L_0202768e;
                    case 0x0202770a: goto L_0202770a;
                    case 0x02027714: goto L_02027714;
                    case 0x020277be: goto L_020277be;
                    case 0x020277c0: goto L_020277c0;
                    case 0x020277d4: goto L_020277d4;
                    case 0x020277d6: goto L_020277d6;
                    case 0x020277e0: goto L_020277e0;
                    case 0x020277f0: goto L_020277f0;
                    case 0x020277f2: goto L_020277f2;
                    case 0x020277f6: goto L_020277f6;
                    case 0x0202781a: goto L_0202781a;
                    case 0x0202781c: goto L_0202781c;
                    case 0x02027840: goto L_02027840;
                    case 0x02027842: goto L_02027842;
                    case 0x02027856: goto L_02027856;
                    case 0x02027858: goto L_02027858;
                    case 0x02027862: goto L_02027862;
                    case 0x02027872: goto L_02027872;
                    case 0x02027874: goto L_02027874;
                    case 0x02027878: goto L_02027878;
                    case 0x0202790a: goto L_0202790a;
                    case 0x02027948: goto L_02027948;
                    case 0x0202794a: goto L_0202794a;
                    case 0x0202795c: goto L_0202795c;
                    case 0x02027972: goto L_02027972;
                    case 0x02027a12: goto L_02027a12;
                    case 0x02027a3a: goto L_02027a3a;
                    case 0x02027a88: goto L_02027a88;
                    case 0x02027afa: goto L_02027afa;
                    }
                    // A target inside the span checked here (from 33715094, just past the entry
                    // address, for 1938 bytes) that matches none of the cases above raises
                    // JumpError instead of leaving the routine. Only addresses outside that span
                    // reach IndirectJump.
                    if ((switchAddr & 0xFFFFFFFEu) - 33715094u < 1938u) { throw Recomp.JumpError("FUN_02027394", 0x02027b10u, switchAddr); }
                    // R14 is read before IndirectJump runs, so TailJump receives the value from
                    // before that call rather than anything the jump target leaves behind.
                    var rl14 = ctx.R14;
                    Recomp.IndirectJump(ctx, switchAddr);
                    // If TailJump returns, control falls through to the CPSR update below. That
                    // update takes bit 0 from switchAddr.
                    Recomp.TailJump(ctx, rl14, returnAddress);
                }
                // Clears CPSR bit 5 (mask 0xFFFFFFDF) and sets it from bit 0 of the return address.
                // For example, a return address ending in 1 sets bit 5 (0x20), and one ending
                // in 0 clears it.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((switchAddr & 1u) << 5), 255);
            }
        }
    }
}
