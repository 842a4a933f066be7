/*
 * Fills one word inside each of a run of 48-byte records, working on a recompiled-CPU context
 * whose ctx registers and flags carry every argument and result. FUN_020730A0 writes one value
 * into a run of records, then writes a second value into a single record chosen through a word
 * table. FUN_020730F0 first builds ten words by calling FUN_020185E8, then copies them into a run
 * of records. Both routines push their saved registers on the guest stack at entry and pop them at
 * exit. They charge the shared Cycles counter per block and let the scheduler run pending events
 * at block starts. Resumes enter at labels through TakePendingResume, and on exit the popped
 * return address either returns, re-enters a label or goes to IndirectJump and TailJump.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0 = descriptor d, R1 = word table, R2 = record base. Records d[20] to
        /// d[20]+d[8]-1 get d[12]-1 in the word at byte offset d[4]*4, where d[n] is the word at
        /// byte n of d. Record d[20]+table[d[0]]-1 then gets d[16]-1 in the same word, but only
        /// when table[d[0]]-1 lies in 0 to d[8]-1.
        /// </summary>
        public static void FUN_020730A0(RecompContext ctx)
        {
            NoteEntry(0x020730A0);
            // Bit 0 is the Thumb marker, so clearing it lets the exit compare the popped address
            // with the caller's return address whatever the mode.
            uint return_target = ctx.R14 & ~1U;
            // A pending resume skips the prologue and continues at the block it names, with
            // registers already in the context.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020730C6)) goto L1;
                if (TakePendingResume(0x020730D4)) goto L2;
                if (TakePendingResume(0x020730EC)) goto L3;
            }
            Cycles += FetchCycles(0x020730A0, 16, true) + FetchCycles(0x020730C0, 3, true);
            NoteBlock(ctx, 0x020730A0);
            // Events are serviced only at block starts, so scheduler timing can lag by at most one
            // block.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020730A0);
            // Pushes R3–R7 and LR into the 24 bytes below SP, and SequentialSaving refunds the
            // cost of a six-word burst.
            uint tmp_1 = ctx.R13;
            uint tmp_2 = tmp_1 - 24;
            Write32(tmp_2 + 0, ctx.R3);
            Write32(tmp_2 + 4, ctx.R4);
            Write32(tmp_2 + 8, ctx.R5);
            Write32(tmp_2 + 12, ctx.R6);
            Write32(tmp_2 + 16, ctx.R7);
            Write32(tmp_2 + 20, ctx.R14);
            Cycles -= SequentialSaving(tmp_2, 6, true);
            ctx.R13 = tmp_1 - 24;
            // mov r3, r0
            ctx.R3 = ctx.R0;
            // Field 0 of the descriptor is scaled to a byte offset and used to index the table in
            // R1.
            ctx.R0 = Word(ctx.R3 + 0);
            // mov r7, r2
            ctx.R7 = ctx.R2;
            // lsl r0, r0, #0x02
            ctx.R0 = ctx.R0 << 2;
            // ldr r0, [r1, r0]
            ctx.R0 = Word(ctx.R1 + ctx.R0);
            // R12 keeps d[12]-1, the value written to every record in the loop.
            ctx.R1 = Word(ctx.R3 + 12);
            ctx.R6 = Word(ctx.R3 + 8);
            // sub r1, r1, #0x01
            ctx.R1 = ctx.R1 - 1U;
            // mov r12, r1
            ctx.R12 = ctx.R1;
            ctx.R1 = Word(ctx.R3 + 16);
            // sub r0, r0, #0x01
            ctx.R0 = ctx.R0 - 1U;
            // sub r1, r1, #0x01
            ctx.R1 = ctx.R1 - 1U;
            // LR can hold d[16]-1 because the return address was already pushed.
            ctx.R14 = ctx.R1;
            ctx.R1 = Word(ctx.R3 + 20);
            // R3 becomes the byte offset inside each record, d[4]*4.
            ctx.R3 = Word(ctx.R3 + 4);
            // mov r2, #0x00
            ctx.R2 = 0;
            // lsl r3, r3, #0x02
            ctx.R3 = ctx.R3 << 2;
            // The loop test runs before the first body, so a count d[8] of zero or below writes
            // nothing.
            Cycles += JumpCycles(0x020730D4, true);
            goto L2;
        L1:
            Cycles += FetchCycles(0x020730C0, 7, true);
            NoteBlock(ctx, 0x020730C6);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020730C6);
            // With first index d[20]=2, i=1 and base B, the store goes to B + 3*48 + R3.
            ctx.R5 = ctx.R2 + ctx.R1;
            // mov r4, #0x30
            ctx.R4 = 48;
            uint tmp_3 = ctx.R5 * ctx.R4;
            ctx.R4 = tmp_3;
            ctx.R5 = ctx.R7 + ctx.R4;
            ctx.R4 = ctx.R12;
            Write32(ctx.R3 + ctx.R5, ctx.R4);
            ctx.R2 = ctx.R2 + 1U;
        L2:
            Cycles += FetchCycles(0x020730C0, 2, true);
            uint tmp_4 = ctx.R2;
            uint tmp_5 = ctx.R6;
            uint tmp_6 = tmp_4 - tmp_5;
            ctx.N = (int)tmp_6 < 0;
            ctx.V = (int)((tmp_4 ^ tmp_5) & (tmp_4 ^ tmp_6)) < 0;
            // N != V after the subtraction is the signed less-than test, so the counter and count
            // are treated as signed.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x020730C6, true);
                goto L1;
            }
            Cycles += FetchCycles(0x020730C0, 2, true);
            uint tmp_7 = ctx.R0;
            uint tmp_8 = 0;
            uint tmp_9 = tmp_7 - tmp_8;
            ctx.N = (int)tmp_9 < 0;
            ctx.Z = tmp_9 == 0;
            ctx.C = tmp_7 >= tmp_8;
            ctx.V = (int)((tmp_7 ^ tmp_8) & (tmp_7 ^ tmp_9)) < 0;
            // A negative index skips the single write; for example, a table value of 0 gives R0 =
            // -1.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x020730EC, true);
                goto L3;
            }
            Cycles += FetchCycles(0x020730C0, 2, true);
            uint tmp_10 = ctx.R0;
            uint tmp_11 = ctx.R6;
            uint tmp_12 = tmp_10 - tmp_11;
            ctx.N = (int)tmp_12 < 0;
            ctx.Z = tmp_12 == 0;
            ctx.C = tmp_10 >= tmp_11;
            ctx.V = (int)((tmp_10 ^ tmp_11) & (tmp_10 ^ tmp_12)) < 0;
            // N == V is signed greater-or-equal, so an index at or past the count is skipped too.
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x020730EC, true);
                goto L3;
            }
            // Uses the same addressing as the loop, with the table-derived index in place of the
            // counter.
            Cycles += FetchCycles(0x020730E0, 6, true);
            ctx.R1 = ctx.R0 + ctx.R1;
            // mov r0, #0x30
            ctx.R0 = 48;
            uint tmp_13 = ctx.R1 * ctx.R0;
            ctx.R0 = tmp_13;
            uint tmp_14 = ctx.R7;
            uint tmp_15 = ctx.R0;
            uint tmp_16 = tmp_14 + tmp_15;
            ctx.N = (int)tmp_16 < 0;
            ctx.Z = tmp_16 == 0;
            ctx.C = tmp_16 < tmp_14;
            ctx.V = (int)((tmp_14 ^ tmp_16) & (tmp_15 ^ tmp_16)) < 0;
            ctx.R1 = tmp_16;
            ctx.R0 = ctx.R14;
            Write32(ctx.R3 + ctx.R1, ctx.R0);
        L3:
            uint tmp_20;
            // The do/while(false) lets the indirect path break out and still reach the CPSR update
            // at L5.
            do {
            Cycles += 1 + FetchCycles(0x020730E0, 1, true);
            uint tmp_18 = ctx.R13;
            uint tmp_19 = tmp_18;
            ctx.R3 = Read32(tmp_19 + 0);
            ctx.R4 = Read32(tmp_19 + 4);
            ctx.R5 = Read32(tmp_19 + 8);
            ctx.R6 = Read32(tmp_19 + 12);
            ctx.R7 = Read32(tmp_19 + 16);
            tmp_20 = Read32(tmp_19 + 20);
            Cycles -= SequentialSaving(tmp_19, 6, false);
            ctx.R13 = tmp_18 + 24;
            Cycles += JumpCycles(tmp_20, (tmp_20 & 1) != 0);
            // A popped address equal to the caller's return address is an ordinary return.
            if ((tmp_20 & ~1U) == return_target) goto L5;
            // A popped address at one of this routine's block starts re-enters it there; any other
            // address inside its span throws JumpError.
            switch (tmp_20 & ~1U)
            {
                case 0x020730C6: goto L1;
                case 0x020730D4: goto L2;
                case 0x020730EC: goto L3;
                default:
                    if ((tmp_20 & ~1U) >= 0x020730A2 && (tmp_20 & ~1U) <= 0x020730ED) throw JumpError("FUN_020730A0", 0x020730EC, tmp_20);
                    break;
            }
            uint tmp_21 = ctx.R14;
            // Any other target runs through IndirectJump. TailJump then receives the R14 value
            // from before the call along with return_target.
            IndirectJump(ctx, tmp_20);
            TailJump(ctx, tmp_21, return_target);
            break;
            } while (false);
        L5:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (tmp_20 & 1) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Inputs are R0 = descriptor d (words at bytes 0, 4 and 8), R1 = word table and R2 =
        /// record base. With v = table[d0], ten words are built from FUN_020185E8 calls on v. Slot
        /// k then goes to byte offset 12 of record d8+k, for k from 0 to d4-1.
        /// </summary>
        public static void FUN_020730F0(RecompContext ctx)
        {
            NoteEntry(0x020730F0);
            uint return_target = ctx.R14 & ~1U;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02073108)) goto L1;
                if (TakePendingResume(0x0207310C)) goto L2;
                if (TakePendingResume(0x02073112)) goto L3;
                if (TakePendingResume(0x02073118)) goto L4;
                if (TakePendingResume(0x02073122)) goto L5;
                if (TakePendingResume(0x02073136)) goto L6;
                if (TakePendingResume(0x02073148)) goto L7;
            }
            Cycles += FetchCycles(0x020730E0, 8, true) + FetchCycles(0x02073100, 4, true);
            NoteBlock(ctx, 0x020730F0);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020730F0);
            uint tmp_22 = ctx.R13;
            uint tmp_23 = tmp_22 - 20;
            Write32(tmp_23 + 0, ctx.R4);
            Write32(tmp_23 + 4, ctx.R5);
            Write32(tmp_23 + 8, ctx.R6);
            Write32(tmp_23 + 12, ctx.R7);
            Write32(tmp_23 + 16, ctx.R14);
            Cycles -= SequentialSaving(tmp_23, 5, true);
            ctx.R13 = tmp_22 - 20;
            // The 44-byte frame holds the incoming R2 at [sp+0], because R2 is reused, and ten
            // words at [sp+4] to [sp+43].
            ctx.R13 = ctx.R13 - 44;
            Write32(ctx.R13 + 0, ctx.R2);
            // ldr r2, [r0, #0x00]
            ctx.R2 = Word(ctx.R0 + 0);
            ctx.R6 = Word(ctx.R0 + 4);
            // lsl r2, r2, #0x02
            ctx.R2 = ctx.R2 << 2;
            // ldr r7, [r1, r2]
            ctx.R7 = Word(ctx.R1 + ctx.R2);
            // R4 keeps the first record index, and R6 keeps the record count.
            ctx.R4 = Word(ctx.R0 + 8);
            uint tmp_24 = ctx.R7;
            uint tmp_25 = 0;
            uint tmp_26 = tmp_24 + tmp_25;
            ctx.C = tmp_26 < tmp_24;
            ctx.V = (int)((tmp_24 ^ tmp_26) & (tmp_25 ^ tmp_26)) < 0;
            ctx.R0 = tmp_26;
            // The first call receives R0 = v and R1 = 10.
            uint tmp_27 = 10;
            ctx.N = (int)tmp_27 < 0;
            ctx.Z = tmp_27 == 0;
            ctx.R1 = tmp_27;
            Cycles += JumpCycles(0x020185E8, false);
            // The return address has bit 0 set so the callee returns in Thumb state. An unwind
            // that cannot resume here leaves at once.
            ctx.R14 = 0x02073109;
            PushActiveCall(0x02073108);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02073108)) return;
        L1:
            Cycles += FetchCycles(0x02073100, 2, true);
            // Slot 0 holds the R1 left by the first call, not its R0.
            Write32(ctx.R13 + 4, ctx.R1);
            // mov r5, #0x01
            ctx.R5 = 1;
        L2:
            Cycles += FetchCycles(0x02073100, 3, true);
            NoteBlock(ctx, 0x0207310C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0207310C);
            // mov r1, #0x01
            ctx.R1 = 1;
            // mov r2, #0x00
            ctx.R2 = 0;
            Cycles += JumpCycles(0x02073118, true);
            goto L4;
        L3:
            Cycles += FetchCycles(0x02073100, 3, true);
            NoteBlock(ctx, 0x02073112);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02073112);
            // mov r0, #0x0A
            ctx.R0 = 10;
            uint tmp_28 = ctx.R0 * ctx.R1;
            ctx.R1 = tmp_28;
            ctx.R2 = ctx.R2 + 1U;
        L4:
            Cycles += FetchCycles(0x02073100, 2, true);
            uint tmp_29 = ctx.R2;
            uint tmp_30 = ctx.R5;
            uint tmp_31 = tmp_29 - tmp_30;
            ctx.N = (int)tmp_31 < 0;
            ctx.V = (int)((tmp_29 ^ tmp_30) & (tmp_29 ^ tmp_31)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02073112, true);
                goto L3;
            }
            Cycles += FetchCycles(0x02073100, 2, true) + FetchCycles(0x02073120, 1, true);
            uint tmp_32 = ctx.R7;
            uint tmp_33 = 0;
            uint tmp_34 = tmp_32 + tmp_33;
            ctx.N = (int)tmp_34 < 0;
            ctx.Z = tmp_34 == 0;
            ctx.C = tmp_34 < tmp_32;
            ctx.V = (int)((tmp_32 ^ tmp_34) & (tmp_33 ^ tmp_34)) < 0;
            ctx.R0 = tmp_34;
            Cycles += JumpCycles(0x020185E8, false);
            // Each later call gets R0 = v and R1 = 10^R5.
            ctx.R14 = 0x02073123;
            PushActiveCall(0x02073122);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02073122)) return;
        L5:
            Cycles += FetchCycles(0x02073120, 6, true);
            // lsl r2, r5, #0x02
            ctx.R2 = ctx.R5 << 2;
            ctx.R1 = ctx.R13 + 4;
            ctx.R5 = ctx.R5 + 1U;
            // R0 is stored at sp+4+R5*4 with R5 read before the increment, so slots 1 to 9 are
            // filled and the loop stops once R5 reaches 10.
            Write32(ctx.R1 + ctx.R2, ctx.R0);
            uint tmp_35 = ctx.R5;
            uint tmp_36 = 10;
            uint tmp_37 = tmp_35 - tmp_36;
            ctx.N = (int)tmp_37 < 0;
            ctx.V = (int)((tmp_35 ^ tmp_36) & (tmp_35 ^ tmp_37)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x0207310C, true);
                goto L2;
            }
            Cycles += FetchCycles(0x02073120, 4, true);
            // mov r3, #0x00
            ctx.R3 = 0;
            // mov r2, r1
            ctx.R2 = ctx.R1;
            // mov r7, #0x30
            ctx.R7 = 48;
            Cycles += JumpCycles(0x02073148, true);
            goto L7;
        L6:
            Cycles += FetchCycles(0x02073120, 5, true) + FetchCycles(0x02073140, 4, true);
            NoteBlock(ctx, 0x02073136);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02073136);
            ctx.R0 = ctx.R3 << 2;
            ctx.R5 = ctx.R3 + ctx.R4;
            // Slot R3 is read and then written to record R3+R4. For example, R4=2 and R3=1 store
            // slot 1 at base + 3*48 + 12.
            ctx.R1 = Word(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R5;
            // ldr r5, [r13, #0x00]
            ctx.R5 = Word(ctx.R13 + 0);
            uint tmp_38 = ctx.R7 * ctx.R0;
            ctx.R0 = tmp_38;
            ctx.R0 = ctx.R5 + ctx.R0;
            Write32(ctx.R0 + 12, ctx.R1);
            ctx.R3 = ctx.R3 + 1U;
        L7:
            uint tmp_45;
            do {
            Cycles += FetchCycles(0x02073140, 2, true);
            uint tmp_40 = ctx.R3;
            uint tmp_41 = ctx.R6;
            uint tmp_42 = tmp_40 - tmp_41;
            ctx.N = (int)tmp_42 < 0;
            ctx.Z = tmp_42 == 0;
            ctx.C = tmp_40 >= tmp_41;
            ctx.V = (int)((tmp_40 ^ tmp_41) & (tmp_40 ^ tmp_42)) < 0;
            // This is a signed count check, so a record count of zero or below copies nothing.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02073136, true);
                goto L6;
            }
            Cycles += 1 + FetchCycles(0x02073140, 2, true);
            // The local frame is released before the five saved registers are popped from above
            // it.
            ctx.R13 = ctx.R13 + 44;
            uint tmp_43 = ctx.R13;
            uint tmp_44 = tmp_43;
            ctx.R4 = Read32(tmp_44 + 0);
            ctx.R5 = Read32(tmp_44 + 4);
            ctx.R6 = Read32(tmp_44 + 8);
            ctx.R7 = Read32(tmp_44 + 12);
            tmp_45 = Read32(tmp_44 + 16);
            Cycles -= SequentialSaving(tmp_44, 5, false);
            ctx.R13 = tmp_43 + 20;
            Cycles += JumpCycles(tmp_45, (tmp_45 & 1) != 0);
            // Exit follows the same return, re-entry and indirect-jump rules as FUN_020730A0, with
            // this routine's own block addresses.
            if ((tmp_45 & ~1U) == return_target) goto L8;
            switch (tmp_45 & ~1U)
            {
                case 0x0207310C: goto L2;
                case 0x02073112: goto L3;
                case 0x02073118: goto L4;
                case 0x02073136: goto L6;
                case 0x02073148: goto L7;
                default:
                    if ((tmp_45 & ~1U) >= 0x020730F2 && (tmp_45 & ~1U) <= 0x0207314F) throw JumpError("FUN_020730F0", 0x0207314E, tmp_45);
                    break;
            }
            uint tmp_46 = ctx.R14;
            IndirectJump(ctx, tmp_45);
            TailJump(ctx, tmp_46, return_target);
            break;
            } while (false);
        L8:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (tmp_45 & 1) << 5, 0xFF);
            return;
        }
    }
}
