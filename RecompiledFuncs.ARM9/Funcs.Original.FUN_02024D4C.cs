/*
 * Runs one guest Thumb routine against the emulated CPU state in ctx, which holds registers and
 * flags, with memory reached through Memory and Loads. After saving R1 to R5 and LR on the
 * emulated stack, it makes a set chain of calls. Three times it spins in a loop that calls
 * FUN_02024EC0 twice and merges the results into a word at a fixed address, until that word shares
 * a bit with a mask. It then fills fields of a block at 0x2121800 with zeros and with the results
 * of seven FUN_02024F38 calls. Each call site records a resume label, and the epilogue pops the
 * saved words and returns, jumps back inside the routine, or hands off to an outside target.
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
            // FUN_02024d4c
            public static void FUN_02024D4C(RecompContext ctx)
            {
                // Reports the entry address to the runtime before any resume handling, so it runs
                // both on a fresh call and on a re-entry after an unwind.
                Recomp.NoteEntry(0x2024D4CU);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped return address against it to tell a plain return from any other jump.
                uint lr = ctx.R14 & ~1U;
                // On re-entry the runtime holds one pending resume address; each TakePendingResume
                // test below checks one call-return label of this routine, and the matching goto
                // skips the prologue and every step before that label.
                if (Recomp.HasPendingResume)
                {
                    // The labels are listed in code order, one for each call site whose return
                    // point is pushed with PushActiveCall further down.
                    if (Recomp.TakePendingResume(0x2024D52U)) goto L_02024d52;
                    if (Recomp.TakePendingResume(0x2024D56U)) goto L_02024d56;
                    if (Recomp.TakePendingResume(0x2024D5AU)) goto L_02024d5a;
                    if (Recomp.TakePendingResume(0x2024D5EU)) goto L_02024d5e;
                    if (Recomp.TakePendingResume(0x2024D68U)) goto L_02024d68;
                    if (Recomp.TakePendingResume(0x2024D78U)) goto L_02024d78;
                    if (Recomp.TakePendingResume(0x2024D7CU)) goto L_02024d7c;
                    if (Recomp.TakePendingResume(0x2024D80U)) goto L_02024d80;
                    if (Recomp.TakePendingResume(0x2024D88U)) goto L_02024d88;
                    if (Recomp.TakePendingResume(0x2024D92U)) goto L_02024d92;
                    if (Recomp.TakePendingResume(0x2024D98U)) goto L_02024d98;
                    if (Recomp.TakePendingResume(0x2024D9CU)) goto L_02024d9c;
                    if (Recomp.TakePendingResume(0x2024DA0U)) goto L_02024da0;
                    if (Recomp.TakePendingResume(0x2024DAAU)) goto L_02024daa;
                    if (Recomp.TakePendingResume(0x2024DC0U)) goto L_02024dc0;
                    if (Recomp.TakePendingResume(0x2024DC4U)) goto L_02024dc4;
                    if (Recomp.TakePendingResume(0x2024DCAU)) goto L_02024dca;
                    if (Recomp.TakePendingResume(0x2024DCEU)) goto L_02024dce;
                    if (Recomp.TakePendingResume(0x2024DD2U)) goto L_02024dd2;
                    if (Recomp.TakePendingResume(0x2024DDCU)) goto L_02024ddc;
                    if (Recomp.TakePendingResume(0x2024DECU)) goto L_02024dec;
                    if (Recomp.TakePendingResume(0x2024DF0U)) goto L_02024df0;
                    if (Recomp.TakePendingResume(0x2024E02U)) goto L_02024e02;
                    if (Recomp.TakePendingResume(0x2024E0CU)) goto L_02024e0c;
                    if (Recomp.TakePendingResume(0x2024E14U)) goto L_02024e14;
                    if (Recomp.TakePendingResume(0x2024E1EU)) goto L_02024e1e;
                    if (Recomp.TakePendingResume(0x2024E28U)) goto L_02024e28;
                    if (Recomp.TakePendingResume(0x2024E32U)) goto L_02024e32;
                    if (Recomp.TakePendingResume(0x2024E3CU)) goto L_02024e3c;
                    if (Recomp.TakePendingResume(0x2024E46U)) goto L_02024e46;
                    if (Recomp.TakePendingResume(0x2024E50U)) goto L_02024e50;
                    if (Recomp.TakePendingResume(0x2024E58U)) goto L_02024e58;
                }
                // Fetch costs are keyed by 32-byte-aligned base addresses (0x2024D40, 0x2024D60
                // and so on). A run of instructions that crosses a boundary is charged in two
                // parts, as at L_02024d5e.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D40U, 3, true);
                Recomp.NoteBlock(ctx, 0x2024D4CU);
                // Pending scheduler events are serviced here and again at the head of each of the
                // three loops, so a loop that spins many times still lets events run between
                // passes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2024D4CU);
                // Prologue: six words (R1, R2, R3, R4, R5, LR) go below the current stack pointer,
                // 24 bytes in all, lowest address first.
                uint ptr_0 = ctx.R13;
                uint ptr_1 = ptr_0 - 24;
                Memory.Write32(ptr_1, ctx.R1);
                Memory.Write32(ptr_1 + 4, ctx.R2);
                Memory.Write32(ptr_1 + 8, ctx.R3);
                Memory.Write32(ptr_1 + 12, ctx.R4);
                Memory.Write32(ptr_1 + 16, ctx.R5);
                // The saved LR sits at the top slot, SP+20 once SP is lowered; the epilogue reads
                // its return target from this slot.
                Memory.Write32(ptr_1 + 20, ctx.R14);
                // The sequential six-word store is cheaper than six separate writes, so that
                // saving is taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_1, 6, true);
                // SP is lowered only after the stores, which were addressed from the old value
                // through ptr_1; the stack slots used later are all relative to this new SP.
                ctx.R13 = ptr_0 - 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202D428U, true);
                // R14 is the return label address plus 1, the Thumb bit, just as a guest call
                // would set it. The address pushed on the next line is the same label without that
                // bit.
                ctx.R14 = 0x2024D53U;
                // Marks this call site as active so an unwind started inside the callee can be
                // resumed at L_02024d52. It is popped right after the call returns.
                Recomp.PushActiveCall(0x2024D52U);
                Funcs.FUN_0202D428(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress, this frame returns at once unless the
                // runtime chooses this call site to resume at, in which case execution goes on
                // with the next label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D52U)) return;
            L_02024d52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D40U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20D9FE8U, true);
                ctx.R14 = 0x2024D57U;
                Recomp.PushActiveCall(0x2024D56U);
                Funcs.FUN_020D9FE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D56U)) return;
            L_02024d56:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D40U, 2, true);
                // Each constant load charges a word read at its literal address before the value
                // is placed in the register.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E5CU);
                ctx.R5 = 0x2121800U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E60U);
                // R4 stays fixed through the first loop as the mask tested at its end; R5 stays
                // fixed as the block base.
                ctx.R4 = 0x894CE85AU;
            // Head of the first loop, which runs until the word at 0x2121800+60 (0x212183C) has a
            // bit in common with R4.
            L_02024d5a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D40U, 2, true);
                Recomp.NoteBlock(ctx, 0x2024D5AU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2024D5AU);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0U, true);
                ctx.R14 = 0x2024D5FU;
                Recomp.PushActiveCall(0x2024D5EU);
                Funcs.FUN_02024EC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D5EU)) return;
            L_02024d5e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D40U, 1, true) + CPUTiming.FetchCycles(0x2024D60U, 4, true);
                // The first FUN_02024EC0 result in R0 is ANDed into the word at R5+60 and written
                // back. The flags follow the result, as a flag-setting AND does.
                ctx.R1 = Loads.Word(ctx.R5 + 60);
                uint wide_2 = ctx.R0 & ctx.R1;
                ctx.N = (int)wide_2 < 0;
                ctx.Z = wide_2 == 0;
                ctx.R0 = wide_2;
                Memory.Write32(ctx.R5 + 60, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0U, true);
                ctx.R14 = 0x2024D69U;
                Recomp.PushActiveCall(0x2024D68U);
                // The second call's result is used at L_02024d68; the AND just stored is not kept
                // in a register across it.
                Funcs.FUN_02024EC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D68U)) return;
            L_02024d68:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D60U, 6, true);
                // Second merge: the new result is masked by R4 and ORed into the word read back
                // from R5+60, then stored. For example, if the word reads 0 and R0 & R4 is 0, the
                // stored word is 0 and the loop repeats.
                ctx.R1 = Loads.Word(ctx.R5 + 60);
                ctx.R0 = ctx.R0 & ctx.R4;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5 + 60, ctx.R0);
                // The test repeats the AND with R4 on the value just stored, so the loop ends once
                // any R4 bit is set in that word.
                uint wide_3 = ctx.R0 & ctx.R4;
                ctx.N = (int)wide_3 < 0;
                ctx.Z = wide_3 == 0;
                if (ctx.Z)
                {
                    // Jumping to the loop head, not the call, also repeats NoteBlock and the event
                    // check on every pass.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024D5AU, true); goto L_02024d5a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D60U, 2, true);
                // This call and the ones to 0x2004984 and 0x2004998 pass false for the state flag.
                // The epilogue passes target bit 0 in that place, so these are charged as jumps to
                // a target with bit 0 clear.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202829CU, false);
                ctx.R14 = 0x2024D79U;
                Recomp.PushActiveCall(0x2024D78U);
                Funcs.FUN_0202829C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D78U)) return;
            L_02024d78:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D60U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029C78U, true);
                ctx.R14 = 0x2024D7DU;
                Recomp.PushActiveCall(0x2024D7CU);
                Funcs.FUN_02029C78(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D7CU)) return;
            L_02024d7c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D60U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C38U, true);
                ctx.R14 = 0x2024D81U;
                Recomp.PushActiveCall(0x2024D80U);
                Funcs.FUN_02024C38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D80U)) return;
            L_02024d80:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D80U, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E64U);
                // The value is written to SP+0, the slot that held the saved R1. The epilogue pops
                // that slot into R1, so R1 leaves holding 0x20FAAAC, not its value on entry.
                ctx.R0 = 0x20FAAACU;
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984U, false);
                ctx.R14 = 0x2024D89U;
                Recomp.PushActiveCall(0x2024D88U);
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D88U)) return;
            L_02024d88:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D80U, 5, true);
                // The FUN_02004984 result is kept in SP+4, the saved R2 slot. It is read back into
                // R0 before the FUN_02004998 call and is popped into R2 on exit.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E68U);
                ctx.R1 = 0x2024CD1U;
                // R0 is set to 1 with N and Z updated as a flag-setting move would: N and Z both
                // end false.
                uint wide_10 = 1;
                ctx.N = (int)wide_10 < 0;
                ctx.Z = wide_10 == 0;
                ctx.R0 = wide_10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002B40U, true);
                ctx.R14 = 0x2024D93U;
                Recomp.PushActiveCall(0x2024D92U);
                Funcs.FUN_02002B40(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D92U)) return;
            L_02024d92:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D80U, 3, true);
                uint wide_12 = 1;
                ctx.N = (int)wide_12 < 0;
                ctx.Z = wide_12 == 0;
                ctx.R0 = wide_12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002C20U, true);
                ctx.R14 = 0x2024D99U;
                Recomp.PushActiveCall(0x2024D98U);
                Funcs.FUN_02002C20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024D98U)) return;
            L_02024d98:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D80U, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E6CU);
                // Second loop: same pattern as the first, but on the word at 0x21286D0 itself
                // (offset 0) with its own mask in R4.
                ctx.R5 = 0x21286D0U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E70U);
                ctx.R4 = 0x48042010U;
            // Loop head; the exit test needs a bit of R4 to be set in the word at R5 after the two
            // merges.
            L_02024d9c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024D80U, 2, true);
                Recomp.NoteBlock(ctx, 0x2024D9CU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2024D9CU);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0U, true);
                ctx.R14 = 0x2024DA1U;
                Recomp.PushActiveCall(0x2024DA0U);
                Funcs.FUN_02024EC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024DA0U)) return;
            L_02024da0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DA0U, 5, true);
                ctx.R1 = Loads.Word(ctx.R5);
                // The first result is ANDed into the word at R5 and written back before the second
                // call.
                uint wide_16 = ctx.R0 & ctx.R1;
                ctx.N = (int)wide_16 < 0;
                ctx.Z = wide_16 == 0;
                ctx.R0 = wide_16;
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0U, true);
                ctx.R14 = 0x2024DABU;
                Recomp.PushActiveCall(0x2024DAAU);
                Funcs.FUN_02024EC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024DAAU)) return;
            L_02024daa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DA0U, 6, true);
                // The second result is masked by R4, ORed into the word read back from R5 and
                // stored. A zero AND with R4 sends control back to L_02024d9c.
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R0 = ctx.R0 & ctx.R4;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5, ctx.R0);
                uint wide_17 = ctx.R0 & ctx.R4;
                ctx.N = (int)wide_17 < 0;
                ctx.Z = wide_17 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024D9CU, true); goto L_02024d9c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DA0U, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E64U);
                // SP+0 is rewritten with the same constant as before the FUN_02004984 call, and R0
                // is reloaded from SP+4, so FUN_02004998 sees the earlier call's result in R0.
                ctx.R0 = 0x20FAAACU;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998U, false);
                ctx.R14 = 0x2024DC1U;
                Recomp.PushActiveCall(0x2024DC0U);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024DC0U)) return;
            L_02024dc0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DC0U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EFCU, true);
                ctx.R14 = 0x2024DC5U;
                Recomp.PushActiveCall(0x2024DC4U);
                Funcs.FUN_02024EFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024DC4U)) return;
            L_02024dc4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DC0U, 3, true);
                // R0 = 1 with flags set, the argument for FUN_0200174C.
                uint wide_19 = 1;
                ctx.N = (int)wide_19 < 0;
                ctx.Z = wide_19 == 0;
                ctx.R0 = wide_19;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200174CU, true);
                ctx.R14 = 0x2024DCBU;
                Recomp.PushActiveCall(0x2024DCAU);
                Funcs.FUN_0200174C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024DCAU)) return;
            L_02024dca:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DC0U, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E74U);
                // Third loop: works on the word at 0x2132374 with the mask in R4, but merges in
                // the other order from the first two loops.
                ctx.R5 = 0x2132374U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E78U);
                ctx.R4 = 0xE96DC94AU;
            L_02024dce:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DC0U, 2, true);
                Recomp.NoteBlock(ctx, 0x2024DCEU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2024DCEU);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0U, true);
                ctx.R14 = 0x2024DD3U;
                Recomp.PushActiveCall(0x2024DD2U);
                Funcs.FUN_02024EC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024DD2U)) return;
            L_02024dd2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DC0U, 5, true);
                ctx.R1 = Loads.Word(ctx.R5);
                // Here the first result is ORed into the word at R5, not ANDed.
                uint wide_23 = ctx.R0 | ctx.R1;
                ctx.N = (int)wide_23 < 0;
                ctx.Z = wide_23 == 0;
                ctx.R0 = wide_23;
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0U, true);
                ctx.R14 = 0x2024DDDU;
                Recomp.PushActiveCall(0x2024DDCU);
                Funcs.FUN_02024EC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024DDCU)) return;
            L_02024ddc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DC0U, 2, true) + CPUTiming.FetchCycles(0x2024DE0U, 4, true);
                // The second result is ANDed with both the stored word and the R4 mask. The loop
                // repeats while that product has no bit set, since the Z flag comes from the same
                // AND with R4.
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 & ctx.R4;
                Memory.Write32(ctx.R5, ctx.R0);
                uint wide_25 = ctx.R0 & ctx.R4;
                ctx.N = (int)wide_25 < 0;
                ctx.Z = wide_25 == 0;
                if (ctx.Z)
                {
                    // As in the other loops, going back to the head repeats the event check on
                    // each pass.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024DCEU, true); goto L_02024dce;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DE0U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202924CU, true);
                ctx.R14 = 0x2024DEDU;
                Recomp.PushActiveCall(0x2024DECU);
                Funcs.FUN_0202924C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024DECU)) return;
            L_02024dec:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DE0U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2004A10U, true);
                ctx.R14 = 0x2024DF1U;
                Recomp.PushActiveCall(0x2024DF0U);
                Funcs.FUN_02004A10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024DF0U)) return;
            L_02024df0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024DE0U, 8, true) + CPUTiming.FetchCycles(0x2024E00U, 1, true);
                // R4 is loaded with 0x2121800, the same base the first loop used through R5. It
                // stays the base for all the field stores that follow.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E5CU);
                ctx.R4 = 0x2121800U;
                ctx.R0 = 0;
                // Only the low 16 bits at offset 0 are cleared; offset 16 gets a full zero word.
                Memory.Write16(ctx.R4, (ushort)ctx.R0);
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E7CU);
                // 0x212184C is 0x2121800 + 76; with R1 = 0 and R2 = 32 it is passed to
                // FUN_01FF98E8.
                ctx.R0 = 0x212184CU;
                ctx.R1 = 0;
                uint wide_29 = 32;
                ctx.N = (int)wide_29 < 0;
                ctx.Z = wide_29 == 0;
                ctx.R2 = wide_29;
                // This call is charged a fixed 2 cycles instead of a JumpCycles cost.
                Scheduler.Cycles += 2;
                ctx.R14 = 0x2024E03U;
                Recomp.PushActiveCall(0x2024E02U);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E02U)) return;
            L_02024e02:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024E00U, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E80U);
                // 0x212186C is 0x2121800 + 108, exactly 32 bytes past the previous base, and the
                // call is made with the same R1 = 0 and R2 = 32.
                ctx.R0 = 0x212186CU;
                ctx.R1 = 0;
                uint wide_32 = 32;
                ctx.N = (int)wide_32 < 0;
                ctx.Z = wide_32 == 0;
                ctx.R2 = wide_32;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x2024E0DU;
                Recomp.PushActiveCall(0x2024E0CU);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E0CU)) return;
            L_02024e0c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024E00U, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E84U);
                // Each of the seven FUN_02024F38 calls takes an R0 and R1 pair of constants and
                // returns a word in R0. That word is stored into a field of the block at R4.
                ctx.R0 = 0x20FAA3AU;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E88U);
                ctx.R1 = 0x20FAA3BU;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F38U, true);
                ctx.R14 = 0x2024E15U;
                Recomp.PushActiveCall(0x2024E14U);
                Funcs.FUN_02024F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E14U)) return;
            L_02024e14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024E00U, 5, true);
                // Results land at offsets 36, 56, 44, 48, 20, 24 and 28 in turn. R4 is preserved
                // across the calls, since the code reuses it unchanged.
                Memory.Write32(ctx.R4 + 36, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E8CU);
                ctx.R0 = 0x20FAA34U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E90U);
                ctx.R1 = 0x20FAA43U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F38U, true);
                ctx.R14 = 0x2024E1FU;
                Recomp.PushActiveCall(0x2024E1EU);
                Funcs.FUN_02024F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E1EU)) return;
            L_02024e1e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024E00U, 1, true) + CPUTiming.FetchCycles(0x2024E20U, 4, true);
                Memory.Write32(ctx.R4 + 56, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E94U);
                ctx.R0 = 0x20FAA36U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E98U);
                ctx.R1 = 0x20FAA4BU;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F38U, true);
                ctx.R14 = 0x2024E29U;
                Recomp.PushActiveCall(0x2024E28U);
                Funcs.FUN_02024F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E28U)) return;
            L_02024e28:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024E20U, 5, true);
                Memory.Write32(ctx.R4 + 44, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024E9CU);
                ctx.R0 = 0x20FAA38U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024EA0U);
                ctx.R1 = 0x20FAA53U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F38U, true);
                ctx.R14 = 0x2024E33U;
                Recomp.PushActiveCall(0x2024E32U);
                Funcs.FUN_02024F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E32U)) return;
            L_02024e32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024E20U, 5, true);
                Memory.Write32(ctx.R4 + 48, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024EA4U);
                ctx.R0 = 0x20FAA35U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024EA8U);
                ctx.R1 = 0x20FAA5BU;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F38U, true);
                ctx.R14 = 0x2024E3DU;
                Recomp.PushActiveCall(0x2024E3CU);
                Funcs.FUN_02024F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E3CU)) return;
            L_02024e3c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024E20U, 2, true) + CPUTiming.FetchCycles(0x2024E40U, 3, true);
                Memory.Write32(ctx.R4 + 20, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024EACU);
                ctx.R0 = 0x20FAA39U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024EB0U);
                ctx.R1 = 0x20FAA63U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F38U, true);
                ctx.R14 = 0x2024E47U;
                Recomp.PushActiveCall(0x2024E46U);
                Funcs.FUN_02024F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E46U)) return;
            L_02024e46:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024E40U, 5, true);
                Memory.Write32(ctx.R4 + 24, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024EB4U);
                ctx.R0 = 0x20FAA37U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024EB8U);
                ctx.R1 = 0x20FAA6BU;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F38U, true);
                ctx.R14 = 0x2024E51U;
                Recomp.PushActiveCall(0x2024E50U);
                Funcs.FUN_02024F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E50U)) return;
            L_02024e50:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024E40U, 4, true);
                Memory.Write32(ctx.R4 + 28, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024EBCU);
                // 0x2121824 is 0x2121800 + 36, the address of the field written with the first
                // FUN_02024F38 result, passed in R0 to FUN_02024F78.
                ctx.R0 = 0x2121824U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F78U, true);
                ctx.R14 = 0x2024E59U;
                Recomp.PushActiveCall(0x2024E58U);
                Funcs.FUN_02024F78(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024E58U)) return;
            L_02024e58:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2024E40U, 1, true);
                // Epilogue: the six stack words are read back from the current SP, so SP must be
                // back at the value the prologue set.
                uint ptr_2 = ctx.R13;
                uint ptr_3 = ptr_2;
                // R1 and R2 come from slots overwritten earlier, so they hold 0x20FAAAC and the
                // saved FUN_02004984 result, not their entry values. R3, R4 and R5 get their entry
                // values back.
                ctx.R1 = Memory.Read32(ptr_3);
                ctx.R2 = Memory.Read32(ptr_3 + 4);
                ctx.R3 = Memory.Read32(ptr_3 + 8);
                ctx.R4 = Memory.Read32(ptr_3 + 12);
                ctx.R5 = Memory.Read32(ptr_3 + 16);
                // The word saved from LR is the return target. Its bit 0 picks the instruction
                // state applied to CPSR below.
                uint target = Memory.Read32(ptr_3 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_3, 6, false);
                // Popping the six words raises SP by 24, undoing the prologue.
                ctx.R13 = ptr_2 + 24;
                // The jump cost uses the target's bit 0 as the state flag.
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the entry return address (bit 0 aside) needs no dispatch; the
                // function just returns to its caller.
                if ((target & ~1U) != lr)
                {
                    // A target that is one of the three loop heads re-enters this routine at that
                    // label.
                    switch (target & ~1U)
                    {
                        case 0x2024D5A: goto L_02024d5a;
                        case 0x2024D9C: goto L_02024d9c;
                        case 0x2024DCE: goto L_02024dce;
                        default:
                            // Any other target from 0x2024D4E up to, but not including, 0x2024EC0
                            // (0x2024D4E + 0x172) lands inside this routine where no label exists,
                            // and raises a jump error. Targets below 0x2024D4E wrap to a large
                            // unsigned difference and fall through.
                            if ((target & ~1U) - 0x2024D4EU < 0x172U)
                            {
                                throw Recomp.JumpError(nameof(FUN_02024D4C), 0x2024E58U, target);
                            }
                            // Targets outside the routine run through IndirectJump. R14 as it
                            // stood before that jump and the entry lr are then passed to TailJump.
                            uint lr_2 = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, lr_2, lr);
                            break;
                    }
                }
                // Bit 5 of CPSR is the ARM Thumb state bit. It is replaced by bit 0 of the return
                // address as the return address stands at this point.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((target & 1) << 5), 255);
            }
        }
    }
}
