/*
 * Chooses one of records 0 through 16 in a table of 0xB0-byte records and passes it to
 * FUN_02092CD0, returning 1 in R0 when a record was chosen and 0 otherwise, all on an emulated ARM
 * register context. The caller's R0 selects a halfword that gates the first pass and is forwarded
 * as an argument, R1 is forwarded sign-extended, and R2 either names a single record or, when
 * zero, asks for all 17 to be scanned. A first pass finds the largest offset-0x38 halfword among
 * records whose looked-up byte shares bits with a mask; a second pass collects eligible indices
 * into a stack list, and FUN_02087174 picks one of them. Cycles are charged per block, and every
 * call site can be re-entered through the pending-resume labels.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original address: 0x02092CFC.
        /// </summary>
        public static void FUN_02092CFC(LibRecomp.RecompContext ctx)
        {
            // NoteEntry receives this routine's own address; restore_core keeps the caller's LR
            // with bit 0 cleared so the epilogue can tell a normal return from a jump back into
            // this body.
            Recomp.NoteEntry(34155772u);
            uint restore_core = ctx.R14 & 4294967294u;
            // With a resume pending, each TakePendingResume checks one address in this body and
            // the first match jumps to its label, skipping the prologue, so the stack frame and
            // registers must already be as they were at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34155792u)) goto L_02092D10;
                if (Recomp.TakePendingResume(34155798u)) goto L_02092D16;
                if (Recomp.TakePendingResume(34155804u)) goto L_02092D1C;
                if (Recomp.TakePendingResume(34155842u)) goto L_02092D42;
                if (Recomp.TakePendingResume(34155864u)) goto L_02092D58;
                if (Recomp.TakePendingResume(34155870u)) goto L_02092D5E;
                if (Recomp.TakePendingResume(34155894u)) goto L_02092D76;
                if (Recomp.TakePendingResume(34155902u)) goto L_02092D7E;
                if (Recomp.TakePendingResume(34155988u)) goto L_02092DD4;
                if (Recomp.TakePendingResume(34155996u)) goto L_02092DDC;
                if (Recomp.TakePendingResume(34156006u)) goto L_02092DE6;
                if (Recomp.TakePendingResume(34156018u)) goto L_02092DF2;
                if (Recomp.TakePendingResume(34156020u)) goto L_02092DF4;
                if (Recomp.TakePendingResume(34156034u)) goto L_02092E02;
                if (Recomp.TakePendingResume(34156040u)) goto L_02092E08;
                if (Recomp.TakePendingResume(34156046u)) goto L_02092E0E;
                if (Recomp.TakePendingResume(34156082u)) goto L_02092E32;
                if (Recomp.TakePendingResume(34156086u)) goto L_02092E36;
                if (Recomp.TakePendingResume(34156088u)) goto L_02092E38;
            }
            // Charges fetch cycles for the entry block, then lets scheduler events run once the
            // running count reaches NextEvent.
            Cycles += FetchCycles(34155744u, 2, true) + FetchCycles(34155776u, 8, true);
            Recomp.NoteBlock(ctx, 34155772u);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 34155772u);
            // Pushes R4-R7 and LR as five words below SP, then reserves 0x5C more bytes laid out
            // as: [SP+0] outgoing stack argument, [SP+4] caller R0, [SP+8] caller R1, [SP+0xC] and
            // [SP+0x10] per-record scratch, [SP+0x14] mask byte, and from [SP+0x18] a list of up
            // to 17 words, since 0x18 + 17*4 = 0x5C.
            uint sp_entry = ctx.R13;
            uint push_base = sp_entry - 0x14;
            Write32(push_base, ctx.R4);
            Write32(push_base + 0x4, ctx.R5);
            Write32(push_base + 0x8, ctx.R6);
            Write32(push_base + 0xC, ctx.R7);
            Write32(push_base + 0x10, ctx.R14);
            Cycles -= SequentialSaving(push_base, 5, true);
            ctx.R13 = sp_entry - 0x14;
            ctx.R13 = ctx.R13 - 0x5c;
            Write32(ctx.R13 + 0x4u, ctx.R0);
            Write32(ctx.R13 + 0x8u, ctx.R1);
            // FUN_0207E3A8 gets the caller's R1 and 0; R5 keeps the caller's R2 as the record
            // selector and R6 starts the running maximum at 0.
            ctx.R0 = ctx.R1;
            ctx.R1 = 0x0;
            uint cpy_rhs_val1 = ctx.R2;
            uint cpy_rhs_val2 = (0x0);
            uint add_4C = cpy_rhs_val1 + cpy_rhs_val2;
            ctx.C = add_4C < cpy_rhs_val1;
            ctx.V = ((cpy_rhs_val1 ^ add_4C) & (cpy_rhs_val2 ^ add_4C)) >> 31 != 0;
            ctx.R5 = add_4C;
            uint cpy_4E = (0x0);
            ctx.N = (cpy_4E) >> 31 != 0;
            ctx.Z = (cpy_4E) == 0;
            ctx.R6 = cpy_4E;
            Cycles += JumpCycles(34071464u, true);
            // LR is the resume address plus one, the Thumb bit; if the call leaves the context
            // unwinding and resuming here fails, this routine returns at once.
            ctx.R14 = 34155793u;
            Recomp.PushActiveCall(34155792u);
            FUN_0207E3A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34155792u)) return;

            L_02092D10:
            Cycles += FetchCycles(34155776u, 2, true);
            // The unsigned compare with 1 sets C exactly when R0 is nonzero; a zero result ends
            // the routine with R0 = 0.
            uint cmp_lhs1 = ctx.R0;
            uint add_52 = 0x1;
            uint cmp_res1 = cmp_lhs1 - add_52;
            ctx.C = cmp_lhs1 >= add_52;
            ctx.V = ((cmp_lhs1 ^ add_52) & (cmp_lhs1 ^ cmp_res1)) >> 31 != 0;
            if (ctx.C)
            {
                Cycles += JumpCycles(34155798u, true);
                goto L_02092D16;
            }
            Cycles += FetchCycles(34155776u, 1, true);
            Cycles += JumpCycles(34156086u, true);
            goto L_02092E36;

            L_02092D16:
            Cycles += FetchCycles(34155776u, 3, true);
            // FUN_02087174 is called with 50, and its result is compared below against a
            // per-record halfword.
            uint cpy_rhs_val4 = (0x32);
            ctx.N = cpy_rhs_val4 >> 31 != 0;
            ctx.Z = cpy_rhs_val4 == 0;
            ctx.R0 = cpy_rhs_val4;
            Cycles += JumpCycles(34107764u, true);
            ctx.R14 = 34155805u;
            Recomp.PushActiveCall(34155804u);
            FUN_02087174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34155804u)) return;

            L_02092D1C:
            Cycles += FetchCycles(34155776u, 2, true) + FetchCycles(34155808u, 6, true);
            // 35282734 is the record base used below plus 0x46, so this reads offset 0x46 of the
            // record indexed by the caller's R0; a FUN_02087174 result at or above it (signed)
            // skips the first pass, leaving R6 at 0.
            ctx.R1 = Word(ctx.R13 + 0x4);
            ctx.R3 = 0xb0;
            ctx.R2 = ctx.R1;
            Cycles += ReadWordCycles(34156092u);
            ctx.R1 = 35282734u;
            uint umull_03_lo = ctx.R3 * ctx.R2;
            ctx.R2 = umull_03_lo;
            ctx.R1 = Halfword(ctx.R1 + ctx.R2);
            uint sub_48 = ctx.R0;
            uint sub_4A = ctx.R1;
            uint sub_4C = sub_48 - sub_4A;
            ctx.N = (int)sub_4C < 0;
            ctx.V = ((sub_48 ^ sub_4A) & (sub_48 ^ sub_4C)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(34155870u, true);
                goto L_02092D5E;
            }
            Cycles += FetchCycles(34155808u, 10, true) + FetchCycles(34155840u, 1, true);
            Cycles += ReadWordCycles(34156096u);
            // Takes a record index from the word at 35282072 + 0x68 and reads that record's byte
            // at 0xE (35282678 is the record base plus 0xE), which then indexes the byte table two
            // bytes past R7's table to give the mask in R3.
            ctx.R0 = 35282072u;
            Cycles += ReadWordCycles(34156100u);
            ctx.R7 = 34632980u;
            ctx.R0 = Word(ctx.R0 + 0x68);
            ctx.R2 = ctx.R6;
            ctx.R1 = ctx.R0;
            Cycles += ReadWordCycles(34156104u);
            ctx.R0 = 35282678u;
            uint umull_08_lo = ctx.R3 * ctx.R1;
            ctx.R1 = umull_08_lo;
            ctx.R1 = Read8(ctx.R0 + ctx.R1);
            Cycles += ReadWordCycles(34156108u);
            ctx.R0 = 34632982u;
            ctx.R3 = Read8(ctx.R0 + ctx.R1);
            Cycles += ReadWordCycles(34156112u);
            ctx.R0 = 35282664u;
            // Loop over records 0..16 in R2: each record's 0xE byte indexes the table at R7, and
            // when the result shares a bit with R3 the record's halfword at 0x38 replaces R6 if
            // larger, so R6 ends as the largest such halfword, or 0 if none match.
            L_02092D42:
            Cycles += FetchCycles(34155840u, 7, true);
            // The loop head is its own block, so events are checked on every iteration.
            Recomp.NoteBlock(ctx, 34155842u);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 34155842u);
            ctx.R1 = 0xb0;
            uint umull_0C_lo = ctx.R2 * ctx.R1;
            ctx.R1 = umull_0C_lo;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R4 = Read8(ctx.R1 + 0xe);
            ctx.R4 = Read8(ctx.R7 + ctx.R4);
            uint and_res1 = ctx.R4 & ctx.R3;
            ctx.Z = and_res1 == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34155864u, true);
            }
            else
            {
                Cycles += FetchCycles(34155840u, 3, true);
                ctx.R1 = Halfword(ctx.R1 + 0x38);
                uint sub_40 = ctx.R6;
                uint sub_42 = ctx.R1;
                uint sub_44 = sub_40 - sub_42;
                ctx.N = (int)sub_44 < 0;
                ctx.V = ((sub_40 ^ sub_42) & (sub_40 ^ sub_44)) >> 31 != 0;
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(34155864u, true);
                }
                else
                {
                    Cycles += FetchCycles(34155840u, 1, true);
                    ctx.R6 = ctx.R1;
                }
            }

            L_02092D58:
            Cycles += FetchCycles(34155840u, 3, true);
            // R2 counts up and the signed compare with 0x11 repeats the loop while R2 < 17.
            ctx.R2 = ctx.R2 + 0x1;
            uint cmp_val1 = ctx.R2;
            uint cmp_val2 = (0x11);
            uint cmp_res2 = cmp_val1 - cmp_val2;
            ctx.N = cmp_res2 >> 31 != 0;
            ctx.V = ((cmp_val1 ^ cmp_val2) & (cmp_val1 ^ cmp_res2)) >> 31 != 0;
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(34155842u, true);
                goto L_02092D42;
            }

            L_02092D5E:
            Cycles += FetchCycles(34155840u, 1, true) + FetchCycles(34155872u, 10, true);
            Cycles += ReadWordCycles(34156096u);
            ctx.R0 = 35282072u;
            ctx.R4 = (0x0);
            ctx.R1 = Word(ctx.R0 + 0x68);
            ctx.R0 = 0xb0;
            ctx.R2 = ctx.R1;
            uint umull_12_lo = ctx.R0 * ctx.R2;
            ctx.R2 = umull_12_lo;
            Cycles += ReadWordCycles(34156104u);
            ctx.R0 = 35282678u;
            ctx.R7 = 0x11;
            ctx.R1 = Read8(ctx.R0 + ctx.R2);
            uint test_val1 = ctx.R5;
            ctx.Z = (test_val1) == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34155894u, true);
            }
            else
            {
                Cycles += FetchCycles(34155872u, 1, true);
                ctx.R7 = ctx.R5 + 0x1;
            }

            L_02092D76:
            Cycles += FetchCycles(34155872u, 4, true);
            Cycles += ReadWordCycles(34156100u);
            // This mask comes from the table at 34632980, not the +2 table used in the first pass,
            // and is kept at [SP+0x14] and reloaded each iteration; entry goes to the loop test
            // first.
            ctx.R0 = 34632980u;
            ctx.R0 = Read8(ctx.R0 + ctx.R1);
            Write32(ctx.R13 + 0x14u, ctx.R0);
            Cycles += JumpCycles(34156020u, true);
            goto L_02092DF4;

            L_02092D7E:
            Cycles += FetchCycles(34155872u, 1, true) + FetchCycles(34155904u, 12, true);
            Recomp.NoteBlock(ctx, 34155902u);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 34155902u);
            // Writes -1 into list slot R5, then rejects record R5 when byte 6 is zero, its
            // looked-up 0xE byte shares no bit with the mask, byte 0xD is nonzero, bit 0 of word 8
            // is set, or byte 0xC equals 2.
            ctx.R1 = 0x0;
            ctx.R2 = ctx.R5 << 2;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R13 + 0x18u;
            Write32(ctx.R0 + ctx.R2, ctx.R1);
            ctx.R0 = 0xb0;
            ctx.R1 = ctx.R5;
            uint umull_1E_lo = ctx.R0 * ctx.R1;
            ctx.R1 = umull_1E_lo;
            Cycles += ReadWordCycles(34156112u);
            ctx.R0 = 35282664u;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Read8(ctx.R0 + 0x6);
            uint test_val2 = ctx.R1;
            ctx.Z = (test_val2) == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34156018u, true);
                goto L_02092DF2;
            }
            Cycles += FetchCycles(34155904u, 4, true) + FetchCycles(34155936u, 2, true);
            ctx.R2 = Read8(ctx.R0 + 0xe);
            Cycles += ReadWordCycles(34156100u);
            ctx.R1 = 34632980u;
            ctx.R2 = Read8(ctx.R1 + ctx.R2);
            ctx.R1 = Word(ctx.R13 + 0x14);
            uint and_res2 = ctx.R1 & ctx.R2;
            ctx.Z = and_res2 == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34156018u, true);
                goto L_02092DF2;
            }
            Cycles += FetchCycles(34155936u, 3, true);
            ctx.R1 = Read8(ctx.R0 + 0xd);
            uint test_val3 = ctx.R1;
            ctx.Z = (test_val3) == 0;
            if (ctx.Z == false)
            {
                Cycles += JumpCycles(34156018u, true);
                goto L_02092DF2;
            }
            Cycles += FetchCycles(34155936u, 5, true);
            // Word 8 is saved in [SP+0xC] before its bit 0 is tested because L_02092DDC reloads
            // it.
            ctx.R2 = Word(ctx.R0 + 0x8);
            ctx.R1 = 0x1;
            Write32(ctx.R13 + 0xCu, ctx.R2);
            uint and_res3 = ctx.R1 & ctx.R2;
            ctx.Z = and_res3 == 0;
            if (ctx.Z == false)
            {
                Cycles += JumpCycles(34156018u, true);
                goto L_02092DF2;
            }
            Cycles += FetchCycles(34155936u, 3, true);
            ctx.R1 = Read8(ctx.R0 + 0xc);
            uint cmp_res_type = ctx.R1 - 0x2;
            ctx.Z = cmp_res_type == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34156018u, true);
                goto L_02092DF2;
            }
            Cycles += FetchCycles(34155936u, 3, true) + FetchCycles(34155968u, 3, true);
            // Saves the halfword at 0x48 in [SP+0x10]; if it is at least R6, the first-pass
            // maximum, the record can only qualify through bit 31 of word 8 at L_02092DDC.
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0x48;
            ctx.R1 = Halfword(ctx.R1);
            Write32(ctx.R13 + 0x10u, ctx.R1);
            uint sub_62 = ctx.R1;
            uint sub_64 = ctx.R6;
            uint sub_66 = sub_62 - sub_64;
            ctx.N = (int)sub_66 < 0;
            ctx.V = ((sub_62 ^ sub_64) & (sub_62 ^ sub_66)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(34155996u, true);
                goto L_02092DDC;
            }
            // Otherwise FUN_020185E8 gets the halfword at 0x4A times 7 and 10, for example 20 * 7
            // = 140 with 10.
            Cycles += FetchCycles(34155968u, 7, true);
            uint add_6C = ctx.R0;
            uint add_6E = 0x4a;
            uint add_70 = add_6C + add_6E;
            ctx.C = add_70 < add_6C;
            ctx.V = ((add_6C ^ add_70) & (add_6E ^ add_70)) >> 31 != 0;
            ctx.R0 = add_70;
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = 0x7;
            uint umull_76_lo = ctx.R1 * ctx.R0;
            ctx.R0 = umull_76_lo;
            uint cpy_78 = (0xa);
            ctx.N = (cpy_78) >> 31 != 0;
            ctx.Z = cpy_78 == 0;
            ctx.R1 = cpy_78;
            Cycles += JumpCycles(33654248u, false);
            ctx.R14 = 34155989u;
            Recomp.PushActiveCall(34155988u);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34155988u)) return;

            L_02092DD4:
            Cycles += FetchCycles(34155968u, 3, true);
            // The record is accepted outright when the saved 0x48 halfword is below FUN_020185E8's
            // result; otherwise it falls to the bit-31 test.
            ctx.R1 = Word(ctx.R13 + 0x10u);
            uint sub_7C = ctx.R1;
            uint sub_7E = ctx.R0;
            uint sub_80 = sub_7C - sub_7E;
            ctx.N = (int)sub_80 < 0;
            ctx.V = ((sub_7C ^ sub_7E) & (sub_7C ^ sub_80)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(34155996u, true);
                goto L_02092DDC;
            }
            Cycles += FetchCycles(34155968u, 1, true);
            Cycles += JumpCycles(34156006u, true);
            goto L_02092DE6;

            L_02092DDC:
            Cycles += FetchCycles(34155968u, 2, true) + FetchCycles(34156000u, 3, true);
            // 2 << 30 is 0x80000000, so the record is accepted only when bit 31 of the saved word
            // 8 is set.
            ctx.R0 = 0x2;
            ctx.R1 = Word(ctx.R13 + 0xCu);
            ctx.R0 = ctx.R0 << 30;
            uint and_res4 = ctx.R0 & ctx.R1;
            ctx.Z = and_res4 == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34156018u, true);
                goto L_02092DF2;
            }
            L_02092DE6:
            Cycles += FetchCycles(34156000u, 6, true);
            // Appends record index R5 at list slot R4; the shift pair keeps R4 to 8 bits, and with
            // at most 17 records it stays at or below 17.
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = ctx.R13 + 0x18u;
            Write32(ctx.R0 + ctx.R1, ctx.R5);
            ctx.R0 = ctx.R4 + 0x1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R4 = ctx.R0 >> 24;
            L_02092DF2:
            Cycles += FetchCycles(34156000u, 1, true);
            // Moves to the next record; the signed compare loops while R5 < R7.
            ctx.R5 = ctx.R5 + 0x1;
            L_02092DF4:
            Cycles += FetchCycles(34156000u, 2, true);
            uint cmp_val3 = ctx.R5;
            uint cmp_val4 = ctx.R7;
            uint cmp_res4 = cmp_val3 - cmp_val4;
            ctx.N = cmp_res4 >> 31 != 0;
            ctx.V = ((cmp_val3 ^ cmp_val4) & (cmp_val3 ^ cmp_res4)) >> 31 != 0;
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(34155902u, true);
                goto L_02092D7E;
            }
            Cycles += FetchCycles(34156000u, 2, true);
            // With no candidates R2 becomes -1, which the compare at L_02092E0E turns into a 0
            // result; otherwise FUN_02087174 gets the count in R0 and its return value indexes the
            // list at [SP+0x18].
            test_val1 = ctx.R4;
            ctx.Z = (test_val1) == 0;
            if (ctx.Z == false)
            {
                Cycles += JumpCycles(34156034u, true);
            }
            else
            {
                Cycles += FetchCycles(34156000u, 2, true) + FetchCycles(34156032u, 1, true);
                ctx.R2 = (0x0);
                ctx.R2 = ~ctx.R2;
                Cycles += JumpCycles(34156046u, true);
                goto L_02092E0E;
            }

            L_02092E02:
            Cycles += FetchCycles(34156032u, 3, true);
            uint add_lhs = ctx.R4;
            uint add_rhs = (0x0);
            uint add_res = add_lhs + add_rhs;
            ctx.N = (add_res) >> 31 != 0;
            ctx.Z = (add_res) == 0;
            ctx.C = add_res < add_lhs;
            ctx.V = ((add_lhs ^ add_res) & (add_rhs ^ add_res)) >> 31 != 0;
            ctx.R0 = add_res;
            Cycles += JumpCycles(34107764u, true);
            ctx.R14 = 34156041u;
            Recomp.PushActiveCall(34156040u);
            FUN_02087174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34156040u)) return;

            L_02092E08:
            Cycles += FetchCycles(34156032u, 3, true);
            ctx.R1 = ctx.R0 << 2;
            ctx.R0 = ctx.R13 + 0x18u;
            ctx.R2 = Word(ctx.R0 + ctx.R1);
            L_02092E0E:
            Cycles += FetchCycles(34156032u, 4, true);
            // -1 in R2 means no record was selected and leads to the return of 0.
            ctx.R0 = 0x0;
            ctx.R0 = ~ctx.R0;
            uint cmp_res10 = ctx.R2 - ctx.R0;
            ctx.Z = cmp_res10 == 0;
            ctx.C = ctx.R2 >= ctx.R0;
            ctx.V = ((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ cmp_res10)) >> 31 != 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(34156086u, true);
                goto L_02092E36;
            }
            Cycles += FetchCycles(34156032u, 5, true) + FetchCycles(34156064u, 9, true);
            // For the chosen index, FUN_02092CD0 gets R0 = caller R0, R1 = 3, R2 = caller R1
            // sign-extended from its low 16 bits, R3 = 0, and the record's byte at offset 0 in
            // [SP+0]. Example: caller R1 = 0x0001FFFF gives R2 = 0xFFFFFFFF.
            uint index_lhs = ctx.R2;
            uint index_rhs = 0x0;
            uint index_res = index_lhs + index_rhs;
            ctx.V = ((index_lhs ^ index_res) & (index_rhs ^ index_res)) >> 31 != 0;
            ctx.R1 = index_res;
            ctx.R0 = 0xb0;
            uint umull_index_lo = ctx.R0 * ctx.R1;
            ctx.R1 = umull_index_lo;
            Cycles += ReadWordCycles(34156112u);
            ctx.R0 = 35282664u;
            ctx.R2 = Word(ctx.R13 + 0x8u);
            ctx.R0 = Read8(ctx.R0 + ctx.R1);
            ctx.R2 = ctx.R2 << 16;
            ctx.R1 = 0x3;
            Write32(ctx.R13 + 0x0u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x4u);
            uint asr_li = (uint)((int)ctx.R2 >> (int)16);
            ctx.C = ((ctx.R2 >> 15) & 1u) != 0;
            ctx.R2 = asr_li;
            uint cpy_r3 = (0x0);
            ctx.N = (cpy_r3) >> 31 != 0;
            ctx.Z = cpy_r3 == 0;
            ctx.R3 = cpy_r3;
            Cycles += JumpCycles(34155728u, true);
            ctx.R14 = 34156083u;
            Recomp.PushActiveCall(34156082u);
            FUN_02092CD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34156082u)) return;

            L_02092E32:
            Cycles += FetchCycles(34156064u, 2, true);
            // Reached only after FUN_02092CD0 returns; R0 = 1 reports that a record was passed on.
            uint cpy_7A = (0x1);
            ctx.N = (cpy_7A) >> 31 != 0;
            ctx.Z = cpy_7A == 0;
            ctx.R0 = cpy_7A;
            Cycles += JumpCycles(34156088u, true);
            goto L_02092E38;

            L_02092E36:
            Cycles += FetchCycles(34156064u, 1, true);
            // R0 = 0 when FUN_0207E3A8 returned zero or no record was selected.
            uint cpy_82 = (0x0);
            ctx.N = (cpy_82) >> 31 != 0;
            ctx.Z = cpy_82 == 0;
            ctx.R0 = cpy_82;
            L_02092E38:
            Cycles += 1;
            Cycles += FetchCycles(34156064u, 2, true);
            ctx.R13 = ctx.R13 + 0x5c;
            uint sp_before_pop = ctx.R13;
            uint pop_base = sp_before_pop;
            ctx.R4 = Read32(pop_base);
            ctx.R5 = Read32(pop_base + 0x4);
            ctx.R6 = Read32(pop_base + 0x8);
            ctx.R7 = Read32(pop_base + 0xc);
            uint return_address = Read32(pop_base + 0x10);
            Cycles -= SequentialSaving(pop_base, 5, false);
            ctx.R13 = sp_before_pop + 0x14;
            Cycles += JumpCycles(return_address, (return_address & 0x1) != 0);
            // Returning to the address the caller gave in LR goes to L_02092E39 to set Thumb state
            // from bit 0.
            if (((return_address & ~1u)) == restore_core)
                goto L_02092E39;
            uint return_target = return_address & ~1u;
            // A popped address matching one of this body's labels continues at that label.
            switch (return_target)
            {
                case 34155798: goto L_02092D16;
                case 34155842: goto L_02092D42;
                case 34155864: goto L_02092D58;
                case 34155870: goto L_02092D5E;
                case 34155894: goto L_02092D76;
                case 34155902: goto L_02092D7E;
                case 34155996: goto L_02092DDC;
                case 34156006: goto L_02092DE6;
                case 34156018: goto L_02092DF2;
                case 34156020: goto L_02092DF4;
                case 34156034: goto L_02092E02;
                case 34156046: goto L_02092E0E;
                case 34156086: goto L_02092E36;
                case 34156088: goto L_02092E38;
            }
            // Any other address inside this routine raises a jump error; an address outside it is
            // entered through IndirectJump followed by TailJump.
            if (return_target - 0x02092CFE < 0x156)
                throw Recomp.JumpError("FUN_02092CFC", 34156090u, return_address);
            uint saved_lr = ctx.R14;

            Recomp.IndirectJump(ctx, return_address);
            Recomp.TailJump(ctx, saved_lr, restore_core);
            L_02092E39:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((return_address & 0x1) << 5), 0xFF);
        }
    }
}
