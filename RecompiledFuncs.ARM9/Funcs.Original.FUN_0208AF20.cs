/*
 * Runs a guest Thumb routine against the register context in ctx, charging CPU cycles to Scheduler
 * as it goes and letting Recomp service events, suspend it and resume it at block starts and after
 * calls. It saves R3–R7 and the return address, then builds a 136-byte frame holding a word table
 * and a byte table copied from fixed memory. The incoming R1 indexes both tables. A per-index mask
 * is tested against the flag word of a 176-byte record, and a call result is compared with the
 * incoming R2. Together these decide whether the mask is cleared and one of the index-specific
 * paths runs (index 1, 6, 8 or any other), or whether a fallback runs instead. Every path writes a
 * status byte (9 or 10) at R0+14 and a halfword at R0+16 of the incoming R0, then leaves through
 * the shared epilogue that pops the frame.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// R0 is the base that receives the results at offsets 14 and 16. R1 indexes the frame
            /// tables, R2 is compared signed against a call result, and R3 is compared with 1 on
            /// the fallback path. The method ends by restoring the Thumb bit, or by jumping
            /// indirectly when the popped address is not the entry link register.
            /// </summary>
            public static void FUN_0208AF20(RecompContext ctx) {
                Recomp.NoteEntry(0x0208AF20u);
                // Link register with the Thumb bit stripped. The epilogue compares the popped
                // return address against it to tell a normal return from a jump elsewhere.
                uint BXReturnTarget_0208AF20 = ctx.R14 & ~1U;
                // When an unwind is replaying this routine, each TakePendingResume consumes the
                // recorded address and re-enters at the matching label, skipping the prologue. The
                // list covers every labelled block, including every point just after a call.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0208af32u)) { goto label_0208AF32; }
                    if (Recomp.TakePendingResume(0x0208af44u)) { goto label_0208AF44; }
                    if (Recomp.TakePendingResume(0x0208af5eu)) { goto label_0208AF5E; }
                    if (Recomp.TakePendingResume(0x0208af7cu)) { goto label_0208AF7C; }
                    if (Recomp.TakePendingResume(0x0208af82u)) { goto label_0208AF82; }
                    if (Recomp.TakePendingResume(0x0208af8eu)) { goto label_0208AF8E; }
                    if (Recomp.TakePendingResume(0x0208afbau)) { goto label_0208AFBA; }
                    if (Recomp.TakePendingResume(0x0208afc8u)) { goto label_0208AFC8; }
                    if (Recomp.TakePendingResume(0x0208afd0u)) { goto label_0208AFD0; }
                    if (Recomp.TakePendingResume(0x0208affeu)) { goto label_0208AFFE; }
                    if (Recomp.TakePendingResume(0x0208b014u)) { goto label_0208B014; }
                    if (Recomp.TakePendingResume(0x0208b018u)) { goto label_0208B018; }
                    if (Recomp.TakePendingResume(0x0208b01cu)) { goto label_0208B01C; }
                    if (Recomp.TakePendingResume(0x0208b022u)) { goto label_0208B022; }
                    if (Recomp.TakePendingResume(0x0208b034u)) { goto label_0208B034; }
                    if (Recomp.TakePendingResume(0x0208b038u)) { goto label_0208B038; }
                    if (Recomp.TakePendingResume(0x0208b048u)) { goto label_0208B048; }
                    if (Recomp.TakePendingResume(0x0208b050u)) { goto label_0208B050; }
                    if (Recomp.TakePendingResume(0x0208b060u)) { goto label_0208B060; }
                    if (Recomp.TakePendingResume(0x0208b066u)) { goto label_0208B066; }
                    if (Recomp.TakePendingResume(0x0208b06au)) { goto label_0208B06A; }
                    if (Recomp.TakePendingResume(0x0208b072u)) { goto label_0208B072; }
                    if (Recomp.TakePendingResume(0x0208b07au)) { goto label_0208B07A; }
                    if (Recomp.TakePendingResume(0x0208b08cu)) { goto label_0208B08C; }
                    if (Recomp.TakePendingResume(0x0208b092u)) { goto label_0208B092; }
                    if (Recomp.TakePendingResume(0x0208b094u)) { goto label_0208B094; }
                }
                // Fetch cost for the first nine Thumb instructions. The event check below may run
                // scheduled work before any guest register changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AF20u, 9, thumb: true);
                Recomp.NoteBlock(ctx, 0x0208AF20u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0208AF20u); }
                // Push of R3–R7 and LR: six words are stored from SP−24 upward, so the saved LR
                // lands at SP−4 and the epilogue pops them back in the same order.
                uint adest = ctx.R13;
                uint a = adest - 0x00000018u;
                Memory.Write32(a, ctx.R3);
                Memory.Write32(a + 0x00000004u, ctx.R4);
                Memory.Write32(a + 0x00000008u, ctx.R5);
                Memory.Write32(a + 0x0000000cu, ctx.R6);
                Memory.Write32(a + 0x00000010u, ctx.R7);
                Memory.Write32(a + 0x00000014u, ctx.R14);
                // Sequential stores cost less than separate ones, so the saving is subtracted from
                // the running total.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(a, 6, true);
                ctx.R13 = adest - 0x00000018u;
                // Reserves 0x88 = 136 bytes of locals. [SP] holds the incoming R3 and [SP+4] a
                // record index. SP+8..SP+32 hold a 25-byte table and SP+36..SP+135 a 25-word
                // table.
                ctx.R13 = ctx.R13 - 0x00000088u;
                // Cost of a word read is charged before R4 receives the source address of the word
                // table.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B098u);
                ctx.R4 = 34539352u;
                // The incoming R0, R1 and R2 are kept in R5, R6 and R7, because the copy loops
                // below overwrite R0–R3. R3 goes to [SP] for the fallback test.
                ctx.R7 = ctx.R2;
                Memory.Write32(ctx.R13, ctx.R3);
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                // R3 is the destination SP+36, and R2 counts 12 passes of the eight-byte copy.
                ctx.R3 = ctx.R13 + 0x00000024u;
                ctx.R2 = 12u;
            // Each pass moves two words from R4 to R3 and advances both by eight. The 12 passes
            // copy 96 bytes, and the single word after the loop brings the total to 100 bytes,
            // filling SP+36 through SP+135 exactly.
            label_0208AF32:
                Scheduler.Cycles += (1L + CPUTiming.FetchCycles(0x0208AF20u, 4, thumb: true));
                // This label is a loop head, so the event check runs on every pass and a long copy
                // still yields to scheduled work.
                Recomp.NoteBlock(ctx, 0x0208AF32u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0208AF32u); }
                uint bdest = ctx.R4;
                uint b = bdest;
                ctx.R0 = Memory.Read32(b);
                ctx.R1 = Memory.Read32(b + 0x00000004u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(b, 2, false);
                ctx.R4 = bdest + 0x00000008u;
                uint cdest = ctx.R3;
                uint c = cdest;
                Memory.Write32(c, ctx.R0);
                Memory.Write32(c + 0x00000004u, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(c, 2, true);
                ctx.R3 = cdest + 0x00000008u;
                uint ddest = ctx.R2 - 1u;
                // Z comes from the decremented count, and the branch repeats until the count
                // reaches zero.
                ctx.Z = ddest == 0;
                ctx.R2 = ddest;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AF32u, true);
                    goto label_0208AF32;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0208AF20u, 3, thumb: true) + CPUTiming.FetchCycles(0x0208AF40u, 2, thumb: true));
                // R4 now points at the word after the 96 copied bytes, and R3 is SP+132, so that
                // word fills the last slot of the table.
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R2 = ctx.R13 + 0x00000008u;
                Memory.Write32(ctx.R3, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B09Cu);
                // R3 becomes the byte source, R2 the destination SP+8 and R1 the count of 25.
                ctx.R3 = 34538512u;
                ctx.R1 = 25u;
            // Byte copy loop: 25 single-byte moves fill SP+8 through SP+32. It is also a loop
            // head, so events are checked on each pass.
            label_0208AF44:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AF40u, 6, thumb: true);
                Recomp.NoteBlock(ctx, 0x0208AF44u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0208AF44u); }
                ctx.R0 = Memory.Read8(ctx.R3);
                ctx.R3 = ctx.R3 + 1u;
                Memory.Write8(ctx.R2, (byte)ctx.R0);
                ctx.R2 = ctx.R2 + 1u;
                uint edec = ctx.R1 - 1u;
                ctx.Z = edec == 0;
                ctx.R1 = edec;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AF44u, true);
                    goto label_0208AF44;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AF40u, 4, thumb: true);
                // Reads byte R6 of the copied byte table. Only a value of exactly 1 leads to
                // FUN_02087824 with the incoming R0 as its argument. Example: byte 1 gives R0−1 =
                // 0, Z is set and the call runs; byte 0 or 2 skips it.
                ctx.R0 = ctx.R13 + 0x00000008u;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R6);
                uint fdest = ctx.R0 - 1u;
                ctx.Z = fdest == 0;
                uint fsrc, fcalc, fres;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AF5Eu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AF40u, 3, thumb: true);
                    // Adding zero moves R5 to R0 and sets N and Z from it. C and V always come out
                    // clear, because nothing is added.
                    fsrc = ctx.R5;
                    fcalc = 0u;
                    fres = fsrc + fcalc;
                    ctx.N = (((int)(fres)) < 0);
                    ctx.Z = (fres == 0);
                    ctx.C = (fres < fsrc);
                    ctx.V = (((int)((fsrc ^ fres) & (fcalc ^ fres))) < 0);
                    ctx.R0 = fres;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02087824u, true);
                    // The return address points at the next label, with bit 0 set to mark Thumb
                    // state.
                    ctx.R14 = 0x0208AF5Fu;
                    // Call to FUN_02087824
                    Recomp.PushActiveCall(0x0208AF5Eu);
                    Funcs.FUN_02087824(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208AF5Eu)) { return; }
                }
            label_0208AF5E:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0208AF40u, 1, thumb: true) + CPUTiming.FetchCycles(0x0208AF60u, 11, thumb: true));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A0u);
                ctx.R0 = 35282072u;
                // R4 = R6 × 4 indexes both the word table at SP+36 and the fixed word array read
                // below.
                ctx.R4 = ctx.R6 << 2;
                // The record index is the word at offset 100 of the fixed block, and the record
                // offset is index × 176. Example: index 3 gives offset 528 past 35282672.
                ctx.R1 = Loads.Word(ctx.R0 + 100u);
                ctx.R0 = 176u;
                uint gdest = ctx.R1;
                uint gcalc = 0u;
                uint gres = gdest + gcalc;
                ctx.C = gres < gdest;
                ctx.V = (((int)((gdest ^ gres) & (gcalc ^ gres))) < 0);
                ctx.R2 = gres;
                uint gprod = ctx.R0 * ctx.R2;
                ctx.R2 = gprod;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A4u);
                ctx.R0 = 35282672u;
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A8u);
                ctx.R0 = 34633140u;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
                // The per-index word at 34633140 + R6×4 is tested against the record's flag word.
                // If no bits overlap, R7 becomes 0 and R0 becomes 1, so the signed compare below
                // always sends control to the fallback at 0x0208B07A without making the call.
                uint gtest = ctx.R0 & ctx.R1;
                ctx.Z = gtest == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AF7Cu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AF60u, 3, thumb: true);
                    ctx.R7 = 0u;
                    ctx.R0 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AF82u, true);
                    goto label_0208AF82;
                }
            label_0208AF7C:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0208AF60u, 2, thumb: true) + CPUTiming.FetchCycles(0x0208AF80u, 1, thumb: true));
                // When bits do overlap, FUN_02087190 is called with 100. Its R0 result is then
                // compared with R7, which holds the incoming R2.
                uint hdest = 100u;
                ctx.N = (((int)(hdest)) < 0);
                ctx.Z = (hdest == 0);
                ctx.R0 = hdest;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190u, true);
                ctx.R14 = 0x0208AF83u;
                // Call to FUN_02087190
                Recomp.PushActiveCall(0x0208AF82u);
                Funcs.FUN_02087190(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208AF82u)) { return; }
            label_0208AF82:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AF80u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A0u);
                ctx.R1 = 35282072u;
                ctx.R2 = Loads.Word(ctx.R1 + 116u);
                ctx.R1 = 2u;
                // Bit 1 (value 2) of the word at offset 116 forces R7 to 0. The compare below then
                // only needs R0 to be non-negative to take the fallback.
                uint itest = ctx.R1 & ctx.R2;
                ctx.Z = itest == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AF8Eu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AF80u, 1, thumb: true);
                    ctx.R7 = 0u;
                }
            label_0208AF8E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AF80u, 2, thumb: true);
                uint jdest = ctx.R0;
                uint jcalc = ctx.R7;
                // N == V after R0 − R7 is the signed greater-or-equal test, and Z is not needed.
                // Example: R0 = 1 and R7 = 0 give 1 with N and V clear, so control goes to
                // 0x0208B07A. The main path runs only when R0 is signed less than R7.
                uint jres = jdest - jcalc;
                ctx.N = (((int)(jres)) < 0);
                ctx.V = (((int)((jdest ^ jcalc) & (jdest ^ jres))) < 0);
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B07Au, true);
                    goto label_0208B07A;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0208AF80u, 7, thumb: true) + CPUTiming.FetchCycles(0x0208AFA0u, 8, thumb: true));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A0u);
                ctx.R0 = 35282072u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A8u);
                ctx.R2 = 34633140u;
                // The record index is also stored at [SP+4]; later paths reload it from there
                // after their calls.
                ctx.R0 = Loads.Word(ctx.R0 + 100u);
                ctx.R2 = Loads.Word(ctx.R2 + ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A4u);
                ctx.R3 = 35282672u;
                ctx.R7 = 176u;
                ctx.R1 = ctx.R0;
                uint kprod = ctx.R7 * ctx.R1;
                ctx.R1 = kprod;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R3 + ctx.R1);
                // Read-modify-write: the record's flag word loses the bits of the per-index mask,
                // the same mask tested earlier.
                ctx.R2 = ~ctx.R2;
                ctx.R0 = ctx.R0 & ctx.R2;
                Memory.Write32(ctx.R3 + ctx.R1, ctx.R0);
                // Dispatch on R6: 1 goes to 0x0208AFBA, 6 to 0x0208AFFE, 8 to 0x0208B01C, and any
                // other value to 0x0208B050. From here R7 holds 176, and the later offset
                // arithmetic depends on that.
                uint kdest = ctx.R6;
                uint kcalc = 1u;
                uint kres = kdest - kcalc;
                ctx.Z = kres == 0;
                ctx.C = kdest >= kcalc;
                ctx.V = (((int)((kdest ^ kcalc) & (kdest ^ kres))) < 0);
                uint ltest, mdest, mcalc, mres;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AFBAu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AFA0u, 2, thumb: true);
                    ltest = ctx.R6 - 6u;
                    ctx.Z = ltest == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AFFEu, true);
                        goto label_0208AFFE;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AFA0u, 2, thumb: true);
                    mdest = ctx.R6;
                    mcalc = 8u;
                    mres = mdest - mcalc;
                    ctx.Z = mres == 0;
                    ctx.C = mdest >= mcalc;
                    ctx.V = (((int)((mdest ^ mcalc) & (mdest ^ mres))) < 0);
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B01Cu, true);
                        goto label_0208B01C;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AFA0u, 1, thumb: true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B050u, true);
                    goto label_0208B050;
                }
            label_0208AFBA:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0208AFA0u, 3, thumb: true) + CPUTiming.FetchCycles(0x0208AFC0u, 4, thumb: true));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0ACu);
                // Index 1 clears a byte of the record at base 35282690, using R1, which still
                // holds index × 176. It then passes the record's byte at 35282664 to FUN_02098988.
                ctx.R0 = 35282690u;
                uint ndest = 0u;
                ctx.N = (((int)(ndest)) < 0);
                ctx.Z = (ndest == 0);
                ctx.R2 = ndest;
                Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0B0u);
                ctx.R0 = 35282664u;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
                ctx.R14 = 0x0208AFC9u;
                // Call to FUN_02098988
                Recomp.PushActiveCall(0x0208AFC8u);
                Funcs.FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208AFC8u)) { return; }
            label_0208AFC8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AFC0u, 2, thumb: true);
                // The call result is kept in R6. Zero skips straight to the byte toggle; any other
                // value is passed on to FUN_020C41EC.
                uint odest = ctx.R0;
                uint ocalc = 0u;
                uint ores = odest + ocalc;
                ctx.N = (((int)(ores)) < 0);
                ctx.Z = (ores == 0);
                ctx.C = (ores < odest);
                ctx.V = (((int)((odest ^ ores) & (ocalc ^ ores))) < 0);
                ctx.R6 = ores;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AFFEu, true);
                    goto label_0208AFFE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AFC0u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C41ECu, true);
                ctx.R14 = 0x0208AFD1u;
                // Call to FUN_020C41EC
                Recomp.PushActiveCall(0x0208AFD0u);
                Funcs.FUN_020C41EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208AFD0u)) { return; }
            label_0208AFD0:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0208AFC0u, 8, thumb: true) + CPUTiming.FetchCycles(0x0208AFE0u, 15, thumb: true));
                // With R7 at 176, the halfwords are read at R6+280 and R6+282. Each is
                // sign-extended, scaled by 4096 (a left shift by 12) and stored at offsets 36 and
                // 40 of the address returned in R0.
                ctx.R1 = ctx.R7;
                ctx.R1 = ctx.R1 + 104u;
                ctx.R1 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                ctx.R1 = ctx.R1 << 12;
                Memory.Write32(ctx.R0 + 36u, ctx.R1);
                ctx.R1 = ctx.R7;
                ctx.R1 = ctx.R1 + 106u;
                ctx.R1 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                ctx.R1 = ctx.R1 << 12;
                Memory.Write32(ctx.R0 + 40u, ctx.R1);
                ctx.R1 = ctx.R7;
                ctx.R1 = ctx.R1 + 106u;
                // Halves the halfword at R6+282, rounding toward zero. Adding the sign bit (a
                // logical shift by 31) before the arithmetic shift makes −5 become −4 and then −2,
                // rather than −3. Scaled by 4096, that gives −8192, stored at R0+44.
                ctx.R2 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                ctx.R7 = ctx.R7 + 104u;
                ctx.R1 = ctx.R2 >> 31;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = (uint)(((int)ctx.R1) >> 1);
                ctx.R1 = ctx.R1 << 12;
                Memory.Write32(ctx.R0 + 44u, ctx.R1);
                // Both R0 and R1 hold R6+280 when FUN_02056E50 is called.
                ctx.R0 = ctx.R6 + ctx.R7;
                uint pdest = ctx.R0;
                uint pcalc = 0u;
                uint pres = pdest + pcalc;
                ctx.N = (((int)(pres)) < 0);
                ctx.Z = (pres == 0);
                ctx.C = (pres < pdest);
                ctx.V = (((int)((pdest ^ pres) & (pcalc ^ pres))) < 0);
                ctx.R1 = pres;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02056E50u, true);
                ctx.R14 = 0x0208AFFFu;
                // Call to FUN_02056E50
                Recomp.PushActiveCall(0x0208AFFEu);
                Funcs.FUN_02056E50(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208AFFEu)) { return; }
            label_0208AFFE:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0208AFE0u, 1, thumb: true) + CPUTiming.FetchCycles(0x0208B000u, 9, thumb: true));
                // Index 6 arrives here, and so does the index-1 path. It reloads the record index,
                // stores it at [SP+4], and toggles the byte at 35282678 + index×176: zero becomes
                // 1 and any non-zero value becomes 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A0u);
                ctx.R0 = 35282072u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0B4u);
                ctx.R1 = 35282678u;
                ctx.R0 = Loads.Word(ctx.R0 + 100u);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R2 = Loads.Word(ctx.R13 + 4u);
                ctx.R0 = 176u;
                uint qprod = ctx.R2 * ctx.R0;
                ctx.R0 = qprod;
                ctx.R2 = Memory.Read8(ctx.R1 + ctx.R0);
                uint qtest = ctx.R2;
                ctx.Z = (qtest == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B018u, true);
                    goto label_0208B018;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B000u, 1, thumb: true);
                ctx.R2 = 1u;
            // Shared store of the toggled byte. The block is reached from two places, so it does
            // its own event check.
            label_0208B014:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B000u, 2, thumb: true);
                Recomp.NoteBlock(ctx, 0x0208B014u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0208B014u); }
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B050u, true);
                goto label_0208B050;
            label_0208B018:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B000u, 2, thumb: true);
                ctx.R2 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B014u, true);
                goto label_0208B014;
            label_0208B01C:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0208B000u, 2, thumb: true) + CPUTiming.FetchCycles(0x0208B020u, 1, thumb: true));
                // Index 8 calls FUN_02087190 with 10. The result plus one is stored as a halfword
                // at 35282736 + 176 × the record index taken from [SP+4].
                uint rdest = 10u;
                ctx.N = (((int)(rdest)) < 0);
                ctx.Z = (rdest == 0);
                ctx.R0 = rdest;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190u, true);
                ctx.R14 = 0x0208B023u;
                // Call to FUN_02087190
                Recomp.PushActiveCall(0x0208B022u);
                Funcs.FUN_02087190(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208B022u)) { return; }
            label_0208B022:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B020u, 9, thumb: true);
                ctx.R2 = ctx.R0 + 1u;
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                uint sdest = ctx.R0;
                uint scalc = 0u;
                uint sres = sdest + scalc;
                ctx.C = sres < sdest;
                ctx.V = (((int)((sdest ^ sres) & (scalc ^ sres))) < 0);
                ctx.R1 = sres;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0B8u);
                ctx.R0 = 35282736u;
                uint sprod = ctx.R7 * ctx.R1;
                ctx.R1 = sprod;
                ctx.N = (((int)(sprod)) < 0);
                ctx.Z = (sprod == 0);
                Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
                // The record index is passed to FUN_020874EC. FUN_02087654 follows, receiving
                // whatever R0 that call leaves.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020874ECu, true);
                ctx.R14 = 0x0208B035u;
                // Call to FUN_020874EC
                Recomp.PushActiveCall(0x0208B034u);
                Funcs.FUN_020874EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208B034u)) { return; }
            label_0208B034:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B020u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087654u, true);
                ctx.R14 = 0x0208B039u;
                // Call to FUN_02087654
                Recomp.PushActiveCall(0x0208B038u);
                Funcs.FUN_02087654(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208B038u)) { return; }
            label_0208B038:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x0208B020u, 4, thumb: true) + CPUTiming.FetchCycles(0x0208B040u, 4, thumb: true));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A0u);
                // FUN_02087204 receives the record index in R0, 1 in R1, and entry R6 of the
                // frame's word table (SP+36+R4) in R2. R6 is set to 1 before the call.
                ctx.R0 = 35282072u;
                ctx.R2 = ctx.R13 + 36u;
                ctx.R0 = Loads.Word(ctx.R0 + 100u);
                ctx.R2 = Loads.Word(ctx.R2 + ctx.R4);
                ctx.R1 = 1u;
                uint tdest = 1u;
                ctx.N = (((int)(tdest)) < 0);
                ctx.Z = (tdest == 0);
                ctx.R6 = tdest;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204u, true);
                ctx.R14 = 0x0208B049u;
                // Call to FUN_02087204
                Recomp.PushActiveCall(0x0208B048u);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208B048u)) { return; }
            label_0208B048:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B040u, 4, thumb: true);
                // Index 8 finishes with status byte 9 at R5+14 and the current R6 as the halfword
                // at R5+16. It then goes straight to the epilogue, skipping the shared store at
                // 0x0208B092.
                uint udest = 9u;
                ctx.N = (((int)(udest)) < 0);
                ctx.Z = (udest == 0);
                ctx.R0 = udest;
                Memory.Write8(ctx.R5 + 14u, (byte)ctx.R0);
                Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B094u, true);
                goto label_0208B094;
            label_0208B050:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B040u, 4, thumb: true);
                // Reached by every index other than 1 and 8, including index 6 after the toggle.
                // R1 becomes 90 when the word at offset 40 of the fixed block equals 6, or when
                // the word at 35282200 equals 7; otherwise R1 becomes 1.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A0u);
                ctx.R0 = 35282072u;
                ctx.R0 = Loads.Word(ctx.R0 + 40u);
                uint vdest = ctx.R0;
                uint vcalc = 6u;
                uint vres = vdest - vcalc;
                ctx.Z = vres == 0;
                ctx.C = vdest >= vcalc;
                ctx.V = (((int)((vdest ^ vcalc) & (vdest ^ vres))) < 0);
                uint wdest, wcalc, wres;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B060u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B040u, 4, thumb: true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0BCu);
                    ctx.R0 = 35282200u;
                    ctx.R0 = Loads.Word(ctx.R0);
                    wdest = ctx.R0;
                    wcalc = 7u;
                    wres = wdest - wcalc;
                    ctx.Z = wres == 0;
                    ctx.C = wdest >= wcalc;
                    ctx.V = (((int)((wdest ^ wcalc) & (wdest ^ wres))) < 0);
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B066u, true);
                        goto label_0208B066;
                    }
                }
            label_0208B060:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B060u, 3, thumb: true);
                // Both branches reload the record index from [SP+4], which every path into
                // 0x0208B050 stores first.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                uint xdest = 90u;
                ctx.N = (((int)(xdest)) < 0);
                ctx.Z = (xdest == 0);
                ctx.R1 = xdest;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B06Au, true);
                goto label_0208B06A;
            label_0208B066:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B060u, 2, thumb: true);
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                uint ydest = 1u;
                ctx.N = (((int)(ydest)) < 0);
                ctx.Z = (ydest == 0);
                ctx.R1 = ydest;
            label_0208B06A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B060u, 4, thumb: true);
                // FUN_02087204 receives the record index, the chosen 90 or 1, and the frame's
                // word-table entry for index R6.
                ctx.R2 = ctx.R13 + 36u;
                ctx.R2 = Loads.Word(ctx.R2 + ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204u, true);
                ctx.R14 = 0x0208B073u;
                // Call to FUN_02087204
                Recomp.PushActiveCall(0x0208B072u);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208B072u)) { return; }
            label_0208B072:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B060u, 4, thumb: true);
                // This path ends with status byte 10 and, through the shared store, a halfword of
                // 1.
                ctx.R0 = 10u;
                Memory.Write8(ctx.R5 + 14u, (byte)ctx.R0);
                uint zdest = 1u;
                ctx.N = (((int)(zdest)) < 0);
                ctx.Z = (zdest == 0);
                ctx.R0 = zdest;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B092u, true);
                goto label_0208B092;
            label_0208B07A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B060u, 3, thumb: true);
                // Fallback, reached when no call was made or the result was not below the incoming
                // R2. Only when the saved incoming R3 equals 1 does FUN_02087204 run, with the
                // record index, 1 and 92.
                ctx.R0 = Loads.Word(ctx.R13);
                uint cmpdest = ctx.R0;
                uint cmpcalc = 1u;
                uint cmpres = cmpdest - cmpcalc;
                ctx.Z = cmpres == 0;
                ctx.C = cmpdest >= cmpcalc;
                ctx.V = (((int)((cmpdest ^ cmpcalc) & (cmpdest ^ cmpres))) < 0);
                uint argdest;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208B08Cu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B080u, 6, thumb: true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0A0u);
                    ctx.R0 = 35282072u;
                    ctx.R1 = 1u;
                    ctx.R0 = Loads.Word(ctx.R0 + 100u);
                    argdest = 92u;
                    ctx.N = (((int)(argdest)) < 0);
                    ctx.Z = (argdest == 0);
                    ctx.R2 = argdest;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204u, true);
                    ctx.R14 = 0x0208B08Du;
                    // Call to FUN_02087204
                    Recomp.PushActiveCall(0x0208B08Cu);
                    Funcs.FUN_02087204(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208B08Cu)) { return; }
                }
            label_0208B08C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B080u, 3, thumb: true);
                // The fallback result is status byte 10 and a halfword of 0.
                ctx.R0 = 10u;
                Memory.Write8(ctx.R5 + 14u, (byte)ctx.R0);
                uint clrdest = 0u;
                ctx.N = (((int)(clrdest)) < 0);
                ctx.Z = (clrdest == 0);
                ctx.R0 = clrdest;
            label_0208B092:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208B080u, 1, thumb: true);
                // Shared final store of R0 as the halfword at R5+16: 1 when coming from
                // 0x0208B072, 0 from the fallback.
                Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R0);
                uint edest, e, eres, ebx;
            label_0208B094:
                do {
                    Scheduler.Cycles += (1L + CPUTiming.FetchCycles(0x0208B080u, 2, thumb: true));
                    ctx.R13 = ctx.R13 + 0x00000088u;
                    edest = ctx.R13;
                    e = edest;
                    ctx.R3 = Memory.Read32(e);
                    ctx.R4 = Memory.Read32(e + 0x00000004u);
                    ctx.R5 = Memory.Read32(e + 0x00000008u);
                    ctx.R6 = Memory.Read32(e + 0x0000000cu);
                    ctx.R7 = Memory.Read32(e + 0x00000010u);
                    eres = Memory.Read32(e + 0x00000014u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(e, 6, false);
                    ctx.R13 = edest + 0x00000018u;
                    // The jump cost depends on whether bit 0 of the popped address selects Thumb
                    // state.
                    Scheduler.Cycles += CPUTiming.JumpCycles(eres, (eres & 1) != 0);
                    if ((eres & ~1U) == BXReturnTarget_0208AF20) { goto BXReturnFromFunction_0208AF20; }
                    ebx = eres & ~1U;
                    // Narrows the label addresses by comparisons first, so each switch only checks
                    // two or three cases.
                    if (ebx <= 0x0208B014u) {
                        if (ebx <= 0x0208AF7Cu) {
                            if (ebx <= 0x0208AF44u) {
                                switch (ebx) {
                                    case 0x0208AF32u: goto label_0208AF32;
                                    case 0x0208AF44u: goto label_0208AF44;
                                }
                                break;
                            }
                            switch (ebx) {
                                case 0x0208AF5Eu: goto label_0208AF5E;
                                case 0x0208AF7Cu: goto label_0208AF7C;
                            }
                            break;
                        }
                        if (ebx <= 0x0208AF8Eu) {
                            switch (ebx) {
                                case 0x0208AF82u: goto label_0208AF82;
                                case 0x0208AF8Eu: goto label_0208AF8E;
                            }
                            break;
                        }
                        switch (ebx) {
                            case 0x0208AFBAu: goto label_0208AFBA;
                            case 0x0208AFFEu: goto label_0208AFFE;
                            case 0x0208B014u: goto label_0208B014;
                        }
                        break;
                    }
                    if (ebx <= 0x0208B066u) {
                        if (ebx <= 0x0208B01Cu) {
                            switch (ebx) {
                                case 0x0208B018u: goto label_0208B018;
                                case 0x0208B01Cu: goto label_0208B01C;
                            }
                            break;
                        }
                        switch (ebx) {
                            case 0x0208B050u: goto label_0208B050;
                            case 0x0208B060u: goto label_0208B060;
                            case 0x0208B066u: goto label_0208B066;
                        }
                        break;
                    }
                    if (ebx <= 0x0208B07Au) {
                        switch (ebx) {
                            case 0x0208B06Au: goto label_0208B06A;
                            case 0x0208B07Au: goto label_0208B07A;
                        }
                        break;
                    }
                    switch (ebx) {
                        case 0x0208B08Cu: goto label_0208B08C;
                        case 0x0208B092u: goto label_0208B092;
                    }
                } while (ebx == 0x0208B094u);
                // Unsigned wrap makes this a single range test. Addresses below 0x0208AF22 wrap to
                // huge values, so only 0x0208AF22 through 0x0208B0BF count as inside. A target
                // inside that range which matched no label throws.
                if ((eres & ~1U) - 0x0208AF22u < 0x0000019Eu) {
                    throw Recomp.JumpError("FUN_0208AF20", 0x0208b096u, eres);
                }
                // A target outside the routine goes through IndirectJump, and then the saved LR
                // and the entry return target are handed to TailJump.
                uint call = ctx.R14;
                Recomp.IndirectJump(ctx, eres);
                Recomp.TailJump(ctx, call, BXReturnTarget_0208AF20);
            BXReturnFromFunction_0208AF20:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eres & 1u) << 5), 255);
            }
        }
    }
}
