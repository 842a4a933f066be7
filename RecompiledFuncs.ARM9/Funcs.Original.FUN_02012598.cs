/*
 * Walks a signed count down to a base case, keeping each level's working data in emulated stack
 * memory rather than in C# locals. A nested level gets its parent's sp+38 area as R0 and keeps it
 * in R5, so that area is the R0 of its base-case FUN_02012544 call and of its FUN_02012440 calls.
 * Halving toward zero always ends in a base case. 0x7FFFFFFF, for example, needs 28 nested levels
 * of 96 bytes each before reaching 7. Every path ends in the shared epilogue at L_Return, which
 * pops the frame and then either returns, continues at a label here, or makes an indirect jump.
 * Registers, memory, Scheduler.Cycles and the Recomp call, resume and unwind state are shared with
 * every callee, so cycle charges and call brackets must stay in step with the emulated
 * instructions.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs the Thumb routine at 0x02012598 on the emulated context. The incoming R0 is kept in
        /// R5 and R1 in R4, and both registers survive across calls. An R1 of -64, -53, or anything
        /// from -32 to 8 selects one fixed call to FUN_02012544. Any other R1 recurses on R1/2,
        /// calls FUN_02012440, and for odd R1 adds one more FUN_02012544/FUN_02012440 pair.
        /// </summary>
        public static void FUN_02012598(RecompContext ctx)
        {
            // Entry is noted before the resume check, so it is recorded on resumed entries as well
            // as fresh ones.
            Recomp.NoteEntry(0x02012598);
            // Bit 0 is cleared so the popped PC can be compared to the caller's address whatever
            // interworking bit each carries.
            uint returnTarget = ctx.R14 & ~1u;
            // tmp holds the stack address during the push and the pop, and later the saved R14
            // handed to TailJump.
            uint tmp;
            uint tmpPc;
            // Every exit label sets popFetch and errorPc before reaching L_Return. popFetch is
            // always the 32-byte line that holds that label, and errorPc is always the label plus
            // 2, the address that JumpError reports when a popped PC is rejected.
            uint popFetch;
            uint errorPc;

            // Each address here must match a label below, and taking one consumes the pending
            // resume. A resume skips the push, so the emulated stack must still hold this frame's
            // saved registers and locals.
            if (Recomp.HasPendingResume)
            {
                // Every address label in the routine appears in this list in address order,
                // including each return point after a call. If none matches, control falls through
                // to the normal entry and pushes a fresh frame.
                if (Recomp.TakePendingResume(0x020125B2)) goto L_0x020125B2;
                if (Recomp.TakePendingResume(0x020125BA)) goto L_0x020125BA;
                if (Recomp.TakePendingResume(0x02012618)) goto L_0x02012618;
                if (Recomp.TakePendingResume(0x02012624)) goto L_0x02012624;
                if (Recomp.TakePendingResume(0x02012628)) goto L_0x02012628;
                if (Recomp.TakePendingResume(0x02012630)) goto L_0x02012630;
                if (Recomp.TakePendingResume(0x02012634)) goto L_0x02012634;
                if (Recomp.TakePendingResume(0x0201263C)) goto L_0x0201263C;
                if (Recomp.TakePendingResume(0x02012640)) goto L_0x02012640;
                if (Recomp.TakePendingResume(0x02012648)) goto L_0x02012648;
                if (Recomp.TakePendingResume(0x0201264C)) goto L_0x0201264C;
                if (Recomp.TakePendingResume(0x02012654)) goto L_0x02012654;
                if (Recomp.TakePendingResume(0x02012658)) goto L_0x02012658;
                if (Recomp.TakePendingResume(0x02012660)) goto L_0x02012660;
                if (Recomp.TakePendingResume(0x02012664)) goto L_0x02012664;
                if (Recomp.TakePendingResume(0x0201266C)) goto L_0x0201266C;
                if (Recomp.TakePendingResume(0x02012670)) goto L_0x02012670;
                if (Recomp.TakePendingResume(0x02012678)) goto L_0x02012678;
                if (Recomp.TakePendingResume(0x0201267C)) goto L_0x0201267C;
                if (Recomp.TakePendingResume(0x02012684)) goto L_0x02012684;
                if (Recomp.TakePendingResume(0x02012688)) goto L_0x02012688;
                if (Recomp.TakePendingResume(0x02012690)) goto L_0x02012690;
                if (Recomp.TakePendingResume(0x02012694)) goto L_0x02012694;
                if (Recomp.TakePendingResume(0x0201269C)) goto L_0x0201269C;
                if (Recomp.TakePendingResume(0x020126A0)) goto L_0x020126A0;
                if (Recomp.TakePendingResume(0x020126A8)) goto L_0x020126A8;
                if (Recomp.TakePendingResume(0x020126AC)) goto L_0x020126AC;
                if (Recomp.TakePendingResume(0x020126B4)) goto L_0x020126B4;
                if (Recomp.TakePendingResume(0x020126B8)) goto L_0x020126B8;
                if (Recomp.TakePendingResume(0x020126C0)) goto L_0x020126C0;
                if (Recomp.TakePendingResume(0x020126C4)) goto L_0x020126C4;
                if (Recomp.TakePendingResume(0x020126CC)) goto L_0x020126CC;
                if (Recomp.TakePendingResume(0x020126D0)) goto L_0x020126D0;
                if (Recomp.TakePendingResume(0x020126D8)) goto L_0x020126D8;
                if (Recomp.TakePendingResume(0x020126DC)) goto L_0x020126DC;
                if (Recomp.TakePendingResume(0x020126E4)) goto L_0x020126E4;
                if (Recomp.TakePendingResume(0x020126E8)) goto L_0x020126E8;
                if (Recomp.TakePendingResume(0x020126F0)) goto L_0x020126F0;
                if (Recomp.TakePendingResume(0x020126F4)) goto L_0x020126F4;
                if (Recomp.TakePendingResume(0x020126FC)) goto L_0x020126FC;
                if (Recomp.TakePendingResume(0x02012700)) goto L_0x02012700;
                if (Recomp.TakePendingResume(0x02012708)) goto L_0x02012708;
                if (Recomp.TakePendingResume(0x0201270C)) goto L_0x0201270C;
                if (Recomp.TakePendingResume(0x02012714)) goto L_0x02012714;
                if (Recomp.TakePendingResume(0x02012718)) goto L_0x02012718;
                if (Recomp.TakePendingResume(0x0201272E)) goto L_0x0201272E;
                if (Recomp.TakePendingResume(0x02012738)) goto L_0x02012738;
                if (Recomp.TakePendingResume(0x02012744)) goto L_0x02012744;
                if (Recomp.TakePendingResume(0x0201275E)) goto L_0x0201275E;
                if (Recomp.TakePendingResume(0x02012766)) goto L_0x02012766;
                if (Recomp.TakePendingResume(0x0201276A)) goto L_0x0201276A;
                if (Recomp.TakePendingResume(0x02012776)) goto L_0x02012776;
            }

            // Fetches are charged per 32-byte-aligned line. The entry block's eight instructions
            // from 0x02012598 are four in the line at 0x02012580 and four in the line at
            // 0x020125A0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012580, 4, true) + CPUTiming.FetchCycles(0x020125A0, 4, true);
            // The block is noted and events are checked only after the fetch charge, so the cycles
            // just charged count toward NextEvent.
            Recomp.NoteBlock(ctx, 0x02012598);
            // Pending events are serviced before any emulated memory is written.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02012598);
            // push {r3-r6, lr}
            tmp = ctx.R13 - 20;
            // Saves 20 bytes here and reserves 76 more below, so each recursion level takes 96
            // bytes of emulated stack. L_Return undoes both in reverse order.
            Memory.Write32(tmp, ctx.R3);
            Memory.Write32(tmp + 4, ctx.R4);
            Memory.Write32(tmp + 8, ctx.R5);
            Memory.Write32(tmp + 12, ctx.R6);
            Memory.Write32(tmp + 16, ctx.R14);
            // The five stores are charged as one run, with the amount SequentialSaving returns
            // taken off Scheduler.Cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 5, true);
            // R13 moves only after all five writes, which address the new top through tmp.
            ctx.R13 = tmp;
            // The 76 local bytes are two 38-byte areas: sp+0 for the copied halfwords and sp+38
            // for the recursive call's first argument.
            ctx.R13 = ctx.R13 - 76;
            ctx.R2 = 52;
            // R4 and R5 are read again after calls, so the code relies on each callee leaving them
            // as they were, in the same way that this routine's own pop restores them for its
            // caller.
            ctx.R4 = ctx.R1;
            // R2 becomes ~52, that is -53 (0xFFFFFFCB), and is used as a signed bound.
            ctx.R2 = ~ctx.R2;
            ctx.R5 = ctx.R0;
            {
                // These are the flags of CMP R4, R2. For R1 = -60, d = -7, so N is set and V is
                // clear. N differs from V, so the not-greater branch runs, and with Z clear it
                // goes on to the -64 test.
                uint v1 = ctx.R4;
                uint v2 = ctx.R2;
                uint d = (uint)(v1 - v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.V = (int)((v1 ^ v2) & (v1 ^ d)) < 0;
            }
            // Signed greater-than: R1 above -53 goes on to the range test.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020125B2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020125A0, 1, true);
                // After failing greater-than, a set N==V means R1 equals -53 exactly.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02012628, true);
                    goto L_0x02012628;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020125A0, 3, true);
                // R2 becomes -53 - 11 = -64. Any R1 below -53 other than -64 takes the halving
                // path.
                ctx.R2 = ctx.R2 - 11;
                // Only Z is updated by this compare, and only Z is read. R1 = -64 takes the fixed
                // case, while R1 = -128 fails here and halves to -64 one level down.
                ctx.Z = ctx.R4 - ctx.R2 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02012618, true);
                    goto L_0x02012618;
                }
                // Any other count below -53 is halved. For example, -106 becomes -53 and takes the
                // equal case in the nested call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020125A0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012718, true);
                goto L_0x02012718;
            }
        L_0x020125B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020125A0, 3, true);
            // R1 still equals R4 here because nothing has written R1 since entry. Adding 32 maps
            // -32..8 onto indexes 0..40.
            ctx.R1 = ctx.R1 + 32;
            {
                // This is an unsigned compare of R1+32 with 40, where C means no borrow, so C
                // clear or Z set is lower-or-same. For R1 = 5 the index 37 passes. For R1 = 9 the
                // index 41 sets C with Z clear and goes to halving.
                uint v1 = ctx.R1;
                uint v2 = 40;
                uint d = (uint)(v1 - v2);
                ctx.Z = d == 0;
                ctx.C = v1 >= v2;
            }
            // An unsigned R1+32 <= 40 accepts exactly -32 to 8. R1 from -52 to -33 wraps to a
            // large unsigned value and falls to the halving path, as does R1 above 8.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020125BA, true);
            }
            else
            {
                // R1 from -52 to -33 lands here. For example, -40 halves to -20, which the nested
                // level dispatches with index 12.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020125A0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012718, true);
                goto L_0x02012718;
            }
        L_0x020125BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020125A0, 3, true) + CPUTiming.FetchCycles(0x020125C0, 3, true);
            {
                uint eik = ctx.R1;
                uint eil = ctx.R1;
                // The index R1+32 is doubled because the table holds halfwords.
                uint eim = (uint)(eik + eil);
                ctx.V = (int)((eik ^ eim) & (eil ^ eim)) < 0;
                ctx.R1 = eim;
            }
            // 33629632 is 0x020125C0. For R1 = 5, 37 doubled is 74, and the load reads 0x020125C0
            // + 74 + 6 = 0x02012610.
            ctx.R1 = ctx.R1 + 33629632u;
            // Reads the signed halfword at 0x020125C6 + 2*index. Index 0 (R1 = -32) reads
            // 0x020125C6 and index 40 (R1 = 8) reads 0x02012616, so the 41 entries end just before
            // 0x02012618.
            ctx.R1 = Loads.Halfword(ctx.R1 + 6);
            // The halfword is sign-extended by a left shift of 16 and then an arithmetic right
            // shift of 16, so entries at or above 0x8000 become negative offsets from 0x020125C8.
            ctx.R1 = ctx.R1 << 16;
            {
                uint ein = unchecked((uint)((int)ctx.R1 >> 16));
                ctx.C = (ctx.R1 & 0x8000u) != 0;
                ctx.R1 = ein;
            }
            {
                // The target is 0x020125C8 plus the signed entry. An entry of 0x6C gives
                // 0x02012634, the first case.
                uint eio = (33629640u + ctx.R1);
                // The jump is charged before the target is matched, so a target that throws has
                // already been charged.
                Scheduler.Cycles += CPUTiming.JumpCycles(eio, true);
                // Bit 0 of the target is dropped before matching, so two entries that differ only
                // in that bit reach the same label.
                uint eip = eio & ~1u;
                // The switch lists 20 labels: the 19 single-call cases from 0x02012634 to
                // 0x0201270C, each 12 bytes apart, and the halving path at 0x02012718.
                switch (eip)
                {
                case 0x02012634:
                    goto L_0x02012634;
                case 0x02012640:
                    goto L_0x02012640;
                case 0x0201264C:
                    goto L_0x0201264C;
                case 0x02012658:
                    goto L_0x02012658;
                case 0x02012664:
                    goto L_0x02012664;
                case 0x02012670:
                    goto L_0x02012670;
                case 0x0201267C:
                    goto L_0x0201267C;
                case 0x02012688:
                    goto L_0x02012688;
                case 0x02012694:
                    goto L_0x02012694;
                case 0x020126A0:
                    goto L_0x020126A0;
                case 0x020126AC:
                    goto L_0x020126AC;
                case 0x020126B8:
                    goto L_0x020126B8;
                case 0x020126C4:
                    goto L_0x020126C4;
                case 0x020126D0:
                    goto L_0x020126D0;
                case 0x020126DC:
                    goto L_0x020126DC;
                case 0x020126E8:
                    goto L_0x020126E8;
                case 0x020126F4:
                    goto L_0x020126F4;
                case 0x02012700:
                    goto L_0x02012700;
                case 0x0201270C:
                    goto L_0x0201270C;
                case 0x02012718:
                    goto L_0x02012718;
                // Any target outside this list throws, reporting the dispatch instruction at
                // 0x020125C4.
                default:
                    throw Recomp.SwitchError("FUN_02012598", 0x020125C4, eio);
                }
            }
        L_0x02012618:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012600, 4, true) + CPUTiming.FetchCycles(0x02012620, 2, true);
            // This case is reached only when R1 is -64.
            ctx.R2 = 19;
            // R1 gets the literal word whose read is charged just above. Each case below follows
            // the same pattern with its own slot.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201277C);
            ctx.R1 = 34579760;
            {
                // This is a flag-setting copy that computes R5 + 0. Adding zero can neither carry
                // nor overflow, so C and V both come out clear.
                uint v1 = ctx.R5;
                uint v2 = 0;
                uint d = (uint)(v1 + v2);
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R0 = d;
            }
            // ~19 gives R2 = -20 for this call. R0 still equals the incoming R0.
            ctx.R2 = ~ctx.R2;
            // For R2 = -20, N is set and Z is clear.
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            // Each return address placed in R14 has bit 0 set. When a nested instance of this
            // routine pops such a value, the CPSR write at its end turns that bit into the T bit.
            ctx.R14 = 0x02012624 + 1;
            // Each call is bracketed by PushActiveCall and PopActiveCall using the same return
            // address that TryResumeAt receives afterwards.
            Recomp.PushActiveCall(0x02012624);
            Funcs.FUN_02012544(ctx);
            // PopActiveCall runs before the unwind test, so the bracket is closed even when the
            // frame is then abandoned.
            Recomp.PopActiveCall();
            // If an unwind is under way and does not stop at this return address, the frame is
            // abandoned here. A later resume re-enters at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012624)) return;
        L_0x02012624:
            popFetch = 0x02012620;
            errorPc = 0x02012626;
            goto L_Return;
        L_0x02012628:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012620, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012780);
            // This case is reached only when R1 is exactly -53, the equal branch of the first
            // compare.
            ctx.R1 = 34579808;
            {
                // On the paths that reach these cases R2 still holds -53, so the adds give -16
                // here, then -10, -5, -3, -3, -2, -2, -2, -1, -1 and -1 in order. The cases from
                // 0x020126AC on set R2 to 0, 1 or 2 directly.
                uint v1 = ctx.R2;
                uint v2 = 37;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012630 + 1;
            Recomp.PushActiveCall(0x02012630);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012630)) return;
        L_0x02012630:
            popFetch = 0x02012620;
            errorPc = 0x02012632;
            goto L_Return;
        L_0x02012634:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012620, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012784);
            ctx.R1 = 34579848;
            {
                uint v1 = ctx.R2;
                uint v2 = 43;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x0201263C + 1;
            Recomp.PushActiveCall(0x0201263C);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201263C)) return;
        L_0x0201263C:
            popFetch = 0x02012620;
            errorPc = 0x0201263E;
            goto L_Return;
        L_0x02012640:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012640, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012788);
            ctx.R1 = 34579872;
            {
                uint v1 = ctx.R2;
                uint v2 = 48;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012648 + 1;
            Recomp.PushActiveCall(0x02012648);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012648)) return;
        L_0x02012648:
            popFetch = 0x02012640;
            errorPc = 0x0201264A;
            goto L_Return;
        L_0x0201264C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012640, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201278C);
            ctx.R1 = 34579888;
            {
                uint v1 = ctx.R2;
                uint v2 = 50;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012654 + 1;
            Recomp.PushActiveCall(0x02012654);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012654)) return;
        L_0x02012654:
            popFetch = 0x02012640;
            errorPc = 0x02012656;
            goto L_Return;
        L_0x02012658:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012640, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012790);
            ctx.R1 = 34579896;
            {
                // This case gives the same R2 = -3 as the case at 0x0201264C. The two differ only
                // in the literal word, which comes from slot 0x02012790 here instead of
                // 0x0201278C.
                uint v1 = ctx.R2;
                uint v2 = 50;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012660 + 1;
            Recomp.PushActiveCall(0x02012660);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012660)) return;
        L_0x02012660:
            popFetch = 0x02012660;
            errorPc = 0x02012662;
            goto L_Return;
        L_0x02012664:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012660, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012794);
            ctx.R1 = 34579904;
            {
                // The three cases at 0x02012664, 0x02012670 and 0x0201267C all add 51 for R2 = -2.
                // They differ only in their literal slots, 0x02012794, 0x02012798 and 0x0201279C.
                uint v1 = ctx.R2;
                uint v2 = 51;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x0201266C + 1;
            Recomp.PushActiveCall(0x0201266C);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201266C)) return;
        L_0x0201266C:
            popFetch = 0x02012660;
            errorPc = 0x0201266E;
            goto L_Return;
        L_0x02012670:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012660, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012798);
            ctx.R1 = 34579912;
            {
                uint v1 = ctx.R2;
                uint v2 = 51;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012678 + 1;
            Recomp.PushActiveCall(0x02012678);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012678)) return;
        L_0x02012678:
            popFetch = 0x02012660;
            errorPc = 0x0201267A;
            goto L_Return;
        L_0x0201267C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012660, 2, true) + CPUTiming.FetchCycles(0x02012680, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201279C);
            ctx.R1 = 34579920;
            {
                uint v1 = ctx.R2;
                uint v2 = 51;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012684 + 1;
            Recomp.PushActiveCall(0x02012684);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012684)) return;
        L_0x02012684:
            popFetch = 0x02012680;
            errorPc = 0x02012686;
            goto L_Return;
        L_0x02012688:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012680, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127A0);
            ctx.R1 = 34579924;
            {
                // The cases at 0x02012688, 0x02012694 and 0x020126A0 all add 52 for R2 = -1. Each
                // has its own literal slot, from 0x020127A0 to 0x020127A8.
                uint v1 = ctx.R2;
                uint v2 = 52;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012690 + 1;
            Recomp.PushActiveCall(0x02012690);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012690)) return;
        L_0x02012690:
            popFetch = 0x02012680;
            errorPc = 0x02012692;
            goto L_Return;
        L_0x02012694:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012680, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127A4);
            ctx.R1 = 34579928;
            {
                uint v1 = ctx.R2;
                uint v2 = 52;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x0201269C + 1;
            Recomp.PushActiveCall(0x0201269C);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201269C)) return;
        L_0x0201269C:
            popFetch = 0x02012680;
            errorPc = 0x0201269E;
            goto L_Return;
        L_0x020126A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020126A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127A8);
            ctx.R1 = 34579932;
            {
                uint v1 = ctx.R2;
                uint v2 = 52;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x020126A8 + 1;
            Recomp.PushActiveCall(0x020126A8);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020126A8)) return;
        L_0x020126A8:
            popFetch = 0x020126A0;
            errorPc = 0x020126AA;
            goto L_Return;
        L_0x020126AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020126A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127AC);
            ctx.R1 = 34579936;
            // From this case on, R2 is loaded as an immediate, so the call no longer depends on
            // the -53 left by the entry compare. The cases at 0x020126AC, 0x020126B8, 0x020126C4
            // and 0x020126D0 all pass 0, which sets Z.
            ctx.R2 = 0;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x020126B4 + 1;
            Recomp.PushActiveCall(0x020126B4);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020126B4)) return;
        L_0x020126B4:
            popFetch = 0x020126A0;
            errorPc = 0x020126B6;
            goto L_Return;
        L_0x020126B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020126A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127B0);
            ctx.R1 = 34579940;
            ctx.R2 = 0;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x020126C0 + 1;
            Recomp.PushActiveCall(0x020126C0);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020126C0)) return;
        L_0x020126C0:
            popFetch = 0x020126C0;
            errorPc = 0x020126C2;
            goto L_Return;
        L_0x020126C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020126C0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127B4);
            ctx.R1 = 34579944;
            ctx.R2 = 0;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x020126CC + 1;
            Recomp.PushActiveCall(0x020126CC);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020126CC)) return;
        L_0x020126CC:
            popFetch = 0x020126C0;
            errorPc = 0x020126CE;
            goto L_Return;
        L_0x020126D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020126C0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127B8);
            ctx.R1 = 34579948;
            ctx.R2 = 0;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x020126D8 + 1;
            Recomp.PushActiveCall(0x020126D8);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020126D8)) return;
        L_0x020126D8:
            popFetch = 0x020126C0;
            errorPc = 0x020126DA;
            goto L_Return;
        L_0x020126DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020126C0, 2, true) + CPUTiming.FetchCycles(0x020126E0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127BC);
            ctx.R1 = 34579952;
            // The cases at 0x020126DC, 0x020126E8 and 0x020126F4 pass R2 = 1, each with its own
            // literal slot from 0x020127BC to 0x020127C4.
            ctx.R2 = 1;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x020126E4 + 1;
            Recomp.PushActiveCall(0x020126E4);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020126E4)) return;
        L_0x020126E4:
            popFetch = 0x020126E0;
            errorPc = 0x020126E6;
            goto L_Return;
        L_0x020126E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020126E0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127C0);
            ctx.R1 = 34579956;
            ctx.R2 = 1;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x020126F0 + 1;
            Recomp.PushActiveCall(0x020126F0);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020126F0)) return;
        L_0x020126F0:
            popFetch = 0x020126E0;
            errorPc = 0x020126F2;
            goto L_Return;
        L_0x020126F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020126E0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127C4);
            ctx.R1 = 34579960;
            ctx.R2 = 1;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x020126FC + 1;
            Recomp.PushActiveCall(0x020126FC);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020126FC)) return;
        L_0x020126FC:
            popFetch = 0x020126E0;
            errorPc = 0x020126FE;
            goto L_Return;
        L_0x02012700:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012700, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127C8);
            ctx.R1 = 34579964;
            // The last two single-call cases, at 0x02012700 and 0x0201270C, pass R2 = 2 with the
            // slots at 0x020127C8 and 0x020127CC.
            ctx.R2 = 2;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012708 + 1;
            Recomp.PushActiveCall(0x02012708);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012708)) return;
        L_0x02012708:
            popFetch = 0x02012700;
            errorPc = 0x0201270A;
            goto L_Return;
        L_0x0201270C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012700, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127CC);
            ctx.R1 = 34579968;
            ctx.R2 = 2;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012714 + 1;
            Recomp.PushActiveCall(0x02012714);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012714)) return;
        L_0x02012714:
            popFetch = 0x02012700;
            errorPc = 0x02012716;
            goto L_Return;
        L_0x02012718:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012700, 4, true) + CPUTiming.FetchCycles(0x02012720, 7, true);
            // Adds 1 only when R4 is negative and then shifts arithmetically, halving toward zero:
            // -7 gives -3, 7 gives 3 and -1 gives 0.
            ctx.R1 = 2;
            ctx.R1 = ctx.R1 << 30;
            // R1 = 0x80000000 & R4 keeps only the sign bit, and the logical shift below turns it
            // into 0 or 1.
            ctx.R1 = ctx.R1 & ctx.R4;
            // R6 ends up as sp+38 and stays there as the second argument to both FUN_02012440
            // calls.
            ctx.R6 = ctx.R13 + 36;
            ctx.R1 = ctx.R1 >> 31;
            ctx.R6 = ctx.R6 + 2;
            ctx.R1 = ctx.R1 + ctx.R4;
            {
                // The nested level keeps this address as its own R5. Its FUN_02012440 calls and,
                // in its base cases, its FUN_02012544 call therefore take this frame's sp+38 as
                // R0.
                uint v1 = ctx.R6;
                uint v2 = 0;
                uint d = (uint)(v1 + v2);
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R0 = d;
            }
            {
                // For R4 = 9, the sign term is 0, the half is 4, and C takes the dropped low bit
                // 1. For R4 = 0x80000000, the sum is 0x80000001 and the half is 0xC0000000, so the
                // most negative count halves without overflow.
                uint half = unchecked((uint)((int)ctx.R1 >> 1));
                ctx.N = unchecked((int)half) < 0;
                ctx.Z = half == 0;
                ctx.C = (ctx.R1 & 1u) != 0;
                ctx.R1 = half;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012598, true);
            // R14 = 0x0201272F makes the nested call's returnTarget 0x0201272E. Its pop reads this
            // same value back from its own frame, matches, and returns normally instead of taking
            // the jump path.
            ctx.R14 = 0x0201272E + 1;
            Recomp.PushActiveCall(0x0201272E);
            // Recurses with R0 = sp+38 and R1 = R4/2, and returns here through L_Return. Halving
            // reaches the table range in a few levels: 100 goes to 50, 25, 12 and then 6, which is
            // dispatched. R4 to R6 are restored by the callee's own pop.
            Funcs.FUN_02012598(ctx);
            Recomp.PopActiveCall();
            // Whether the nested call returned or an unwind resumes here, the next block reads
            // only R4 to R6 and the stack and sets R0 to R2 afresh.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201272E)) return;
        L_0x0201272E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012720, 5, true);
            // After the nested call, R5 gives back this level's incoming R0 and R6 gives back this
            // frame's sp+38.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6;
            {
                uint v1 = ctx.R6;
                uint v2 = 0;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012440, true);
            ctx.R14 = 0x02012738 + 1;
            Recomp.PushActiveCall(0x02012738);
            // Called with R0 = incoming R0 and both R1 and R2 = sp+38.
            Funcs.FUN_02012440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012738)) return;
        L_0x02012738:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012720, 3, true);
            // R0 = 1 is the mask for the odd test, and it is still in R0 when an even count
            // returns.
            ctx.R0 = 1;
            {
                // Even R4 returns at this point. Only odd R4 goes on to the copy and the second
                // pair of calls.
                uint test = ctx.R0 & ctx.R4;
                ctx.N = unchecked((int)test) < 0;
                ctx.Z = test == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012776, true);
                goto L_0x02012776;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012720, 1, true) + CPUTiming.FetchCycles(0x02012740, 2, true);
            // The copy runs after the first FUN_02012440 call, so it reads the incoming R0 area as
            // that call left it. R3 walks the source and R2 the destination, starting at sp.
            ctx.R3 = ctx.R5;
            ctx.R2 = ctx.R13;
            // Copies 19 halfwords (38 bytes) from the incoming R0 to sp. The copy ends exactly at
            // sp+38, where the recursion's area begins. The count is decremented to zero, so it
            // runs exactly 19 times.
            ctx.R1 = 19;
        L_0x02012744:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012740, 6, true);
            // NoteBlock and the event check run on every one of the 19 passes, not only on the
            // first.
            Recomp.NoteBlock(ctx, 0x02012744);
            // Events are checked on every pass, including each taken backward branch.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02012744);
            // Each pass moves one halfword. The 19 passes fill sp+0 to sp+37 and leave R3 at the
            // incoming R0 plus 38.
            ctx.R0 = Loads.Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 2;
            // Only the low 16 bits of R0 are stored.
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2;
            // The decrement sets Z when the count reaches 0, and the loop branches back while Z is
            // clear.
            ctx.R1 = ctx.R1 - 1;
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012744, true);
                goto L_0x02012744;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012740, 3, true);
            {
                // These are the flags of CMP R4, #0. Subtracting zero never overflows, so V is
                // clear and the signed test below reduces to R4 being zero or negative.
                uint v1 = ctx.R4;
                uint v2 = 0;
                uint d = (uint)(v1 - v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.V = (int)((v1 ^ v2) & (v1 ^ d)) < 0;
            }
            ctx.R0 = ctx.R13 + 36;
            // Only odd R4 reaches here, so R4 is never zero. Negative R4 goes to 0x0201275E, and
            // positive R4 uses the literal at 0x020127B0 with R2 = 0, the same pair as the case at
            // 0x020126B8.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201275E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012740, 4, true);
                {
                    uint v1 = ctx.R0;
                    uint v2 = 2;
                    uint d = (uint)(v1 + v2);
                    ctx.C = d < v1;
                    ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                    ctx.R0 = d;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127B0);
                ctx.R1 = 34579940;
                ctx.R2 = 0;
                ctx.N = unchecked((int)ctx.R2) < 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012766, true);
                goto L_0x02012766;
            }
        L_0x0201275E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012740, 1, true) + CPUTiming.FetchCycles(0x02012760, 3, true);
            // For negative odd R4, R2 becomes ~0 = -1 and R1 comes from the slot at 0x020127A8,
            // the same pair as the case at 0x020126A0. Both branches pass R0 = sp+38.
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020127A8);
            ctx.R1 = 34579932;
            {
                uint v1 = ctx.R0;
                uint v2 = 2;
                uint d = (uint)(v1 + v2);
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R0 = d;
            }
            ctx.R2 = ~ctx.R2;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
        L_0x02012766:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012760, 2, true);
            // This extra FUN_02012544 call acts on this frame's sp+38 after the first FUN_02012440
            // call has already used that area. Its R2 is 0 for positive R4 and -1 for negative R4.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x0201276A + 1;
            Recomp.PushActiveCall(0x0201276A);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201276A)) return;
        L_0x0201276A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012760, 6, true);
            // Calls FUN_02012440 with R0 = incoming R0, R1 = sp (the copied halfwords) and R2 =
            // sp+38.
            ctx.R2 = ctx.R13 + 36;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R13;
            {
                // R2 becomes sp+36+2 = sp+38, the same destination area that the first
                // FUN_02012440 call used.
                uint v1 = ctx.R2;
                uint v2 = 2;
                uint d = (uint)(v1 + v2);
                ctx.N = unchecked((int)d) < 0;
                ctx.Z = d == 0;
                ctx.C = d < v1;
                ctx.V = (int)((v1 ^ d) & (v2 ^ d)) < 0;
                ctx.R2 = d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012440, true);
            ctx.R14 = 0x02012776 + 1;
            Recomp.PushActiveCall(0x02012776);
            Funcs.FUN_02012440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012776)) return;
        L_0x02012776:
            popFetch = 0x02012760;
            errorPc = 0x02012778;
            goto L_Return;

        L_Return:
            // add sp, sp, #0x4c; pop {r3-r6, pc}
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(popFetch, 2, true);
            // Releases the 76 local bytes before popping, the reverse of the entry order. Swapping
            // the two would read the saved registers from the wrong slots.
            ctx.R13 = ctx.R13 + 76;
            tmp = ctx.R13;
            // The slots are read back in push order: R3 at sp, then R4, R5 and R6, and the return
            // PC at sp+16.
            ctx.R3 = Memory.Read32(tmp);
            ctx.R4 = Memory.Read32(tmp + 4);
            ctx.R5 = Memory.Read32(tmp + 8);
            ctx.R6 = Memory.Read32(tmp + 12);
            tmpPc = Memory.Read32(tmp + 16);
            // The five loads are charged as one run in the same way as the push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 5, false);
            // R13 returns to its value at entry, with 96 bytes released in total, 76 for locals
            // and 20 for the saved registers.
            ctx.R13 = tmp + 20;
            // The jump is charged with the flag taken from bit 0 of the popped PC.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpPc, (tmpPc & 1U) != 0);
            // A popped PC that differs from the caller's address is followed as a jump rather than
            // a return. A known label inside this routine continues in place.
            if ((tmpPc & ~1U) != returnTarget)
            {
                switch (tmpPc & ~1U)
                {
                    case 0x020125B2: goto L_0x020125B2;
                    case 0x020125BA: goto L_0x020125BA;
                    case 0x02012618: goto L_0x02012618;
                    case 0x02012628: goto L_0x02012628;
                    case 0x02012634: goto L_0x02012634;
                    case 0x02012640: goto L_0x02012640;
                    case 0x0201264C: goto L_0x0201264C;
                    case 0x02012658: goto L_0x02012658;
                    case 0x02012664: goto L_0x02012664;
                    case 0x02012670: goto L_0x02012670;
                    case 0x0201267C: goto L_0x0201267C;
                    case 0x02012688: goto L_0x02012688;
                    case 0x02012694: goto L_0x02012694;
                    case 0x020126A0: goto L_0x020126A0;
                    case 0x020126AC: goto L_0x020126AC;
                    case 0x020126B8: goto L_0x020126B8;
                    case 0x020126C4: goto L_0x020126C4;
                    case 0x020126D0: goto L_0x020126D0;
                    case 0x020126DC: goto L_0x020126DC;
                    case 0x020126E8: goto L_0x020126E8;
                    case 0x020126F4: goto L_0x020126F4;
                    case 0x02012700: goto L_0x02012700;
                    case 0x0201270C: goto L_0x0201270C;
                    case 0x02012718: goto L_0x02012718;
                    case 0x02012744: goto L_0x02012744;
                    case 0x0201275E: goto L_0x0201275E;
                    case 0x02012766: goto L_0x02012766;
                    case 0x02012776: goto L_0x02012776;
                }
                // The range check covers 0x0201259A up to 0x020127CF, which ends just past the
                // last literal slot at 0x020127CC. The entry address itself falls outside it and
                // is treated as an ordinary indirect jump.
                if ((tmpPc & ~1U) - 0x0201259AU < 0x236)
                    throw Recomp.JumpError("FUN_02012598", errorPc, tmpPc);
                // R14 is captured before the indirect jump, so TailJump sees the value from before
                // that code ran.
                tmp = ctx.R14;
                // Any popped PC outside this routine's range reaches here, and IndirectJump runs
                // the code at that address before TailJump is given the saved R14 and the caller's
                // returnTarget.
                Recomp.IndirectJump(ctx, tmpPc);
                Recomp.TailJump(ctx, tmp, returnTarget);
            }
            // Only the T bit (bit 5) changes, and it is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmpPc & 1u) << 5), 255);
        }
    }
}
