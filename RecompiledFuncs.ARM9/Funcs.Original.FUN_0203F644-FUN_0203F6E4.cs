/*
 * Two emulated Thumb routines each fill up to six 48-byte records from a table of 24-byte rows and
 * return one less than the number of rows they copied. Each routine pushes its saved registers and
 * keeps the incoming R1 as a starting row index. It calls FUN_0206BF90 first to get the record
 * array base, then once per copied record to get an address whose word at +112 it sets. Both read
 * the row table pointer from 0x21324d0+72 and a row limit from 0x21324d0+36. Fetch and jump cycles
 * are added to Scheduler.Cycles as blocks run, and pending events are handled at block entries and
 * loop heads.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static unsafe partial class Original
    {
        /// <summary>
        /// Loops R4 over 0..5. For each row it writes 1 to record +16, then skips the row if the
        /// row's signed byte at +16 is -1 or if R1+R4 is not below the limit. Otherwise it copies
        /// the row's first two words into the record, sets either record +40 or the callee's +112
        /// word from the row's third word, and clears +16 again.
        /// </summary>
        public static void FUN_0203F644(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203f644);
            // Return address with the Thumb bit cleared; the epilogue compares the popped return
            // address against it to decide whether to return normally.
            uint lr_4 = ctx.R14 & 4294967294u;
            // On re-entry with a pending resume, jumps to the first listed address that
            // TakePendingResume accepts, each a call return point or branch target here, so the
            // prologue and stack writes are not repeated.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x203f64e)) goto L_0203f64e;
                if (Recomp.TakePendingResume(0x203f666)) goto L_0203f666;
                if (Recomp.TakePendingResume(0x203f6ae)) goto L_0203f6ae;
                if (Recomp.TakePendingResume(0x203f6c8)) goto L_0203f6c8;
                if (Recomp.TakePendingResume(0x203f6ca)) goto L_0203f6ca;
                if (Recomp.TakePendingResume(0x203f6d4)) goto L_0203f6d4;
            }
            // Charges fetch cycles for the block before running it; the same pattern precedes
            // every block below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f640, 5, true);
            Recomp.NoteBlock(ctx, 0x203f644);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203f644);
            // PUSH {R4-R7, LR}: five words stored upward from SP-20, the last being the return
            // address that the epilogue pops into ldm_14.
            uint addr_4 = ctx.R13;
            uint addr_3 = addr_4 - 20;
            Memory.Write32(addr_3, ctx.R4);
            Memory.Write32(addr_3 + 4, ctx.R5);
            Memory.Write32(addr_3 + 8, ctx.R6);
            Memory.Write32(addr_3 + 12, ctx.R7);
            Memory.Write32(addr_3 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 5, true);
            ctx.R13 = addr_4 - 20;
            // Reserves a 20-byte frame: [SP] holds the incoming R1, [SP+4] the counter, [SP+8] the
            // record base, and [SP+12] and [SP+16] the value -1 used in comparisons.
            ctx.R13 -= 20;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf90, true);
            ctx.R14 = 0x203f64f;
            Recomp.PushActiveCall(0x203f64e);
            // R0 reaches the callee unchanged from the caller; the returned R0 is kept at [SP+8]
            // as the base of the 48-byte records.
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding and TryResumeAt does not accept this return point, the
            // routine returns at once, leaving its pushed registers and frame on the emulated
            // stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f64e)) return;
            L_0203f64e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f640, 9, true)               + CPUTiming.FetchCycles(0x203f660, 3, true);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 0;
            // R0 becomes 0xFFFFFFFF, so the counter at [SP+4] starts at -1; after three processed
            // rows it reads 2.
            ctx.R0 = ~ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 24;
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R4 = 0;
            // R6 = 24 * incoming R1, the byte offset of the starting row; with R1 = 3 it is 72.
            uint mul_0 = ctx.R1 * ctx.R6;
            ctx.R6 = mul_0;
            // Both sentinel slots get -1, read back from [SP+4] before that counter changes.
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
        // Loop head for R4 = 0..5; also a resume and pop target, and pending events are checked
        // here once per iteration.
        L_0203f666:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f660, 13, true)               + CPUTiming.FetchCycles(0x203f680, 6, true);
            Recomp.NoteBlock(ctx, 0x203f666);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203f666);
            ctx.R0 = 48;
            ctx.R1 = ctx.R4;
            uint mul_2 = ctx.R0 * ctx.R1;
            ctx.R1 = mul_2;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R7 = ctx.R4;
            // R5 = record base + 48 * R4; for R4 = 2 that is base + 96.
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = 1;
            // Writes 1 to record +16 before any check, so a row skipped below leaves it at 1; only
            // the processed path clears it again.
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f6e0);
            ctx.R0 = 0x21324d0;
            ctx.R0 = Loads.Word(ctx.R0 + 72);
            // R1 = table + R6 + 24 * R4, the current row; with a starting index of 3 and R4 = 2 it
            // is table + 72 + 48 = table + 120.
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = 24;
            uint mul_3 = ctx.R0 * ctx.R7;
            ctx.R7 = mul_3;
            ctx.R1 = ctx.R1 + ctx.R7;
            ctx.R0 = 16;
            // The row's byte at +16 is sign-extended, so a stored 0xFF equals the -1 at [SP+12]
            // and the row is skipped.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint sub_0 = ctx.R2 - ctx.R0;
            ctx.Z = sub_0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f6d4, true);
                goto L_0203f6d4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f680, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f6e0);
            ctx.R2 = 0x21324d0;
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R2 = Loads.Word(ctx.R2 + 36);
            // Row number R1+R4 is compared signed against the limit word; rows at or past it are
            // skipped. With a start of 3 and limit 7, R4 = 0..3 are processed and R4 = 4 and 5
            // skipped.
            ctx.R0 = ctx.R0 + ctx.R4;
            var or_2 = ctx.R0;
            var add_0 = ctx.R2;
            uint sbc_0 = or_2 - add_0;
            ctx.N = (int)sbc_0 < 0;
            ctx.V = (int)((or_2 ^ add_0) & (or_2 ^ sbc_0)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f6d4, true);
                goto L_0203f6d4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f680, 4, true)               + CPUTiming.FetchCycles(0x203f6a0, 7, true);
            // Copies the row's words at +0 and +4 into the record at +32 and +36; the row address
            // is rebuilt from 0x21324d0+72 rather than reusing R1.
            ctx.R0 = Loads.Word(ctx.R1);
            Memory.Write32(ctx.R5 + 32, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f6e0);
            ctx.R0 = 0x21324d0;
            ctx.R0 = Loads.Word(ctx.R0 + 72);
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            Memory.Write32(ctx.R5 + 36, ctx.R0);
            // CMN with zero only puts R5 into R0 as the call's argument; each later branch sets
            // the flags it tests before testing them.
            var cmn_0 = ctx.R5;
            uint cmn_1 = 0;
            uint cmn_2 = cmn_0 + cmn_1;
            ctx.N = (int)cmn_2 < 0;
            ctx.Z = cmn_2 == 0;
            ctx.C = cmn_2 < cmn_0;
            ctx.V = (int)((cmn_0 ^ cmn_2) & (cmn_1 ^ cmn_2)) < 0;
            ctx.R0 = cmn_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf90, true);
            ctx.R14 = 0x203f6af;
            Recomp.PushActiveCall(0x203f6ae);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f6ae)) return;
            L_0203f6ae:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f6a0, 9, true)               + CPUTiming.FetchCycles(0x203f6c0, 1, true);
            ctx.R1 = 0;
            // Clears the word at +112 of the address FUN_0206BF90 returned, before it may be set
            // to 1 below.
            Memory.Write32(ctx.R0 + 112, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f6e0);
            ctx.R1 = 0x21324d0;
            ctx.R1 = Loads.Word(ctx.R1 + 72);
            ctx.R1 = ctx.R6 + ctx.R1;
            ctx.R1 = ctx.R7 + ctx.R1;
            ctx.R2 = Loads.Word(ctx.R1 + 8);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            uint sub_1 = ctx.R2 - ctx.R1;
            ctx.Z = sub_1 == 0;
            // If the row's word at +8 is not -1 it is stored into record +40; if it is -1, record
            // +40 is left as it was and the returned address's +112 word becomes 1 instead.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f6c8, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203f6c0, 3, true);
                ctx.R1 = 1;
                Memory.Write32(ctx.R0 + 112, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f6ca, true);
                goto L_0203f6ca;
            }
        L_0203f6c8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f6c0, 1, true);
            Memory.Write32(ctx.R5 + 40, ctx.R2);
        L_0203f6ca:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f6c0, 5, true);
            ctx.R0 = 0;
            // Clears record +16 and increments the counter at [SP+4]; only rows reaching this
            // point are counted.
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
        L_0203f6d4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f6c0, 3, true);
            // Loops back while R4 < 6 signed, giving six iterations for R4 = 0..5.
            ctx.R4 = ctx.R4 + 1;
            var cmp_0 = ctx.R4;
            uint cmp_1 = 6;
            var cmp_2 = cmp_0 - cmp_1;
            ctx.N = (int)cmp_2 < 0;
            ctx.Z = cmp_2 == 0;
            ctx.C = cmp_0 >= cmp_1;
            ctx.V = (int)((cmp_0 ^ cmp_1) & (cmp_0 ^ cmp_2)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f666, true);
                goto L_0203f666;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203f6c0, 3, true);
            // Returns the counter in R0: -1 if no row was processed, up to 5 if all six were.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // Drops the 20-byte frame, then POP {R4-R7, PC} restores the saved registers and takes
            // the return address into ldm_14.
            ctx.R13 = ctx.R13 + 20;
            var addr_6 = ctx.R13;
            uint addr_7 = addr_6;
            ctx.R4 = Memory.Read32(addr_7);
            ctx.R5 = Memory.Read32(addr_7 + 4);
            ctx.R6 = Memory.Read32(addr_7 + 8);
            ctx.R7 = Memory.Read32(addr_7 + 12);
            uint ldm_14 = Memory.Read32(addr_7 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_7, 5, false);
            ctx.R13 = addr_6 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(ldm_14, (ldm_14 & 1) != 0);
            // The usual case: the popped address equals the entry LR, so control returns to the
            // caller.
            if ((ldm_14 & 4294967294u) == lr_4) goto L_return;
            // A popped address equal to one of this routine's own branch targets continues there.
            switch (ldm_14 & 4294967294u) {
                case 0x203f666: goto L_0203f666;
                case 0x203f6c8: goto L_0203f6c8;
                case 0x203f6ca: goto L_0203f6ca;
                case 0x203f6d4: goto L_0203f6d4;
                default: break;
            }
            // Any other address from 0x203f646 through 0x203f6e3 lies inside this routine without
            // a label, so it is reported as a jump error.
            if ((ldm_14 & 4294967294u) - 0x203f646 < 0x9e) {
                throw Recomp.JumpError("FUN_0203F644", 0x203f6de, ldm_14);
            }
            // Addresses outside the routine go through IndirectJump, with the LR captured just
            // before it and the entry return address passed to TailJump.
            uint lr_5 = ctx.R14;
            Recomp.IndirectJump(ctx, ldm_14);
            Recomp.TailJump(ctx, lr_5, lr_4);
        L_return:;
            // Sets CPSR bit 5 (Thumb) from bit 0 of the return address and keeps the other bits.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ldm_14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Same six-record loop as FUN_0203F644 with a 16-byte frame and R7 as the row offset, but
        /// it has no signed-byte check and writes 1 to record +16 only for rows whose number R1+R4
        /// is not below the limit; those rows are neither copied nor counted.
        /// </summary>
        public static void FUN_0203F6E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203f6e4);
            uint lr_4 = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x203f6ee)) goto L_0203f6ee;
                if (Recomp.TakePendingResume(0x203f704)) goto L_0203f704;
                if (Recomp.TakePendingResume(0x203f720)) goto L_0203f720;
                if (Recomp.TakePendingResume(0x203f74c)) goto L_0203f74c;
                if (Recomp.TakePendingResume(0x203f766)) goto L_0203f766;
                if (Recomp.TakePendingResume(0x203f768)) goto L_0203f768;
                if (Recomp.TakePendingResume(0x203f772)) goto L_0203f772;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f6e0, 5, true);
            Recomp.NoteBlock(ctx, 0x203f6e4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203f6e4);
            uint addr_10 = ctx.R13;
            // PUSH {R3-R7, LR}: six words from SP-24; R3 is saved as well and is restored by the
            // epilogue.
            uint addr_11 = addr_10 - 24;
            Memory.Write32(addr_11, ctx.R3);
            Memory.Write32(addr_11 + 4, ctx.R4);
            Memory.Write32(addr_11 + 8, ctx.R5);
            Memory.Write32(addr_11 + 12, ctx.R6);
            Memory.Write32(addr_11 + 16, ctx.R7);
            Memory.Write32(addr_11 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_11, 6, true);
            ctx.R13 = addr_10 - 24;
            // 16-byte frame: [SP] incoming R1, [SP+4] counter, [SP+8] record base, [SP+12] the -1
            // compared against each row's +8 word.
            ctx.R13 -= 16;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf90, true);
            ctx.R14 = 0x203f6ef;
            Recomp.PushActiveCall(0x203f6ee);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f6ee)) return;
            L_0203f6ee:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f6e0, 9, true)               + CPUTiming.FetchCycles(0x203f700, 2, true);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 0;
            // Counter starts at -1, as in the first routine.
            ctx.R0 = ~ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 24;
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R4 = 0;
            // R7 = 24 * incoming R1, the starting row's byte offset into the table.
            uint mul_1 = ctx.R1 * ctx.R7;
            ctx.R7 = mul_1;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
        L_0203f704:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f700, 6, true);
            Recomp.NoteBlock(ctx, 0x203f704);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203f704);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f780);
            ctx.R0 = 0x21324d0;
            ctx.R1 = Loads.Word(ctx.R0 + 36);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + ctx.R4;
            // Tests limit > R1+R4 signed; only then is the row processed. With limit 7 and a start
            // of 5, R4 = 0 and 1 are processed and R4 = 2..5 take the other path.
            var cmp_3 = ctx.R1;
            var cmp_4 = ctx.R0;
            var sub_2 = cmp_3 - cmp_4;
            ctx.N = (int)sub_2 < 0;
            ctx.Z = sub_2 == 0;
            ctx.V = (int)((cmp_3 ^ cmp_4) & (cmp_3 ^ sub_2)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f720, true);
                goto L_0203f720;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f700, 8, true);
            ctx.R0 = 48;
            ctx.R1 = ctx.R4;
            uint mul_3 = ctx.R0 * ctx.R1;
            ctx.R1 = mul_3;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = 1;
            // Out-of-range rows get 1 at record +16 and go straight to the loop increment, leaving
            // the counter unchanged.
            Memory.Write32(ctx.R1 + 16, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203f772, true);
            goto L_0203f772;
        L_0203f720:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f720, 16, true)               + CPUTiming.FetchCycles(0x203f740, 6, true);
            ctx.R0 = 24;
            ctx.R6 = ctx.R4;
            // R6 = 24 * R4 (row step in the table) and R5 = base + 48 * R4 (record address); R4 =
            // 3 gives 72 and base + 144.
            uint mul_4 = ctx.R0 * ctx.R6;
            ctx.R6 = mul_4;
            ctx.R0 = 48;
            ctx.R1 = ctx.R4;
            uint mul_5 = ctx.R0 * ctx.R1;
            ctx.R1 = mul_5;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R5 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f780);
            ctx.R0 = 0x21324d0;
            ctx.R0 = Loads.Word(ctx.R0 + 72);
            ctx.R0 = ctx.R7 + ctx.R0;
            // Row address is table + R7 + R6; its words at +0 and +4 go into the record at +32 and
            // +36.
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
            Memory.Write32(ctx.R5 + 32, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f780);
            ctx.R0 = 0x21324d0;
            ctx.R0 = Loads.Word(ctx.R0 + 72);
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            Memory.Write32(ctx.R5 + 36, ctx.R0);
            // Only puts R5 into R0 for the call, as in the first routine.
            var cmn_3 = ctx.R5;
            uint cmn_4 = 0;
            uint cmn_5 = cmn_3 + cmn_4;
            ctx.N = (int)cmn_5 < 0;
            ctx.Z = cmn_5 == 0;
            ctx.C = cmn_5 < cmn_3;
            ctx.V = (int)((cmn_3 ^ cmn_5) & (cmn_4 ^ cmn_5)) < 0;
            ctx.R0 = cmn_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf90, true);
            ctx.R14 = 0x203f74d;
            Recomp.PushActiveCall(0x203f74c);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f74c)) return;
            L_0203f74c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f740, 10, true);
            ctx.R1 = 0;
            // Same +112 and +40 handling as the first routine, with the -1 read from [SP+12].
            Memory.Write32(ctx.R0 + 112, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f780);
            ctx.R1 = 0x21324d0;
            ctx.R1 = Loads.Word(ctx.R1 + 72);
            ctx.R1 = ctx.R7 + ctx.R1;
            ctx.R1 = ctx.R6 + ctx.R1;
            ctx.R2 = Loads.Word(ctx.R1 + 8);
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            uint sub_3 = ctx.R2 - ctx.R1;
            ctx.Z = sub_3 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f766, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203f760, 3, true);
                ctx.R1 = 1;
                Memory.Write32(ctx.R0 + 112, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f768, true);
                goto L_0203f768;
            }
        L_0203f766:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f760, 1, true);
            Memory.Write32(ctx.R5 + 40, ctx.R2);
        L_0203f768:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f760, 5, true);
            ctx.R0 = 0;
            // Processed rows end with record +16 cleared and the counter incremented.
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
        L_0203f772:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f760, 3, true);
            // Loops while R4 < 6 signed.
            ctx.R4 = ctx.R4 + 1;
            var cmp_5 = ctx.R4;
            uint cmp_6 = 6;
            var cmp_7 = cmp_5 - cmp_6;
            ctx.N = (int)cmp_7 < 0;
            ctx.Z = cmp_7 == 0;
            ctx.C = cmp_5 >= cmp_6;
            ctx.V = (int)((cmp_5 ^ cmp_6) & (cmp_5 ^ cmp_7)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f704, true);
                goto L_0203f704;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203f760, 3, true);
            // R0 returns the number of processed rows minus one.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // Drops the 16-byte frame; R3-R7 and the return address are popped from the next 24
            // bytes.
            ctx.R13 = ctx.R13 + 16;
            var addr_13 = ctx.R13;
            uint addr_14 = addr_13;
            ctx.R3 = Memory.Read32(addr_14);
            ctx.R4 = Memory.Read32(addr_14 + 4);
            ctx.R5 = Memory.Read32(addr_14 + 8);
            ctx.R6 = Memory.Read32(addr_14 + 12);
            ctx.R7 = Memory.Read32(addr_14 + 16);
            uint ldm_15 = Memory.Read32(addr_14 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_14, 6, false);
            ctx.R13 = addr_13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(ldm_15, (ldm_15 & 1) != 0);
            // Normal return, or a jump to one of this routine's labels, as in the first routine.
            if ((ldm_15 & 4294967294u) == lr_4) goto L_return;
            switch (ldm_15 & 4294967294u) {
                case 0x203f704: goto L_0203f704;
                case 0x203f720: goto L_0203f720;
                case 0x203f766: goto L_0203f766;
                case 0x203f768: goto L_0203f768;
                case 0x203f772: goto L_0203f772;
                default: break;
            }
            // Unlabelled addresses from 0x203f6e6 through 0x203f783 raise a jump error; others go
            // through IndirectJump and TailJump.
            if ((ldm_15 & 4294967294u) - 0x203f6e6 < 0x9e) {
                throw Recomp.JumpError("FUN_0203F6E4", 0x203f77c, ldm_15);
            }
            uint lr_5 = ctx.R14;
            Recomp.IndirectJump(ctx, ldm_15);
            Recomp.TailJump(ctx, lr_5, lr_4);
        L_return:;
            // Sets the Thumb bit from bit 0 of the return address, as in FUN_0203F644.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ldm_15 & 1u) << 5), 255);
        }
    }
}
