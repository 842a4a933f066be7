/*
 * Emulates the Thumb routine at 0x020ADA88 on the register file in ctx. Guest memory is reached
 * through Memory and Loads, and time is charged to Scheduler.Cycles. R0 and R1 are kept in R5 and
 * R4 and used as base addresses, while R2 and R3 are table indices where 0xFFFFFFFF and 255 mean
 * "none"; a valid index selects the 8-byte entry at word[R5+24] + (word[R5+40] + index) * 8. The
 * body calls a fixed sequence of Funcs helpers, passing stack-frame locals by address between
 * them, and returns 0 in R0 when the R2 entry's first word differs from 0x08004000, otherwise 1.
 * Each call site and internal branch target has a label so a pending resume or an unwind can
 * re-enter mid-body. The epilogue pops the return address and returns, branches internally, or
 * passes control to Recomp.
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
        /// R0-R3 carry the arguments in and R0 the result out; R4-R7 and SP are put back only on
        /// paths that run the epilogue, not on early unwinding returns.
        /// </summary>
        public static void FUN_020ADA88(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020ADA88u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to decide whether a plain C# return is correct.
            var __recomp_return_bits = ctx.R14 & ~1u;
            // Each TakePendingResume probe tests one call-site or branch-target address in turn,
            // and the first match jumps to that label, skipping the prologue, so the stack frame
            // built below is not rebuilt on that path.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020ADAB4u)) goto bl_0x020adab4;
                if (Recomp.TakePendingResume(0x020ADABEu)) goto bl_0x020adabe;
                if (Recomp.TakePendingResume(0x020ADAC4u)) goto bl_0x020adac4;
                if (Recomp.TakePendingResume(0x020ADAC8u)) goto b_0x020adac8;
                if (Recomp.TakePendingResume(0x020ADACAu)) goto b_0x020adaca;
                if (Recomp.TakePendingResume(0x020ADADEu)) goto bl_0x020adade;
                if (Recomp.TakePendingResume(0x020ADAEAu)) goto bl_0x020adaea;
                if (Recomp.TakePendingResume(0x020ADAF8u)) goto bl_0x020adaf8;
                if (Recomp.TakePendingResume(0x020ADB02u)) goto bl_0x020adb02;
                if (Recomp.TakePendingResume(0x020ADB0Au)) goto bl_0x020adb0a;
                if (Recomp.TakePendingResume(0x020ADB10u)) goto bl_0x020adb10;
                if (Recomp.TakePendingResume(0x020ADB2Cu)) goto bl_0x020adb2c;
                if (Recomp.TakePendingResume(0x020ADB34u)) goto bl_0x020adb34;
                if (Recomp.TakePendingResume(0x020ADB4Cu)) goto bl_0x020adb4c;
                if (Recomp.TakePendingResume(0x020ADB54u)) goto bl_0x020adb54;
                if (Recomp.TakePendingResume(0x020ADB5Au)) goto bl_0x020adb5a;
                if (Recomp.TakePendingResume(0x020ADB66u)) goto bl_0x020adb66;
                if (Recomp.TakePendingResume(0x020ADB6Cu)) goto bl_0x020adb6c;
                if (Recomp.TakePendingResume(0x020ADB6Eu)) goto b_0x020adb6e;
            }
            // Charges fetch time for the first block, then lets the scheduler run due events once
            // before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADA80u, 11, true);
            Recomp.NoteBlock(ctx, 0x020ADA88u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ADA88u);
            // Push {R4-R7, LR}: five words from SP-20 up to SP-4, lowest register at the lowest
            // address and LR last.
            var __push_sp = ctx.R13;
            var __push_base = __push_sp - 20u;
            Memory.Write32(__push_base, ctx.R4);
            Memory.Write32(__push_base + 4u, ctx.R5);
            Memory.Write32(__push_base + 8u, ctx.R6);
            Memory.Write32(__push_base + 12u, ctx.R7);
            Memory.Write32(__push_base + 16u, ctx.R14);
            // SequentialSaving is subtracted, refunding part of the cost of storing five
            // consecutive words.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__push_base, 5, true);
            ctx.R13 = __push_sp - 20u;
            // Reserves 36 bytes of locals: SP+0 and SP+4 hold outgoing stack arguments, SP+8 holds
            // the FUN_020A8BA0 result, SP+12 is a buffer passed by address, and SP+20/24 and
            // SP+28/32 are two word pairs.
            ctx.R13 = ctx.R13 - 36u;
            // The incoming R0 and R1 move into callee-saved R5 and R4 so they survive all the
            // calls below.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ADB74u);
            // Literal read from the pool at 0x020ADB74; SP+28 and SP+32 start as 0x01000001 and 0.
            ctx.R0 = 0x01000001u;
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            // R6 is 0, so R0 becomes 0xFFFFFFFF; R2 equal to that skips the first lookup and goes
            // to the R3 check with R6 still 0.
            ctx.R0 = ctx.R6 - 1u;
            ctx.R4 = ctx.R1;
            Memory.Write32(ctx.R13 + 32u, ctx.R6);
            ctx.Z = (ctx.R2 - ctx.R0) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ADACAu, true);
                goto b_0x020adaca;
            }
            // Worked example: with word[R5+40] = 3 and R2 = 2, R2 becomes (3+2)<<3 = 40, R0
            // becomes word[R5+24] + 40, and R2 is then the first word of that entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADA80u, 1, true) + CPUTiming.FetchCycles(0x020ADAA0u, 8, true);
            ctx.R0 = Loads.Word(ctx.R5 + 40u);
            ctx.R1 = Loads.Word(ctx.R5 + 24u);
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R2 = ctx.R0 << 3;
            ctx.R0 = ctx.R1 + ctx.R2;
            ctx.R2 = Loads.Word(ctx.R1 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ADB78u);
            // The entry's first word is compared with 0x08004000 from the pool at 0x020ADB78; a
            // match goes to b_0x020adac8, which reads the entry's second word.
            ctx.R1 = 0x08004000u;
            {
                // Thumb cmp: only the flags change, with C set when there is no borrow and V from
                // signed overflow; only Z is tested afterwards.
                var __lhs = ctx.R2;
                var __rhs = ctx.R1;
                var __res = __lhs - __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ADAC8u, true);
                goto b_0x020adac8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAA0u, 2, true);
            // Mismatch path: FUN_020A8D40 receives the entry address, 0x08004000 and the entry's
            // first word in R0-R2; its result becomes R2 for FUN_020B30B4, which is called with R0
            // = R5 and R1 = 0x0210A2C6.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D40u, true);
            // The return address has bit 0 set to mark a Thumb return, and PushActiveCall and
            // PopActiveCall bracket the call with the address that is also the label after it.
            ctx.R14 = 0x020ADAB5u;
            Recomp.PushActiveCall(0x020ADAB4u);
            Funcs.FUN_020A8D40(ctx);
            Recomp.PopActiveCall();
            // When unwinding is under way and TryResumeAt fails for this site, the frame returns
            // at once without its epilogue; otherwise execution continues at the label. Every call
            // below follows the same pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADAB4u)) return;
        bl_0x020adab4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAA0u, 5, true);
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ADB7Cu);
            ctx.R1 = 0x0210A2C6u;
            {
                // Thumb "adds Rd, Rs, #0" used as a flag-setting move. Because the operand is
                // zero, __res equals __lhs, so C and V always come out false and N and Z follow
                // the value; the same holds for each such block below.
                var __lhs = ctx.R5;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R0 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4u, true);
            ctx.R14 = 0x020ADABFu;
            Recomp.PushActiveCall(0x020ADABEu);
            Funcs.FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADABEu)) return;
        bl_0x020adabe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAA0u, 1, true) + CPUTiming.FetchCycles(0x020ADAC0u, 2, true);
            // The SP+28 pair is passed to FUN_020A414C before leaving, and R0 = R6 = 0 becomes
            // this path's return value.
            ctx.R0 = ctx.R13 + 28u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020ADAC5u;
            Recomp.PushActiveCall(0x020ADAC4u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADAC4u)) return;
        bl_0x020adac4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAC0u, 2, true);
            {
                var __lhs = ctx.R6;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R0 = __res;
            }
            // The mismatch path skips all remaining work and goes straight to the shared epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ADB6Eu, true);
            goto b_0x020adb6e;
        b_0x020adac8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAC0u, 1, true);
            // R0 still holds the matched entry's address, so R6 receives that entry's second word.
            ctx.R6 = Loads.Word(ctx.R0 + 4u);
        b_0x020adaca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAC0u, 2, true);
            // R3 equal to 255 skips the second lookup. Otherwise the indexing matches R2's: with
            // word[R5+40] = 3 and R3 = 1, R1 becomes word[R5+24] + 32.
            ctx.Z = (ctx.R3 - 255u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ADADEu, true);
                goto bl_0x020adade;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAC0u, 8, true);
            ctx.R2 = Loads.Word(ctx.R5 + 40u);
            ctx.R1 = Loads.Word(ctx.R5 + 24u);
            ctx.R2 = ctx.R2 + ctx.R3;
            ctx.R2 = ctx.R2 << 3;
            ctx.R0 = ctx.R13 + 28u;
            {
                var __lhs = ctx.R1;
                var __rhs = ctx.R2;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R1 = __res;
            }
            // FUN_020A4174 receives R0 = SP+28 and R1 = the R3 entry's address.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020ADADFu;
            Recomp.PushActiveCall(0x020ADADEu);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADADEu)) return;
        bl_0x020adade:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAC0u, 1, true) + CPUTiming.FetchCycles(0x020ADAE0u, 5, true);
            ctx.R0 = ctx.R5;
            {
                // Only C and V are set here, because the movs block that follows sets N and Z.
                var __lhs = ctx.R0;
                var __rhs = 140u;
                var __res = __lhs + __rhs;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R0 = __res;
            }
            // R7, callee-saved, keeps word[R5+140] across the FUN_020A8BA0 call.
            ctx.R7 = Loads.Word(ctx.R0);
            {
                // R0 = 92 is the argument to FUN_020A8BA0.
                var __res = 92u;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.R0 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BA0u, true);
            ctx.R14 = 0x020ADAEBu;
            Recomp.PushActiveCall(0x020ADAEAu);
            Funcs.FUN_020A8BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADAEAu)) return;
        bl_0x020adaea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAE0u, 3, true);
            // The result is saved at SP+8 because R0 is overwritten; it is reloaded before
            // FUN_020A4768 even when it is zero.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // A zero result skips FUN_020A7EF0; a nonzero one is passed with R1 = R7 and R2 = R6,
            // which is 0 or the matched entry's second word.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ADAF8u, true);
                goto bl_0x020adaf8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAE0u, 4, true);
            ctx.R1 = ctx.R7;
            {
                var __lhs = ctx.R6;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R2 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7EF0u, true);
            ctx.R14 = 0x020ADAF9u;
            Recomp.PushActiveCall(0x020ADAF8u);
            Funcs.FUN_020A7EF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADAF8u)) return;
        bl_0x020adaf8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADAE0u, 4, true) + CPUTiming.FetchCycles(0x020ADB00u, 1, true);
            // R6 is reused to hold the SP+12 buffer address. The calls then run in order:
            // FUN_020A4768(SP+12, saved result), FUN_020A4174(R4, SP+12), and FUN_020A414C(SP+12).
            ctx.R6 = ctx.R13 + 12u;
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            {
                var __lhs = ctx.R6;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R0 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4768u, true);
            ctx.R14 = 0x020ADB03u;
            Recomp.PushActiveCall(0x020ADB02u);
            Funcs.FUN_020A4768(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB02u)) return;
        bl_0x020adb02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB00u, 4, true);
            ctx.R0 = ctx.R4;
            {
                var __lhs = ctx.R6;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R1 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020ADB0Bu;
            Recomp.PushActiveCall(0x020ADB0Au);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB0Au)) return;
        bl_0x020adb0a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB00u, 3, true);
            {
                var __lhs = ctx.R6;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R0 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020ADB11u;
            Recomp.PushActiveCall(0x020ADB10u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB10u)) return;
        bl_0x020adb10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB00u, 7, true);
            // Follows word[word[word[R4+4]+56]+136] and compares it with 0x01000001; if they are
            // equal, everything up to bl_0x020adb5a is skipped.
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R0 = Loads.Word(ctx.R0 + 56u);
            ctx.R0 = ctx.R0 + 136u;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ADB74u);
            ctx.R0 = 0x01000001u;
            ctx.Z = (ctx.R1 - ctx.R0) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ADB5Au, true);
                goto bl_0x020adb5a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB00u, 1, true) + CPUTiming.FetchCycles(0x020ADB20u, 6, true);
            // R0 still holds 0x01000001, so SP+20 and SP+24 get the same starting pair as SP+28
            // and SP+32.
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R6 = 0u;
            ctx.R0 = ctx.R5;
            {
                var __lhs = ctx.R4;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R1 = __res;
            }
            // R6 = 0 is also reused later as the second stack argument.
            Memory.Write32(ctx.R13 + 24u, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020ADB2Du;
            Recomp.PushActiveCall(0x020ADB2Cu);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB2Cu)) return;
        bl_0x020adb2c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB20u, 4, true);
            {
                var __lhs = ctx.R5;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R0 = __res;
            }
            // The second FUN_020B0008 call passes R5 with the SP+28 pair, after the first call
            // passed R5 with R4.
            ctx.R1 = ctx.R13 + 28u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020ADB35u;
            Recomp.PushActiveCall(0x020ADB34u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB34u)) return;
        bl_0x020adb34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB20u, 6, true) + CPUTiming.FetchCycles(0x020ADB40u, 6, true);
            // Five or more arguments go on the stack: [SP] = address of the SP+20 pair and [SP+4]
            // = 0, in addition to R0-R3.
            ctx.R7 = ctx.R13 + 20u;
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            // R1 is rebuilt as word[word[R4+4]+56] + 136, the same address tested earlier.
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            ctx.R3 = Loads.Word(ctx.R5 + 36u);
            ctx.R1 = Loads.Word(ctx.R1 + 56u);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 + 136u;
            ctx.R2 = 2u;
            {
                // R3 = word[R5+36] - 2; for example 10 gives 8, while 0 or 1 wraps to a large
                // unsigned value. The flags are set but never tested.
                var __lhs = ctx.R3;
                var __rhs = 2u;
                var __res = __lhs - __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0;
                ctx.R3 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFBF4u, true);
            ctx.R14 = 0x020ADB4Du;
            Recomp.PushActiveCall(0x020ADB4Cu);
            Funcs.FUN_020AFBF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB4Cu)) return;
        bl_0x020adb4c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB40u, 4, true);
            {
                var __lhs = ctx.R5;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R0 = __res;
            }
            {
                // FUN_020AFFE0 receives R5 and 2, and FUN_020A414C then receives the SP+20 address
                // through callee-saved R7.
                var __res = 2u;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.R1 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFE0u, true);
            ctx.R14 = 0x020ADB55u;
            Recomp.PushActiveCall(0x020ADB54u);
            Funcs.FUN_020AFFE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB54u)) return;
        bl_0x020adb54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB40u, 3, true);
            {
                var __lhs = ctx.R7;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R0 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020ADB5Bu;
            Recomp.PushActiveCall(0x020ADB5Au);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB5Au)) return;
        bl_0x020adb5a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB40u, 3, true) + CPUTiming.FetchCycles(0x020ADB60u, 3, true);
            // All paths except the 0-return reach this point: FUN_020A4174(word[R4+4]+68, SP+28),
            // then FUN_020A414C(SP+28). R4 can be overwritten because the caller's value is popped
            // in the epilogue.
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R4 = ctx.R13 + 28u;
            ctx.R0 = ctx.R0 + 68u;
            {
                var __lhs = ctx.R4;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R1 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020ADB67u;
            Recomp.PushActiveCall(0x020ADB66u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB66u)) return;
        bl_0x020adb66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB60u, 3, true);
            {
                var __lhs = ctx.R4;
                var __rhs = 0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                ctx.R0 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020ADB6Du;
            Recomp.PushActiveCall(0x020ADB6Cu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADB6Cu)) return;
        bl_0x020adb6c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ADB60u, 1, true);
            {
                // This path returns 1 in R0.
                var __res = 1u;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0u;
                ctx.R0 = __res;
            }
        b_0x020adb6e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ADB60u, 2, true);
            ctx.R13 = ctx.R13 + 36u;
            var __pop_sp = ctx.R13;
            var __pop_base = __pop_sp;
            ctx.R4 = Memory.Read32(__pop_base);
            ctx.R5 = Memory.Read32(__pop_base + 4u);
            ctx.R6 = Memory.Read32(__pop_base + 8u);
            ctx.R7 = Memory.Read32(__pop_base + 12u);
            // The popped PC goes to a local rather than to R14.
            var __return_address = Memory.Read32(__pop_base + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_base, 5, false);
            ctx.R13 = __pop_sp + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__return_address, (__return_address & 1u) != 0u);
            // The usual case, where the popped address matches the entry's return address, leaves
            // through returnLabel.
            if ((__return_address & ~1u) == __recomp_return_bits) goto returnLabel;
            // A popped address equal to a label in this function continues there.
            switch (__return_address & ~1u)
            {
            case 0x020ADAC8u: goto b_0x020adac8;
            case 0x020ADACAu: goto b_0x020adaca;
            case 0x020ADADEu: goto bl_0x020adade;
            case 0x020ADAF8u: goto bl_0x020adaf8;
            case 0x020ADB5Au: goto bl_0x020adb5a;
            case 0x020ADB6Eu: goto b_0x020adb6e;
            }
            // Any other address from 0x020ADA8A to 0x020ADB7F is inside this function but not a
            // label, so it throws. For example, 0x020ADB80 - 0x020ADA8A = 0xF6, which fails the
            // test; addresses below 0x020ADA8A wrap to large values and fail it too.
            if ((__return_address & ~1u) - 0x020ADA8Au < 0xF6u)
            {
                throw Recomp.JumpError("FUN_020ADA88", 0x020ADB70u, __return_address);
            }
            // For an address outside this function, IndirectJump runs the target, then TailJump
            // receives the R14 captured beforehand along with the entry's return bits.
            var __saved_lr = ctx.R14;
            Recomp.IndirectJump(ctx, __return_address);
            Recomp.TailJump(ctx, __saved_lr, __recomp_return_bits);
        // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the popped
        // return address.
        returnLabel:
            ctx.WriteCPSR(ctx.CPSR & ~32u
                  | (__return_address & 1u) << 5, 255);
        }
    }
}
