/*
 * Tests three small values against five fixed tables and returns a result code in R0, emulating a
 * Thumb routine on the ARM9 register and memory state held in ctx. It reads the byte at R0+1 into
 * R2, the low byte of the halfword at R0+6 into R3, and the halfword 30 bytes past a fixed address
 * into R4. It then walks five compare trees in order. The first tree whose R4 key also accepts R2
 * and R3 returns 148, 117, 92, 154 or 155, and if no tree matches it returns 45. Every exit pops
 * the R3, R4, R5 and return address pushed at entry, and Scheduler.Cycles is charged along every
 * path. When the popped address differs from the entry LR, control either jumps to a label inside
 * this method, raises Recomp.JumpError for an unknown address inside the method's span, or leaves
 * through Recomp.IndirectJump and Recomp.TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All input and output goes through ctx. On entry R0 must hold the address of the
            /// structure whose byte at offset 1 and halfword at offset 6 are tested. R13 must have
            /// 16 writable bytes below it, and R14 must hold the return address, with bit 0 giving
            /// the Thumb state to restore. On return R0 holds the result code and R3, R4, R5 and
            /// R13 have their entry values again. R1 and R2 keep scratch values left by the tests.
            /// </summary>
            public static void FUN_020640F8(RecompContext ctx)
            {
                // Records entry at the routine's address, 33964280, which is 0x020640F8 in hex,
                // the same number used in the method name.
                Recomp.NoteEntry(33964280);
                // Bit 0 of a return address carries the Thumb state, so it is cleared here. Every
                // exit compares its popped address, also masked, with this value to decide whether
                // a plain C# return is enough.
                uint lr = ctx.R14 & ~1u;
                // Assigned by each of the six exit blocks from the popped stack slot before it is
                // used. It keeps bit 0 for JumpCycles and IndirectJump, and is masked only for the
                // comparisons.
                uint target;
                // When a resume is pending, execution restarts at the label of the first address
                // that TakePendingResume accepts, instead of at the top. That skips the push, so
                // later pops read whatever frame R13 points at. The resumed labels read R2, R3 and
                // R4 directly, so those registers must still hold the tested values. If no address
                // is taken, execution runs from the entry block as usual.
                if (Recomp.HasPendingResume)
                {
                    // Each number is an instruction address inside this routine paired with its
                    // label. For example, 33964310 leads to the first tree's test of R4 against
                    // 11. The same pairs appear in the switch at every exit.
                    if (Recomp.TakePendingResume(33964310)) goto L_020640FC;
                    if (Recomp.TakePendingResume(33964316)) goto L_02064100;
                    if (Recomp.TakePendingResume(33964328)) goto L_02064108;
                    if (Recomp.TakePendingResume(33964342)) goto L_02064110;
                    if (Recomp.TakePendingResume(33964352)) goto L_02064114;
                    if (Recomp.TakePendingResume(33964362)) goto L_0206411C;
                    if (Recomp.TakePendingResume(33964376)) goto L_02064124;
                    if (Recomp.TakePendingResume(33964390)) goto L_0206412C;
                    if (Recomp.TakePendingResume(33964398)) goto L_02064130;
                    // 33964400 resumes where the first tree has either set R1 to 1 or left it at
                    // 0, just before R1 is tested to choose between returning 148 and going on.
                    if (Recomp.TakePendingResume(33964400)) goto L_02064140;
                    // 33964408 resumes at the start of the second tree, which clears R1 itself, so
                    // any earlier R1 value does not leak into its result.
                    if (Recomp.TakePendingResume(33964408)) goto L_02064148;
                    if (Recomp.TakePendingResume(33964444)) goto L_02064160;
                    if (Recomp.TakePendingResume(33964450)) goto L_02064168;
                    if (Recomp.TakePendingResume(33964462)) goto L_02064170;
                    if (Recomp.TakePendingResume(33964478)) goto L_0206417C;
                    if (Recomp.TakePendingResume(33964484)) goto L_02064188;
                    if (Recomp.TakePendingResume(33964502)) goto L_02064198;
                    if (Recomp.TakePendingResume(33964510)) goto L_020641A0;
                    if (Recomp.TakePendingResume(33964516)) goto L_020641A8;
                    if (Recomp.TakePendingResume(33964528)) goto L_020641B0;
                    if (Recomp.TakePendingResume(33964536)) goto L_020641BC;
                    if (Recomp.TakePendingResume(33964544)) goto L_020641C4;
                    if (Recomp.TakePendingResume(33964550)) goto L_020641C8;
                    if (Recomp.TakePendingResume(33964556)) goto L_020641D0;
                    if (Recomp.TakePendingResume(33964566)) goto L_020641D8;
                    if (Recomp.TakePendingResume(33964576)) goto L_020641E4;
                    if (Recomp.TakePendingResume(33964590)) goto L_020641EC;
                    if (Recomp.TakePendingResume(33964604)) goto L_020641F8;
                    if (Recomp.TakePendingResume(33964618)) goto L_02064204;
                    if (Recomp.TakePendingResume(33964628)) goto L_02064210;
                    if (Recomp.TakePendingResume(33964638)) goto L_02064218;
                    if (Recomp.TakePendingResume(33964650)) goto L_0206421C;
                    if (Recomp.TakePendingResume(33964652)) goto L_02064220;
                    // 33964660 resumes at the start of the third tree, which clears R5 as its own
                    // match flag before testing.
                    if (Recomp.TakePendingResume(33964660)) goto L_0206422C;
                    if (Recomp.TakePendingResume(33964680)) goto L_02064238;
                    if (Recomp.TakePendingResume(33964696)) goto L_02064244;
                    if (Recomp.TakePendingResume(33964714)) goto L_02064254;
                    if (Recomp.TakePendingResume(33964724)) goto L_0206425C;
                    if (Recomp.TakePendingResume(33964732)) goto L_02064264;
                    if (Recomp.TakePendingResume(33964742)) goto L_0206426C;
                    if (Recomp.TakePendingResume(33964760)) goto L_0206427C;
                    if (Recomp.TakePendingResume(33964774)) goto L_02064284;
                    if (Recomp.TakePendingResume(33964782)) goto L_0206428C;
                    if (Recomp.TakePendingResume(33964784)) goto L_02064290;
                    // 33964792 resumes at the start of the fourth tree, which rebuilds R0 as 304
                    // and clears R1 before using them.
                    if (Recomp.TakePendingResume(33964792)) goto L_02064298;
                    if (Recomp.TakePendingResume(33964816)) goto L_020642AC;
                    if (Recomp.TakePendingResume(33964824)) goto L_020642B4;
                    if (Recomp.TakePendingResume(33964846)) goto L_020642C4;
                    if (Recomp.TakePendingResume(33964870)) goto L_020642D4;
                    if (Recomp.TakePendingResume(33964886)) goto L_020642E4;
                    if (Recomp.TakePendingResume(33964894)) goto L_020642EC;
                    if (Recomp.TakePendingResume(33964904)) goto L_020642F4;
                    if (Recomp.TakePendingResume(33964918)) goto L_020642FC;
                    if (Recomp.TakePendingResume(33964932)) goto L_02064308;
                    if (Recomp.TakePendingResume(33964942)) goto L_02064310;
                    if (Recomp.TakePendingResume(33964950)) goto L_02064314;
                    if (Recomp.TakePendingResume(33964952)) goto L_02064318;
                    // 33964960 resumes at the fifth tree, where R0 is cleared to serve as both
                    // match flag and pre-result.
                    if (Recomp.TakePendingResume(33964960)) goto L_02064320;
                    if (Recomp.TakePendingResume(33964982)) goto L_02064330;
                    if (Recomp.TakePendingResume(33964998)) goto L_0206433C;
                    if (Recomp.TakePendingResume(33965004)) goto L_02064344;
                    if (Recomp.TakePendingResume(33965012)) goto L_0206434C;
                    if (Recomp.TakePendingResume(33965016)) goto L_02064358;
                    if (Recomp.TakePendingResume(33965026)) goto L_02064364;
                    if (Recomp.TakePendingResume(33965036)) goto L_02064370;
                    if (Recomp.TakePendingResume(33965050)) goto L_02064378;
                    if (Recomp.TakePendingResume(33965060)) goto L_02064380;
                    if (Recomp.TakePendingResume(33965072)) goto L_02064388;
                    if (Recomp.TakePendingResume(33965074)) goto L_02064398;
                    // 33965082 resumes at the default exit, which returns 45 without any further
                    // tests.
                    if (Recomp.TakePendingResume(33965082)) goto L_0206439C;
                }
                // Charges fetch cost for the opening instructions before any block runs.
                // FetchCycles is called for two 32-byte-aligned addresses with counts 4 and 6.
                // Later blocks add their own FetchCycles on each path they take, so the total
                // depends on the route through the trees.
                Scheduler.Cycles += CPUTiming.FetchCycles(33964256, 4, true) + CPUTiming.FetchCycles(33964288, 6, true);
                // Noted once per call at the entry address; the compare blocks below do not call
                // NoteBlock.
                Recomp.NoteBlock(ctx, 33964280);
                // This is the only NextEvent check in the method. Cycles added by the compare
                // trees and exits are not compared against it again before the method returns.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33964280);
                // Emulates PUSH {R3, R4, R5, LR}. The four registers go into the 16 bytes below
                // the old stack pointer in ascending register order, so R3 sits at the new R13 and
                // the return address at R13+12. Every exit reads the frame back from those same
                // offsets.
                uint r13 = ctx.R13;
                // The stack pointer is lowered first, but the stores address from the saved r13,
                // so their offsets do not depend on that order.
                ctx.R13 = r13 - 16;
                Memory.Write32(r13 - 16u, ctx.R3);
                Memory.Write32(r13 - 12u, ctx.R4);
                Memory.Write32(r13 - 8u, ctx.R5);
                // R14 is stored with bit 0 intact, so the address popped later still tells
                // JumpCycles and IndirectJump whether the destination is Thumb code.
                Memory.Write32(r13 - 4u, ctx.R14);
                // Credits back a saving for the four stores being sequential. Each exit makes the
                // matching deduction for its four loads, passing false as the last argument.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13 - 16u, 4, true);
                // R2 is the byte at offset 1 of the structure R0 points to. It has to be read
                // before the next line overwrites R0. Every tree compares R2 only with 65, 66 or
                // 67, so any other byte makes all five trees fail and the result is 45.
                ctx.R2 = Memory.Read8(ctx.R0 + 1u);
                // Loads the halfword at offset 6 into R0; only its low byte survives the two
                // shifts that follow.
                ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
                // R1 is the first tree's match flag. It stays 0 unless one of that tree's
                // accepting checks reaches the label that sets it to 1.
                ctx.R1 = 0u;
                // Shifting left by 24 and then right by 24 zero-extends the low byte. A halfword
                // of 0x1234 becomes 0x34000000 and then 0x34 in R3. R3 therefore lies in 0 to 255,
                // so every signed range test on R3 below acts as an unsigned one, and R3 >= 0
                // always holds.
                ctx.R0 = ctx.R0 << 24;
                ctx.R3 = ctx.R0 >> 24;
                // Charges a word read at 33964752 for the constant placed in R0 on the next line.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33964752);
                // R0 now holds a fixed address; it is used only to locate R4 and is overwritten
                // before any exit.
                ctx.R0 = 35242104u;
                // R4, the key for all five trees, is the halfword 30 bytes past that fixed
                // address. The result therefore depends on global memory as well as on the
                // argument. As a halfword it lies in 0 to 65535, so subtracting any key used below
                // cannot overflow, and V is always false in these compares.
                ctx.R4 = Loads.Halfword((ctx.R0 + 30u));
                { uint a = ctx.R4; uint b = 36u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // First tree, keys 1, 11, 36, 53, 74, 212 and 214. With V always false, !Z && N ==
                // V means R4 > 36, and N == V alone means R4 >= 36. The same reading holds for
                // every signed compare in the method. Values above 36 go to the branch for 53, 74,
                // 212 and 214.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    // A taken branch is charged JumpCycles for its destination address, with true
                    // for Thumb. The untaken path instead adds FetchCycles for the following
                    // instructions, so each path pays only for the instructions it runs.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964316, true); goto L_02064100;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964288, 1, true);
                // Reached only with R4 at most 36, so N == V here means exactly R4 == 36, which
                // goes to its own R2 and R3 check.
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964362, true); goto L_0206411C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964288, 2, true);
                { uint a = ctx.R4; uint b = 1u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // R4 from 2 to 35 goes to the test against 11. R4 == 1 is caught next, and 0 falls
                // to the no-match label with R1 still 0.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964310, true); goto L_020640FC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964288, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964390, true); goto L_0206412C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964288, 1, true);
                // No first-tree key matched in 0 to 36, so R1 stays 0 and control goes to the
                // result test.
                Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
L_020640FC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964288, 2, true);
                // Only Z is needed here, because the branch tests equality. Within 2 to 35 only 11
                // is a key, and it needs R2 == 66 and R3 == 0.
                ctx.Z = (ctx.R4 - 11u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964352, true); goto L_02064114;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964288, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
L_02064100:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964288, 2, true);
                { uint a = ctx.R4; uint b = 74u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Splits R4 above 36. Values above 74 go to the 212 to 214 range, 74 goes to its
                // own check, and of 37 to 73 only 53 is accepted.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964328, true); goto L_02064108;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964376, true); goto L_02064124;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 2, true);
                // 53 shares one check with 212 and 214: R2 == 65 and R3 == 3.
                ctx.Z = (ctx.R4 - 53u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964342, true); goto L_02064110;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
L_02064108:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 2, true);
                { uint a = ctx.R4; uint b = 214u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // From 75 upward only 212 and 214 are keys. Anything above 214 or below 212 fails,
                // 212 branches straight to the shared check, 213 fails the final test, and 214
                // falls through into the check.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 2, true);
                { uint a = ctx.R4; uint b = 212u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964342, true); goto L_02064110;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 2, true);
                ctx.Z = (ctx.R4 - 214u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
// Shared check for R4 of 53, 212 or 214. For example, R4 = 212 with R2 = 65 and R3 = 3 reaches the
// R1 = 1 label and returns 148, while R3 = 2 returns to the no-match label.
L_02064110:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 2, true);
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 2, true);
                ctx.Z = (ctx.R3 - 3u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964320, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964398, true); goto L_02064130;
L_02064114:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964352, 2, true);
                // Check for R4 == 11: R2 must be 66 and R3 must be zero.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964352, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964352, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964398, true); goto L_02064130;
L_0206411C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964352, 2, true);
                // Check for R4 == 36: R2 must be 65 and R3 must lie in 2 to 4. The first test
                // catches R3 < 2 with N != V, the second catches R3 > 4 with !Z && N == V. R3 = 3
                // passes both, and R3 = 5 fails the second.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964352, 2, true);
                { uint a = ctx.R3; uint b = 2u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // That compare sets only N and V, which is all the less-than test reads. Z still
                // holds the result of the R2 check, which this branch ignores.
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964352, 2, true);
                { uint a = ctx.R3; uint b = 4u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964352, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964398, true); goto L_02064130;
L_02064124:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964352, 2, true);
                // Check for R4 == 74: R2 must be 65 and R3 at most 1. The R3 >= 0 test passes for
                // every value R3 can hold.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964352, 2, true);
                { uint a = ctx.R3; uint b = 0u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964384, 2, true);
                { uint a = ctx.R3; uint b = 1u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964384, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964398, true); goto L_02064130;
L_0206412C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964384, 2, true);
                // Check for R4 == 1: R2 must be 65 and R3 zero. Success falls straight through
                // into the label that sets R1, instead of branching to it.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964384, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964400, true); goto L_02064140;
                }
L_02064130:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964384, 1, true);
                // The only place the first tree records a match; every accepting path of that tree
                // arrives here.
                ctx.R1 = 1u;
// Every first-tree path, matching or not, meets here. R1 alone decides between returning 148 and
// going on to the second tree.
L_02064140:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964384, 2, true);
                { uint a = ctx.R1; uint b = 0u; uint result = a - b; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // The compare with 0 sets Z from R1. C comes out true for any unsigned value, and
                // only Z is read by the branch.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964408, true); goto L_02064148;
                }
                // The return path pays one cycle on top of its fetches; each exit charges the same
                // extra cycle.
                Scheduler.Cycles++;
                Scheduler.Cycles += CPUTiming.FetchCycles(33964384, 2, true);
                // Result code for a first-tree match, set before the registers are restored so the
                // pop cannot disturb it.
                ctx.R0 = 148u;
                // A Thumb MOV with an immediate sets N and Z, so the flags follow 148: both come
                // out false.
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0u;
                // Emulates POP {R3, R4, R5, PC}, reading back the offsets the entry push wrote.
                // The return address goes into target instead of a register.
                ctx.R3 = Memory.Read32(ctx.R13 + 0u);
                ctx.R4 = Memory.Read32(ctx.R13 + 4u);
                ctx.R5 = Memory.Read32(ctx.R13 + 8u);
                // target is read from the slot where the entry push stored R14, unless the stack
                // was changed in between.
                target = Memory.Read32(ctx.R13 + 12u);
                { var sp = ctx.R13; Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false); ctx.R13 = sp + 16; }
                // JumpCycles is told whether bit 0 of the popped address is set, meaning whether
                // the return lands in Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // When the popped address equals the entry LR, the method falls through to the
                // CPSR update and returns to its C# caller. Only a different popped address leads
                // into the dispatch below.
                if ((target & ~1u) != lr) {
                    // Maps an address inside this routine to its label, so a return onto one of
                    // its own instructions continues in place. The cases list the same addresses
                    // as the resume table at the top.
                    switch (target & ~1u) {
                        case 33964310: goto L_020640FC;
                        case 33964316: goto L_02064100;
                        case 33964328: goto L_02064108;
                        case 33964342: goto L_02064110;
                        case 33964352: goto L_02064114;
                        case 33964362: goto L_0206411C;
                        case 33964376: goto L_02064124;
                        case 33964390: goto L_0206412C;
                        case 33964398: goto L_02064130;
                        case 33964400: goto L_02064140;
                        case 33964408: goto L_02064148;
                        case 33964444: goto L_02064160;
                        case 33964450: goto L_02064168;
                        case 33964462: goto L_02064170;
                        case 33964478: goto L_0206417C;
                        case 33964484: goto L_02064188;
                        case 33964502: goto L_02064198;
                        case 33964510: goto L_020641A0;
                        case 33964516: goto L_020641A8;
                        case 33964528: goto L_020641B0;
                        case 33964536: goto L_020641BC;
                        case 33964544: goto L_020641C4;
                        case 33964550: goto L_020641C8;
                        case 33964556: goto L_020641D0;
                        case 33964566: goto L_020641D8;
                        case 33964576: goto L_020641E4;
                        case 33964590: goto L_020641EC;
                        case 33964604: goto L_020641F8;
                        case 33964618: goto L_02064204;
                        case 33964628: goto L_02064210;
                        case 33964638: goto L_02064218;
                        case 33964650: goto L_0206421C;
                        case 33964652: goto L_02064220;
                        case 33964660: goto L_0206422C;
                        case 33964680: goto L_02064238;
                        case 33964696: goto L_02064244;
                        case 33964714: goto L_02064254;
                        case 33964724: goto L_0206425C;
                        case 33964732: goto L_02064264;
                        case 33964742: goto L_0206426C;
                        case 33964760: goto L_0206427C;
                        case 33964774: goto L_02064284;
                        case 33964782: goto L_0206428C;
                        case 33964784: goto L_02064290;
                        case 33964792: goto L_02064298;
                        case 33964816: goto L_020642AC;
                        case 33964824: goto L_020642B4;
                        case 33964846: goto L_020642C4;
                        case 33964870: goto L_020642D4;
                        case 33964886: goto L_020642E4;
                        case 33964894: goto L_020642EC;
                        case 33964904: goto L_020642F4;
                        case 33964918: goto L_020642FC;
                        case 33964932: goto L_02064308;
                        case 33964942: goto L_02064310;
                        case 33964950: goto L_02064314;
                        case 33964952: goto L_02064318;
                        case 33964960: goto L_02064320;
                        case 33964982: goto L_02064330;
                        case 33964998: goto L_0206433C;
                        case 33965004: goto L_02064344;
                        case 33965012: goto L_0206434C;
                        case 33965016: goto L_02064358;
                        case 33965026: goto L_02064364;
                        case 33965036: goto L_02064370;
                        case 33965050: goto L_02064378;
                        case 33965060: goto L_02064380;
                        case 33965072: goto L_02064388;
                        case 33965074: goto L_02064398;
                        case 33965082: goto L_0206439C;
                    }
                    // A target inside the routine's span, from 33964282 up to but not including
                    // 33965086, that is not a known label cannot be continued, so JumpError is
                    // raised. Its second argument, 33964406, identifies this exit, and each exit
                    // passes its own number.
                    if ((target & ~1u) >= 33964282u && (target & ~1u) < 33965086u) {
                        throw Recomp.JumpError("FUN_020640F8", 33964406u, target);
                    }
                    // R14 is captured before IndirectJump runs, so TailJump receives the value
                    // from before that call together with the masked entry LR.
                    uint tmp_R14 = ctx.R14;
                    // Targets outside the routine are passed on with bit 0 intact, so the callee
                    // can take its instruction set from it.
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tmp_R14, lr);
                }
                // Reached both by the direct return and after TailJump, so both paths take the
                // Thumb state from R14 rather than from the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); // CPSR.T = LR[0]
                return;
// Second tree, reached only when no first-tree key matched. Keys are 1, 2, 61, 73, 95, 99, 179,
// 180, 185, 200, 215, 217, 219, 230, 235, 236, 251, 252, 253 and 350.
L_02064148:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964384, 3, true);
                // R1 is already 0 when the first tree falls through. Clearing it here also makes
                // entry through the switch or a resume start with a clean flag.
                ctx.R1 = 0u;
                { uint a = ctx.R4; uint b = 215u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // R4 above 215 goes to the upper half. 215 itself goes to the check that needs
                // only R2 == 66.
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964484, true); goto L_02064188;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964384, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964544, true); goto L_020641C4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 2, true);
                { uint a = ctx.R4; uint b = 95u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Within 0 to 214, values above 95 go to the 96 to 214 branch. 95 itself takes the
                // shared R2 == 65, R3 == 0 check, as 61 and 2 do below.
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964450, true); goto L_02064168;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964566, true); goto L_020641D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 2, true);
                { uint a = ctx.R4; uint b = 61u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // 62 to 94 continue at the test for 73. 61 joins the shared 65/0 check.
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964444, true); goto L_02064160;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964566, true); goto L_020641D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 2, true);
                { uint a = ctx.R4; uint b = 2u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Below 61 only 1 and 2 are keys. R4 above 2 fails, R4 below 1 (that is, 0) fails,
                // 1 goes to the R2 == 67 check, and 2 goes to the shared 65/0 check.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 2, true);
                { uint a = ctx.R4; uint b = 1u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964628, true); goto L_02064210;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 2, true);
                ctx.Z = (ctx.R4 - 2u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964566, true); goto L_020641D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_02064160:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964416, 2, true);
                // Range 62 to 94: only 73 is a key, with R2 == 66 and R3 in 5 to 7.
                ctx.Z = (ctx.R4 - 73u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964638, true); goto L_02064218;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_02064168:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 2, true);
                { uint a = ctx.R4; uint b = 179u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Range 96 to 214: above 179 continues at the 180 to 214 branch, 179 takes the R2
                // == 66, R3 == 0 check, and 99 takes the 65/0 check.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964462, true); goto L_02064170;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964618, true); goto L_02064204;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 2, true);
                ctx.Z = (ctx.R4 - 99u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964566, true); goto L_020641D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_02064170:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 2, true);
                { uint a = ctx.R4; uint b = 185u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Range 180 to 214: above 185 goes on to the test for 200. 180 takes the 66/0
                // check and 185 the 65/0 check, while 181 to 184 fail.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964478, true); goto L_0206417C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 2, true);
                { uint a = ctx.R4; uint b = 180u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964618, true); goto L_02064204;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 2, true);
                ctx.Z = (ctx.R4 - 185u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964566, true); goto L_020641D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_0206417C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964448, 1, true) + CPUTiming.FetchCycles(33964480, 1, true);
                // Range 186 to 214: only 200 is a key, checked as R2 == 65 and R3 == 0.
                ctx.Z = (ctx.R4 - 200u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964566, true); goto L_020641D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_02064188:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 2, true);
                { uint a = ctx.R4; uint b = 236u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Above 215: values over 236 go to the upper branch and 236 takes the 65/0 check.
                // 220 to 235 go on, 219 needs only R2 == 65, 217 needs only R2 == 66, and 216 and
                // 218 fail.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964516, true); goto L_020641A8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964566, true); goto L_020641D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 2, true);
                { uint a = ctx.R4; uint b = 219u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964502, true); goto L_02064198;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964550, true); goto L_020641C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 2, true);
                ctx.Z = (ctx.R4 - 217u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964544, true); goto L_020641C4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_02064198:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 2, true);
                { uint a = ctx.R4; uint b = 230u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Range 220 to 235: above 230 continues at the test for 235. 230 needs only R2 ==
                // 65, and 220 to 229 fail.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964510, true); goto L_020641A0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964550, true); goto L_020641C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_020641A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964480, 1, true) + CPUTiming.FetchCycles(33964512, 1, true);
                // Range 231 to 235: 235 alone is a key, needing R2 == 66 and R3 == 1.
                ctx.Z = (ctx.R4 - 235u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964556, true); goto L_020641D0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_020641A8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 2, true);
                { uint a = ctx.R4; uint b = 252u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // 237 and above: over 252 continues. 252 and 251 each get a check with an R3
                // range, and 237 to 250 fail.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964528, true); goto L_020641B0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964590, true); goto L_020641EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 2, true);
                ctx.Z = (ctx.R4 - 251u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964576, true); goto L_020641E4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_020641B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 2, true);
                { uint a = ctx.R4; uint b = 253u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // 253 and above: over 253 goes to the comparison with 350, and 253 has its own R3
                // range check.
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964536, true); goto L_020641BC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964604, true); goto L_020641F8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_020641BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 3, true);
                // Unlike the other keys, 350 lies outside the 0 to 255 range of a Thumb compare
                // immediate. It comes from a word read charged at 33964756 into R0, which every
                // exit later overwrites with the result.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33964756);
                ctx.R0 = 350u;
                ctx.Z = ctx.R4 - ctx.R0 == 0u;
                // 254 to 349 and everything above 350 fail. 350 needs only R2 == 65, whatever R3
                // is.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964550, true); goto L_020641C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964512, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
L_020641C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 2, true);
                // Check for 215 and 217: R3 is not tested, so R2 == 66 alone makes the match.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964650, true); goto L_0206421C;
L_020641C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 2, true);
                // Check for 219, 230 and 350: R2 == 65 alone makes the match, for any R3 from 0 to
                // 255.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964650, true); goto L_0206421C;
L_020641D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 2, true);
                // Check for 235: R2 == 66 and R3 == 1.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 2, true);
                ctx.Z = (ctx.R3 - 1u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964650, true); goto L_0206421C;
L_020641D8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 2, true);
                // Shared check for 2, 61, 95, 99, 185, 200 and 236: R2 == 65 and R3 == 0.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964544, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964650, true); goto L_0206421C;
L_020641E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964576, 2, true);
                // Check for 251: R2 == 65 and R3 from 0 to 6, using the same two-bound pattern as
                // the other range checks.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964576, 2, true);
                { uint a = ctx.R3; uint b = 0u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964576, 2, true);
                { uint a = ctx.R3; uint b = 6u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964576, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964650, true); goto L_0206421C;
L_020641EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964576, 2, true);
                // Check for 252: R2 == 65 and R3 from 0 to 5. R3 = 5 passes because !Z is false at
                // equality, and R3 = 6 fails.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964576, 2, true);
                { uint a = ctx.R3; uint b = 0u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964576, 2, true);
                { uint a = ctx.R3; uint b = 5u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964576, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964650, true); goto L_0206421C;
L_020641F8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964576, 2, true);
                // Check for 253: R2 == 66 and R3 from 0 to 2.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 2, true);
                { uint a = ctx.R3; uint b = 0u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 2, true);
                { uint a = ctx.R3; uint b = 2u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964650, true); goto L_0206421C;
L_02064204:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 2, true);
                // Check for 179 and 180: R2 == 66 and R3 == 0.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964650, true); goto L_0206421C;
L_02064210:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 2, true);
                // Check for R4 == 1: R2 == 67 and R3 == 0. It is the only test against 67 in this
                // tree.
                ctx.Z = (ctx.R2 - 67u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964650, true); goto L_0206421C;
L_02064218:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964608, 1, true) + CPUTiming.FetchCycles(33964640, 1, true);
                // Check for 73: R2 == 66 and R3 in 5 to 7. Passing both bounds falls through into
                // the match label.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964640, 2, true);
                { uint a = ctx.R3; uint b = 5u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964640, 2, true);
                { uint a = ctx.R3; uint b = 7u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964652, true); goto L_02064220;
                }
L_0206421C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964640, 1, true);
                // Second-tree match flag; every accepting check of this tree branches or falls
                // through to here.
                ctx.R1 = 1u;
// Meeting point of the second tree. A set R1 returns 117, otherwise the third tree starts.
L_02064220:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964640, 2, true);
                { uint a = ctx.R1; uint b = 0u; uint result = a - b; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964660, true); goto L_0206422C;
                }
                // Same extra return cycle as at the other exits.
                Scheduler.Cycles++;
                Scheduler.Cycles += CPUTiming.FetchCycles(33964640, 2, true);
                // Result for a second-tree match. For example, R4 = 350 with R2 = 65 returns 117
                // whatever R3 is, since 350 is not a first-tree key.
                ctx.R0 = 117u;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0u;
                // Same epilogue as the first exit: restore R3 to R5, take the return address from
                // R13+12, and drop the 16-byte frame.
                ctx.R3 = Memory.Read32(ctx.R13 + 0u);
                ctx.R4 = Memory.Read32(ctx.R13 + 4u);
                ctx.R5 = Memory.Read32(ctx.R13 + 8u);
                target = Memory.Read32(ctx.R13 + 12u);
                { var sp = ctx.R13; Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false); ctx.R13 = sp + 16; }
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // Same return test as at the other exits. The switch accepts every in-routine
                // target, including those in the first tree.
                if ((target & ~1u) != lr) {
                    switch (target & ~1u) {
                        case 33964310: goto L_020640FC;
                        case 33964316: goto L_02064100;
                        case 33964328: goto L_02064108;
                        case 33964342: goto L_02064110;
                        case 33964352: goto L_02064114;
                        case 33964362: goto L_0206411C;
                        case 33964376: goto L_02064124;
                        case 33964390: goto L_0206412C;
                        case 33964398: goto L_02064130;
                        case 33964400: goto L_02064140;
                        case 33964408: goto L_02064148;
                        case 33964444: goto L_02064160;
                        case 33964450: goto L_02064168;
                        case 33964462: goto L_02064170;
                        case 33964478: goto L_0206417C;
                        case 33964484: goto L_02064188;
                        case 33964502: goto L_02064198;
                        case 33964510: goto L_020641A0;
                        case 33964516: goto L_020641A8;
                        case 33964528: goto L_020641B0;
                        case 33964536: goto L_020641BC;
                        case 33964544: goto L_020641C4;
                        case 33964550: goto L_020641C8;
                        case 33964556: goto L_020641D0;
                        case 33964566: goto L_020641D8;
                        case 33964576: goto L_020641E4;
                        case 33964590: goto L_020641EC;
                        case 33964604: goto L_020641F8;
                        case 33964618: goto L_02064204;
                        case 33964628: goto L_02064210;
                        case 33964638: goto L_02064218;
                        case 33964650: goto L_0206421C;
                        case 33964652: goto L_02064220;
                        case 33964660: goto L_0206422C;
                        case 33964680: goto L_02064238;
                        case 33964696: goto L_02064244;
                        case 33964714: goto L_02064254;
                        case 33964724: goto L_0206425C;
                        case 33964732: goto L_02064264;
                        case 33964742: goto L_0206426C;
                        case 33964760: goto L_0206427C;
                        case 33964774: goto L_02064284;
                        case 33964782: goto L_0206428C;
                        case 33964784: goto L_02064290;
                        case 33964792: goto L_02064298;
                        case 33964816: goto L_020642AC;
                        case 33964824: goto L_020642B4;
                        case 33964846: goto L_020642C4;
                        case 33964870: goto L_020642D4;
                        case 33964886: goto L_020642E4;
                        case 33964894: goto L_020642EC;
                        case 33964904: goto L_020642F4;
                        case 33964918: goto L_020642FC;
                        case 33964932: goto L_02064308;
                        case 33964942: goto L_02064310;
                        case 33964950: goto L_02064314;
                        case 33964952: goto L_02064318;
                        case 33964960: goto L_02064320;
                        case 33964982: goto L_02064330;
                        case 33964998: goto L_0206433C;
                        case 33965004: goto L_02064344;
                        case 33965012: goto L_0206434C;
                        case 33965016: goto L_02064358;
                        case 33965026: goto L_02064364;
                        case 33965036: goto L_02064370;
                        case 33965050: goto L_02064378;
                        case 33965060: goto L_02064380;
                        case 33965072: goto L_02064388;
                        case 33965074: goto L_02064398;
                        case 33965082: goto L_0206439C;
                    }
                    if ((target & ~1u) >= 33964282u && (target & ~1u) < 33965086u) {
                        // This exit reports 33964658 to JumpError for an unknown in-routine
                        // target.
                        throw Recomp.JumpError("FUN_020640F8", 33964658u, target);
                    }
                    uint tmp_R14 = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tmp_R14, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); // CPSR.T = LR[0]
                return;
// Third tree, keys 108, 125, 191, 194, 209, 298, 304, 305 and 324. R5 is its match flag, and R1 is
// used as scratch for the keys above 209.
L_0206422C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964640, 3, true);
                // The caller's R5 is in the stack frame, so it can be cleared here; every exit
                // restores it.
                ctx.R5 = 0u;
                { uint a = ctx.R4; uint b = 209u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Above 209 goes to the large-key branch. 209 takes the R2 == 66, R3 == 0 check.
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964696, true); goto L_02064244;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964640, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964732, true); goto L_02064264;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964640, 2, true);
                { uint a = ctx.R4; uint b = 125u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // 126 to 208 continue at the 191 and 194 tests, and 125 takes the 66/0 check.
                // Below 125 only 108 is a key, checked as 65/0.
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964680, true); goto L_02064238;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964672, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964732, true); goto L_02064264;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964672, 2, true);
                ctx.Z = (ctx.R4 - 108u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964742, true); goto L_0206426C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964672, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
L_02064238:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964672, 2, true);
                { uint a = ctx.R4; uint b = 194u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Range 126 to 208: over 194 and under 191 fail. 191 takes the 66/0 check, 194 the
                // 65/0 check, and 192 and 193 fail.
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964672, 2, true);
                { uint a = ctx.R4; uint b = 191u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964672, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964732, true); goto L_02064264;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964672, 2, true);
                ctx.Z = (ctx.R4 - 194u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964742, true); goto L_0206426C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964672, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
L_02064244:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964672, 4, true);
                // Builds 304 as 19 shifted left by 4, since 19 × 16 = 304. This overwrites R1,
                // which is 0 on the way in from the second tree.
                ctx.R1 = 19u;
                ctx.R1 = ctx.R1 << 4;
                { uint a = ctx.R4; uint b = ctx.R1; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Above 304 goes on to the 305 and 324 tests. 304 itself takes the 65/0 check.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964714, true); goto L_02064254;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964704, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964742, true); goto L_0206426C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964704, 3, true);
                // R0 = 304 - 6 = 298, a key for the 66/0 check. Values from 210 to 303 other than
                // 298 fail.
                ctx.R0 = (uint)((int)ctx.R1 - 6);
                ctx.Z = (ctx.R4 - ctx.R0) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964732, true); goto L_02064264;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964704, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
L_02064254:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964704, 3, true);
                // R0 = 304 + 1 = 305. Larger values go on to the 324 test, and 305 itself goes to
                // its own check.
                ctx.R0 = ctx.R1 + 1;
                { uint a = ctx.R4; uint b = ctx.R0; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964724, true); goto L_0206425C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964704, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964760, true); goto L_0206427C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964704, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
L_0206425C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964704, 3, true);
                // R1 = 304 + 20 = 324, the largest key in this tree. 306 to 323 and everything
                // above 324 fail.
                ctx.R1 += 20;
                ctx.Z = (ctx.R4 - ctx.R1) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964774, true); goto L_02064284;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964704, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
L_02064264:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964704, 2, true);
                // Shared check for 125, 191, 209 and 298: R2 == 66 and R3 == 0.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964736, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964736, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964782, true); goto L_0206428C;
L_0206426C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964736, 2, true);
                // Shared check for 108, 194 and 304: R2 == 65 and R3 == 0.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964736, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964736, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964782, true); goto L_0206428C;
L_0206427C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964736, 2, true);
                // Check for 305: R2 == 65 and R3 of 0 or 1.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964736, 2, true);
                { uint a = ctx.R3; uint b = 0u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964768, 2, true);
                { uint a = ctx.R3; uint b = 1u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964768, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964782, true); goto L_0206428C;
L_02064284:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964768, 2, true);
                // Check for 324: R2 == 67 and R3 == 0. Passing falls into the match label.
                ctx.Z = (ctx.R2 - 67u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964768, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964784, true); goto L_02064290;
                }
L_0206428C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964768, 1, true);
                // Third-tree match flag. R1 may still hold 304 or 324 from the large-key tests,
                // and the fourth tree clears it before use.
                ctx.R5 = 1u;
// Meeting point of the third tree. A set R5 returns 92, otherwise the fourth tree starts.
L_02064290:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964768, 2, true);
                { uint a = ctx.R5; uint b = 0u; uint result = a - b; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964792, true); goto L_02064298;
                }
                // Extra return cycle, charged as at the other exits.
                Scheduler.Cycles++;
                Scheduler.Cycles += CPUTiming.FetchCycles(33964768, 2, true);
                // Result for a third-tree match. For example, R4 = 304 with R2 = 65 and R3 = 0
                // returns 92, while R4 = 304 with R2 = 66 is left for the fourth tree.
                ctx.R0 = 92u;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0u;
                // R5 is popped here, so the match flag set in the third tree never reaches the
                // caller.
                ctx.R3 = Memory.Read32(ctx.R13 + 0u);
                ctx.R4 = Memory.Read32(ctx.R13 + 4u);
                ctx.R5 = Memory.Read32(ctx.R13 + 8u);
                target = Memory.Read32(ctx.R13 + 12u);
                { var sp = ctx.R13; Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false); ctx.R13 = sp + 16; }
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != lr) {
                    switch (target & ~1u) {
                        case 33964310: goto L_020640FC;
                        case 33964316: goto L_02064100;
                        case 33964328: goto L_02064108;
                        case 33964342: goto L_02064110;
                        case 33964352: goto L_02064114;
                        case 33964362: goto L_0206411C;
                        case 33964376: goto L_02064124;
                        case 33964390: goto L_0206412C;
                        case 33964398: goto L_02064130;
                        case 33964400: goto L_02064140;
                        case 33964408: goto L_02064148;
                        case 33964444: goto L_02064160;
                        case 33964450: goto L_02064168;
                        case 33964462: goto L_02064170;
                        case 33964478: goto L_0206417C;
                        case 33964484: goto L_02064188;
                        case 33964502: goto L_02064198;
                        case 33964510: goto L_020641A0;
                        case 33964516: goto L_020641A8;
                        case 33964528: goto L_020641B0;
                        case 33964536: goto L_020641BC;
                        case 33964544: goto L_020641C4;
                        case 33964550: goto L_020641C8;
                        case 33964556: goto L_020641D0;
                        case 33964566: goto L_020641D8;
                        case 33964576: goto L_020641E4;
                        case 33964590: goto L_020641EC;
                        case 33964604: goto L_020641F8;
                        case 33964618: goto L_02064204;
                        case 33964628: goto L_02064210;
                        case 33964638: goto L_02064218;
                        case 33964650: goto L_0206421C;
                        case 33964652: goto L_02064220;
                        case 33964660: goto L_0206422C;
                        case 33964680: goto L_02064238;
                        case 33964696: goto L_02064244;
                        case 33964714: goto L_02064254;
                        case 33964724: goto L_0206425C;
                        case 33964732: goto L_02064264;
                        case 33964742: goto L_0206426C;
                        case 33964760: goto L_0206427C;
                        case 33964774: goto L_02064284;
                        case 33964782: goto L_0206428C;
                        case 33964784: goto L_02064290;
                        case 33964792: goto L_02064298;
                        case 33964816: goto L_020642AC;
                        case 33964824: goto L_020642B4;
                        case 33964846: goto L_020642C4;
                        case 33964870: goto L_020642D4;
                        case 33964886: goto L_020642E4;
                        case 33964894: goto L_020642EC;
                        case 33964904: goto L_020642F4;
                        case 33964918: goto L_020642FC;
                        case 33964932: goto L_02064308;
                        case 33964942: goto L_02064310;
                        case 33964950: goto L_02064314;
                        case 33964952: goto L_02064318;
                        case 33964960: goto L_02064320;
                        case 33964982: goto L_02064330;
                        case 33964998: goto L_0206433C;
                        case 33965004: goto L_02064344;
                        case 33965012: goto L_0206434C;
                        case 33965016: goto L_02064358;
                        case 33965026: goto L_02064364;
                        case 33965036: goto L_02064370;
                        case 33965050: goto L_02064378;
                        case 33965060: goto L_02064380;
                        case 33965072: goto L_02064388;
                        case 33965074: goto L_02064398;
                        case 33965082: goto L_0206439C;
                    }
                    if ((target & ~1u) >= 33964282u && (target & ~1u) < 33965086u) {
                        // This exit reports 33964790 for an unknown in-routine target.
                        throw Recomp.JumpError("FUN_020640F8", 33964790u, target);
                    }
                    uint tmp_R14 = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tmp_R14, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); // CPSR.T = LR[0]
                return;
// Fourth tree, keys 12, 25, 49, 297, 298, 304, 305, 312, 313 and 324. R1 is again the match flag,
// and R0 and R5 serve as scratch for the large keys.
L_02064298:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964768, 4, true) + CPUTiming.FetchCycles(33964800, 1, true);
                // R0 = 19 << 4 = 304, the pivot of this tree. It stays 304 unless a branch adjusts
                // it below.
                ctx.R0 = 19u;
                ctx.R0 = ctx.R0 << 4;
                // Clears R1, which the third tree may have left at 304 or 324, so only this tree's
                // checks can set it.
                ctx.R1 = 0u;
                { uint a = ctx.R4; uint b = ctx.R0; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Above 304 goes to the upper branch. 304 itself takes the R2 == 66, R3 in 0 to 2
                // check.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964846, true); goto L_020642C4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964904, true); goto L_020642F4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 2, true);
                { uint a = ctx.R4; uint b = 25u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // 26 to 303 continue at the 49 test. 25 here, and 12 just below, take the 65/0
                // check, and the other values up to 24 fail.
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964816, true); goto L_020642AC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 1, true);
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964894, true); goto L_020642EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 2, true);
                ctx.Z = (ctx.R4 - 12u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964894, true); goto L_020642EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
L_020642AC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 2, true);
                { uint a = ctx.R4; uint b = 49u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Range 26 to 303: above 49 goes on, 49 takes the 65/0 check, and 26 to 48 fail.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964824, true); goto L_020642B4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964894, true); goto L_020642EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
L_020642B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 3, true);
                // R5 = 304 - 6 = 298, so 299 to 303 fail.
                ctx.R5 = (uint)((int)ctx.R0 - 6);
                { uint a = ctx.R4; uint b = ctx.R5; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964800, 1, true) + CPUTiming.FetchCycles(33964832, 2, true);
                // R5 = 304 - 7 = 297. Values below 297 fail, and 297 takes the 65/0 check.
                ctx.R5 = (uint)((int)ctx.R0 - 7);
                { uint a = ctx.R4; uint b = ctx.R5; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964832, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964894, true); goto L_020642EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964832, 3, true);
                // R0 = 304 - 6 = 298 for the remaining value, which also takes the 65/0 check.
                ctx.R0 = (uint)((int)ctx.R0 - 6);
                ctx.Z = (ctx.R4 - ctx.R0) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964894, true); goto L_020642EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964832, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
L_020642C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964832, 4, true);
                // R5 = 304 + 8 = 312. Values above it go to the next split.
                ctx.R5 = ctx.R0;
                ctx.R5 = ctx.R5 + 8;
                { uint a = ctx.R4; uint b = ctx.R5; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964870, true); goto L_020642D4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964832, 4, true);
                // Recomputes the same 312 and leaves Z untouched. With R4 above 312 already
                // excluded, N == V here means R4 == 312, which goes to the R2 == 66, R3 at most 1
                // check.
                ctx.R5 = ctx.R0;
                ctx.R5 = ctx.R5 + 8;
                { uint a = ctx.R4; uint b = ctx.R5; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964932, true); goto L_02064308;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964832, 1, true) + CPUTiming.FetchCycles(33964864, 2, true);
                // R0 = 305. Of 305 to 311, only 305 is a key, checked with R2 == 67.
                ctx.R0 = ctx.R0 + 1;
                ctx.Z = (ctx.R4 - ctx.R0) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964918, true); goto L_020642FC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964864, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
L_020642D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964864, 4, true);
                ctx.R5 = ctx.R0;
                // R5 = 304 + 9 = 313. Values above it go to the 324 test.
                ctx.R5 = ctx.R5 + 9;
                { uint a = ctx.R4; uint b = ctx.R5; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964886, true); goto L_020642E4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964864, 3, true);
                // R0 becomes 313 for the equality test, and 313 takes the 65/0 check.
                ctx.R0 = ctx.R0 + 9;
                ctx.Z = (ctx.R4 - ctx.R0) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964894, true); goto L_020642EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964864, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
L_020642E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964864, 3, true);
                // R0 is still 304 here, because the +9 above runs only on the untaken path, so
                // this makes 324.
                ctx.R0 = ctx.R0 + 20;
                ctx.Z = (ctx.R4 - ctx.R0) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964942, true); goto L_02064310;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964864, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
L_020642EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964864, 1, true) + CPUTiming.FetchCycles(33964896, 1, true);
                // Shared check for 12, 25, 49, 297, 298 and 313: R2 == 65 and R3 == 0.
                ctx.Z = (ctx.R2 - 65) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964896, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964896, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964950, true); goto L_02064314;
L_020642F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964896, 2, true);
                // Check for 304: R2 == 66 and R3 in 0 to 2.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964896, 2, true);
                { uint a = ctx.R3; uint b = 0u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964896, 2, true);
                { uint a = ctx.R3; uint b = 2u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964896, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964950, true); goto L_02064314;
L_020642FC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964896, 2, true);
                // Check for 305: R2 == 67 and R3 in 0 to 2.
                ctx.Z = (ctx.R2 - 67u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964896, 2, true);
                { uint a = ctx.R3; uint b = 0u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964896, 1, true) + CPUTiming.FetchCycles(33964928, 1, true);
                { uint a = ctx.R3; uint b = 2u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964928, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964950, true); goto L_02064314;
L_02064308:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964928, 2, true);
                // Check for 312: R2 == 66 and R3 at most 1.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964928, 2, true);
                { uint a = ctx.R3; uint b = 1u; uint result = a - b; ctx.Z = result == 0; ctx.C = a >= b; }
                // Unlike the other R3 bounds, this uses C && !Z, the unsigned higher-than
                // condition. R3 of 0 has C false and R3 of 1 has Z set, so both pass, and 2 or
                // more fails.
                if ((ctx.C && !ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964928, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33964950, true); goto L_02064314;
L_02064310:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964928, 2, true);
                // Check for 324: R2 == 66 and R3 == 0, falling through into the match label.
                ctx.Z = (ctx.R2 - 66u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964928, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964952, true); goto L_02064318;
                }
L_02064314:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964928, 1, true);
                // Fourth-tree match flag.
                ctx.R1 = 1u;
// Meeting point of the fourth tree. A set R1 returns 154, otherwise the fifth tree runs.
L_02064318:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964928, 2, true);
                { uint a = ctx.R1; uint b = 0u; uint result = a - b; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964960, true); goto L_02064320;
                }
                // Extra return cycle, charged the same way as at the earlier exits.
                Scheduler.Cycles++;
                Scheduler.Cycles += CPUTiming.FetchCycles(33964928, 2, true);
                // Result for a fourth-tree match. For example, R4 = 12 with R2 = 65 and R3 = 0
                // returns 154, since 12 is a key in no earlier tree.
                ctx.R0 = 154u;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0u;
                // Same four-word restore as at the other exits, from the offsets of the entry
                // push.
                ctx.R3 = Memory.Read32(ctx.R13 + 0u);
                ctx.R4 = Memory.Read32(ctx.R13 + 4u);
                ctx.R5 = Memory.Read32(ctx.R13 + 8u);
                target = Memory.Read32(ctx.R13 + 12u);
                { var sp = ctx.R13; Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false); ctx.R13 = sp + 16; }
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != lr) {
                    switch (target & ~1u) {
                        case 33964310: goto L_020640FC;
                        case 33964316: goto L_02064100;
                        case 33964328: goto L_02064108;
                        case 33964342: goto L_02064110;
                        case 33964352: goto L_02064114;
                        case 33964362: goto L_0206411C;
                        case 33964376: goto L_02064124;
                        case 33964390: goto L_0206412C;
                        case 33964398: goto L_02064130;
                        case 33964400: goto L_02064140;
                        case 33964408: goto L_02064148;
                        case 33964444: goto L_02064160;
                        case 33964450: goto L_02064168;
                        case 33964462: goto L_02064170;
                        case 33964478: goto L_0206417C;
                        case 33964484: goto L_02064188;
                        case 33964502: goto L_02064198;
                        case 33964510: goto L_020641A0;
                        case 33964516: goto L_020641A8;
                        case 33964528: goto L_020641B0;
                        case 33964536: goto L_020641BC;
                        case 33964544: goto L_020641C4;
                        case 33964550: goto L_020641C8;
                        case 33964556: goto L_020641D0;
                        case 33964566: goto L_020641D8;
                        case 33964576: goto L_020641E4;
                        case 33964590: goto L_020641EC;
                        case 33964604: goto L_020641F8;
                        case 33964618: goto L_02064204;
                        case 33964628: goto L_02064210;
                        case 33964638: goto L_02064218;
                        case 33964650: goto L_0206421C;
                        case 33964652: goto L_02064220;
                        case 33964660: goto L_0206422C;
                        case 33964680: goto L_02064238;
                        case 33964696: goto L_02064244;
                        case 33964714: goto L_02064254;
                        case 33964724: goto L_0206425C;
                        case 33964732: goto L_02064264;
                        case 33964742: goto L_0206426C;
                        case 33964760: goto L_0206427C;
                        case 33964774: goto L_02064284;
                        case 33964782: goto L_0206428C;
                        case 33964784: goto L_02064290;
                        case 33964792: goto L_02064298;
                        case 33964816: goto L_020642AC;
                        case 33964824: goto L_020642B4;
                        case 33964846: goto L_020642C4;
                        case 33964870: goto L_020642D4;
                        case 33964886: goto L_020642E4;
                        case 33964894: goto L_020642EC;
                        case 33964904: goto L_020642F4;
                        case 33964918: goto L_020642FC;
                        case 33964932: goto L_02064308;
                        case 33964942: goto L_02064310;
                        case 33964950: goto L_02064314;
                        case 33964952: goto L_02064318;
                        case 33964960: goto L_02064320;
                        case 33964982: goto L_02064330;
                        case 33964998: goto L_0206433C;
                        case 33965004: goto L_02064344;
                        case 33965012: goto L_0206434C;
                        case 33965016: goto L_02064358;
                        case 33965026: goto L_02064364;
                        case 33965036: goto L_02064370;
                        case 33965050: goto L_02064378;
                        case 33965060: goto L_02064380;
                        case 33965072: goto L_02064388;
                        case 33965074: goto L_02064398;
                        case 33965082: goto L_0206439C;
                    }
                    if ((target & ~1u) >= 33964282u && (target & ~1u) < 33965086u) {
                        // This exit reports 33964958 for an unknown in-routine target.
                        throw Recomp.JumpError("FUN_020640F8", 33964958u, target);
                    }
                    uint tmp_R14 = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tmp_R14, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); // CPSR.T = LR[0]
                return;
// Last tree, keys 1, 4, 39, 40, 44, 45, 169 and 170. Every accepting check in it needs R2 == 65.
L_02064320:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964960, 3, true);
                // R0 is both match flag and pre-result. If it stays 0, control reaches the default
                // exit and returns 45.
                ctx.R0 = 0u;
                { uint a = ctx.R4; uint b = 45u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Above 45 goes to the 169 and 170 branch, below 40 to the small-key branch. 40,
                // 44 and 45 are handled directly, and 41 to 43 fail.
                if ((!ctx.Z && (ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965004, true); goto L_02064344;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964960, 2, true);
                { uint a = ctx.R4; uint b = 40u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964982, true); goto L_02064330;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964960, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965050, true); goto L_02064378;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964960, 2, true);
                ctx.Z = (ctx.R4 - 44u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965026, true); goto L_02064364;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964960, 2, true);
                ctx.Z = (ctx.R4 - 45u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965060, true); goto L_02064380;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964960, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
L_02064330:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964960, 2, true);
                { uint a = ctx.R4; uint b = 4u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Range 0 to 39: above 4 continues at the test for 39, and 0 fails. 1 and 4 share
                // the R3 == 0 check, and 2 and 3 fail.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33964998, true); goto L_0206433C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964960, 2, true);
                { uint a = ctx.R4; uint b = 1u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964960, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965026, true); goto L_02064364;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 2, true);
                ctx.Z = (ctx.R4 - 4u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965026, true); goto L_02064364;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
L_0206433C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 2, true);
                // Range 5 to 39: only 39 is a key.
                ctx.Z = (ctx.R4 - 39u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965036, true); goto L_02064370;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
L_02064344:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 2, true);
                { uint a = ctx.R4; uint b = 169u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                // Above 45: 170 and up goes to the 170 test, 169 goes to the check, and 46 to 168
                // fail.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965012, true); goto L_0206434C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965016, true); goto L_02064358;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
L_0206434C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 2, true);
                // Only 170 survives, and it falls through into the same check as 169.
                ctx.Z = (ctx.R4 - 170u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
L_02064358:
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 2, true);
                // Check for 169 and 170: R2 == 65 and R3 == 0.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33964992, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33965072, true); goto L_02064388;
L_02064364:
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 2, true);
                // Check for 1, 4 and 44: R2 == 65 and R3 == 0.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 2, true);
                ctx.Z = ctx.R3 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33965072, true); goto L_02064388;
L_02064370:
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 2, true);
                // Check for 39: R2 == 65 and R3 from 0 to 3.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 2, true);
                { uint a = ctx.R3; uint b = 0u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 2, true);
                { uint a = ctx.R3; uint b = 3u; uint result = a - b; ctx.N = (result & 0x80000000) != 0; ctx.Z = result == 0; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33965072, true); goto L_02064388;
L_02064378:
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 2, true);
                // Check for 40: R2 == 65 and R3 exactly 3.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965024, 1, true) + CPUTiming.FetchCycles(33965056, 1, true);
                ctx.Z = (ctx.R3 - 3) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965056, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33965072, true); goto L_02064388;
L_02064380:
                Scheduler.Cycles += CPUTiming.FetchCycles(33965056, 2, true);
                // Check for 45: R3 of 8 branches to the match and R3 of 4 falls through to it. Any
                // other R3 fails, so R4 = 45, R2 = 65, R3 = 5 returns 45.
                ctx.Z = (ctx.R2 - 65u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965056, 2, true);
                ctx.Z = (ctx.R3 - 8u) == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965072, true); goto L_02064388;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33965056, 2, true);
                ctx.Z = (ctx.R3 - 4u) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965074, true); goto L_02064398;
                }
L_02064388:
                Scheduler.Cycles += CPUTiming.FetchCycles(33965056, 1, true);
                // Marks a fifth-tree match; the value is replaced by 155 before returning.
                ctx.R0 = 1u;
// A nonzero R0 returns 155, and zero goes to the default exit.
L_02064398:
                Scheduler.Cycles += CPUTiming.FetchCycles(33965056, 2, true);
                { uint a = ctx.R0; uint b = 0u; uint result = a - b; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (((a ^ b) & (a ^ result)) & 0x80000000) != 0; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965082, true); goto L_0206439C;
                }
                // Extra return cycle for this exit.
                Scheduler.Cycles++;
                Scheduler.Cycles += CPUTiming.FetchCycles(33965056, 2, true);
                // Result for a fifth-tree match. For example, R4 = 40 with R2 = 65 and R3 = 3
                // returns 155.
                ctx.R0 = 155u;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.R3 = Memory.Read32(ctx.R13 + 0u);
                ctx.R4 = Memory.Read32(ctx.R13 + 4u);
                ctx.R5 = Memory.Read32(ctx.R13 + 8u);
                target = Memory.Read32(ctx.R13 + 12u);
                { var sp = ctx.R13; Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false); ctx.R13 = sp + 16; }
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != lr) {
                    switch (target & ~1u) {
                        case 33964310: goto L_020640FC;
                        case 33964316: goto L_02064100;
                        case 33964328: goto L_02064108;
                        case 33964342: goto L_02064110;
                        case 33964352: goto L_02064114;
                        case 33964362: goto L_0206411C;
                        case 33964376: goto L_02064124;
                        case 33964390: goto L_0206412C;
                        case 33964398: goto L_02064130;
                        case 33964400: goto L_02064140;
                        case 33964408: goto L_02064148;
                        case 33964444: goto L_02064160;
                        case 33964450: goto L_02064168;
                        case 33964462: goto L_02064170;
                        case 33964478: goto L_0206417C;
                        case 33964484: goto L_02064188;
                        case 33964502: goto L_02064198;
                        case 33964510: goto L_020641A0;
                        case 33964516: goto L_020641A8;
                        case 33964528: goto L_020641B0;
                        case 33964536: goto L_020641BC;
                        case 33964544: goto L_020641C4;
                        case 33964550: goto L_020641C8;
                        case 33964556: goto L_020641D0;
                        case 33964566: goto L_020641D8;
                        case 33964576: goto L_020641E4;
                        case 33964590: goto L_020641EC;
                        case 33964604: goto L_020641F8;
                        case 33964618: goto L_02064204;
                        case 33964628: goto L_02064210;
                        case 33964638: goto L_02064218;
                        case 33964650: goto L_0206421C;
                        case 33964652: goto L_02064220;
                        case 33964660: goto L_0206422C;
                        case 33964680: goto L_02064238;
                        case 33964696: goto L_02064244;
                        case 33964714: goto L_02064254;
                        case 33964724: goto L_0206425C;
                        case 33964732: goto L_02064264;
                        case 33964742: goto L_0206426C;
                        case 33964760: goto L_0206427C;
                        case 33964774: goto L_02064284;
                        case 33964782: goto L_0206428C;
                        case 33964784: goto L_02064290;
                        case 33964792: goto L_02064298;
                        case 33964816: goto L_020642AC;
                        case 33964824: goto L_020642B4;
                        case 33964846: goto L_020642C4;
                        case 33964870: goto L_020642D4;
                        case 33964886: goto L_020642E4;
                        case 33964894: goto L_020642EC;
                        case 33964904: goto L_020642F4;
                        case 33964918: goto L_020642FC;
                        case 33964932: goto L_02064308;
                        case 33964942: goto L_02064310;
                        case 33964950: goto L_02064314;
                        case 33964952: goto L_02064318;
                        case 33964960: goto L_02064320;
                        case 33964982: goto L_02064330;
                        case 33964998: goto L_0206433C;
                        case 33965004: goto L_02064344;
                        case 33965012: goto L_0206434C;
                        case 33965016: goto L_02064358;
                        case 33965026: goto L_02064364;
                        case 33965036: goto L_02064370;
                        case 33965050: goto L_02064378;
                        case 33965060: goto L_02064380;
                        case 33965072: goto L_02064388;
                        case 33965074: goto L_02064398;
                        case 33965082: goto L_0206439C;
                    }
                    if ((target & ~1u) >= 33964282u && (target & ~1u) < 33965086u) {
                        // This exit reports 33965080 for an unknown in-routine target.
                        throw Recomp.JumpError("FUN_020640F8", 33965080u, target);
                    }
                    uint tmp_R14 = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tmp_R14, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); // CPSR.T = LR[0]
                return;
// Default exit when no tree matched. It has the same epilogue as the other exits but returns 45.
L_0206439C:
                Scheduler.Cycles++;
                Scheduler.Cycles += CPUTiming.FetchCycles(33965056, 2, true);
                // Returned when R2 is not 65, 66 or 67, or when R4, R2 and R3 fit no tree.
                ctx.R0 = 45u;
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.R3 = Memory.Read32(ctx.R13 + 0u);
                ctx.R4 = Memory.Read32(ctx.R13 + 4u);
                ctx.R5 = Memory.Read32(ctx.R13 + 8u);
                target = Memory.Read32(ctx.R13 + 12u);
                { var sp = ctx.R13; Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false); ctx.R13 = sp + 16; }
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != lr) {
                    switch (target & ~1u) {
                        case 33964310: goto L_020640FC;
                        case 33964316: goto L_02064100;
                        case 33964328: goto L_02064108;
                        case 33964342: goto L_02064110;
                        case 33964352: goto L_02064114;
                        case 33964362: goto L_0206411C;
                        case 33964376: goto L_02064124;
                        case 33964390: goto L_0206412C;
                        case 33964398: goto L_02064130;
                        case 33964400: goto L_02064140;
                        case 33964408: goto L_02064148;
                        case 33964444: goto L_02064160;
                        case 33964450: goto L_02064168;
                        case 33964462: goto L_02064170;
                        case 33964478: goto L_0206417C;
                        case 33964484: goto L_02064188;
                        case 33964502: goto L_02064198;
                        case 33964510: goto L_020641A0;
                        case 33964516: goto L_020641A8;
                        case 33964528: goto L_020641B0;
                        case 33964536: goto L_020641BC;
                        case 33964544: goto L_020641C4;
                        case 33964550: goto L_020641C8;
                        case 33964556: goto L_020641D0;
                        case 33964566: goto L_020641D8;
                        case 33964576: goto L_020641E4;
                        case 33964590: goto L_020641EC;
                        case 33964604: goto L_020641F8;
                        case 33964618: goto L_02064204;
                        case 33964628: goto L_02064210;
                        case 33964638: goto L_02064218;
                        case 33964650: goto L_0206421C;
                        case 33964652: goto L_02064220;
                        case 33964660: goto L_0206422C;
                        case 33964680: goto L_02064238;
                        case 33964696: goto L_02064244;
                        case 33964714: goto L_02064254;
                        case 33964724: goto L_0206425C;
                        case 33964732: goto L_02064264;
                        case 33964742: goto L_0206426C;
                        case 33964760: goto L_0206427C;
                        case 33964774: goto L_02064284;
                        case 33964782: goto L_0206428C;
                        case 33964784: goto L_02064290;
                        case 33964792: goto L_02064298;
                        case 33964816: goto L_020642AC;
                        case 33964824: goto L_020642B4;
                        case 33964846: goto L_020642C4;
                        case 33964870: goto L_020642D4;
                        case 33964886: goto L_020642E4;
                        case 33964894: goto L_020642EC;
                        case 33964904: goto L_020642F4;
                        case 33964918: goto L_020642FC;
                        case 33964932: goto L_02064308;
                        case 33964942: goto L_02064310;
                        case 33964950: goto L_02064314;
                        case 33964952: goto L_02064318;
                        case 33964960: goto L_02064320;
                        case 33964982: goto L_02064330;
                        case 33964998: goto L_0206433C;
                        case 33965004: goto L_02064344;
                        case 33965012: goto L_0206434C;
                        case 33965016: goto L_02064358;
                        case 33965026: goto L_02064364;
                        case 33965036: goto L_02064370;
                        case 33965050: goto L_02064378;
                        case 33965060: goto L_02064380;
                        case 33965072: goto L_02064388;
                        case 33965074: goto L_02064398;
                        case 33965082: goto L_0206439C;
                    }
                    if ((target & ~1u) >= 33964282u && (target & ~1u) < 33965086u) {
                        // The last exit reports 33965084 for an unknown in-routine target.
                        throw Recomp.JumpError("FUN_020640F8", 33965084u, target);
                    }
                    uint tmp_R14 = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    // As at every exit, TailJump gets the R14 saved before IndirectJump and the
                    // masked entry LR.
                    Recomp.TailJump(ctx, tmp_R14, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); // CPSR.T = LR[0]
            }
        }
    }
}
