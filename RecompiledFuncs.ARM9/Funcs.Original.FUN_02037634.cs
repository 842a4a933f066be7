using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
#pragma warning disable CS0164 // This label has not been referenced
#nullable disable
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its input in ctx.R0 and, on the normal exit path, leaves 0 in ctx.R0; every other
        /// value moves through ctx registers, the emulated stack at ctx.R13 and emulated memory.
        /// </summary>
        public static void FUN_02037634(RecompContext ctx)
        {
            // entry
            Recomp.NoteEntry(0x02037634);
            /* bic        lr,lr,#0x1 */
            uint uVar1 = ctx.R14 & 0xfffffffe;
            // When a resume is pending, each return-site label is offered to
            // Recomp.TakePendingResume in turn, and the first match jumps straight to the code
            // after that call, skipping the prologue; if none matches, execution falls through to
            // the normal start. uVar1, taken just above before any register changes, is the
            // caller's return address with bit 0 cleared, and the exit compares the popped return
            // address against it.
            if (Recomp.HasPendingResume)
            {
            // Each address here is a call site whose return address is the same value plus 1 for
            // Thumb, e.g. 0x0203763E pairs with ctx.R14 = 0x0203763F set before FUN_020A532C.
            if (Recomp.TakePendingResume(0x0203763E))
            {
            goto L_0203763E;
            }
            if (Recomp.TakePendingResume(0x0203764E))
            {
            goto L_0203764E;
            }
            if (Recomp.TakePendingResume(0x02037658))
            {
            goto L_02037658;
            }
            if (Recomp.TakePendingResume(0x02037662))
            {
            goto L_02037662;
            }
            if (Recomp.TakePendingResume(0x0203767A))
            {
            goto L_0203767A;
            }
            if (Recomp.TakePendingResume(0x0203768E))
            {
            goto L_0203768E;
            }
            if (Recomp.TakePendingResume(0x02037698))
            {
            goto L_02037698;
            }
            if (Recomp.TakePendingResume(0x020376A8))
            {
            goto L_020376A8;
            }
            if (Recomp.TakePendingResume(0x020376B8))
            {
            goto L_020376B8;
            }
            if (Recomp.TakePendingResume(0x020376C0))
            {
            goto L_020376C0;
            }
            if (Recomp.TakePendingResume(0x020376C4))
            {
            goto L_020376C4;
            }
            if (Recomp.TakePendingResume(0x020376CE))
            {
            goto L_020376CE;
            }
            if (Recomp.TakePendingResume(0x020376F4))
            {
            goto L_020376F4;
            }
            if (Recomp.TakePendingResume(0x0203770A))
            {
            goto L_0203770A;
            }
            if (Recomp.TakePendingResume(0x02037716))
            {
            goto L_02037716;
            }
            if (Recomp.TakePendingResume(0x02037718))
            {
            goto L_02037718;
            }
            if (Recomp.TakePendingResume(0x02037720))
            {
            goto L_02037720;
            }
            if (Recomp.TakePendingResume(0x02037726))
            {
            goto L_02037726;
            }
            if (Recomp.TakePendingResume(0x02037754))
            {
            goto L_02037754;
            }
            if (Recomp.TakePendingResume(0x02037764))
            {
            goto L_02037764;
            }
            if (Recomp.TakePendingResume(0x0203776E))
            {
            goto L_0203776E;
            }
            if (Recomp.TakePendingResume(0x0203777A))
            {
            goto L_0203777A;
            }
            }
            // Charges fetch cycles for the first block; Recomp.HandleEvents runs only once
            // Scheduler.Cycles has reached Scheduler.NextEvent, so due events are serviced before
            // any memory is written.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037620, 5, true);
            Recomp.NoteBlock(ctx, 0x02037634);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x02037634);
            // Emulates push {r3-r7,lr}: six words go into the 0x18 bytes below the old stack
            // pointer in ascending register order, so r3 lands at the lowest address and lr at
            // +20. The sub of 0x50 that follows puts the locals at sp+0 to sp+0x4F and the saved
            // registers at sp+0x50 to sp+0x67, which the exit unwinds in reverse order.
            uint uVar2 = ctx.R13;
            /* push       { r3,r4,r5,r6,r7,lr } */
            uint uVar37 = uVar2 - 0x18;
            Write32(uVar37, ctx.R3);
            Write32(uVar37 + 4, ctx.R4);
            Write32(uVar37 + 8, ctx.R5);
            Write32(uVar37 + 12, ctx.R6);
            Write32(uVar37 + 16, ctx.R7);
            Write32(uVar37 + 20, ctx.R14);
            // After the six per-word writes, a SequentialSaving amount for the consecutive
            // transfer is subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar37, 6, true);
            ctx.R13 = uVar2 - 0x18;
            /* sub        sp,sp,#0x50 */
            ctx.R13 = ctx.R13 - 0x50;
            // adds r4,r0,#0 copies the incoming r0 into r4 and sets flags; with a zero addend C
            // and V always come out false, while N and Z follow the value, e.g. r0 = 0 gives Z
            // true.
            uint uVar3 = ctx.R0;
            uint uVar4 = 0;
            /* add        r4,r0,#0x0 */
            uint uVar5 = uVar3 + uVar4;
            ctx.N = (int)uVar5 < 0;
            ctx.Z = uVar5 == 0;
            ctx.C = uVar5 < uVar3;
            ctx.V = ((int)((uVar3 ^ uVar5) & (uVar4 ^ uVar5)) < 0);
            ctx.R4 = uVar5;
            // Every call follows one pattern: charge jump cycles, set ctx.R14 to the return
            // address with bit 0 set for Thumb, bracket the call with PushActiveCall and
            // PopActiveCall, then return at once if the runtime is unwinding and TryResumeAt does
            // not accept this return site. The label after each call is the re-entry point the
            // resume block jumps to.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x0203763F;
            Recomp.PushActiveCall(0x0203763E);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203763E))
            return;
            L_0203763E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037620, 1, true) + CPUTiming.FetchCycles(0x02037640, 7, true);
            // The r0 returned by FUN_020A532C goes to both sp+24 and sp+16, and the incoming r0
            // kept in r4 goes to sp+28 and sp+20, giving two identical two-word pairs; r5 points
            // at the pair at sp+16, which is the first argument of every FUN_02032D04 call below.
            Write32(ctx.R13 + 24, ctx.R0);
            Write32(ctx.R13 + 16, ctx.R0);
            ctx.R5 = ctx.R13 + 16;
            /* mov        r0,#0x0 */
            uint uVar6 = 0;
            ctx.N = (int)uVar6 < 0;
            ctx.Z = uVar6 == 0;
            ctx.R0 = uVar6;
            Write32(ctx.R13 + 28, ctx.R4);
            Write32(ctx.R13 + 20, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281F0, false);
            ctx.R14 = 0x0203764F;
            Recomp.PushActiveCall(0x0203764E);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203764E))
            return;
            L_0203764E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037640, 5, true);
            // From here r4 holds the result of FUN_020281F0, called with r0 = 0, and serves as the
            // base pointer for the rest of the routine; the incoming r0 survives only in the stack
            // slots at sp+20 and sp+28.
            ctx.R4 = ctx.R0;
            /* add        r0,r5,#0x0 */
            uint uVar7 = ctx.R5;
            uint uVar8 = 0;
            uint uVar9 = uVar7 + uVar8;
            ctx.C = uVar9 < uVar7;
            ctx.V = ((int)((uVar7 ^ uVar9) & (uVar8 ^ uVar9)) < 0);
            ctx.R0 = uVar9;
            /* mov        r1,#0x1 */
            uint uVar10 = 1;
            ctx.N = (int)uVar10 < 0;
            ctx.Z = uVar10 == 0;
            ctx.R1 = uVar10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037659;
            Recomp.PushActiveCall(0x02037658);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037658))
            return;
            L_02037658:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037640, 4, true) + CPUTiming.FetchCycles(0x02037660, 1, true);
            /* str        r0,[sp,#0x4] */
            Write32(ctx.R13 + 4, ctx.R0);
            /* add        r0,r5,#0x0 */
            uint uVar11 = ctx.R5;
            uint uVar12 = 0;
            uint uVar13 = uVar11 + uVar12;
            ctx.C = uVar13 < uVar11;
            ctx.V = ((int)((uVar11 ^ uVar13) & (uVar12 ^ uVar13)) < 0);
            ctx.R0 = uVar13;
            /* mov        r1,#0x2 */
            uint uVar14 = 2;
            ctx.N = (int)uVar14 < 0;
            ctx.Z = uVar14 == 0;
            ctx.R1 = uVar14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037663;
            Recomp.PushActiveCall(0x02037662);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037662))
            return;
            L_02037662:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02037660, 12, true);
            /* mov        r3,r4 */
            ctx.R3 = ctx.R4;
            /* add        r3,#0xf4 */
            ctx.R3 = ctx.R3 + 0xf4;
            // r6 keeps the result of the r1 = 2 call until the exit; it scales three words on one
            // path and is stored at offset 52 of the FUN_02026998 pointer on the other.
            ctx.R6 = ctx.R0;
            // The ldmia/stmia pair copies 12 bytes from r4+0xF4 to the local buffer at sp+44: two
            // words through r0 and r1, then a third through r3, which the ldmia left 8 bytes
            // further on.
            uint uVar15 = ctx.R3;
            uint uVar16 = uVar15;
            ctx.R0 = Read32(uVar16);
            ctx.R1 = Read32(uVar16 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar16, 2, false);
            ctx.R3 = uVar15 + 8;
            ctx.R2 = ctx.R13 + 44;
            uint uVar17 = ctx.R2;
            uint uVar18 = uVar17;
            Write32(uVar18, ctx.R0);
            Write32(uVar18 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar18, 2, true);
            ctx.R2 = uVar17 + 8;
            // r1 = 0 becomes the second argument of the next FUN_02032D04 call, after r0 is reset
            // to r5 = sp+16 by the adds below.
            ctx.R0 = Loads.Word(ctx.R3);
            ctx.R1 = 0;
            Write32(ctx.R2, ctx.R0);
            uint uVar19 = ctx.R5;
            uint uVar20 = 0;
            uint uVar21 = uVar19 + uVar20;
            ctx.N = (int)uVar21 < 0;
            ctx.Z = uVar21 == 0;
            ctx.C = uVar21 < uVar19;
            ctx.V = ((int)((uVar19 ^ uVar21) & (uVar20 ^ uVar21)) < 0);
            ctx.R0 = uVar21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x0203767B;
            Recomp.PushActiveCall(0x0203767A);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203767A))
            return;
            L_0203767A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037660, 2, true);
            /* cmp        r0,#0x3 */
            uint uVar22 = ctx.R0;
            uint uVar23 = 3;
            uint uVar24 = uVar22 - uVar23;
            ctx.Z = uVar24 == 0;
            ctx.C = uVar22 >= uVar23;
            ctx.V = ((int)((uVar22 ^ uVar23) & (uVar22 ^ uVar24)) < 0);
            // C set and Z clear is the unsigned-higher test, so any result above 3 skips
            // FUN_020290D4 and goes straight to L_020376C4; e.g. 4 or 0xFFFFFFFF branch, while 0
            // to 3 fall into the table dispatch.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020376C4, true);
                goto L_020376C4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037660, 1, true) + CPUTiming.FetchCycles(0x02037680, 5, true);
            // A byte is fetched at 0x02037684 + r0 + 6, that is 0x0203768A + r0 for r0 from 0 to
            // 3. Shifting it left and then arithmetically right by 16 leaves it unchanged, because
            // bit 31 is never set by a byte, so the offset stays in 0 to 255.
            uint uVar25 = ctx.R0;
            uint uVar26 = 0;
            uint uVar27 = uVar25 + uVar26;
            ctx.V = ((int)((uVar25 ^ uVar27) & (uVar26 ^ uVar27)) < 0);
            ctx.R0 = uVar27;
            ctx.R0 = ctx.R0 + 0x02037684;
            ctx.R0 = Read8(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            uint uVar28 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)uVar28 < 0;
            ctx.Z = uVar28 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = uVar28;
            // The target is 0x0203768C plus that offset; e.g. an offset of 0x0C gives 0x02037698.
            // Bit 0 is dropped before matching, only the four case labels are accepted, and any
            // other target throws Recomp.SwitchError naming the dispatch address 0x02037688.
            uint uVar29 = 0x0203768C + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar29, true);
            switch (uVar29 & ~1u) {
            case 0x0203768E:
            goto L_0203768E;
            case 0x02037698:
            goto L_02037698;
            case 0x020376A8:
            goto L_020376A8;
            case 0x020376B8:
            goto L_020376B8;
            }
            throw Recomp.SwitchError("FUN_02037634", 0x02037688, uVar29);
            L_0203768E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037680, 5, true);
            // Case at 0x0203768E: r0 = sp+32, r1 and r2 are fixed addresses, and r3 points at the
            // r1 = 1 result stored at sp+4.
            ctx.R0 = ctx.R13 + 32;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037780);
            ctx.R1 = 0x020FB108;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037784);
            ctx.R2 = 0x020FB124;
            ctx.R3 = ctx.R13 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020376C0, true);
            goto L_020376C0;
            L_02037698:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037680, 4, true) + CPUTiming.FetchCycles(0x020376A0, 4, true);
            // Case at 0x02037698: the r1 = 1 result is negated as 0 - x, e.g. 5 becomes
            // 0xFFFFFFFB, stored at sp+8 and passed by pointer in r1; r2 and r3 are fixed
            // addresses.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R13 + 8;
            uint uVar30 = ctx.R0;
            uint uVar31 = 0;
            uint uVar32 = uVar31 - uVar30;
            ctx.N = (int)uVar32 < 0;
            ctx.Z = uVar32 == 0;
            ctx.C = uVar31 >= uVar30;
            ctx.V = ((int)((uVar31 ^ uVar30) & (uVar31 ^ uVar32)) < 0);
            ctx.R0 = uVar32;
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R13 + 32;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037788);
            ctx.R2 = 0x020FB0F4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203778C);
            ctx.R3 = 0x020FB104;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020376C0, true);
            goto L_020376C0;
            L_020376A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020376A0, 8, true);
            // Case at 0x020376A8: the same negation is stored at sp+12 and passed by pointer in
            // r3, while r1 and r2 are fixed addresses.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037790);
            ctx.R1 = 0x020FB160;
            uint uVar33 = ctx.R0;
            uint uVar34 = 0;
            uint uVar35 = uVar34 - uVar33;
            ctx.N = (int)uVar35 < 0;
            ctx.Z = uVar35 == 0;
            ctx.C = uVar34 >= uVar33;
            ctx.V = ((int)((uVar34 ^ uVar33) & (uVar34 ^ uVar35)) < 0);
            ctx.R0 = uVar35;
            Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R13 + 32;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037794);
            ctx.R2 = 0x020FB118;
            ctx.R3 = ctx.R13 + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020376C0, true);
            goto L_020376C0;
            L_020376B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020376A0, 4, true);
            // Case at 0x020376B8: r2 and r3 are fixed addresses and r1 points at the unnegated
            // value at sp+4; this case falls into L_020376C0 with no jump.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037798);
            ctx.R2 = 0x020FB154;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203779C);
            ctx.R3 = 0x020FB17C;
            ctx.R0 = ctx.R13 + 32;
            ctx.R1 = ctx.R13 + 4;
            // All four cases meet here with r0 = sp+32, so FUN_020290D4 gets the same first
            // argument in each case; they differ only in r1 to r3.
            L_020376C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020376C0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4, false);
            ctx.R14 = 0x020376C5;
            Recomp.PushActiveCall(0x020376C4);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020376C4))
            return;
            L_020376C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020376C0, 5, true);
            // r5 is set to 3 with flags alongside r1 = 3; the zero path at L_02037718 computes its
            // FUN_02026998 argument from r5.
            ctx.R0 = ctx.R13 + 16;
            ctx.R1 = 3;
            uint uVar36 = 3;
            ctx.N = (int)uVar36 < 0;
            ctx.Z = uVar36 == 0;
            ctx.R5 = uVar36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020376CF;
            Recomp.PushActiveCall(0x020376CE);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020376CE))
            return;
            L_020376CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020376C0, 2, true);
            // A zero result from the r1 = 3 call goes to L_02037718, which sets up the pointer
            // from FUN_02026998; any non-zero result takes the scaling path that follows.
            uint uVar38 = ctx.R0;
            ctx.Z = uVar38 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037718, true);
                goto L_02037718;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020376C0, 7, true) + CPUTiming.FetchCycles(0x020376E0, 10, true);
            // The three words at sp+32, sp+36 and sp+40 are each multiplied by r6 and written back
            // in place, keeping the low 32 bits of each product; e.g. a word of 4 with r6 = 3
            // becomes 12.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R5 = ctx.R13 + 44;
            ctx.R1 = ctx.R0;
            uint uVar39 = ctx.R6 * ctx.R1;
            ctx.R1 = uVar39;
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            Write32(ctx.R13 + 32, ctx.R1);
            ctx.R1 = ctx.R0;
            uint uVar40 = ctx.R6 * ctx.R1;
            ctx.R1 = uVar40;
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            Write32(ctx.R13 + 36, ctx.R1);
            ctx.R1 = ctx.R0;
            uint uVar41 = ctx.R6 * ctx.R1;
            ctx.R1 = uVar41;
            Write32(ctx.R13 + 40, ctx.R1);
            /* add        r0,r5,#0x0 */
            uint uVar42 = ctx.R5;
            uint uVar43 = 0;
            uint uVar44 = uVar42 + uVar43;
            ctx.N = (int)uVar44 < 0;
            ctx.Z = uVar44 == 0;
            ctx.C = uVar44 < uVar42;
            ctx.V = ((int)((uVar42 ^ uVar44) & (uVar43 ^ uVar44)) < 0);
            ctx.R0 = uVar44;
            // FUN_0203BFD8 gets r0 = sp+44, the 12-byte copy from r4+0xF4, and r1 = sp+32, the
            // three scaled words.
            ctx.R1 = ctx.R13 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8, true);
            ctx.R14 = 0x020376F5;
            Recomp.PushActiveCall(0x020376F4);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020376F4))
            return;
            L_020376F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020376E0, 6, true) + CPUTiming.FetchCycles(0x02037700, 5, true);
            // Sets bit 0 of the word at r4+4 and keeps its other bits: bic clears bit 0 and orr
            // with 1 sets it, e.g. 0x10 becomes 0x11 and 0x11 stays 0x11.
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            /* mov        r0,#0x1 */
            ctx.R0 = 1;
            /* bic        r1,r0 */
            ctx.R1 = ctx.R1 & ~ctx.R0;
            /* mov        r0,#0x1 */
            ctx.R0 = 1;
            /* orr        r0,r1 */
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R4 + 4, ctx.R0);
            /* add        r4,#0xf4 */
            ctx.R4 = ctx.R4 + 0xf4;
            /* mov        r0,r4 */
            ctx.R0 = ctx.R4;
            // r4 is advanced to r4+0xF4 here, so FUN_02029164 receives in r0 the address the
            // 12-byte buffer was copied from, with r1 = sp+44.
            uint uVar45 = ctx.R5;
            uint uVar46 = 0;
            uint uVar47 = uVar45 + uVar46;
            ctx.N = (int)uVar47 < 0;
            ctx.Z = uVar47 == 0;
            ctx.C = uVar47 < uVar45;
            ctx.V = ((int)((uVar45 ^ uVar47) & (uVar46 ^ uVar47)) < 0);
            ctx.R1 = uVar47;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
            ctx.R14 = 0x0203770B;
            Recomp.PushActiveCall(0x0203770A);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203770A))
            return;
            L_0203770A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037700, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020377A0);
            // Indirect call: the word at 0x0219C0D0 is loaded into r0, the word at that address is
            // a table pointer, and the word at offset 16 of that table is the function called,
            // with r0 still the loaded word and r1 = sp+44. Recomp.LookupFunc resolves the target,
            // and bit 0 of the address selects the Thumb jump cost.
            ctx.R0 = 0x0219C0D0;
            uint uVar48 = ctx.R5;
            uint uVar49 = 0;
            uint uVar50 = uVar48 + uVar49;
            ctx.N = (int)uVar50 < 0;
            ctx.Z = uVar50 == 0;
            ctx.C = uVar50 < uVar48;
            ctx.V = ((int)((uVar48 ^ uVar50) & (uVar49 ^ uVar50)) < 0);
            ctx.R1 = uVar50;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 16);
            uint uVar51 = ctx.R2;
            ctx.R14 = 0x02037717;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar51, (uVar51 & 1) != 0);
            ctx.R14 = 0x02037717;
            Recomp.LookupFunc(uVar51).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037716))
            return;
            L_02037716:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037700, 1, true);
            // This path skips the zero path and goes to the common exit.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203777A, true);
            goto L_0203777A;
            // r5 - 0x3B is passed in r0 to FUN_02026998, whose result is then kept in r5 by adds,
            // which also sets flags from it.
            L_02037718:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037700, 4, true);
            /* sub        r5,#0x3b */
            ctx.R5 = ctx.R5 - 0x3b;
            /* add        r0,r5,#0x0 */
            uint uVar52 = ctx.R5;
            uint uVar53 = 0;
            uint uVar54 = uVar52 + uVar53;
            ctx.N = (int)uVar54 < 0;
            ctx.Z = uVar54 == 0;
            ctx.C = uVar54 < uVar52;
            ctx.V = ((int)((uVar52 ^ uVar54) & (uVar53 ^ uVar54)) < 0);
            ctx.R0 = uVar54;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x02037721;
            Recomp.PushActiveCall(0x02037720);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037720))
            return;
            L_02037720:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037720, 3, true);
            uint uVar55 = ctx.R0;
            uint uVar56 = 0;
            uint uVar57 = uVar55 + uVar56;
            ctx.N = (int)uVar57 < 0;
            ctx.Z = uVar57 == 0;
            ctx.C = uVar57 < uVar55;
            ctx.V = ((int)((uVar55 ^ uVar57) & (uVar56 ^ uVar57)) < 0);
            ctx.R5 = uVar57;
            // FUN_02026E04 runs with r0 still equal to the FUN_02026998 result; the r0 it returns
            // is used as a pointer and receives 0x38 at offset 0 and 1 at offset 4.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x02037727;
            Recomp.PushActiveCall(0x02037726);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037726))
            return;
            L_02037726:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037720, 6, true);
            ctx.R1 = 0x38;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Write32(ctx.R0 + 4, ctx.R1);
            /* cmp        r5,#0x0 */
            uint uVar58 = ctx.R5;
            uint uVar59 = 0;
            uint uVar60 = uVar58 - uVar59;
            ctx.Z = uVar60 == 0;
            ctx.C = uVar58 >= uVar59;
            ctx.V = ((int)((uVar58 ^ uVar59) & (uVar58 ^ uVar60)) < 0);
            // If FUN_02026998 returned 0, no further setup is done and control goes to the common
            // exit; the two stores above happen either way.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203777A, true);
                goto L_0203777A;
            }
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02037720, 7, true) + CPUTiming.FetchCycles(0x02037740, 10, true);
            // Copies the 12 bytes at sp+44 to sp+68 and saves the pointer sp+68 in the slot at
            // sp+0, then copies the 12 bytes at sp+32 to sp+56 with r7 keeping sp+56, so both
            // copies can be passed on after FUN_02025094 returns. Both stay inside the 0x50-byte
            // frame.
            ctx.R3 = ctx.R13 + 44;
            uint uVar61 = ctx.R3;
            uint uVar62 = uVar61;
            ctx.R0 = Read32(uVar62);
            ctx.R1 = Read32(uVar62 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar62, 2, false);
            ctx.R3 = uVar61 + 8;
            ctx.R2 = ctx.R13 + 68;
            Write32(ctx.R13 + 0, ctx.R2);
            uint uVar63 = ctx.R2;
            uint uVar64 = uVar63;
            Write32(uVar64, ctx.R0);
            Write32(uVar64 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar64, 2, true);
            ctx.R2 = uVar63 + 8;
            ctx.R0 = Loads.Word(ctx.R3);
            ctx.R3 = ctx.R13 + 32;
            Write32(ctx.R2, ctx.R0);
            ctx.R2 = ctx.R13 + 56;
            uint uVar65 = ctx.R3;
            uint uVar66 = uVar65;
            ctx.R0 = Read32(uVar66);
            ctx.R1 = Read32(uVar66 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar66, 2, false);
            ctx.R3 = uVar65 + 8;
            ctx.R7 = ctx.R2;
            uint uVar67 = ctx.R2;
            uint uVar68 = uVar67;
            Write32(uVar68, ctx.R0);
            Write32(uVar68 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar68, 2, true);
            ctx.R2 = uVar67 + 8;
            ctx.R0 = Loads.Word(ctx.R3);
            Write32(ctx.R2, ctx.R0);
            // FUN_02025094 is called with r0 = r5, the non-zero FUN_02026998 result.
            uint uVar69 = ctx.R5;
            uint uVar70 = 0;
            uint uVar71 = uVar69 + uVar70;
            ctx.N = (int)uVar71 < 0;
            ctx.Z = uVar71 == 0;
            ctx.C = uVar71 < uVar69;
            ctx.V = ((int)((uVar69 ^ uVar71) & (uVar70 ^ uVar71)) < 0);
            ctx.R0 = uVar71;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094, true);
            ctx.R14 = 0x02037755;
            Recomp.PushActiveCall(0x02037754);
            Funcs.FUN_02025094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037754))
            return;
            L_02037754:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037740, 6, true) + CPUTiming.FetchCycles(0x02037760, 2, true);
            // After FUN_02025094 returns, 0x020FC444 is written to the first word at r5, replacing
            // whatever that word held, and r4, still the FUN_020281F0 result on this path, is
            // written at r5+24.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020377A4);
            ctx.R0 = 0x020FC444;
            ctx.R1 = ctx.R7;
            Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            // FUN_02029164 then gets r0 = r5+0x1C and r1 = r7 = sp+56, the copy of the words from
            // sp+32.
            uint uVar72 = ctx.R0;
            uint uVar73 = 0x1c;
            uint uVar74 = uVar72 + uVar73;
            ctx.N = (int)uVar74 < 0;
            ctx.Z = uVar74 == 0;
            ctx.C = uVar74 < uVar72;
            ctx.V = ((int)((uVar72 ^ uVar74) & (uVar73 ^ uVar74)) < 0);
            ctx.R0 = uVar74;
            Write32(ctx.R5 + 24, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
            ctx.R14 = 0x02037765;
            Recomp.PushActiveCall(0x02037764);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037764))
            return;
            L_02037764:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037760, 5, true);
            // The second FUN_02029164 call gets r0 = r5+0x28 and r1 reloaded from sp+0, that is
            // sp+68, the copy of the bytes from sp+44.
            ctx.R0 = ctx.R5;
            ctx.R1 = Loads.Word(ctx.R13 + 0);
            uint uVar75 = ctx.R0;
            uint uVar76 = 0x28;
            uint uVar77 = uVar75 + uVar76;
            ctx.N = (int)uVar77 < 0;
            ctx.Z = uVar77 == 0;
            ctx.C = uVar77 < uVar75;
            ctx.V = ((int)((uVar75 ^ uVar77) & (uVar76 ^ uVar77)) < 0);
            ctx.R0 = uVar77;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
            ctx.R14 = 0x0203776F;
            Recomp.PushActiveCall(0x0203776E);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203776E))
            return;
            L_0203776E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037760, 6, true);
            // r6 is stored at r5+52, then FUN_020247D8 is called with r0 = r5, r1 = 1 and r2 = 0,
            // the movs setting Z from the zero.
            uint uVar78 = ctx.R5;
            uint uVar79 = 0;
            uint uVar80 = uVar78 + uVar79;
            ctx.C = uVar80 < uVar78;
            ctx.V = ((int)((uVar78 ^ uVar80) & (uVar79 ^ uVar80)) < 0);
            ctx.R0 = uVar80;
            ctx.R1 = 1;
            uint uVar81 = 0;
            ctx.N = (int)uVar81 < 0;
            ctx.Z = uVar81 == 0;
            ctx.R2 = uVar81;
            Write32(ctx.R5 + 52, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8, true);
            ctx.R14 = 0x0203777B;
            Recomp.PushActiveCall(0x0203777A);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203777A))
            return;
            L_0203777A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02037760, 3, true);
            // Common exit: r0 = 0 with flags from it, then the 0x50 bytes of locals are released
            // and the six saved words are reloaded as r3 to r7 and the return address, leaving
            // ctx.R13 where the caller had it.
            uint uVar82 = 0;
            ctx.N = (int)uVar82 < 0;
            ctx.Z = uVar82 == 0;
            ctx.R0 = uVar82;
            /* add        r13,#0x50 */
            ctx.R13 = ctx.R13 + 80;
            uint uVar83 = ctx.R13;
            uint uVar84 = uVar83;
            ctx.R3 = Read32(uVar84);
            ctx.R4 = Read32(uVar84 + 4);
            ctx.R5 = Read32(uVar84 + 8);
            ctx.R6 = Read32(uVar84 + 12);
            ctx.R7 = Read32(uVar84 + 16);
            uint uVar85 = Read32(uVar84 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar84, 6, false);
            ctx.R13 = uVar83 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar85, (uVar85 & 1) != 0);
            // If the popped address with bit 0 cleared equals uVar1, the routine returns normally;
            // otherwise a target that matches a label in this routine resumes there.
            if ((uVar85 & ~1u) == uVar1)
            {
            goto L_Return;
            }
            uint uVar86 = uVar85 & ~1u;
            switch (uVar86) {
            case 0x0203768E:
            goto L_0203768E;
            case 0x02037698:
            goto L_02037698;
            case 0x020376A8:
            goto L_020376A8;
            case 0x020376B8:
            goto L_020376B8;
            case 0x020376C0:
            goto L_020376C0;
            case 0x020376C4:
            goto L_020376C4;
            case 0x02037716:
            goto L_02037716;
            case 0x02037718:
            goto L_02037718;
            case 0x0203777A:
            goto L_0203777A;
            }
            // An unmatched address from 0x02037636 up to but not including 0x020377A8 (0x02037636
            // + 0x172) throws Recomp.JumpError; any address outside that range goes to
            // Recomp.IndirectJump, then to Recomp.TailJump with the ctx.R14 saved just before and
            // uVar1.
            if ((uVar85 & ~1u) - 0x02037636 < 0x172)
                throw Recomp.JumpError("FUN_02037634", 0x0203777E, uVar85);
            uint uVar87 = ctx.R14;
            Recomp.IndirectJump(ctx, uVar85);
            Recomp.TailJump(ctx, uVar87, uVar1);
            // The Thumb bit (CPSR bit 5) is set from bit 0 of the return address. For example, the
            // return address = 0x0203763F selects Thumb.
            L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uVar85 & 1u) << 5), 0xff);
        }
    }
}
