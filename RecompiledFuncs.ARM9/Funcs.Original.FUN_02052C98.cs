/*
 * Runs a Thumb routine on the registers and flags in ctx and leaves its result in R0. It returns 0
 * at once if the word at 0x021324D0+0x38 is nonzero. Otherwise it returns 1 only when four stack
 * slots all pass checks driven by flag bits in the halfword at 0x02133758+0xE, and the 16-bit
 * total built in R7 stays within a limit chosen from those same bits. Most other failures put a
 * constant in R0, call FUN_0205212C and return 0. Pending-resume checks and TryResumeAt checks let
 * execution re-enter at labelled blocks. The epilogue pops the prologue's frame and returns, or
 * jumps to a local label when the popped target differs from the entry R14.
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
        /// All guest state lives in ctx and guest memory, and the result is R0. On a fresh entry
        /// R0-R3 are written before they are read. R4-R7 are saved by the prologue and reloaded by
        /// the epilogue, so the body is free to use them: R4 holds the total limit, R5 first a
        /// table base and then the slot index, R6 the 0x02133758 base and R7 the running total.
        /// </summary>
        public static void FUN_02052C98(RecompContext ctx)
        {
            // Every label below is named by an address in this same numbering. The resume checks,
            // NoteBlock, PushActiveCall and the epilogue switch all identify blocks by these
            // addresses.
            Recomp.NoteEntry(33893528u);
            uint tmp;
            // This is the caller's return address with bit 0, the Thumb marker, masked off. It is
            // captured before the prologue, so the later writes to ctx.R14 for calls do not change
            // it. The epilogue compares the popped target against it to tell a plain return from a
            // jump elsewhere.
            uint r14_pend = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume call offers one block address in
            // turn, and the first one accepted sends control straight to its label. That skips the
            // prologue and the cycle charge below, so the stack frame and R4-R7 must already be as
            // that block expects. If none is accepted, execution falls through to a normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33893540u))
                    goto L0;
                if (Recomp.TakePendingResume(33893542u))
                    goto L1;
                if (Recomp.TakePendingResume(33893554u))
                    goto L2;
                if (Recomp.TakePendingResume(33893584u))
                    goto L3;
                if (Recomp.TakePendingResume(33893594u))
                    goto L4;
                if (Recomp.TakePendingResume(33893600u))
                    goto L5;
                if (Recomp.TakePendingResume(33893602u))
                    goto L6;
                if (Recomp.TakePendingResume(33893606u))
                    goto L7;
                if (Recomp.TakePendingResume(33893612u))
                    goto L8;
                if (Recomp.TakePendingResume(33893632u))
                    goto L9;
                if (Recomp.TakePendingResume(33893634u))
                    goto L10;
                if (Recomp.TakePendingResume(33893660u))
                    goto L11;
                if (Recomp.TakePendingResume(33893662u))
                    goto L12;
                if (Recomp.TakePendingResume(33893672u))
                    goto L13;
                if (Recomp.TakePendingResume(33893678u))
                    goto L14;
                if (Recomp.TakePendingResume(33893686u))
                    goto L15;
                if (Recomp.TakePendingResume(33893714u))
                    goto L16;
                if (Recomp.TakePendingResume(33893730u))
                    goto L17;
                if (Recomp.TakePendingResume(33893780u))
                    goto L18;
                if (Recomp.TakePendingResume(33893794u))
                    goto L19;
                if (Recomp.TakePendingResume(33893808u))
                    goto L20;
                if (Recomp.TakePendingResume(33893824u))
                    goto L21;
                if (Recomp.TakePendingResume(33893828u))
                    goto L22;
                if (Recomp.TakePendingResume(33893858u))
                    goto L23;
                if (Recomp.TakePendingResume(33893868u))
                    goto L24;
                if (Recomp.TakePendingResume(33893912u))
                    goto L25;
                if (Recomp.TakePendingResume(33893920u))
                    goto L26;
                if (Recomp.TakePendingResume(33893940u))
                    goto L27;
                if (Recomp.TakePendingResume(33893950u))
                    goto L28;
                if (Recomp.TakePendingResume(33893954u))
                    goto L29;
                if (Recomp.TakePendingResume(33893964u))
                    goto L30;
                if (Recomp.TakePendingResume(33893974u))
                    goto L31;
                if (Recomp.TakePendingResume(33893996u))
                    goto L32;
                if (Recomp.TakePendingResume(33894006u))
                    goto L33;
                if (Recomp.TakePendingResume(33894010u))
                    goto L34;
                if (Recomp.TakePendingResume(33894014u))
                    goto L35;
                if (Recomp.TakePendingResume(33894016u))
                    goto L36;
                if (Recomp.TakePendingResume(33894022u))
                    goto L37;
                if (Recomp.TakePendingResume(33894036u))
                    goto L38;
                if (Recomp.TakePendingResume(33894044u))
                    goto L39;
                if (Recomp.TakePendingResume(33894052u))
                    goto L40;
                if (Recomp.TakePendingResume(33894060u))
                    goto L41;
                if (Recomp.TakePendingResume(33894066u))
                    goto L42;
                if (Recomp.TakePendingResume(33894074u))
                    goto L43;
                if (Recomp.TakePendingResume(33894080u))
                    goto L44;
                if (Recomp.TakePendingResume(33894084u))
                    goto L45;
                if (Recomp.TakePendingResume(33894096u))
                    goto L46;
                if (Recomp.TakePendingResume(33894100u))
                    goto L47;
                if (Recomp.TakePendingResume(33894104u))
                    goto L48;
                if (Recomp.TakePendingResume(33894106u))
                    goto L49;
                if (Recomp.TakePendingResume(33894110u))
                    goto L50;
                if (Recomp.TakePendingResume(33894112u))
                    goto L51;
            }
            // Charges the entry block's fetch cost, then lets the scheduler run any event that has
            // come due. The same NoteBlock and NextEvent check recurs at the head of each loop
            // (L2, L3, L6, L16), so events are checked on every iteration of those loops.
            Scheduler.Cycles += CPUTiming.FetchCycles(33893504u, 4, true) + CPUTiming.FetchCycles(33893536u, 2, true);
            Recomp.NoteBlock(ctx, 33893528u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33893528u);
            // Stores R4, R5, R6, R7 and R14 as five words from SP-20 to SP-4, the lowest register
            // at the lowest address. This is the order the epilogue reads them back in.
            // SequentialSaving reduces the cycle charge for the five-word store.
            uint sp_1 = ctx.R13;
            uint addr_0 = sp_1 - 20u;
            Memory.Write32(addr_0, ctx.R4);
            Memory.Write32(addr_0 + 4u, ctx.R5);
            Memory.Write32(addr_0 + 8u, ctx.R6);
            Memory.Write32(addr_0 + 12u, ctx.R7);
            Memory.Write32(addr_0 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 5, true);
            // SP drops by 20 for the saved registers and by a further 0x64 (100) for locals, 120
            // bytes in all. The locals are words at SP+0x0 (current slot value), +0x4, +0x8 and
            // +0xC (per-slot results), and +0x10, +0x14 and +0x18 (bit masks). There are four
            // signed slot bytes at +0x1C, and buffers at +0x20 and +0x54 are handed to callees.
            ctx.R13 = sp_1 - 0x14u;
            ctx.R13 = ctx.R13 - 0x64u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894116u);
            // This is the early exit. If the word at 0x021324D0+0x38 is nonzero, control falls
            // through to L0, which goes straight to L50 and returns 0 without calling anything. If
            // it is zero, control branches to L1 for the real work.
            ctx.R0 = 34809040u; // 0x021324D0
            ctx.R0 = Loads.Word(ctx.R0 + 0x38u);
            tmp = ctx.R0;
            uint op0_1 = tmp;
            uint op1_1 = 0u;
            uint result_1 = op0_1 - op1_1;
            ctx.Z = result_1 == 0u;
            ctx.C = op0_1 >= op1_1;
            // Comparing with 0 always leaves C true and V false, so only Z decides the branch. The
            // flags are still written to ctx, where they stay visible after this method.
            ctx.V = ((int)((op0_1 ^ op1_1) & (op0_1 ^ result_1)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893542u, true);
                goto L1;
            }
        // Shared exit that charges one fetch and goes to L50, returning R0 = 0 with no
        // FUN_0205212C call. It is reached from the entry check, and through L9 and L12, whenever
        // the word at 0x021324D0+0x38 is nonzero.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893536u, 1, true);
            Recomp.NoteBlock(ctx, 33893540u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33893540u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33894110u, true);
            goto L50;
        // Sets the starting values. R4 = 250 << 2 = 1000 is the starting limit, which L37 to L40
        // may replace. R7 = 0 starts the 16-bit total. R3, R2 and R1 are the source, destination
        // and count for copying four bytes from 0x020E2E20 into the slot list at SP+0x1C.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893536u, 6, true);
            ctx.R4 = 250u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894120u);
            ctx.R3 = 34483744u; // 0x020E2E20
            ctx.R4 = ctx.R4 << 2;
            ctx.R7 = 0u;
            ctx.R2 = ctx.R13 + 0x1Cu;
            ctx.R1 = 4u;
        // Copies one byte per pass and counts R1 down. The subtract sets Z when R1 reaches 0, so
        // the loop runs for R1 = 4, 3, 2, 1 and copies exactly four bytes.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893536u, 6, true);
            Recomp.NoteBlock(ctx, 33893554u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33893554u);
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write8(ctx.R2, (byte)ctx.R0);
            ctx.R2 = ctx.R2 + 1u;
            uint op0_2 = ctx.R1;
            uint op1_2 = 1u;
            uint result_2 = op0_2 - op1_2;
            ctx.Z = result_2 == 0u;
            ctx.V = ((int)((op0_2 ^ op1_2) & (op0_2 ^ result_2)) < 0);
            ctx.R1 = result_2;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893554u, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893536u, 1, true) + CPUTiming.FetchCycles(33893568u, 6, true);
            // R0 = ~0 = 0xFFFFFFFF, so the byte 0xFF goes to 0x02133758+0xC; a signed byte read
            // would see it as -1.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894124u);
            ctx.R6 = 34813784u; // 0x02133758
            ctx.R0 = ~ctx.R0;
            Memory.Write8(ctx.R6 + 0xCu, (byte)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R6 + 0xEu);
            // Shifting the flags halfword left by 31 keeps only bit 0, moved to bit 31. Z is set
            // when bit 0 is clear, and C receives bit 1, the last bit shifted out. With flags
            // 0x0001, L3 fills the slots with 0, 1, 2 and the selection is skipped. With flags
            // 0x0002, control goes to the selection at L4.
            uint op_3 = ctx.R1 << 31;
            ctx.N = (int)op_3 < 0;
            ctx.Z = op_3 == 0u;
            ctx.C = (ctx.R1 & 0x2u) != 0u;
            ctx.R1 = op_3;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893594u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893568u, 2, true);
            ctx.R1 = 0u;
            ctx.R0 = ctx.R13 + 0x1Cu;
        // Writes each index into its own slot byte, giving slots 0, 1 and 2; slot 3 keeps the byte
        // copied from 0x020E2E20. The loop repeats while R1 < 3 as a signed compare (N != V), so
        // it runs for R1 = 0, 1, 2 and stops at 3. This path then jumps past the selection block
        // to the per-slot setup at L15.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893568u, 4, true);
            Recomp.NoteBlock(ctx, 33893584u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33893584u);
            Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R1);
            ctx.R1 = ctx.R1 + 1u;
            uint op0_4 = ctx.R1;
            uint op1_4 = 3u;
            uint result_4 = op0_4 - op1_4;
            ctx.N = (int)result_4 < 0;
            ctx.V = ((int)((op0_4 ^ op1_4) & (op0_4 ^ result_4)) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893584u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893568u, 1, true) + CPUTiming.JumpCycles(33893686u, true);
            goto L15;
        // Starts the selection path by calling FUN_0205212C with a constant in R0. L5 then sets R5
        // to 0x0219F7F4, the base of the byte table indexed at L10.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893568u, 3, true) + CPUTiming.ReadWordCycles(33894128u);
            ctx.R0 = 3922851713u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604u, true);
            // Before each call, R14 is set to the address after the call with bit 0 set, the form
            // a Thumb return address takes. PushActiveCall and PopActiveCall record the call site
            // around the callee, and every call below uses this pattern.
            ctx.R14 = 33893601u;
            Recomp.PushActiveCall(33893600u);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            // After each call, if the callee left an unwind in progress, this method carries on at
            // the next label only when TryResumeAt accepts that call's return block. Otherwise it
            // returns at once, leaving its stack frame and saved registers unpopped. The same
            // check follows every call here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33893600u)) return;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893600u, 1, true) + CPUTiming.ReadWordCycles(33894132u);
            ctx.R5 = 35256308u; // 0x0219F7F4
        // This is the head of the retry loop; L11 jumps back here after each rejected choice.
        // FUN_020249A8 and then FUN_02040510 are called again on every pass. FUN_02040510 is given
        // R0 = 1, and its R0 result is taken as the choice.
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893600u, 2, true);
            Recomp.NoteBlock(ctx, 33893602u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33893602u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33893607u;
            Recomp.PushActiveCall(33893606u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33893606u)) return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893600u, 3, true);
            uint in_1 = 1u;
            ctx.N = (int)in_1 < 0;
            ctx.Z = in_1 == 0u;
            ctx.R0 = in_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33817872u, true);
            ctx.R14 = 33893613u;
            Recomp.PushActiveCall(33893612u);
            Funcs.FUN_02040510(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33893612u)) return;
        // Stores the low byte of the returned R0 at 0x02133758+0xC and reads it back
        // sign-extended. A return of 0xFF therefore becomes -1, and any byte from 0x80 to 0xFF
        // counts as negative. A value of 0 or more (N == V after comparing with 0) goes on to L10;
        // a negative one means no choice was made.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893600u, 5, true);
            Memory.Write8(ctx.R6 + 0xCu, (byte)ctx.R0);
            ctx.R0 = 0xCu;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
            uint op0_5 = ctx.R0;
            uint op1_5 = 0u;
            uint result_5 = op0_5 - op1_5;
            ctx.N = (int)result_5 < 0;
            ctx.V = ((int)((op0_5 ^ op1_5) & (op0_5 ^ result_5)) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893634u, true);
                goto L10;
            }
            // With no choice made, the word at 0x021324D0+0x38 decides how the method exits. If it
            // is nonzero, control goes through L9 and L0 and returns 0 without a call. If it is
            // zero, control goes to L48, which calls FUN_0205212C with its own constant and then
            // returns 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33893600u, 4, true) + CPUTiming.ReadWordCycles(33894116u);
            ctx.R0 = 34809040u; // 0x021324D0
            ctx.R0 = Loads.Word(ctx.R0 + 0x38u);
            uint op0_6 = ctx.R0;
            uint op1_6 = 0u;
            uint result_6 = op0_6 - op1_6;
            ctx.N = (int)result_6 < 0;
            ctx.Z = result_6 == 0u;
            ctx.C = op0_6 >= op1_6;
            ctx.V = ((int)((op0_6 ^ op1_6) & (op0_6 ^ result_6)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893632u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33893600u, 1, true) + CPUTiming.JumpCycles(33894104u, true);
                goto L48;
            }
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893632u, 1, true) + CPUTiming.JumpCycles(33893540u, true);
            goto L0;
        // The signed byte at 0x0219F7F4 + choice selects a 112-byte record in the area starting at
        // 0x021A0BCC, and the byte at offset 14 of that record is tested. For example, if the
        // table byte is 3, the record is at 0x021A0BCC + 336 and the tested byte is at 0x021A0BCC
        // + 350.
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893632u, 10, true);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R0 = 112u;
            ctx.R2 = ctx.R1;
            uint vaddr_1 = ctx.R0 * ctx.R2;
            ctx.R2 = vaddr_1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894136u);
            ctx.R0 = 35261388u; // 0x021A0BCC
            uint op0_7 = ctx.R0;
            uint op1_7 = ctx.R2;
            uint result_7 = op0_7 + op1_7;
            ctx.C = result_7 < op0_7;
            ctx.V = ((int)((op0_7 ^ result_7) & (op1_7 ^ result_7)) < 0);
            ctx.R0 = result_7;
            ctx.R1 = Memory.Read8(ctx.R0 + 14u);
            ctx.R0 = 3u;
            uint op0_8 = ctx.R0;
            uint op1_8 = ctx.R1;
            uint result_8 = op0_8 & op1_8;
            ctx.N = (int)result_8 < 0;
            ctx.Z = result_8 == 0u;
            // If either of the two low bits of the tested byte is set, the choice is rejected.
            // FUN_0205212C is then called with a constant, and L11 returns to L6 to ask again.
            // With both bits clear, the choice is accepted at L12.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893662u, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893632u, 3, true) + CPUTiming.ReadWordCycles(33894140u);
            ctx.R0 = 4262547186u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604u, true);
            ctx.R14 = 33893661u;
            Recomp.PushActiveCall(33893660u);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33893660u)) return;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893632u, 1, true) + CPUTiming.JumpCycles(33893602u, true);
            goto L6;
        // Before accepting, the word at 0x021324D0+0x38 is read again. If it has become nonzero,
        // the method leaves through L0 and returns 0. Otherwise it calls FUN_0205212C with another
        // constant.
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893632u, 1, true) + CPUTiming.FetchCycles(33893664u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894116u);
            ctx.R0 = 34809040u; // 0x021324D0
            ctx.R0 = Loads.Word(ctx.R0 + 0x38u);
            uint op0_9 = ctx.R0;
            uint op1_9 = 0u;
            uint result_9 = op0_9 - op1_9;
            ctx.N = (int)result_9 < 0;
            ctx.Z = result_9 == 0u;
            ctx.C = op0_9 >= op1_9;
            ctx.V = ((int)((op0_9 ^ op1_9) & (op0_9 ^ result_9)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893672u, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893664u, 1, true) + CPUTiming.JumpCycles(33893540u, true);
            goto L0;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893664u, 3, true) + CPUTiming.ReadWordCycles(33894144u);
            ctx.R0 = 2299952740u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604u, true);
            ctx.R14 = 33893679u;
            Recomp.PushActiveCall(33893678u);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33893678u)) return;
        // Puts the accepted choice, reread as a signed byte from 0x02133758+0xC, into slot 0.
        // Slots 1 to 3 keep the bytes copied from 0x020E2E20.
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893664u, 4, true);
            ctx.R0 = 12u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
            ctx.R0 = ctx.R13 + 0x1Cu;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
        // Sets up the per-slot checks. Each mask word is written twice, and only the second value
        // stays: SP+0x10 = (1 << 8) + 224 = 480 (bits 5-8), SP+0x14 = 598 - 86 = 512 (bit 9) and
        // SP+0x18 = 1 << 10 = 1024 (bit 10). R5 = 0 is the slot index, and control enters the loop
        // at its condition, L36.
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893664u, 5, true) + CPUTiming.FetchCycles(33893696u, 9, true);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
            ctx.R0 = ctx.R0 + 224u;
            Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894148u);
            ctx.R0 = 598u;
            ctx.R5 = 0u;
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            ctx.R0 = ctx.R0 - 86u;
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 << 10;
            Memory.Write32(ctx.R13 + 0x18u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33894016u, true);
            goto L36;
        // Reads slot R5 as a signed byte and stores it at SP+0x0, where later steps reload it as a
        // table index. A slot holding 0xFF, which is -1 once sign-extended, is skipped via L35
        // without any check or call.
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893696u, 7, true);
            Recomp.NoteBlock(ctx, 33893714u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33893714u);
            ctx.R0 = ctx.R13 + 0x1Cu;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            Memory.Write32(ctx.R13 + 0x0u, ctx.R1);
            uint op0_10 = ctx.R1;
            uint op1_10 = ctx.R0;
            uint result_10 = op0_10 - op1_10;
            ctx.Z = result_10 == 0u;
            ctx.C = op0_10 >= op1_10;
            ctx.V = ((int)((op0_10 ^ op1_10) & (op0_10 ^ result_10)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893730u, true);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893728u, 1, true) + CPUTiming.JumpCycles(33894014u, true);
            goto L35;
        // Clears the threshold result at SP+0xC, then tests the flags halfword against the 480
        // mask. If none of bits 5-8 is set, the threshold checks are skipped. Otherwise the slot
        // value indexes the byte table at 0x0219F7F4, and a -1 entry there also skips them. R0
        // keeps the flags for the bit tests that follow.
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893728u, 6, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R6 + 0xEu);
            ctx.R1 = Loads.Word(ctx.R13 + 0x10u);
            uint op0_11 = ctx.R1;
            uint op1_11 = ctx.R0;
            uint result_11 = op0_11 & op1_11;
            ctx.N = (int)result_11 < 0;
            ctx.Z = result_11 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893824u, true);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893728u, 7, true) + CPUTiming.ReadWordCycles(33894132u);
            ctx.R2 = 35256308u; // 0x0219F7F4
            ctx.R1 = Loads.Word(ctx.R13 + 0x0u);
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            uint op0_12 = ctx.R2;
            uint op1_12 = ctx.R1;
            uint result_12 = op0_12 - op1_12;
            ctx.N = (int)result_12 < 0;
            ctx.Z = result_12 == 0u;
            ctx.C = op0_12 >= op1_12;
            ctx.V = ((int)((op0_12 ^ op1_12) & (op0_12 ^ result_12)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893824u, true);
                goto L21;
            }
            // Reads the halfword at offset 0x10 of the 112-byte record at 0x021A0BCC + 112 *
            // entry. For entry 2 that is 0x021A0BCC + 224 + 0x10.
            Scheduler.Cycles += CPUTiming.FetchCycles(33893728u, 2, true) + CPUTiming.FetchCycles(33893760u, 6, true);
            ctx.R1 = 112u;
            uint vaddr_2 = ctx.R2 * ctx.R1;
            ctx.R1 = vaddr_2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894136u);
            ctx.R2 = 35261388u; // 0x021A0BCC
            uint op0_13 = ctx.R2;
            uint op1_13 = ctx.R1;
            uint result_13 = op0_13 + op1_13;
            ctx.V = ((int)((op0_13 ^ result_13) & (op1_13 ^ result_13)) < 0);
            ctx.R1 = result_13;
            ctx.R2 = 32u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x10u);
            uint op0_14 = ctx.R2;
            uint op1_14 = ctx.R0;
            uint result_14 = op0_14 & op1_14;
            ctx.Z = result_14 == 0u;
            // Bits 5, 6, 7 and 8 pair with thresholds 10, 20, 50 and 80. The branch on Z || N != V
            // is a signed less-or-equal, so SP+0xC becomes 1 only when the bit is set and the
            // halfword is above its threshold. With bit 5 set, a value of 11 sets it and 10 does
            // not. The four tests are independent, and any one of them can set the flag.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893780u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33893760u, 2, true);
                uint op0_15 = ctx.R1;
                uint op1_15 = 10u;
                uint result_15 = op0_15 - op1_15;
                ctx.N = (int)result_15 < 0;
                ctx.Z = result_15 == 0u;
                ctx.V = ((int)((op0_15 ^ op1_15) & (op0_15 ^ result_15)) < 0);
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33893780u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33893760u, 2, true);
                    ctx.R2 = 1u;
                    Memory.Write32(ctx.R13 + 0xCu, ctx.R2);
                }
            }
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893760u, 3, true);
            ctx.R2 = 64u;
            uint op0_16 = ctx.R2;
            uint op1_16 = ctx.R0;
            uint result_16 = op0_16 & op1_16;
            ctx.Z = result_16 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893794u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33893760u, 2, true);
                uint op0_17 = ctx.R1;
                uint op1_17 = 20u;
                uint result_17 = op0_17 - op1_17;
                ctx.N = (int)result_17 < 0;
                ctx.Z = result_17 == 0u;
                ctx.V = ((int)((op0_17 ^ op1_17) & (op0_17 ^ result_17)) < 0);
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33893794u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33893760u, 1, true) + CPUTiming.FetchCycles(33893792u, 1, true);
                    ctx.R2 = 1u;
                    Memory.Write32(ctx.R13 + 0xCu, ctx.R2);
                }
            }
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893792u, 3, true);
            ctx.R2 = 128u;
            uint op0_18 = ctx.R2;
            uint op1_18 = ctx.R0;
            uint result_18 = op0_18 & op1_18;
            ctx.Z = result_18 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893808u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33893792u, 2, true);
                uint op0_19 = ctx.R1;
                uint op1_19 = 50u;
                uint result_19 = op0_19 - op1_19;
                ctx.N = (int)result_19 < 0;
                ctx.Z = result_19 == 0u;
                ctx.V = ((int)((op0_19 ^ op1_19) & (op0_19 ^ result_19)) < 0);
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33893808u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33893792u, 2, true);
                    ctx.R2 = 1u;
                    Memory.Write32(ctx.R13 + 0xCu, ctx.R2);
                }
            }
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893792u, 4, true);
            ctx.R2 = 1u;
            uint op_20 = ctx.R2 << 8;
            // 1 << 8 = 256 selects bit 8, and C takes bit 24 of the unshifted 1, which is 0.
            ctx.C = (ctx.R2 & 0x1000000u) != 0u;
            ctx.R2 = op_20;
            uint op0_20 = ctx.R0;
            uint op1_20 = ctx.R2;
            uint result_20 = op0_20 & op1_20;
            ctx.N = (int)result_20 < 0;
            ctx.Z = result_20 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893824u, true);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893792u, 2, true);
            uint op0_21 = ctx.R1;
            uint op1_21 = 80u;
            uint result_21 = op0_21 - op1_21;
            ctx.N = (int)result_21 < 0;
            ctx.Z = result_21 == 0u;
            ctx.C = op0_21 >= op1_21;
            ctx.V = ((int)((op0_21 ^ op1_21) & (op0_21 ^ result_21)) < 0);
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893824u, true);
            }
            else
            {
                // On this path R0 is 1 when FUN_02085EA4 is called; on the other paths into L21 it
                // still holds the flags halfword.
                Scheduler.Cycles += CPUTiming.FetchCycles(33893792u, 2, true);
                ctx.R0 = 1u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
            }
        // FUN_02085EA4 is called for every slot not skipped at L16, whatever the threshold result.
        // Its R0 result is kept at SP+0x8, and a nonzero value fails the slot at L29.
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893824u, 2, true) + CPUTiming.JumpCycles(34102948u, true);
            ctx.R14 = 33893829u;
            Recomp.PushActiveCall(33893828u);
            Funcs.FUN_02085EA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33893828u)) return;
        // Mask 30 covers bits 1-4. If any of these is set and the byte table at 0x0219F804 has an
        // entry other than -1 for this slot, FUN_02076A8C is called with that entry in R0 and R1 =
        // 1. Its result is then added to the total at L23.
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893824u, 5, true);
            Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R6 + 0xEu);
            ctx.R0 = 30u;
            uint op0_22 = ctx.R0;
            uint op1_22 = ctx.R1;
            uint result_22 = op0_22 & op1_22;
            ctx.Z = result_22 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893868u, true);
                goto L24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893824u, 7, true) + CPUTiming.ReadWordCycles(33894152u);
            ctx.R1 = 35256324u; // 0x0219F804
            ctx.R0 = Loads.Word(ctx.R13 + 0x0u);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            uint op0_23 = ctx.R0;
            uint op1_23 = ctx.R1;
            uint result_23 = op0_23 - op1_23;
            ctx.Z = result_23 == 0u;
            ctx.C = op0_23 >= op1_23;
            ctx.V = ((int)((op0_23 ^ op1_23) & (op0_23 ^ result_23)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893868u, true);
                goto L24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893824u, 2, true) + CPUTiming.FetchCycles(33893856u, 1, true);
            ctx.R1 = 1u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34040460u, true);
            ctx.R14 = 33893859u;
            Recomp.PushActiveCall(33893858u);
            Funcs.FUN_02076A8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33893858u)) return;
        // Adds the low 16 bits of the result to R7 and keeps the sum to 16 bits by shifting left
        // and then right by 16, so it wraps. For example, R7 = 0xFFF0 plus 0x0020 gives 0x0010,
        // not 0x10010.
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893856u, 5, true);
            uint op_24 = ctx.R0 << 16;
            ctx.R0 = op_24;
            ctx.R0 = ctx.R0 >> 16;
            uint op_25 = ctx.R0;
            uint ra_27 = ctx.R7;
            ctx.R0 = ra_27 + op_25;
            uint op_26 = ctx.R0 << 16;
            ctx.R0 = op_26;
            ctx.R7 = ctx.R0 >> 16;
        // Clears the result at SP+0x4 and tests the mask 6 << 8 = 0x600, which covers bits 9 and
        // 10. If neither bit is set, or the 0x0219F804 table holds -1 for this slot, the slot goes
        // straight to the result checks at L29.
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893856u, 7, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            ctx.R0 = 6u;
            ctx.R1 = Loads.Halfword(ctx.R6 + 0xEu);
            ctx.R0 = ctx.R0 << 8;
            uint op0_25 = ctx.R0;
            uint op1_25 = ctx.R1;
            uint result_25 = op0_25 & op1_25;
            ctx.Z = result_25 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893954u, true);
                goto L29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893856u, 3, true) + CPUTiming.FetchCycles(33893888u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894152u);
            ctx.R2 = 35256324u; // 0x0219F804
            ctx.R0 = Loads.Word(ctx.R13 + 0x0u);
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint op0_26 = ctx.R2;
            uint op1_26 = ctx.R0;
            uint result_26 = op0_26 - op1_26;
            ctx.Z = result_26 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893954u, true);
                goto L29;
            }
            // R1 = 598 * entry is added to 0x021A1B8C, and the halfword at offset 0x14 of that
            // record is read; for entry 2 the record starts at 0x021A1B8C + 1196. FUN_0203C8C0
            // gets SP+0x54 in R0 and that halfword in R1. FUN_02075FE4 then gets SP+0x20 and
            // SP+0x54, both inside this method's 100-byte local area.
            Scheduler.Cycles += CPUTiming.FetchCycles(33893888u, 8, true) + CPUTiming.ReadWordCycles(33894148u);
            ctx.R1 = 598u;
            ctx.R0 = ctx.R13 + 0x54u;
            uint vaddr_3 = ctx.R2 * ctx.R1;
            ctx.R1 = vaddr_3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894156u);
            ctx.R2 = 35265420u; // 0x021A1B8C
            uint op0_27 = ctx.R2;
            uint op1_27 = ctx.R1;
            uint result_27 = op0_27 + op1_27;
            ctx.N = (int)result_27 < 0;
            ctx.Z = result_27 == 0u;
            ctx.C = result_27 < op0_27;
            ctx.V = ((int)((op0_27 ^ result_27) & (op1_27 ^ result_27)) < 0);
            ctx.R1 = result_27;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 33893913u;
            Recomp.PushActiveCall(33893912u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33893912u)) return;
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893888u, 4, true);
            ctx.R0 = ctx.R13 + 0x20u;
            ctx.R1 = ctx.R13 + 0x54u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34037732u, true);
            ctx.R14 = 33893921u;
            Recomp.PushActiveCall(33893920u);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33893920u)) return;
        // Reads the byte at SP+0x20+46. If flag bit 9 (mask at SP+0x14) is set, a nonzero byte
        // marks the slot by setting SP+0x4 at L28, and a zero byte leaves it clear. Bit 10 is not
        // consulted in that case.
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893920u, 7, true);
            ctx.R0 = ctx.R13 + 0x20u;
            ctx.R0 = ctx.R0 + 46u;
            ctx.R1 = Loads.Halfword(ctx.R6 + 0xEu);
            ctx.R2 = Loads.Word(ctx.R13 + 0x14u);
            ctx.R0 = Memory.Read8(ctx.R0);
            uint op0_28 = ctx.R2;
            uint op1_28 = ctx.R1;
            uint result_28 = op0_28 & op1_28;
            ctx.Z = result_28 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893940u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33893920u, 2, true);
                uint op0_29 = ctx.R0;
                ctx.Z = op0_29 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33893954u, true);
                    goto L29;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33893920u, 1, true) + CPUTiming.JumpCycles(33893950u, true);
                goto L28;
            }
        // Reached only with bit 9 clear. If bit 10 (mask at SP+0x18) is set, any byte other than 2
        // marks the slot at L28. With bit 10 also clear, nothing is marked.
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893920u, 3, true);
            ctx.R2 = Loads.Word(ctx.R13 + 0x18u);
            uint op0_30 = ctx.R2;
            uint op1_30 = ctx.R1;
            uint result_30 = op0_30 & op1_30;
            ctx.Z = result_30 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893954u, true);
                goto L29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893920u, 2, true);
            uint op0_31 = ctx.R0;
            uint op1_31 = 2u;
            uint result_31 = op0_31 - op1_31;
            ctx.Z = result_31 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893954u, true);
                goto L29;
            }
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893920u, 1, true) + CPUTiming.FetchCycles(33893952u, 1, true);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
        // Checks the slot's results in a fixed order. A nonzero SP+0x8 from FUN_02085EA4 fails
        // first, then a set SP+0xC from the thresholds, then a set SP+0x4 from the bit 9/10
        // checks. Each failure loads its own constant and leaves through L49, which calls
        // FUN_0205212C and returns 0. A slot that passes all three moves on at L35.
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893952u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
            uint op0_32 = ctx.R0;
            uint op1_32 = 0u;
            uint result_32 = op0_32 - op1_32;
            ctx.N = (int)result_32 < 0;
            ctx.Z = result_32 == 0u;
            ctx.C = op0_32 >= op1_32;
            ctx.V = ((int)((op0_32 ^ op1_32) & (op0_32 ^ result_32)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893964u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33893952u, 2, true) + CPUTiming.ReadWordCycles(33894160u);
                ctx.R0 = 1729634120u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33894106u, true);
                goto L49;
            }
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893952u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0xCu);
            uint op0_33 = ctx.R0;
            uint op1_33 = 0u;
            uint result_33 = op0_33 - op1_33;
            ctx.N = (int)result_33 < 0;
            ctx.Z = result_33 == 0u;
            ctx.C = op0_33 >= op1_33;
            ctx.V = ((int)((op0_33 ^ op1_33) & (op0_33 ^ result_33)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893974u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33893952u, 2, true) + CPUTiming.ReadWordCycles(33894164u);
                ctx.R0 = 270479326u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33894106u, true);
                goto L49;
            }
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893952u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
            uint op0_34 = ctx.R0;
            ctx.Z = op0_34 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33894014u, true);
                goto L35;
            }
            // R1 still holds the flags halfword loaded at L26, because SP+0x4 is set only on paths
            // through L26 and no call runs in between. Adding 0 copies it to R2 and clears C and
            // V. With bit 9 set, FUN_02025A28 is called with R0 = 3 and R1 = 0x020FEF1E; otherwise
            // L32 tests bit 10.
            Scheduler.Cycles += CPUTiming.FetchCycles(33893952u, 2, true) + CPUTiming.FetchCycles(33893984u, 3, true);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 8;
            uint op0_35 = ctx.R1;
            uint op1_35 = 0u;
            uint result_35 = op0_35 + op1_35;
            ctx.C = result_35 < op0_35;
            ctx.V = ((int)((op0_35 ^ result_35) & (op1_35 ^ result_35)) < 0);
            ctx.R2 = result_35;
            uint op0_36 = ctx.R2;
            uint op1_36 = ctx.R0;
            uint result_36 = op0_36 & op1_36;
            ctx.Z = result_36 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33893996u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33893984u, 3, true) + CPUTiming.ReadWordCycles(33894168u);
                ctx.R0 = 3u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.R1 = 34598686u; // 0x020FEF1E
                Scheduler.Cycles += CPUTiming.JumpCycles(33894006u, true);
                goto L33;
            }
        // Doubles 512 to 1024 to test bit 10. SP+0x4 is set only when bit 9 or bit 10 is set, and
        // bit 9 is clear on the way here, so this test finds bit 10 set. FUN_02025A28 then gets R0
        // = 3 and R1 = 0x020FEF24.
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893984u, 3, true);
            uint op_37 = ctx.R0 << 1;
            ctx.C = (ctx.R0 & 0x80000000u) != 0u;
            ctx.R0 = op_37;
            uint op0_37 = ctx.R0;
            uint op1_37 = ctx.R1;
            uint result_37 = op0_37 & op1_37;
            ctx.N = (int)result_37 < 0;
            ctx.Z = result_37 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33894010u, true);
                goto L34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33893984u, 2, true) + CPUTiming.ReadWordCycles(33894172u);
            ctx.R1 = 34598692u; // 0x020FEF24
            ctx.R0 = 3u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893984u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33894011u;
            Recomp.PushActiveCall(33894010u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33894010u)) return;
        // After the FUN_02025A28 call, this slot fails with its own constant through L49.
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893984u, 2, true) + CPUTiming.ReadWordCycles(33894176u);
            ctx.R0 = 2390473341u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33894106u, true);
            goto L49;
        // The slot passed every check, so the index moves to the next slot.
        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(33893984u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
        // Loops back to L16 while signed R5 < 4, so slots 0 to 3 are each checked once. When R5
        // reaches 4, the loop ends and the total is tested from L37 on.
        L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894016u, 2, true);
            uint op0_38 = ctx.R5;
            uint op1_38 = 4u;
            uint result_38 = op0_38 - op1_38;
            ctx.N = (int)result_38 < 0;
            ctx.V = ((int)((op0_38 ^ op1_38) & (op0_38 ^ result_38)) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33894022u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33894016u, 1, true) + CPUTiming.JumpCycles(33893714u, true);
                goto L16;
            }
        // Chooses the limit for the total from flag bits 1-4, with R0 = 0 as the default excess.
        // Each set bit overwrites R4, so the highest one wins: bit 1 gives 1000, bit 2 5000, bit 3
        // 10000 and bit 4 20000. With none set, R4 keeps the value it had. For flags 0x000A (bits
        // 1 and 3), the limit is 10000.
        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894016u, 5, true);
            ctx.R1 = Loads.Halfword(ctx.R6 + 0xEu);
            ctx.R2 = 2u;
            ctx.R0 = 0u;
            uint op0_39 = ctx.R2;
            uint op1_39 = ctx.R1;
            uint result_39 = op0_39 & op1_39;
            ctx.Z = result_39 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33894036u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33894016u, 2, true);
                ctx.R4 = 250u;
                ctx.R4 = ctx.R4 << 2;
            }
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894016u, 3, true);
            ctx.R2 = 4u;
            uint op0_40 = ctx.R2;
            uint op1_40 = ctx.R1;
            uint result_40 = op0_40 & op1_40;
            ctx.Z = result_40 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33894044u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33894016u, 1, true) + CPUTiming.ReadWordCycles(33894180u);
                ctx.R4 = 5000u;
            }
        L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894016u, 2, true) + CPUTiming.FetchCycles(33894048u, 1, true);
            ctx.R2 = 8u;
            uint op0_41 = ctx.R2;
            uint op1_41 = ctx.R1;
            uint result_41 = op0_41 & op1_41;
            ctx.Z = result_41 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33894052u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33894048u, 1, true) + CPUTiming.ReadWordCycles(33894184u);
                ctx.R4 = 10000u;
            }
        L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894048u, 3, true);
            ctx.R2 = 16u;
            uint op0_42 = ctx.R1;
            uint op1_42 = ctx.R2;
            uint result_42 = op0_42 & op1_42;
            ctx.Z = result_42 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33894060u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33894048u, 1, true) + CPUTiming.ReadWordCycles(33894188u);
                ctx.R4 = 20000u;
            }
        // The excess is R7 - R4, taken only when R7 > R4 as a signed compare; otherwise R0 stays
        // 0. R7 is masked to 16 bits and the limits set here are at most 20000, so the signed
        // compare agrees with an unsigned one. With a limit of 10000, a total of 10250 gives 250
        // and a total of 9000 gives 0.
        L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894048u, 2, true);
            uint op0_43 = ctx.R7;
            uint op1_43 = ctx.R4;
            uint result_43 = op0_43 - op1_43;
            ctx.N = (int)result_43 < 0;
            ctx.Z = result_43 == 0u;
            ctx.V = ((int)((op0_43 ^ op1_43) & (op0_43 ^ result_43)) < 0);
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33894066u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33894048u, 1, true);
                ctx.R0 = ctx.R7 - ctx.R4;
            }
        // An excess of zero means success. L47 sets R0 = 1 and goes straight to the epilogue; this
        // is the only path that returns 1.
        L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894048u, 2, true);
            uint op0_44 = ctx.R0;
            uint op1_44 = 0u;
            uint result_44 = op0_44 - op1_44;
            ctx.N = (int)result_44 < 0;
            ctx.Z = result_44 == 0u;
            ctx.C = op0_44 >= op1_44;
            ctx.V = ((int)((op0_44 ^ op1_44) & (op0_44 ^ result_44)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33894100u, true);
                goto L47;
            }
            // With an excess, R0 passes through FUN_020182C8, then FUN_020193F8 with R1 set to a
            // constant, then FUN_02018244. Each callee receives R0 as the previous call left it.
            Scheduler.Cycles += CPUTiming.FetchCycles(33894048u, 2, true) + CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 33894075u;
            Recomp.PushActiveCall(33894074u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33894074u)) return;
        L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894048u, 3, true) + CPUTiming.ReadWordCycles(33894192u);
            ctx.R1 = 1120403456u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657848u, false);
            ctx.R14 = 33894081u;
            Recomp.PushActiveCall(33894080u);
            Funcs.FUN_020193F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33894080u)) return;
        L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894080u, 2, true) + CPUTiming.JumpCycles(33653316u, false);
            ctx.R14 = 33894085u;
            Recomp.PushActiveCall(33894084u);
            Funcs.FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33894084u)) return;
        // Moves the R0/R1 pair left by FUN_02018244 into R2/R3; the add of 0 copies R0 and clears
        // C and V. FUN_02025A78 is then called with R0 = 2 and R1 = 0x020FECDA. L46 loads a
        // failure constant and exits through L49, returning 0.
        L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894080u, 6, true);
            ctx.R3 = ctx.R1;
            uint op0_45 = ctx.R0;
            uint op1_45 = 0u;
            uint result_45 = op0_45 + op1_45;
            ctx.C = result_45 < op0_45;
            ctx.V = ((int)((op0_45 ^ result_45) & (op1_45 ^ result_45)) < 0);
            ctx.R2 = result_45;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33894196u);
            ctx.R1 = 34598106u; // 0x020FECDA
            ctx.R0 = 2u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708664u, true);
            ctx.R14 = 33894097u;
            Recomp.PushActiveCall(33894096u);
            Funcs.FUN_02025A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33894096u)) return;
        L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894080u, 2, true) + CPUTiming.ReadWordCycles(33894200u);
            ctx.R0 = 732639181u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33894106u, true);
            goto L49;
        // N and Z are set from the 1, and the jump to L51 skips L48-L50, so R0 = 1 reaches the
        // epilogue unchanged.
        L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894080u, 2, true);
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33894112u, true);
            goto L51;
        // Exit for a failed selection while the word at 0x021324D0+0x38 is zero. It loads the
        // constant that L49 passes to FUN_0205212C.
        L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894080u, 1, true) + CPUTiming.ReadWordCycles(33894204u);
            ctx.R0 = 2037312016u;
        // Common failure exit: each path reaching here has put a constant in R0 for FUN_0205212C.
        // Control then falls into L50, which discards whatever the call returned and sets R0 = 0.
        L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894080u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604u, true);
            ctx.R14 = 33894111u;
            Recomp.PushActiveCall(33894110u);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33894110u)) return;
        L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(33894080u, 1, true);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;

        // Adds the 100 bytes of locals back to SP and reloads R4-R7 and the saved R14 from the
        // five words the prologue wrote. It then adds 20 more, so SP ends where it was on entry.
        // The reloaded R14 becomes the jump target; it is not written back into ctx.R14.
        L51:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33894112u, 2, true);
            ctx.R13 = ctx.R13 + 100u;
            uint addr_2 = ctx.R13;
            ctx.R4 = Memory.Read32(addr_2);
            ctx.R5 = Memory.Read32(addr_2 + 4u);
            ctx.R6 = Memory.Read32(addr_2 + 8u);
            ctx.R7 = Memory.Read32(addr_2 + 12u);
            uint target = Memory.Read32(addr_2 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 5, false);
            ctx.R13 = addr_2 + 20u;
            // The jump is charged as a Thumb jump when bit 0 of the target is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A target equal to the entry R14, ignoring bit 0, is a normal return and falls
            // through to the CPSR update. Any other target is dispatched. The address of a block
            // in this method jumps to its label, so a changed return word on the stack sends
            // control back into this method.
            if ((target & ~1u) != r14_pend)
            {
                switch (target & ~1u)
                {
                case 33893540u:
                    goto L0;
                case 33893542u:
                    goto L1;
                case 33893554u:
                    goto L2;
                case 33893584u:
                    goto L3;
                case 33893594u:
                    goto L4;
                case 33893602u:
                    goto L6;
                case 33893632u:
                    goto L9;
                case 33893634u:
                    goto L10;
                case 33893662u:
                    goto L12;
                case 33893672u:
                    goto L13;
                case 33893686u:
                    goto L15;
                case 33893714u:
                    goto L16;
                case 33893730u:
                    goto L17;
                case 33893780u:
                    goto L18;
                case 33893794u:
                    goto L19;
                case 33893808u:
                    goto L20;
                case 33893824u:
                    goto L21;
                case 33893868u:
                    goto L24;
                case 33893940u:
                    goto L27;
                case 33893950u:
                    goto L28;
                case 33893954u:
                    goto L29;
                case 33893964u:
                    goto L30;
                case 33893974u:
                    goto L31;
                case 33893996u:
                    goto L32;
                case 33894006u:
                    goto L33;
                case 33894010u:
                    goto L34;
                case 33894014u:
                    goto L35;
                case 33894016u:
                    goto L36;
                case 33894022u:
                    goto L37;
                case 33894036u:
                    goto L38;
                case 33894044u:
                    goto L39;
                case 33894052u:
                    goto L40;
                case 33894060u:
                    goto L41;
                case 33894066u:
                    goto L42;
                case 33894100u:
                    goto L47;
                case 33894104u:
                    goto L48;
                case 33894106u:
                    goto L49;
                case 33894110u:
                    goto L50;
                case 33894112u:
                    goto L51;
                default:
                    // An unlisted target from 33893530 to 33894207 (678 bytes) lies inside this
                    // method but is not a block start, so JumpError is thrown. The unsigned
                    // subtraction makes targets below 33893530 wrap to large values, so they fail
                    // the range test. Targets outside the range go through IndirectJump and then
                    // TailJump with the current R14 and the entry R14.
                    if ((target & ~1u) - 33893530u < 678u)
                        throw Recomp.JumpError("FUN_02052C98", 33894114u, target);
                    // R14 is read before IndirectJump, so TailJump receives the value from before
                    // that call.
                    uint explicit_lr_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, explicit_lr_2, r14_pend);
                    break;
                }
            }
            // CPSR bit 5 is the ARM Thumb (T) bit. It is set from bit 0 of the popped return
            // target, so the execution state on exit follows that bit.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target & 1u) << 5), 0xFF);
        }
    }
}
