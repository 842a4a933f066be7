/*
 * Runs one emulated ARM routine over the guest registers in ctx and guest memory, charging
 * scheduler cycles for each block as it runs. With a nonzero R0 it fills a word table whose
 * pointer sits at offset 0x38 of the block at the base constant 36154744. If that pointer is still
 * zero, it gets a table from FUN_02026C94 and builds one value for each of R1 entries through
 * FUN_02026998, FUN_02026E04 and FUN_0202B1A4. With R0 zero and a table present, it passes every
 * entry, last first, to FUN_020D3C24, hands the table to FUN_02026CE8 and clears the pointer. Each
 * call site records a resume address so an unwinding callee can reenter at the matching label, and
 * the exit pops the saved registers and routes the return address.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as the build-or-release selector, R1 as the entry count, R2 as a word stored at
        /// base+0x34 on both paths, and R13 as the stack pointer.
        /// </summary>
        public static void FUN_020D3CC4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020D3CC4);
            // Keeps the caller's return address with bit 0 cleared, read before any call
            // overwrites R14; the exit compares the popped return address against it to tell an
            // ordinary return from any other target.
            var gateLR = ctx.R14 & ~1u;
            // When a resume is pending, execution enters at the first listed label that
            // TakePendingResume accepts instead of at the top. The list holds the label after each
            // call plus branch targets, so entering there skips the prologue and the R5 setup.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3CD0)) goto L_020D3CD0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3CE8)) goto L_020D3CE8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3CEC)) goto L_020D3CEC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3CF8)) goto L_020D3CF8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D00)) goto L_020D3D00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D08)) goto L_020D3D08;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D0E)) goto L_020D3D0E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D22)) goto L_020D3D22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D42)) goto L_020D3D42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D44)) goto L_020D3D44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D4E)) goto L_020D3D4E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D5E)) goto L_020D3D5E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D68)) goto L_020D3D68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D72)) goto L_020D3D72;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D74)) goto L_020D3D74;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D80)) goto L_020D3D80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D3D86)) goto L_020D3D86;
            }

            // Charges the fetch cost of the five-instruction entry block before running it.
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CC0, 5, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D3CC4);

            // Lets the scheduler run due events once the cycle count reaches NextEvent; the loop
            // heads at 0x020D3D00 and 0x020D3D68 repeat this check, so long tables still service
            // events on each pass.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D3CC4);

                // Pushes R3–R7 and R14 as six words below the stack pointer, with R3 at the lowest
                // address, in the order the exit reads them back.
                uint var_r13 = ctx.R13;
                NTRModern.ARM9.Memory.Write32((uint)(var_r13 - 0x18), ctx.R3);
                NTRModern.ARM9.Memory.Write32((uint)(var_r13 - 0x14), ctx.R4);
                NTRModern.ARM9.Memory.Write32((uint)(var_r13 - 0x10), ctx.R5);
                NTRModern.ARM9.Memory.Write32((uint)(var_r13 - 0xC), ctx.R6);
                NTRModern.ARM9.Memory.Write32((uint)(var_r13 - 0x8), ctx.R7);
                NTRModern.ARM9.Memory.Write32((uint)(var_r13 - 0x4), ctx.R14);
                // Credits back the cycles that SequentialSaving reports for storing six words in a
                // row from the lowest slot.
                NTRModern.ARM9.Scheduler.Cycles -= (int)LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(var_r13 - 0x18), 6, true);

            // The first subtraction moves R13 over the 24 pushed bytes; the second reserves 24
            // more bytes whose six words carry the extra arguments for FUN_0202B1A4 and are
            // dropped again at the exit.
            ctx.R13 = var_r13 - 24;
            ctx.R13 = (uint)(ctx.R13 - 24);
            ctx.R5 = 1U;
            // R5 becomes 1 only when R1 is exactly 12: R1 = 12 gives sub_4 = 0 and R5 = 1, while
            // R1 = 4 leaves R5 = 0. R5 later picks both the word loaded into R7 and the last stack
            // argument.
            var sub_4 = ctx.R1 - 12U;
            ctx.Z = sub_4 == 0U;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3CD0, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CC0, 1, true);
                ctx.R5 = 0U;
            }
            L_020D3CD0:;
            // From here R4 holds the block base for the rest of the build branch and the whole
            // release branch; loading that constant is charged as a word read at 0x020D3D8C.
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CC0, 5, true); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D8C);
            ctx.R4 = 36154744U;
            // Z is taken from the incoming R0 before R0 is replaced by the table pointer at
            // base+0x38, so the branch below tests the argument while R0 carries the pointer into
            // either path.
            var cond_d0 = ctx.R0;
            ctx.Z = cond_d0 == 0U;
            // R2 is stored at base+0x34 whichever path follows.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 0x34), ctx.R2);
            ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 0x38));
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D5E, true);
                goto L_020D3D5E;
            }
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CC0, 2, true);
            // A nonzero table pointer means a table is already built, so a second build request
            // returns at once without touching it.
            var cmp_da = ctx.R0;
            var tmp_da = cmp_da - 0U;
            ctx.N = (int)tmp_da < 0;
            ctx.Z = tmp_da == 0U;
            ctx.C = cmp_da >= 0U;
            ctx.V = (int)((cmp_da ^ 0U) & (cmp_da ^ tmp_da)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D86, true);
                goto L_020D3D86;
            }
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CC0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CE0, 1, true));
            var cond_f9 = ctx.R5;
            ctx.Z = cond_f9 == 0U;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3CE8, true);
                goto L_020D3CE8;
            }
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CE0, 3, true); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D90);
            // With R5 set, R7 reads the word at offset 0x6C of the second constant block;
            // otherwise the path at 0x020D3CE8 reads offset 0x64. R7 is not changed again and
            // becomes the first stack argument of every FUN_0202B1A4 call.
            ctx.R0 = 34679368U;
            ctx.R7 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x6C));
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3CEC, true);
            goto L_020D3CEC;
        L_020D3CE8:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CE0, 2, true); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D90);
            ctx.R0 = 34679368U;
            ctx.R7 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x64));
        L_020D3CEC:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CE0, 6, true); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D8C);
            ctx.R0 = 36154744U;
            // The count goes to base+0x50, and the loop below reads it back from memory on each
            // pass instead of keeping R1.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 0x50), ctx.R1);
            ctx.R0 = ctx.R1 << 2;
            var and_11e = ctx.R0;
            var zero_11e = 0U;
            // R0 = 0 - (R1 << 2), the negated byte size of R1 words: R1 = 3 gives 12 and R0 =
            // 0xFFFFFFF4. C is set only when R1 << 2 is zero.
            var rsb_11e = zero_11e - and_11e;
            ctx.N = (int)rsb_11e < 0;
            ctx.Z = rsb_11e == 0U;
            ctx.C = zero_11e >= and_11e;
            ctx.V = (int)((zero_11e ^ and_11e) & (zero_11e ^ rsb_11e)) < 0;
            ctx.R0 = rsb_11e;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026C94, true);
            // The return address is the resume label 0x020D3CF8 with bit 0 set for Thumb state;
            // PushActiveCall records the same address so an unwind can resume there.
            ctx.R14 = 0x020D3CF9U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D3CF8);
            Funcs.FUN_02026C94(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While unwinding, returns unless TryResumeAt accepts this call's resume address;
            // every call below follows the same pattern.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D3CF8))
                return;
            L_020D3CF8:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3CE0, 4, true); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D8C);
            ctx.R1 = 36154744U;
            ctx.R4 = 0U;
            // FUN_02026C94's R0 result becomes the table pointer, and R4 restarts at zero as the
            // entry index before the jump to the loop test, so a count of zero or less builds
            // nothing.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R1 + 0x38), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D4E, true);
            goto L_020D3D4E;
        L_020D3D00:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D00, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D3D00);

            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D3D00);

            // ~127 is 0xFFFFFF80, that is -128 as a signed word, passed in R0 to FUN_02026998.
            ctx.R0 = 127U;
            var add_25a = ~ctx.R0;
            ctx.N = (int)add_25a < 0;
            ctx.Z = add_25a == 0U;
            ctx.R0 = add_25a;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020D3D09U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D3D08);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D3D08))
                return;
            L_020D3D08:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D00, 3, true);
            // Adding zero copies the result into R6 with flags; R0 still holds the same value and
            // serves as the argument to FUN_02026E04.
            var add_263 = ctx.R0;
            var add_264 = 0U;
            var add_265 = add_263 + add_264;
            ctx.N = (int)add_265 < 0;
            ctx.Z = add_265 == 0U;
            ctx.C = add_265 < add_263;
            ctx.V = (int)((add_263 ^ add_265) & (add_264 ^ add_265)) < 0;
            ctx.R6 = add_265;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020D3D0FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D3D0E);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D3D0E))
                return;
            L_020D3D0E:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D00, 6, true);
            // The R0 result of FUN_02026E04 is used as an address: 128 is written there and 1 at
            // the next word.
            ctx.R1 = 128U;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1U;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 0x4), ctx.R1);
            // When FUN_02026998 returned zero, FUN_0202B1A4 is skipped and the zero in R6 is
            // stored as this entry.
            var cond_26d = ctx.R6;
            ctx.Z = cond_26d == 0U;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D44, true);
                goto L_020D3D44;
            }
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D00, 3, true);
            // R0 is 3 when R5 is set and 2 otherwise; it becomes the sixth stack word for
            // FUN_0202B1A4.
            ctx.R0 = 3U;
            var cond_275 = ctx.R5;
            ctx.Z = cond_275 == 0U;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D22, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D20, 1, true);
                ctx.R0 = 2U;
            }
            L_020D3D22:;
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D20, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D40, 1, true)); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D8C);
            ctx.R1 = 36154744U;
            // Fills the reserved stack words as FUN_0202B1A4's stack arguments: R7, the word at
            // base+0x44, 0, 0, 1, then the 2-or-3 choice.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 0x44));
            ctx.R2 = 0U;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 0x4), ctx.R1);
            ctx.R1 = 0U;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 0x8), ctx.R1);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 0xC), ctx.R1);
            ctx.R1 = 1U;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 0x10), ctx.R1);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 0x14), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D94);
            // The register arguments are R0 = the FUN_02026998 result, R1 = a fixed constant, R2 =
            // 0 and R3 = 3.
            ctx.R1 = 34739588U;
            var add_2bc = ctx.R6;
            var add_2bd = 0U;
            var add_2be = add_2bc + add_2bd;
            ctx.C = add_2be < add_2bc;
            ctx.V = (int)((add_2bc ^ add_2be) & (add_2bd ^ add_2be)) < 0;
            ctx.R0 = add_2be;
            var mov_2c0 = 3U;
            ctx.N = (int)mov_2c0 < 0;
            ctx.Z = mov_2c0 == 0U;
            ctx.R3 = mov_2c0;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B1A4, true);
            ctx.R14 = 0x020D3D43U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D3D42);
            Funcs.FUN_0202B1A4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D3D42))
                return;
            L_020D3D42:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D40, 1, true);
            // FUN_0202B1A4's result replaces R6 as the value stored for this entry.
            ctx.R6 = ctx.R0;
        L_020D3D44:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D40, 5, true); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D8C);
            ctx.R0 = 36154744U;
            // Stores R6 at table + R4*4, re-reading the table pointer from base+0x38 on each pass:
            // R4 = 2 writes offset 8, then R4 becomes 3.
            ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x38));
            ctx.R0 = ctx.R4 << 2;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R1 + ctx.R0), ctx.R6);
            ctx.R4 = (uint)(ctx.R4 + 0x1);
        L_020D3D4E:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D40, 4, true); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D8C);
            ctx.R0 = 36154744U;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x50));
            // N != V after R4 - count means R4 < count as signed values. A count of 2 loops for R4
            // = 0 and 1 and falls through at 2, while a negative count never loops.
            var cmp_2d6 = ctx.R4;
            var cmp_2d7 = ctx.R0;
            var tmp_2d6 = cmp_2d6 - cmp_2d7;
            ctx.N = (int)tmp_2d6 < 0;
            ctx.C = cmp_2d6 >= cmp_2d7;
            ctx.V = (int)((cmp_2d6 ^ cmp_2d7) & (cmp_2d6 ^ tmp_2d6)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D00, true);
                goto L_020D3D00;
            }
            // After the last entry, clears the word at base+0x48 and leaves through the shared
            // exit.
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D40, 4, true); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D8C);
            ctx.R0 = 36154744U;
            var mov_2e1 = 0U;
            ctx.N = (int)mov_2e1 < 0;
            ctx.Z = mov_2e1 == 0U;
            ctx.R1 = mov_2e1;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 0x48), ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D86, true);
            goto L_020D3D86;
        L_020D3D5E:;
            // Reached only when the incoming R0 was zero. R0 here is the table pointer, and a zero
            // pointer means there is nothing to release, so the routine returns.
            NTRModern.ARM9.Scheduler.Cycles += (int)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D40, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D60, 1, true));
            var cmp_2b = ctx.R0;
            var cmp_2c = 0U;
            var tmp_2b = cmp_2b - cmp_2c;
            ctx.N = (int)tmp_2b < 0;
            ctx.Z = tmp_2b == 0U;
            ctx.C = cmp_2b >= cmp_2c;
            ctx.V = (int)((cmp_2b ^ cmp_2c) & (cmp_2b ^ tmp_2b)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D86, true);
                goto L_020D3D86;
            }
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D60, 3, true);
            // R4 still holds the block base, so this reads the stored count; R5 starts at count -
            // 1, the last index.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 0x50));
            ctx.R5 = ctx.R0 - 0x1U;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D74, true);
            goto L_020D3D74;
        L_020D3D68:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D60, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D3D68);

            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D3D68);

            // Loads table[R5] into R0 for FUN_020D3C24; C mirrors bit 30 of R5, the last bit
            // shifted out by the shift left by 2.
            ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 0x38));
            var shl_2fb = ctx.R5 << 2;
            ctx.N = (int)shl_2fb < 0;
            ctx.Z = shl_2fb == 0U;
            ctx.C = (ctx.R5 & 0x40000000U) != 0U;
            ctx.R0 = shl_2fb;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + ctx.R0));
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3C24, true);
            ctx.R14 = 0x020D3D73U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D3D72);
            Funcs.FUN_020D3C24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D3D72))
                return;
            L_020D3D72:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D60, 1, true);
            ctx.R5 = ctx.R5 - 0x1U;
        L_020D3D74:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D60, 2, true);
            // N == V after R5 - 0 means R5 >= 0 as a signed value. A count of 3 visits indexes 2,
            // 1 and 0 and stops at -1, and a count of 0 makes no call.
            var cmp_31e = ctx.R5;
            var cmp_31f = 0U;
            var tmp_31e = cmp_31e - cmp_31f;
            ctx.N = (int)tmp_31e < 0;
            ctx.Z = tmp_31e == 0U;
            ctx.C = cmp_31e >= cmp_31f;
            ctx.V = (int)((cmp_31e ^ cmp_31f) & (cmp_31e ^ tmp_31e)) < 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D3D68, true);
                goto L_020D3D68;
            }
            // After every entry is released, the table pointer itself goes to FUN_02026CE8.
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D60, 4, true); NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D3D8C);
            ctx.R4 = 36154744U;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 0x38));
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020D3D81U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D3D80);
            Funcs.FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D3D80))
                return;
            L_020D3D80:;
            NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D80, 3, true);
            var mov_325 = 0U;
            ctx.N = (int)mov_325 < 0;
            ctx.Z = mov_325 == 0U;
            ctx.R0 = mov_325;
            // Zeroing base+0x48 and the pointer at base+0x38 lets a later build request pass the
            // empty-table check, and makes a later release request return at once.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 0x48), ctx.R0);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 0x38), ctx.R0);
        L_020D3D86:;
            do
            {
                // Drops the 24-byte argument area, then reads back the six pushed words from the
                // new stack pointer and moves R13 past them.
                NTRModern.ARM9.Scheduler.Cycles += (int)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D3D80, 2, true));
                ctx.R13 = (uint)(ctx.R13 + 0x18);
                var restore_324 = ctx.R13;
                var restore_address_324 = restore_324;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(restore_address_324);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(restore_address_324 + 0x4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(restore_address_324 + 0x8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(restore_address_324 + 0xC);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(restore_address_324 + 0x10);
                var restored_lr_324 = NTRModern.ARM9.Memory.Read32(restore_address_324 + 0x14);
                // Credits back the sequential-read saving for the six loaded words.
                NTRModern.ARM9.Scheduler.Cycles -= (int)LibRecomp.ARM9.CPUTiming.SequentialSaving(restore_address_324, 6, false);
                ctx.R13 = (uint)(restore_324 + 0x18);
                NTRModern.ARM9.Scheduler.Cycles += (int)LibRecomp.ARM9.CPUTiming.JumpCycles(restored_lr_324, (restored_lr_324 & 1) != 0);
                // A popped address equal to gateLR is the normal return to the caller.
                if ((restored_lr_324 & ~1u) == gateLR) goto L_020D3D87;
                var jumpAddr_324 = (uint)(restored_lr_324 & ~1u);
                // Any other popped address that names a label in this routine continues there; the
                // range tests split the labels into four small switches.
                if (jumpAddr_324 <= 0x020D3D22U)
                {
                    if (jumpAddr_324 <= 0x020D3CE8U)
                    {
                        switch (jumpAddr_324)
                        {
                            case 0x020D3CD0U: goto L_020D3CD0;
                            case 0x020D3CE8U: goto L_020D3CE8;
                        }
                    }
                    else
                    {
                        switch (jumpAddr_324)
                        {
                            case 0x020D3CECU: goto L_020D3CEC;
                            case 0x020D3D00U: goto L_020D3D00;
                            case 0x020D3D22U: goto L_020D3D22;
                        }
                    }
                }
                else
                {
                    if (jumpAddr_324 <= 0x020D3D5EU)
                    {
                        switch (jumpAddr_324)
                        {
                            case 0x020D3D44U: goto L_020D3D44;
                            case 0x020D3D4EU: goto L_020D3D4E;
                            case 0x020D3D5EU: goto L_020D3D5E;
                        }
                    }
                    else
                    {
                        switch (jumpAddr_324)
                        {
                            case 0x020D3D68U: goto L_020D3D68;
                            case 0x020D3D74U: goto L_020D3D74;
                            case 0x020D3D86U: goto L_020D3D86;
                        }
                    }
                }
                // (addr - 0x020D3CC6) < 0xD2 as unsigned holds for addresses from 0x020D3CC6 up to
                // 0x020D3D97. An address inside that span that matched no label has nowhere to
                // continue, so JumpError is thrown.
                if ((restored_lr_324 & ~1u) - 0x020D3CC6U < 0xD2U)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D3CC4", 0x020D3D88, restored_lr_324);
                // Any other address is jumped to directly, then TailJump handles what follows
                // using the R14 captured before the jump and gateLR.
                var brLR_324 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, restored_lr_324);
                LibRecomp.ARM9.Recomp.TailJump(ctx, brLR_324, gateLR);
            L_020D3D87:;
                // Clears CPSR bit 5 and sets it from bit 0 of the return address, choosing the
                // Thumb state for the return.
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFU) | ((restored_lr_324 & 0x1U) << 5)), 0xFF);
                return;
            } while (false);
        }
    }
}
