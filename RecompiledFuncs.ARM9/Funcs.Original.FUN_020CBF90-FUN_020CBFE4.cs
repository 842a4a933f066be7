/*
 * Two Thumb routines run on a shared RecompContext. Guest registers and flags live in ctx, and
 * guest memory is reached through the Read/Write helpers. Every block adds its fetch and access
 * cost to the global Cycles counter and services scheduler events once Cycles reaches NextEvent.
 * FUN_020CBFE4 reads a signed halfword count at offset 4 of 0x0210DD78 and walks eight-byte
 * entries downward from count-1; if it stops before count-1, it calls FUN_020CBF90 with that index
 * and R1 = 0. FUN_020CBF90 works on the record that FUN_020CBB88 returns for its R0 argument, then
 * calls FUN_020CBBC8 for each later index below the same count. Both save R3–R7 and LR in a
 * 24-byte frame, record each outgoing call with PushActiveCall/PopActiveCall, and can be
 * re-entered mid-body at a recorded address when a resume is pending.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

[SkipLocalsInit]
public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an index in R0 and a selector in R1. It calls FUN_020CBBF4 twice: first with the
        /// original R0/R1, and last with whatever R0 FUN_020CBB1C left.
        /// </summary>
        public static void FUN_020CBF90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CBF90);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped target against it to tell a plain return from any other jump.
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            // A pending resume re-enters the body at the matching label instead of running the
            // prologue. Each address is either the point right after one of the calls below or a
            // branch target, so the stack frame and registers must already hold what that point
            // expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CBF9A))
                    goto B_020CBF9A;
                if (Recomp.TakePendingResume(0x020CBFA0))
                    goto B_020CBFA0;
                if (Recomp.TakePendingResume(0x020CBFAE))
                    goto B_020CBFAE;
                if (Recomp.TakePendingResume(0x020CBFB4))
                    goto B_020CBFB4;
                if (Recomp.TakePendingResume(0x020CBFBC))
                    goto B_020CBFBC;
                if (Recomp.TakePendingResume(0x020CBFC4))
                    goto B_020CBFC4;
                if (Recomp.TakePendingResume(0x020CBFCA))
                    goto B_020CBFCA;
                if (Recomp.TakePendingResume(0x020CBFCC))
                    goto B_020CBFCC;
                if (Recomp.TakePendingResume(0x020CBFD8))
                    goto B_020CBFD8;
                if (Recomp.TakePendingResume(0x020CBFDC))
                    goto B_020CBFDC;
            }
            // The prologue's fetch cost is charged first, then events are serviced if the budget
            // is used up, all before any register or memory change.
            Cycles += FetchCycles(0x020CBF80, 0x5, true);
            Recomp.NoteBlock(ctx, 0x020CBF90);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBF90);
            {
                // Pushes R3–R7 and LR as six words, with the lowest register at the lowest
                // address, and drops SP by 0x18; the epilogue pops the same layout.
                var src = ctx.R13;
                var dest = src - 0x18;
                Write32(dest, ctx.R3);
                Write32(dest + 0x4, ctx.R4);
                Write32(dest + 0x8, ctx.R5);
                Write32(dest + 0xC, ctx.R6);
                Write32(dest + 0x10, ctx.R7);
                Write32(dest + 0x14, ctx.R14);
                Cycles -= SequentialSaving(dest, 6, true);
                ctx.R13 = src - 0x18;
            }
            // R5 keeps the index argument across every call below, since R0 is overwritten by each
            // call's result.
            ctx.R5 = ctx.R0;
            {
                // An add of zero works as a flag-setting move of R1 into R6: C and V always end
                // clear, and only N and Z reflect the value.
                var op1 = ctx.R1;
                var op2 = 0x0u;
                var res = op1 + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < op1;
                ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R6 = res;
            }
            Cycles += JumpCycles(0x020CBBF4, true);
            // LR gets the continuation address with bit 0 set, marking a Thumb return.
            // PushActiveCall records the same address without that bit, so an unwind can resume at
            // B_020CBF9A.
            ctx.R14 = 0x020CBF9B;
            Recomp.PushActiveCall(0x020CBF9A);
            Funcs.FUN_020CBBF4(ctx);
            Recomp.PopActiveCall();
            // If the callee began unwinding, control stays here only when TryResumeAt accepts this
            // continuation. Otherwise the method returns at once without popping its frame, and
            // the unwind carries on outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBF9A))
                return;
        B_020CBF9A:
            Cycles += FetchCycles(0x020CBF80, 0x3, true);
            {
                var op1 = ctx.R5;
                var op2 = 0x0u;
                var res = op1 + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < op1;
                ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R0 = res;
            }
            Cycles += JumpCycles(0x020CBB88, true);
            ctx.R14 = 0x020CBFA1;
            Recomp.PushActiveCall(0x020CBFA0);
            Funcs.FUN_020CBB88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBFA0))
                return;
        B_020CBFA0:
            Cycles += FetchCycles(0x020CBFA0, 0x3, true);
            // R4 holds the pointer FUN_020CBB88 returned; the halfword reads and the store below
            // use it as their base, and it is expected to survive the call to FUN_020CBAF0.
            ctx.R4 = ctx.R0;
            {
                // Compares the saved R1 selector with zero, and only Z is consulted. Selector 0
                // goes to B_020CBFB4 (offset 0); any other value takes the offset-2 path.
                var op1 = ctx.R6;
                var op2 = 0x0u;
                var res = op1 - op2;
                ctx.Z = res == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CBFB4, true);
                goto B_020CBFB4;
            }
            Cycles += FetchCycles(0x020CBFA0, 0x4, true);
            {
                var op2 = 0x2u;
                ctx.N = (int)op2 < 0;
                ctx.Z = op2 == 0;
                ctx.R6 = op2;
            }
            // Passes the signed halfword at offset 2 of the record to FUN_020CBAF0. R6 = 2 stays
            // in place as the offset for the reread after the call.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
            Cycles += JumpCycles(0x020CBAF0, true);
            ctx.R14 = 0x020CBFAF;
            Recomp.PushActiveCall(0x020CBFAE);
            Funcs.FUN_020CBAF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBFAE))
                return;
        B_020CBFAE:
            Cycles += FetchCycles(0x020CBFA0, 0x3, true);
            // After the call, the offset-2 halfword is read again and its low 16 bits are stored
            // at offset 0. Example: if offset 2 holds 0xFFF5, R0 becomes 0xFFFFFFF5 and 0xFFF5 is
            // written at offset 0. This depends on R4 and R6 coming back unchanged from
            // FUN_020CBAF0.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
            Write16(ctx.R4, (ushort)ctx.R0);
            Cycles += JumpCycles(0x020CBFBC, true);
            goto B_020CBFBC;
        B_020CBFB4:
            Cycles += FetchCycles(0x020CBFA0, 0x4, true);
            {
                var op2 = 0x0u;
                ctx.N = (int)op2 < 0;
                ctx.Z = op2 == 0;
                ctx.R0 = op2;
            }
            // Selector-zero path: passes the signed halfword at offset 0 of the record to
            // FUN_020CBAF0, with no store afterward.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            Cycles += JumpCycles(0x020CBAF0, true);
            ctx.R14 = 0x020CBFBD;
            Recomp.PushActiveCall(0x020CBFBC);
            Funcs.FUN_020CBAF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBFBC))
                return;
        B_020CBFBC:
            Cycles += FetchCycles(0x020CBFA0, 0x2, true) + FetchCycles(0x020CBFC0, 0x2, true);
            // Sets up the loop. R4 starts at index+1, R6 points at 0x0210DD78, and R7 = 4 is the
            // offset of the signed halfword count there. The test comes first, so the body may run
            // zero times.
            ctx.R4 = ctx.R5 + 0x1;
            Cycles += ReadWordCycles(0x020CBFE0);
            ctx.R6 = 0x0210DD78;
            ctx.R7 = 0x4;
            Cycles += JumpCycles(0x020CBFCC, true);
            goto B_020CBFCC;
        B_020CBFC4:
            Cycles += FetchCycles(0x020CBFC0, 0x3, true);
            // The loop body starts with its own event check, so a long run of iterations still
            // lets scheduled events fire.
            Recomp.NoteBlock(ctx, 0x020CBFC4);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBFC4);
            {
                // Passes the current loop index to FUN_020CBBC8 as R0; R4 is then incremented for
                // the next test.
                var op1 = ctx.R4;
                var op2 = 0x0u;
                var res = op1 + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < op1;
                ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R0 = res;
            }
            Cycles += JumpCycles(0x020CBBC8, true);
            ctx.R14 = 0x020CBFCB;
            Recomp.PushActiveCall(0x020CBFCA);
            Funcs.FUN_020CBBC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBFCA))
                return;
        B_020CBFCA:
            Cycles += FetchCycles(0x020CBFC0, 0x1, true);
            ctx.R4 = ctx.R4 + 0x1;
        B_020CBFCC:
            Cycles += FetchCycles(0x020CBFC0, 0x3, true);
            // The count is reloaded on every pass, so a callee that changes it alters how far the
            // loop runs.
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R7);
            {
                // Signed less-than test: N != V means R4 < count as signed values. Example: index
                // 2 gives R4 = 3. With count 5, 3-5 = -2 sets N and leaves V clear, so indices 3
                // and 4 go to FUN_020CBBC8 and R4 = 5 ends the loop. Z and C are not read, so they
                // are left as they were.
                var op1 = ctx.R4;
                var op2 = ctx.R0;
                var res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x020CBFC4, true);
                goto B_020CBFC4;
            }
            Cycles += FetchCycles(0x020CBFC0, 0x3, true);
            {
                // After the loop, index+1 goes to FUN_020CBB1C, and its R0 result is passed
                // straight on to the second FUN_020CBBF4 call.
                var op1 = ctx.R5;
                var op2 = 0x1u;
                var res = op1 + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < op1;
                ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R0 = res;
            }
            Cycles += JumpCycles(0x020CBB1C, true);
            ctx.R14 = 0x020CBFD9;
            Recomp.PushActiveCall(0x020CBFD8);
            Funcs.FUN_020CBB1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBFD8))
                return;
        B_020CBFD8:
            Cycles += FetchCycles(0x020CBFC0, 0x2, true);
            Cycles += JumpCycles(0x020CBBF4, true);
            ctx.R14 = 0x020CBFDD;
            Recomp.PushActiveCall(0x020CBFDC);
            Funcs.FUN_020CBBF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBFDC))
                return;
        B_020CBFDC:
            Cycles += 1 + FetchCycles(0x020CBFC0, 0x1, true);
            uint target;
            {
                // Pops R3–R7 and the saved LR in push order and restores SP by 0x18; the popped LR
                // word becomes the branch target instead of being written back to R14.
                var src = ctx.R13;
                var dest = src;
                ctx.R3 = Read32(dest);
                ctx.R4 = Read32(dest + 0x4);
                ctx.R5 = Read32(dest + 0x8);
                ctx.R6 = Read32(dest + 0xC);
                ctx.R7 = Read32(dest + 0x10);
                target = Read32(dest + 0x14);
                Cycles -= SequentialSaving(dest, 6, false);
                ctx.R13 = src + 0x18;
                Cycles += JumpCycles(target, (target & 0x1) != 0);
                // Any target other than the entry LR is checked against the listed labels, which
                // continue inside this method. A target in 0x020CBF92..0x020CBFE3 that is not
                // listed throws; for example, 0x020CBFA1 masks to 0x020CBFA0, which is 0xE above
                // the base and below 0x52. Lower addresses wrap to large unsigned values and fail
                // the check, so they and all others go to IndirectJump and then TailJump.
                if ((target & 0xFFFFFFFE) != returnAddress)
                {
                    switch (target & 0xFFFFFFFE)
                    {
                        case 0x020CBFB4:
                            goto B_020CBFB4;
                        case 0x020CBFBC:
                            goto B_020CBFBC;
                        case 0x020CBFC4:
                            goto B_020CBFC4;
                        case 0x020CBFCC:
                            goto B_020CBFCC;
                    }
                    if ((target & 0xFFFFFFFE) - 0x020CBF92 < 0x52)
                        throw Recomp.JumpError("FUN_020CBF90", 0x020CBFDC, target);
                    var tail = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tail, returnAddress);
                }
            }
            // CPSR bit 5 is set from bit 0 of the return address, and all other bits are kept.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDF) | (((target & 0x1)) << 5)), 0xFF);
        }

        /// <summary>
        /// Takes a value in R0 and keeps it in R5. It steps an index down from count-1 (the count
        /// being the signed halfword at offset 4 of 0x0210DD78) through eight-byte entries at
        /// 0x021AB81C, stopping early on the conditions below; if the final index differs from
        /// count-1, it passes that index to FUN_020CBF90.
        /// </summary>
        public static void FUN_020CBFE4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CBFE4);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            // The resume labels include the loop head B_020CBFFA, which has its own event check,
            // along with the points right after each call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CBFFA))
                    goto B_020CBFFA;
                if (Recomp.TakePendingResume(0x020CC006))
                    goto B_020CC006;
                if (Recomp.TakePendingResume(0x020CC01E))
                    goto B_020CC01E;
                if (Recomp.TakePendingResume(0x020CC020))
                    goto B_020CC020;
                if (Recomp.TakePendingResume(0x020CC028))
                    goto B_020CC028;
                if (Recomp.TakePendingResume(0x020CC030))
                    goto B_020CC030;
                if (Recomp.TakePendingResume(0x020CC036))
                    goto B_020CC036;
                if (Recomp.TakePendingResume(0x020CC03A))
                    goto B_020CC03A;
                if (Recomp.TakePendingResume(0x020CC050))
                    goto B_020CC050;
            }
            Cycles += FetchCycles(0x020CBFE0, 0x7, true);
            Recomp.NoteBlock(ctx, 0x020CBFE4);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBFE4);
            {
                var src = ctx.R13;
                var dest = src - 0x18;
                Write32(dest, ctx.R3);
                Write32(dest + 0x4, ctx.R4);
                Write32(dest + 0x8, ctx.R5);
                Write32(dest + 0xC, ctx.R6);
                Write32(dest + 0x10, ctx.R7);
                Write32(dest + 0x14, ctx.R14);
                Cycles -= SequentialSaving(dest, 6, true);
                ctx.R13 = src - 0x18;
            }
            Cycles += ReadWordCycles(0x020CC054);
            // R0 is copied to R5 before the count load, because the load reuses R0.
            ctx.R1 = 0x0210DD78;
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x4;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            {
                // A count of exactly 1 skips everything and returns. A count of 0 is not
                // special-cased: R4 becomes 0xFFFFFFFF, the loop test fails at once, and
                // B_020CC03A finds R4 equal to count-1 (-1) and returns as well.
                var op1 = ctx.R0;
                var op2 = 0x1u;
                var res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CC050, true);
                goto B_020CC050;
            }
            Cycles += FetchCycles(0x020CBFE0, 0x4, true);
            // R4 is the index, starting at count-1. R6 is the base of the eight-byte entries, and
            // R7 is a second base whose signed byte at offset 0x10 is compared with the index.
            ctx.R4 = ctx.R0 - 0x1;
            Cycles += ReadWordCycles(0x020CC058);
            ctx.R6 = 0x021AB81C;
            Cycles += ReadWordCycles(0x020CC05C);
            ctx.R7 = 0x021AB91C;
            Cycles += JumpCycles(0x020CC036, true);
            goto B_020CC036;
        B_020CBFFA:
            Cycles += FetchCycles(0x020CBFE0, 0x2, true);
            Recomp.NoteBlock(ctx, 0x020CBFFA);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBFFA);
            // When R5 is zero, the loop stops as soon as the index equals the signed byte at
            // R7+0x10; a nonzero R5 skips that test.
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020CC006, true);
                goto B_020CC006;
            }
            Cycles += FetchCycles(0x020CBFE0, 0x1, true) + FetchCycles(0x020CC000, 0x3, true);
            ctx.R0 = 0x10;
            ctx.R0 = (uint)(sbyte)Read8(ctx.R7 + ctx.R0);
            {
                var op1 = ctx.R4;
                var op2 = ctx.R0;
                var res = op1 - op2;
                ctx.Z = res == 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CC03A, true);
                goto B_020CC03A;
            }
        B_020CC006:
            Cycles += FetchCycles(0x020CC000, 0x8, true);
            // Entry address = R6 + index*8. Example: index 3 gives R1 = 0x021AB81C + 0x18 =
            // 0x021AB834. R1 is kept for the B_020CC020 path, which reads offset 4 from it without
            // recomputing.
            ctx.R0 = ctx.R4 << 3;
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = 0x6;
            ctx.R2 = 0x0;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R2 = ~ctx.R2;
            {
                // R2 = ~0 = 0xFFFFFFFF, so equality means the halfword at offset 6 is -1, since
                // 0xFFFF sign-extends to it. Such an entry calls FUN_0201F900 with only the
                // offset-4 halfword; any other value calls FUN_0201F934 with offset 6 in R0 and
                // offset 4 in R1.
                var op1 = ctx.R0;
                var op2 = ctx.R2;
                var res = op1 - op2;
                ctx.Z = res == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CC020, true);
                goto B_020CC020;
            }
            Cycles += FetchCycles(0x020CC000, 0x4, true);
            {
                var op2 = 0x4u;
                ctx.N = (int)op2 < 0;
                ctx.Z = op2 == 0;
                ctx.R2 = op2;
            }
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
            Cycles += JumpCycles(0x0201F934, true);
            ctx.R14 = 0x020CC01F;
            Recomp.PushActiveCall(0x020CC01E);
            Funcs.FUN_0201F934(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC01E))
                return;
        B_020CC01E:
            Cycles += FetchCycles(0x020CC000, 0x1, true);
            Cycles += JumpCycles(0x020CC028, true);
            goto B_020CC028;
        B_020CC020:
            Cycles += FetchCycles(0x020CC020, 0x4, true);
            {
                var op2 = 0x4u;
                ctx.N = (int)op2 < 0;
                ctx.Z = op2 == 0;
                ctx.R0 = op2;
            }
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            Cycles += JumpCycles(0x0201F900, true);
            ctx.R14 = 0x020CC029;
            Recomp.PushActiveCall(0x020CC028);
            Funcs.FUN_0201F900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC028))
                return;
        B_020CC028:
            Cycles += FetchCycles(0x020CC020, 0x2, true);
            {
                // A nonzero result from either call ends the search at the current index.
                var op1 = ctx.R0;
                var op2 = 0x0u;
                var res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020CC03A, true);
                goto B_020CC03A;
            }
            Cycles += FetchCycles(0x020CC020, 0x2, true);
            Cycles += JumpCycles(0x020CBE60, true);
            ctx.R14 = 0x020CC031;
            Recomp.PushActiveCall(0x020CC030);
            Funcs.FUN_020CBE60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC030))
                return;
        B_020CC030:
            Cycles += FetchCycles(0x020CC020, 0x2, true);
            {
                // On a zero result, FUN_020CBE60 is called and the index is compared with what it
                // returns. Equality also stops the search; otherwise the index is decremented.
                var op1 = ctx.R4;
                var op2 = ctx.R0;
                var res = op1 - op2;
                ctx.Z = res == 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CC03A, true);
                goto B_020CC03A;
            }
            Cycles += FetchCycles(0x020CC020, 0x1, true);
            ctx.R4 = ctx.R4 - 0x1;
        B_020CC036:
            Cycles += FetchCycles(0x020CC020, 0x2, true);
            {
                // Signed greater-or-equal test: N == V means R4 >= 1, so index 0 is never visited.
                // Example: count 4 gives R4 = 3, 2, 1, and then 0 exits to B_020CC03A.
                var op1 = ctx.R4;
                var op2 = 0x1u;
                var res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x020CBFFA, true);
                goto B_020CBFFA;
            }
        B_020CC03A:
            Cycles += FetchCycles(0x020CC020, 0x3, true) + FetchCycles(0x020CC040, 0x3, true);
            Cycles += ReadWordCycles(0x020CC054);
            // The count is reloaded here, so a change made by the calls inside the loop shows up
            // in the final comparison.
            ctx.R1 = 0x0210DD78;
            ctx.R0 = 0x4;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R0 - 0x1;
            {
                // If the search ended on count-1, no further call is made.
                var op1 = ctx.R4;
                var op2 = ctx.R0;
                var res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CC050, true);
                goto B_020CC050;
            }
            Cycles += FetchCycles(0x020CC040, 0x5, true);
            // A left shift followed by an arithmetic right shift by 16 sign-extends the index's
            // low halfword: 0x8001 becomes 0xFFFF8001, and 0x12345 becomes 0x2345. C takes bit 15
            // of the shifted value, which is always zero here.
            ctx.R0 = ctx.R4 << 0x10;
            {
                var accum = (uint)((int)ctx.R0 >> 0x10);
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = accum;
            }
            {
                var op2 = 0x0u;
                ctx.N = (int)op2 < 0;
                ctx.Z = op2 == 0;
                // R1 = 0 sends FUN_020CBF90 down its offset-0 path.
                ctx.R1 = op2;
            }
            Cycles += JumpCycles(0x020CBF90, true);
            ctx.R14 = 0x020CC051;
            Recomp.PushActiveCall(0x020CC050);
            Funcs.FUN_020CBF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC050))
                return;
        B_020CC050:
            Cycles += 1 + FetchCycles(0x020CC040, 0x1, true);
            uint target;
            {
                // Pops the same six-word frame. A target equal to the entry LR jumps straight to
                // B_020CC060 and returns, skipping the label switch.
                var dest__ = ctx.R13;
                ctx.R3 = Read32(dest__);
                ctx.R4 = Read32(dest__ + 0x4);
                ctx.R5 = Read32(dest__ + 0x8);
                ctx.R6 = Read32(dest__ + 0xC);
                ctx.R7 = Read32(dest__ + 0x10);
                target = Read32(dest__ + 0x14);
                Cycles -= SequentialSaving(dest__, 6, false);
                ctx.R13 = dest__ + 0x18;
                Cycles += JumpCycles(target, (target & 0x1) != 0);
                if ((target & 0xFFFFFFFE) == returnAddress)
                    goto B_020CC060;
                switch (target & 0xFFFFFFFE)
                {
                    case 0x020CBFFA:
                        goto B_020CBFFA;
                    case 0x020CC006:
                        goto B_020CC006;
                    case 0x020CC020:
                        goto B_020CC020;
                    case 0x020CC028:
                        goto B_020CC028;
                    case 0x020CC036:
                        goto B_020CC036;
                    case 0x020CC03A:
                        goto B_020CC03A;
                    case 0x020CC050:
                        goto B_020CC050;
                }
                // Unsigned range check covering 0x020CBFE6 through 0x020CC05F: a target inside
                // this method but not at a listed label throws instead of being dispatched.
                if ((target & 0xFFFFFFFE) - 0x020CBFE6 < 0x7A)
                    throw Recomp.JumpError("FUN_020CBFE4", 0x020CC050, target);
                var tail__ = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail__, returnAddress);
            }
        B_020CC060:
            {
                // The plain return and the fall-through after TailJump both reach this CPSR update
                // before the method returns.
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDF) | (((target & 0x1)) << 5)), 0xFF);
                return;
            }
        }
    }
}
