/*
 * Runs one ARM9 routine against the register context in ctx, with its stack kept in Memory and its
 * time charged to Scheduler.Cycles. It first gets a value v from FUN_020A532C. For each index from
 * 0 to 2 that v allows, it compares the result of FUN_02032DFC with 0x5000002. If v is too small
 * or any result differs, it fills one of four stack areas through FUN_0200FD34, FUN_0200FD20 and
 * FUN_0200FBC4 and returns what FUN_020A5B64 returns. Otherwise it reads up to three values with
 * FUN_02032D04, lets their sign and the third value pick the calls that come next, calls
 * FUN_020A4490 and returns 1. Every call site can be left while unwinding and entered again later
 * through the resume dispatch at the top.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// Takes one argument in R0 and returns a result in R0. R3 to R7 and R14 are saved on entry
        /// and restored at L48, and the frame below them is released there before the return or
        /// before an indirect jump.
        /// </summary>
        public static void FUN_020CA848(RecompContext ctx) {
            Recomp.NoteEntry(0x20ca848);
            // Keeps the entry link address with bit 0 cleared, so that L48 can tell a plain return
            // from a return address that was changed while the routine ran.
            uint lr = ctx.R14 & ~1u;
            // On a resume, each TakePendingResume call tests one return address of a call site. On
            // a match it jumps to the label just after that call, so the prologue is skipped and
            // ctx.R13 must already point at this method's frame. If no address matches, execution
            // falls through to the normal entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20ca856)) goto L0;
                if (Recomp.TakePendingResume(0x20ca870)) goto L1;
                if (Recomp.TakePendingResume(0x20ca876)) goto L2;
                if (Recomp.TakePendingResume(0x20ca87c)) goto L3;
                if (Recomp.TakePendingResume(0x20ca884)) goto L4;
                if (Recomp.TakePendingResume(0x20ca894)) goto L5;
                if (Recomp.TakePendingResume(0x20ca89a)) goto L6;
                if (Recomp.TakePendingResume(0x20ca8a0)) goto L7;
                if (Recomp.TakePendingResume(0x20ca8b0)) goto L8;
                if (Recomp.TakePendingResume(0x20ca8be)) goto L9;
                if (Recomp.TakePendingResume(0x20ca8c4)) goto L10;
                if (Recomp.TakePendingResume(0x20ca8ca)) goto L11;
                if (Recomp.TakePendingResume(0x20ca8da)) goto L12;
                if (Recomp.TakePendingResume(0x20ca8ea)) goto L13;
                if (Recomp.TakePendingResume(0x20ca8f0)) goto L14;
                if (Recomp.TakePendingResume(0x20ca8f4)) goto L15;
                if (Recomp.TakePendingResume(0x20ca8f8)) goto L16;
                if (Recomp.TakePendingResume(0x20ca900)) goto L17;
                if (Recomp.TakePendingResume(0x20ca902)) goto L18;
                if (Recomp.TakePendingResume(0x20ca90c)) goto L19;
                if (Recomp.TakePendingResume(0x20ca91e)) goto L20;
                if (Recomp.TakePendingResume(0x20ca922)) goto L21;
                if (Recomp.TakePendingResume(0x20ca924)) goto L22;
                if (Recomp.TakePendingResume(0x20ca934)) goto L23;
                if (Recomp.TakePendingResume(0x20ca936)) goto L24;
                if (Recomp.TakePendingResume(0x20ca938)) goto L25;
                if (Recomp.TakePendingResume(0x20ca946)) goto L26;
                if (Recomp.TakePendingResume(0x20ca948)) goto L27;
                if (Recomp.TakePendingResume(0x20ca956)) goto L28;
                if (Recomp.TakePendingResume(0x20ca95c)) goto L29;
                if (Recomp.TakePendingResume(0x20ca964)) goto L30;
                if (Recomp.TakePendingResume(0x20ca96a)) goto L31;
                if (Recomp.TakePendingResume(0x20ca96e)) goto L32;
                if (Recomp.TakePendingResume(0x20ca970)) goto L33;
                if (Recomp.TakePendingResume(0x20ca97e)) goto L34;
                if (Recomp.TakePendingResume(0x20ca984)) goto L35;
                if (Recomp.TakePendingResume(0x20ca98c)) goto L36;
                if (Recomp.TakePendingResume(0x20ca992)) goto L37;
                if (Recomp.TakePendingResume(0x20ca9a2)) goto L38;
                if (Recomp.TakePendingResume(0x20ca9a8)) goto L39;
                if (Recomp.TakePendingResume(0x20ca9b6)) goto L40;
                if (Recomp.TakePendingResume(0x20ca9b8)) goto L41;
                if (Recomp.TakePendingResume(0x20ca9ca)) goto L42;
                if (Recomp.TakePendingResume(0x20ca9d0)) goto L43;
                if (Recomp.TakePendingResume(0x20ca9dc)) goto L44;
                if (Recomp.TakePendingResume(0x20ca9de)) goto L45;
                if (Recomp.TakePendingResume(0x20ca9e2)) goto L46;
                if (Recomp.TakePendingResume(0x20ca9e6)) goto L47;
                if (Recomp.TakePendingResume(0x20ca9e8)) goto L48;
            }
            // Charges the fetch cycles for this first block of instructions. Each later label does
            // the same for the instructions it runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca840, 7, true);
            Recomp.NoteBlock(ctx, 0x20ca848);
            // Lets due scheduler events run once the cycle count reaches the next event time,
            // before any register or memory change in this block.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20ca848);
            {
                // Stores R3 to R7 and R14 at rising addresses below the old SP, 24 bytes in all.
                // L48 reads them back from the same offsets in the same order.
                uint oldSp = ctx.R13;
                uint newSp = oldSp - 24;
                Memory.Write32(newSp + 0, ctx.R3);
                Memory.Write32(newSp + 4, ctx.R4);
                Memory.Write32(newSp + 8, ctx.R5);
                Memory.Write32(newSp + 12, ctx.R6);
                Memory.Write32(newSp + 16, ctx.R7);
                Memory.Write32(newSp + 20, ctx.R14);
                // Takes back the cycle amount that CPUTiming.SequentialSaving reports for these
                // six consecutive word writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 6, true);
                ctx.R13 = oldSp - 24;
            }
            // Together with the next two lines, this reserves 0x1fc + 0x1fc + 0x50 = 0x448 (1096)
            // bytes. The frame holds call arguments at sp+0 and sp+4, a 16-byte block at sp+8,
            // scratch areas at sp+0x18, 0x28 and 0x38, and four 0x100-byte areas starting at
            // sp+0x48.
            ctx.R13 = ctx.R13 - 0x1fc;
            ctx.R13 = ctx.R13 - 0x1fc;
            ctx.R13 = ctx.R13 - 0x50;
            {
                // Adding 0 can set neither C nor V: with r equal to a, r < a is false and (a^r) is
                // 0. This step therefore only copies the argument into R5 and sets N and Z from
                // it, and R0 still holds the argument for FUN_020A532C.
                uint a = ctx.R0; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R5 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            // Gives the callee its return address with bit 0 set, the form used for Thumb return
            // addresses. PushActiveCall records the same address without that bit.
            ctx.R14 = 0x20ca857;
            Recomp.PushActiveCall(0x20ca856);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If a callee left while unwinding was under way, TryResumeAt decides whether
            // execution carries on at this call's return point. When it declines, the method
            // returns at once and leaves the unwinding to its own caller. The same test follows
            // every call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca856)) return;
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca840, 5, true) + CPUTiming.FetchCycles(0x20ca860, 3, true);
            // Builds the block at sp+8: v at sp+8 and sp+0x10, and the incoming argument at sp+0xc
            // and sp+0x14. R4 keeps the block's address, which FUN_02032DFC and FUN_02032D04
            // receive later. sp+0xc is read back as the first argument of the final call.
            Memory.Write32(ctx.R13 + 0x10, ctx.R0);
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            ctx.R0 = ctx.R0 - 1;
            Memory.Write32(ctx.R13 + 0x14, ctx.R5);
            ctx.R4 = ctx.R13 + 0x8;
            Memory.Write32(ctx.R13 + 0xc, ctx.R5);
            {
                // Signed comparison of v - 1 with 1. N == V means v - 1 >= 1, that is v >= 2, and
                // control goes to the checks at L3. For example, v = 0 gives R0 = 0xFFFFFFFF and r
                // = 0xFFFFFFFE, so N is set and V is clear, and the area path below runs.
                uint a = ctx.R0; uint b = 1u; uint r = a - b;
                ctx.N = (int)r < 0; ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca87c, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca860, 5, true);
            // Path for v < 2. It gives the area at sp+0x48 and 0x210d7a8 to FUN_0200FD34, then
            // gives the area alone to FUN_0200FD20. At L15 it passes the area's address plus
            // FUN_0200FD20's result, together with 0x210d7d2, to FUN_0200FBC4. The three mismatch
            // paths below repeat this with their own area and constants.
            ctx.R4 = ctx.R13 + 0x48;
            // Charges the cycles of a literal word read at 0x20ca9f0. The value of that word is
            // written inline on the next line and is not read from Memory.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ca9f0);
            ctx.R1 = 0x210d7a8;
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200fd34, true);
            ctx.R14 = 0x20ca871;
            Recomp.PushActiveCall(0x20ca870);
            FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca870)) return;
        L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca860, 3, true);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200fd20, true);
            ctx.R14 = 0x20ca877;
            Recomp.PushActiveCall(0x20ca876);
            FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca876)) return;
        L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca860, 3, true);
            {
                // Adds the R0 returned by FUN_0200FD20 to the area's base. For example, a result
                // of 5 with the area at sp+0x48 gives sp+0x4d.
                uint a = ctx.R4; uint b = ctx.R0; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ca9f4);
            ctx.R1 = 0x210d7d2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca8f4, true);
            // All four area paths meet at L15 with R0 and R1 set and with R4 still holding the
            // base of their area.
            goto L15;
        L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca860, 2, true) + CPUTiming.FetchCycles(0x20ca880, 2, true);
            {
                // Checks index 0: FUN_02032DFC receives the block address in R0 (R4 = sp+8) and
                // index 0 in R1.
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            {
                uint r = 0u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032dfc, true);
            ctx.R14 = 0x20ca885;
            Recomp.PushActiveCall(0x20ca884);
            FUN_02032DFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca884)) return;
        L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca880, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ca9f8);
            // R5 now holds the constant that the FUN_02032DFC results are compared with. The copy
            // of the argument it held is no longer needed, since later reads take it from sp+0xc.
            // Only an exact match (Z set) lets the checks go on. Any other result takes the area
            // path at sp+0x148.
            ctx.R5 = 0x5000002;
            {
                uint r = ctx.R0 - ctx.R5;
                ctx.Z = r == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca8a0, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca880, 5, true);
            // Mismatch at index 0. It uses the second area, sp+0x148, with the constants 0x210d7e9
            // and then 0x210d817.
            ctx.R4 = ctx.R13 + 0x148;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ca9fc);
            ctx.R1 = 0x210d7e9;
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200fd34, true);
            ctx.R14 = 0x20ca895;
            Recomp.PushActiveCall(0x20ca894);
            FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca894)) return;
        L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca880, 3, true);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200fd20, true);
            ctx.R14 = 0x20ca89b;
            Recomp.PushActiveCall(0x20ca89a);
            FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca89a)) return;
        L6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca880, 3, true);
            {
                uint a = ctx.R4; uint b = ctx.R0; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20caa00);
            ctx.R1 = 0x210d817;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca8f4, true);
            goto L15;
        L7: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8a0, 4, true);
            // Reads v again from sp+8, because R0 now holds FUN_02032DFC's result. It skips to L11
            // when v - 1 <= 1 (signed), that is v <= 2, so index 1 is checked only when v >= 3. In
            // general, index i is checked only when v > i + 1.
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            ctx.R0 = ctx.R0 - 1;
            {
                uint a = ctx.R0; uint b = 1u; uint r = a - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca8ca, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8a0, 4, true);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            {
                uint r = 1u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R1 = r;
            }
            // Checks index 1 against the same block, with R4 still at sp+8.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032dfc, true);
            ctx.R14 = 0x20ca8b1;
            Recomp.PushActiveCall(0x20ca8b0);
            FUN_02032DFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca8b0)) return;
        L8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8a0, 2, true);
            {
                // Compares with R5, which L4 set to 0x5000002. A match goes on to the index 2
                // check.
                uint r = ctx.R0 - ctx.R5;
                ctx.Z = r == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca8ca, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8a0, 5, true);
            // Mismatch at index 1. It uses the third area, sp+0x248, with the constants 0x210d82b
            // and then 0x210d872.
            ctx.R4 = ctx.R13 + 0x248;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20caa04);
            ctx.R1 = 0x210d82b;
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200fd34, true);
            ctx.R14 = 0x20ca8bf;
            Recomp.PushActiveCall(0x20ca8be);
            FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca8be)) return;
        L9: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8a0, 1, true) + CPUTiming.FetchCycles(0x20ca8c0, 2, true);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200fd20, true);
            ctx.R14 = 0x20ca8c5;
            Recomp.PushActiveCall(0x20ca8c4);
            FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca8c4)) return;
        L10: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8c0, 3, true);
            {
                uint a = ctx.R4; uint b = ctx.R0; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20caa08);
            ctx.R1 = 0x210d872;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca8f4, true);
            goto L15;
        L11: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8c0, 4, true);
            // Reads v again for index 2, which is checked only when v - 1 > 2, that is v >= 4. For
            // v = 3, r = 0 sets Z, the branch is taken and the checks end at L18.
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            ctx.R0 = ctx.R0 - 1;
            {
                uint a = ctx.R0; uint b = 2u; uint r = a - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // Control reaches L18 when v - 1 <= 2, either because index 2 lies beyond what v
            // allows or because the check at L12 matched.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca902, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8c0, 4, true);
            ctx.R0 = ctx.R13 + 0x8;
            {
                uint r = 2u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032dfc, true);
            ctx.R14 = 0x20ca8db;
            Recomp.PushActiveCall(0x20ca8da);
            FUN_02032DFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca8da)) return;
        L12: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8c0, 3, true);
            // Unlike the two earlier checks, this one loads the constant into R1 and compares with
            // that, so R5 is left unchanged.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ca9f8);
            ctx.R1 = 0x5000002;
            {
                uint r = ctx.R0 - ctx.R1;
                ctx.Z = r == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca902, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8e0, 5, true);
            // Mismatch at index 2. It uses the last area, sp+0x348, which ends at sp+0x448, the
            // full size of the frame. The constants are 0x210d886 and then 0x210d8cd.
            ctx.R4 = ctx.R13 + 0x348;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20caa0c);
            ctx.R1 = 0x210d886;
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200fd34, true);
            ctx.R14 = 0x20ca8eb;
            Recomp.PushActiveCall(0x20ca8ea);
            FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca8ea)) return;
        L13: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8e0, 3, true);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200fd20, true);
            ctx.R14 = 0x20ca8f1;
            Recomp.PushActiveCall(0x20ca8f0);
            FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca8f0)) return;
        L14: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8e0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20caa10);
            ctx.R1 = 0x210d8cd;
            {
                // Falls through into L15 instead of jumping, because L15 comes next.
                uint a = ctx.R4; uint b = ctx.R0; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
        L15: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8e0, 2, true);
            // Shared tail of the area paths. FUN_0200FBC4 gets R0 = area base plus the returned
            // offset, and R1 = that path's constant.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200fbc4, true);
            ctx.R14 = 0x20ca8f9;
            Recomp.PushActiveCall(0x20ca8f8);
            FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca8f8)) return;
        L16: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca8e0, 4, true);
            // FUN_020A5B64 then gets the saved argument from sp+0xc in R0 and the area's base from
            // R4 in R1.
            ctx.R0 = Loads.Word(ctx.R13 + 0xc);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5b64, true);
            ctx.R14 = 0x20ca901;
            Recomp.PushActiveCall(0x20ca900);
            FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca900)) return;
        L17: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca900, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca9e8, true);
            // R0 is not touched on the way to L48, so FUN_020A5B64's result becomes this method's
            // return value on all four area paths.
            goto L48;
        L18: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca900, 5, true);
            // Every check that v allowed has matched. Up to three values are now read from the
            // block at sp+8 through FUN_02032D04 with indices 0, 1 and 2. They end up in R5, R6
            // and R0, called value 0, value 1 and value 2 below.
            ctx.R4 = ctx.R13 + 0x8;
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            {
                uint r = 0u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x20ca90d;
            Recomp.PushActiveCall(0x20ca90c);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca90c)) return;
        L19: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca900, 5, true);
            // Value 0 moves to R5 before R0 is reused to hold v again.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            ctx.R0 = ctx.R0 - 1;
            {
                uint a = ctx.R0; uint b = 1u; uint r = a - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // Index 1 is read only when v >= 3. Otherwise L21 puts 1 into R6.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca922, true);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca900, 4, true);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            {
                uint r = 1u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x20ca91f;
            Recomp.PushActiveCall(0x20ca91e);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca91e)) return;
        L20: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca900, 1, true) + CPUTiming.FetchCycles(0x20ca920, 1, true);
            // Value 1 is kept in R6 until the FUN_02075C14 call or the FUN_020856F8 call uses it.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca924, true);
            goto L22;
        L21: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca920, 1, true);
            ctx.R6 = 0x1;
        L22: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca920, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            ctx.R0 = ctx.R0 - 1;
            {
                uint a = ctx.R0; uint b = 2u; uint r = a - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // Index 2 is read only when v >= 4. Otherwise L24 uses 0 as value 2.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca936, true);
                goto L24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca920, 4, true);
            ctx.R0 = ctx.R13 + 0x8;
            {
                uint r = 2u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x20ca935;
            Recomp.PushActiveCall(0x20ca934);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca934)) return;
        L23: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca920, 1, true);
            // Value 2 stays in R0, the result of FUN_02032D04, which L27 and the later branches
            // test.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca938, true);
            goto L25;
        L24: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca920, 1, true);
            ctx.R0 = 0x0;
        L25: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca920, 3, true);
            // From here on R4 = 0 serves as a zero argument. It becomes R0 for FUN_0205CEA8, R2
            // and a stack argument in the L37 branch, and R1 for FUN_020A4490 on the negative
            // path.
            ctx.R4 = 0x0;
            {
                // Signed test of value 0: N == V means R5 >= 0, and the choice at L27 follows. For
                // R5 = 0xFFFFFFFD (-3), N is set and V is clear, so control stays here.
                uint a = ctx.R5; uint b = 0u; uint r = a - b;
                ctx.N = (int)r < 0; ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca948, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca920, 1, true) + CPUTiming.FetchCycles(0x20ca940, 3, true);
            {
                // Computes 0 - R5, so -3 becomes 3. FUN_020870A0 gets that value with 1 in R1.
                uint a = 0u; uint b = ctx.R5; uint r = a - b;
                ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                ctx.R0 = r;
            }
            {
                uint r = 1u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20870a0, true);
            ctx.R14 = 0x20ca947;
            Recomp.PushActiveCall(0x20ca946);
            FUN_020870A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca946)) return;
        L26: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca940, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca9de, true);
            // The negative path then jumps to L45, where FUN_020A4490 gets the saved argument and
            // the 0 still held in R4.
            goto L45;
        L27: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca940, 2, true);
            {
                // Value 2 picks the branch: 1 goes on here, 2 goes to L33, 0xFFFFFFFF goes to L37,
                // and any other value goes to L43.
                uint r = ctx.R0 - 1;
                ctx.Z = r == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca970, true);
                goto L33;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca940, 5, true);
            // R7 keeps the scratch area at sp+0x28 across two calls. FUN_02035AE4 gets the area
            // with value 0 in R1, and FUN_020750A0 then gets the area alone.
            ctx.R7 = ctx.R13 + 0x28;
            ctx.R0 = ctx.R7;
            {
                uint a = ctx.R5; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2035ae4, true);
            ctx.R14 = 0x20ca957;
            Recomp.PushActiveCall(0x20ca956);
            FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca956)) return;
        L28: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca940, 3, true);
            {
                uint a = ctx.R7; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750a0, true);
            ctx.R14 = 0x20ca95d;
            Recomp.PushActiveCall(0x20ca95c);
            FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca95c)) return;
        L29: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca940, 2, true) + CPUTiming.FetchCycles(0x20ca960, 2, true);
            {
                // FUN_020750A0's result becomes the second argument of FUN_02025A28, with 10 as
                // the first.
                uint a = ctx.R0; uint b = 0u; uint r = a + b;
                ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            {
                uint r = 10u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025a28, true);
            ctx.R14 = 0x20ca965;
            Recomp.PushActiveCall(0x20ca964);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca964)) return;
        L30: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca960, 3, true);
            // R1 = 0x5b << 2 = 0x16c becomes the second argument of FUN_0205CEA8, with R0 = 0
            // taken from R4. The value 2 branch passes 0x16d instead.
            ctx.R1 = 0x5b;
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            {
                uint r = ctx.R1 << 2;
                // C takes the last bit shifted out, which is bit 30 of the old R1. For 0x5b that
                // bit is clear.
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = (ctx.R1 & 0x40000000u) != 0;
                ctx.R1 = r;
            }
        L31: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca960, 2, true);
            // L31 is entered both by falling through from L30 and by the backward goto from L36.
            // It is therefore its own block, with its own NoteBlock call and event check.
            Recomp.NoteBlock(ctx, 0x20ca96a);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20ca96a);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205cea8, true);
            ctx.R14 = 0x20ca96f;
            Recomp.PushActiveCall(0x20ca96e);
            FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca96e)) return;
        L32: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca960, 1, true);
            // Both the value 1 branch and the value 2 branch continue at L43 after FUN_0205CEA8.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca9d0, true);
            goto L43;
        L33: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca960, 2, true);
            {
                // Value 2 equal to 2 takes the same three calls as value 1, but with the scratch
                // area at sp+0x38.
                uint r = ctx.R0 - 2;
                ctx.Z = r == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca992, true);
                goto L37;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca960, 5, true);
            ctx.R7 = ctx.R13 + 0x38;
            ctx.R0 = ctx.R7;
            {
                uint a = ctx.R5; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2035ae4, true);
            ctx.R14 = 0x20ca97f;
            Recomp.PushActiveCall(0x20ca97e);
            FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca97e)) return;
        L34: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca960, 1, true) + CPUTiming.FetchCycles(0x20ca980, 2, true);
            {
                uint a = ctx.R7; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750a0, true);
            ctx.R14 = 0x20ca985;
            Recomp.PushActiveCall(0x20ca984);
            FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca984)) return;
        L35: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca980, 4, true);
            {
                uint a = ctx.R0; uint b = 0u; uint r = a + b;
                ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            {
                uint r = 10u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025a28, true);
            ctx.R14 = 0x20ca98d;
            Recomp.PushActiveCall(0x20ca98c);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca98c)) return;
        L36: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca980, 3, true);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20caa14);
            // 0x16d is one above the 0x16c of the value 1 branch. The goto enters the shared
            // FUN_0205CEA8 call at L31 again.
            ctx.R1 = 0x16d;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca96a, true);
            goto L31;
        L37: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca980, 3, true);
            // R4 is 0, so R1 = 0xFFFFFFFF, and only a value 2 of -1 enters this branch. Any other
            // value skips to L43.
            ctx.R1 = ctx.R4 - 1;
            {
                uint r = ctx.R0 - ctx.R1;
                ctx.Z = r == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca9d0, true);
                goto L43;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca980, 4, true) + CPUTiming.FetchCycles(0x20ca9a0, 1, true);
            // Value 2 is -1. FUN_02035AE4 gets the area at sp+0x18 and value 0, then FUN_02075D48
            // gets the area. A zero result leads to FUN_02076284 at L41, and a non-zero result
            // leads to FUN_02075C14.
            ctx.R7 = ctx.R13 + 0x18;
            ctx.R0 = ctx.R7;
            {
                uint a = ctx.R5; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2035ae4, true);
            ctx.R14 = 0x20ca9a3;
            Recomp.PushActiveCall(0x20ca9a2);
            FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca9a2)) return;
        L38: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9a0, 3, true);
            {
                uint a = ctx.R7; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075d48, true);
            ctx.R14 = 0x20ca9a9;
            Recomp.PushActiveCall(0x20ca9a8);
            FUN_02075D48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca9a8)) return;
        L39: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9a0, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca9b8, true);
                goto L41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9a0, 5, true);
            // Non-zero result: FUN_02075C14 gets value 0, value 1 and 0 in R0, R1 and R2.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6;
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R2 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075c14, true);
            ctx.R14 = 0x20ca9b7;
            Recomp.PushActiveCall(0x20ca9b6);
            FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca9b6)) return;
        L40: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9a0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca9ca, true);
            goto L42;
        L41: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9a0, 4, true) + CPUTiming.FetchCycles(0x20ca9c0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20caa18);
            // Zero result: the constant 0x21a1b8c is stored at sp+4 and passed by its address in
            // R0. R1 holds value 0, and R2 and R3 hold zeros.
            ctx.R0 = 0x21a1b8c;
            ctx.R1 = ctx.R5;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            ctx.R0 = ctx.R13 + 0x4;
            ctx.R2 = ctx.R4;
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R3 = r;
            }
            // Stores a further 0 at sp+0, the slot where the AAPCS passes a fifth argument.
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076284, true);
            ctx.R14 = 0x20ca9cb;
            Recomp.PushActiveCall(0x20ca9ca);
            FUN_02076284(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca9ca)) return;
        L42: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9c0, 3, true);
            {
                // The result of FUN_02075C14 or FUN_02076284 goes to R1, and the saved argument
                // from sp+0xc goes to R0, for the call at L46.
                uint a = ctx.R0; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            ctx.R0 = Loads.Word(ctx.R13 + 0xc);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ca9e2, true);
            goto L46;
        L43: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9c0, 6, true);
            // Shifting left and then right by 16 keeps only the low 16 bits of value 0. For
            // example, 0x00012345 becomes 0x2345. FUN_020856F8 gets that, value 1 and the constant
            // 1.
            ctx.R0 = ctx.R5 << 16;
            ctx.R0 = ctx.R0 >> 16;
            {
                uint a = ctx.R6; uint b = 0u; uint r = a + b;
                ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            {
                uint r = 1u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R2 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20856f8, true);
            ctx.R14 = 0x20ca9dd;
            Recomp.PushActiveCall(0x20ca9dc);
            FUN_020856F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca9dc)) return;
        L44: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9c0, 1, true);
            // FUN_020856F8's result reaches FUN_020A4490 as its second argument through R4.
            ctx.R4 = ctx.R0;
        L45: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9c0, 1, true) + CPUTiming.FetchCycles(0x20ca9e0, 1, true);
            // The negative path joins here with R4 = 0, and the FUN_020856F8 path joins with that
            // call's result. R0 gets the saved argument from sp+0xc.
            ctx.R0 = Loads.Word(ctx.R13 + 0xc);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
        L46: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9e0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4490, true);
            ctx.R14 = 0x20ca9e7;
            Recomp.PushActiveCall(0x20ca9e6);
            // FUN_020A4490 is called on every path that does not use an area, with the saved
            // argument and a value that depends on the path. Its result is not kept, because R0 is
            // set to 1 next.
            FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ca9e6)) return;
        L47: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ca9e0, 1, true);
            {
                uint r = 1u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R0 = r;
            }
        L48: ;
            // Exit shared by all paths. It releases the 0x448-byte frame in the same three steps,
            // restores R3 to R7, and reads the saved R14 word as the return target.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20ca9e0, 4, true);
            ctx.R13 = ctx.R13 + 0x1fc;
            ctx.R13 = ctx.R13 + 0x1fc;
            ctx.R13 = ctx.R13 + 0x50;
            uint sp = ctx.R13;
            ctx.R3 = Memory.Read32(sp);
            ctx.R4 = Memory.Read32(sp + 4);
            ctx.R5 = Memory.Read32(sp + 8);
            ctx.R6 = Memory.Read32(sp + 12);
            ctx.R7 = Memory.Read32(sp + 16);
            uint target = Memory.Read32(sp + 20);
            // Takes back CPUTiming.SequentialSaving's amount for the six consecutive reads, as was
            // done for the writes on entry.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
            ctx.R13 = sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A target equal to the entry link address is a plain return. Otherwise, a target that
            // names a branch label in this method continues there, with the frame already released
            // and R3 to R7 already restored.
            if ((target & ~1u) != lr) {
                switch (target & ~1u) {
                    case 0x20ca87c: goto L3;
                    case 0x20ca8a0: goto L7;
                    case 0x20ca8ca: goto L11;
                    case 0x20ca8f4: goto L15;
                    case 0x20ca902: goto L18;
                    case 0x20ca922: goto L21;
                    case 0x20ca924: goto L22;
                    case 0x20ca936: goto L24;
                    case 0x20ca938: goto L25;
                    case 0x20ca948: goto L27;
                    case 0x20ca96a: goto L31;
                    case 0x20ca970: goto L33;
                    case 0x20ca992: goto L37;
                    case 0x20ca9b8: goto L41;
                    case 0x20ca9ca: goto L42;
                    case 0x20ca9d0: goto L43;
                    case 0x20ca9de: goto L45;
                    case 0x20ca9e2: goto L46;
                    case 0x20ca9e8: goto L48;
                }
                // Unsigned range test: a target from 0x20ca84a up to 0x20caa1b that is not a known
                // label raises JumpError. Below the start the subtraction wraps; for example,
                // 0x20ca800 - 0x20ca84a = 0xFFFFFFB6, which fails the test.
                if ((target & ~1u) - 0x20ca84au < 0x1d2u) throw Recomp.JumpError("FUN_020CA848", 0x20ca9ee, target);
                // R14 is read before IndirectJump runs, and TailJump then gets that value together
                // with the entry link address.
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, lr);
            }
            // On a plain return, the mask 0xffffffdf clears CPSR bit 5 (the Thumb state bit), which
            // is then set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((target & 1u) << 5), 255);
        }
    }
}
