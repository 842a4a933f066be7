/*
 * Two ARM9 Thumb routines run here on a RecompContext register set, and Scheduler.Cycles is
 * charged for every block. Each fills up to six 48-byte records in the block that FUN_0206BF90
 * returns. It returns in R0 one less than the number of records it filled, so 0xFFFFFFFF means
 * none was filled. For each index from 0 to 5, the record's word at +0x10 is first set to 1, and
 * it is cleared to 0 only when the record receives three words at +0x20, +0x24 and +0x28. Pending
 * events can run at each loop head, and a callee's unwind can resume execution at a label inside
 * the body.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static unsafe partial class Original {
        /// <summary>
        /// R0 is a pointer whose word at +0x20 receives the filled count. R1 is added to each loop
        /// index for the bound check, and R1 * 0x18 selects where the source rows begin, so the
        /// source triples come from the table whose address is the word at 0x021324d0 + 0x48.
        /// </summary>
        public static void FUN_0203F954(RecompContext ctx) {
            Recomp.NoteEntry(0x0203f954);
            // Bit 0 of LR only marks Thumb state, so it is masked off before popped return
            // addresses are compared with it.
            var returnAddress = ctx.R14 & ~0x00000001u;
            // A resume point left by an earlier unwind jumps straight to its label, which skips
            // the prologue and its pushes.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203f95e)) { goto LAB_0203f95e; }
                if (Recomp.TakePendingResume(0x0203f96e)) { goto LAB_0203f96e; }
                if (Recomp.TakePendingResume(0x0203f97c)) { goto LAB_0203f97c; }
                if (Recomp.TakePendingResume(0x0203f9ca)) { goto LAB_0203f9ca; }
            }
            // Cycles are charged per block, and HandleEvents runs once the count reaches
            // Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f940, 5, true);
            Recomp.NoteBlock(ctx, 0x0203f954);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203f954);
            {
                // Pushes R1–R7 and LR as eight words, lowest at the new SP; the SequentialSaving
                // amount is taken back off for the burst of word stores.
                var sp = ctx.R13;
                var frame = sp - 32;
                Memory.Write32(frame, ctx.R1);
                Memory.Write32(frame + 4, ctx.R2);
                Memory.Write32(frame + 8, ctx.R3);
                Memory.Write32(frame + 12, ctx.R4);
                Memory.Write32(frame + 16, ctx.R5);
                Memory.Write32(frame + 20, ctx.R6);
                Memory.Write32(frame + 24, ctx.R7);
                Memory.Write32(frame + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
                ctx.R13 = sp - 32;
            }
            // The incoming R0 and R1 overwrite the saved R1 and R2 slots and serve as locals at
            // [sp] and [sp+4], so every epilogue reloads R1 and R2 with these argument values
            // instead of the caller's R1 and R2.
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf90, true);
            // Bit 0 is set in the return address so the callee comes back in Thumb state;
            // PushActiveCall records this call site while the callee runs.
            ctx.R14 = 0x0203f95f;
            Recomp.PushActiveCall(0x0203f95e);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            // During an unwind that cannot resume at this site, the method returns at once;
            // otherwise execution continues at the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203f95e)) return;
            LAB_0203f95e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f940, 1, true) + CPUTiming.FetchCycles(0x0203f960, 4, true);
            // R12 keeps the record block returned by FUN_0206BF90; record i lies at R12 + i *
            // 0x30.
            ctx.R12 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203f9dc);
            ctx.R0 = 0x021324d0;
            // The word at 0x021324d0 + 0x24 serves twice: here it is tested for zero, and in the
            // loop it bounds (argument R1 + index).
            ctx.R0 = Loads.Word(ctx.R0 + 0x24);
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // A nonzero word enters the fill loop; zero returns 0xFFFFFFFF (MVN of 0) without
            // touching any record or the argument's +0x20 word.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f96e, true);
            } else {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203f960, 3, true);
                ctx.R0 = 0;
                {
                    var inverted = ~ctx.R0;
                    ctx.N = (int)inverted < 0;
                    ctx.Z = inverted == 0;
                    ctx.R0 = inverted;
                }
                // The early epilogue pops the eight words and returns if the popped PC is the
                // caller's return address; any other popped value is handled as a jump.
                var sp = ctx.R13;
                var frame = sp;
                ctx.R1 = Memory.Read32(frame);
                ctx.R2 = Memory.Read32(frame + 4);
                ctx.R3 = Memory.Read32(frame + 8);
                ctx.R4 = Memory.Read32(frame + 12);
                ctx.R5 = Memory.Read32(frame + 16);
                ctx.R6 = Memory.Read32(frame + 20);
                ctx.R7 = Memory.Read32(frame + 24);
                var pc = Memory.Read32(frame + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, false);
                ctx.R13 = sp + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
                // A popped address that matches a label continues there. One elsewhere in
                // 0x0203f956..0x0203f9df throws JumpError, since 0x0203f956 + 138 = 0x0203f9e0.
                // Anything outside that range runs through IndirectJump and then TailJump with the
                // saved LR.
                if ((pc & 0xfffffffe) != returnAddress) {
                    switch (pc & 0xfffffffe) {
                        case 0x0203f96e: goto LAB_0203f96e;
                        case 0x0203f97c: goto LAB_0203f97c;
                        case 0x0203f9ca: goto LAB_0203f9ca;
                    }
                    if ((pc & 0xfffffffe) - 0x0203f956 < 138) {
                        throw Recomp.JumpError("FUN_0203F954", 0x0203f96c, pc);
                    }
                    var linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, pc);
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                // Clears CPSR bit 5 (the Thumb bit), then sets it from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (pc & 1) << 5, 0xff);
                return;
            }
            LAB_0203f96e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f960, 7, true);
            // R4 = argument R1 * 0x18, the byte offset of this call's first source row; for
            // example, 2 gives 0x30. R3 = -1 is the fill counter, and R2 = 0 is the loop index.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R3 = 0;
            ctx.R1 = 0x18;
            ctx.R4 = ctx.R0;
            ctx.R3 = ~ctx.R3;
            ctx.R2 = 0;
            ctx.R4 = ctx.R1 * ctx.R4;
            // At the loop head, record R12 + R2 * 0x30 is marked with 1 at +0x10 before the code
            // decides whether to fill it; for example, R2 = 3 gives offset 0x90.
            LAB_0203f97c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f960, 2, true) + CPUTiming.FetchCycles(0x0203f980, 14, true);
            Recomp.NoteBlock(ctx, 0x0203f97c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203f97c);
            ctx.R0 = 0x30;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = ctx.R12;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = 1;
            Memory.Write32(ctx.R1 + 0x10, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203f9dc);
            ctx.R0 = 0x021324d0;
            // The source row is R7 = table base + R4 + R2 * 0x18, and R0 keeps R2 * 0x18 for the
            // copies below. If the row's word at +12 is zero, the record stays marked and
            // unfilled.
            ctx.R0 = Loads.Word(ctx.R0 + 0x48);
            ctx.R5 = ctx.R4 + ctx.R0;
            ctx.R0 = 0x18;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R7 = ctx.R5 + ctx.R0;
            ctx.R5 = Loads.Word(ctx.R7 + 12);
            ctx.Z = ctx.R5 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f9ca, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f980, 2, true) + CPUTiming.FetchCycles(0x0203f9a0, 4, true);
                ctx.R5 = Loads.Word(ctx.R13 + 4);
                ctx.R6 = ctx.R5 + ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203f9dc);
                ctx.R5 = 0x021324d0;
                ctx.R5 = Loads.Word(ctx.R5 + 0x24);
                {
                    // A signed compare fills the record only when (argument R1 + R2) is less than
                    // the word at 0x021324d0 + 0x24. With a bound of 4 and an argument of 2,
                    // indices 0 and 1 pass and index 2 onward is skipped.
                    var lhs = ctx.R6;
                    var rhs = ctx.R5;
                    var result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f9ca, true);
                } else {
                    // The fill step counts the record and copies source words +0, +4 and +8 to
                    // record +0x20, +0x24 and +0x28. It rereads the table base for each copy and
                    // then clears the +0x10 marker.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f9a0, 12, true) + CPUTiming.FetchCycles(0x0203f9c0, 5, true);
                    ctx.R5 = Loads.Word(ctx.R7);
                    ctx.R3 = ctx.R3 + 1;
                    Memory.Write32(ctx.R1 + 0x20, ctx.R5);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203f9dc);
                    ctx.R5 = 0x021324d0;
                    ctx.R5 = Loads.Word(ctx.R5 + 0x48);
                    ctx.R5 = ctx.R4 + ctx.R5;
                    ctx.R5 = ctx.R0 + ctx.R5;
                    ctx.R5 = Loads.Word(ctx.R5 + 4);
                    Memory.Write32(ctx.R1 + 0x24, ctx.R5);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203f9dc);
                    ctx.R5 = 0x021324d0;
                    ctx.R5 = Loads.Word(ctx.R5 + 0x48);
                    ctx.R5 = ctx.R4 + ctx.R5;
                    ctx.R0 = ctx.R0 + ctx.R5;
                    ctx.R0 = Loads.Word(ctx.R0 + 8);
                    Memory.Write32(ctx.R1 + 0x28, ctx.R0);
                    ctx.R0 = 0;
                    Memory.Write32(ctx.R1 + 0x10, ctx.R0);
                }
            }
            // The loop tail is a do-while, so a popped return address equal to this label restarts
            // the tail instead of leaving the method.
            LAB_0203f9ca:
            uint target, jumpAddress;
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f9c0, 3, true);
                // R2 is advanced, and a signed R2 < 6 returns to the loop head, so exactly six
                // indices are visited.
                ctx.R2 = ctx.R2 + 1;
                {
                    var lhs = ctx.R2;
                    var rhs = 6u;
                    var result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f97c, true);
                    goto LAB_0203f97c;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203f9c0, 5, true);
                // [sp] holds the incoming R0, and R3 + 1 goes to its +0x20 word. If two records
                // are filled, R3 = 1, so 2 is stored and 1 is returned; if none is filled, 0 is
                // stored and 0xFFFFFFFF is returned.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R3 + 1;
                Memory.Write32(ctx.R0 + 0x20, ctx.R1);
                {
                    // Adding zero copies R3 into R0 as the return value and also sets N and Z from
                    // it.
                    var lhs = ctx.R3;
                    var rhs = 0u;
                    var result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                {
                    // The final epilogue restores R3–R7, reloads R1 and R2 from the local slots,
                    // and pops the return target.
                    var sp = ctx.R13;
                    var frame = sp;
                    ctx.R1 = Memory.Read32(frame);
                    ctx.R2 = Memory.Read32(frame + 4);
                    ctx.R3 = Memory.Read32(frame + 8);
                    ctx.R4 = Memory.Read32(frame + 12);
                    ctx.R5 = Memory.Read32(frame + 16);
                    ctx.R6 = Memory.Read32(frame + 20);
                    ctx.R7 = Memory.Read32(frame + 24);
                    target = Memory.Read32(frame + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, false);
                    ctx.R13 = sp + 32;
                }
                // A target equal to the caller's return address leaves through the CPSR update,
                // which restores Thumb state from bit 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xfffffffe) == returnAddress) {
                    goto LAB_return;
                }
                jumpAddress = target & 0xfffffffe;
                switch (jumpAddress) {
                    case 0x0203f96e: goto LAB_0203f96e;
                    case 0x0203f97c: goto LAB_0203f97c;
                }
            } while (jumpAddress == 0x0203f9ca);
            // Uses the same body range check as the early exit; an unmatched target outside the
            // body runs through IndirectJump and then TailJump.
            if ((target & 0xfffffffe) - 0x0203f956 < 138) {
                throw Recomp.JumpError("FUN_0203F954", 0x0203f9d8, target);
            }
            {
                var linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            LAB_return:
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (target & 1) << 5, 0xff);
        }

        /// <summary>
        /// R1 is added to each loop index and also selects the first entry used from the 4-byte
        /// table at 0x020fde40; R0 is passed unchanged to FUN_0206BF90.
        /// </summary>
        public static void FUN_0203F9E0(RecompContext ctx) {
            Recomp.NoteEntry(0x0203f9e0);
            var returnAddress = ctx.R14 & ~0x00000001u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203f9ea)) { goto LAB_0203f9ea; }
                if (Recomp.TakePendingResume(0x0203f9fc)) { goto LAB_0203f9fc; }
                if (Recomp.TakePendingResume(0x0203fa26)) { goto LAB_0203fa26; }
                if (Recomp.TakePendingResume(0x0203fa36)) { goto LAB_0203fa36; }
                if (Recomp.TakePendingResume(0x0203fa3a)) { goto LAB_0203fa3a; }
                if (Recomp.TakePendingResume(0x0203fa56)) { goto LAB_0203fa56; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f9e0, 5, true);
            Recomp.NoteBlock(ctx, 0x0203f9e0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203f9e0);
            {
                // Pushes R3–R7 and LR (24 bytes), and the next step reserves 32 bytes of locals:
                // [sp] entry address, [sp+4] table pointer, [sp+8] halfword, [sp+12] the value -1,
                // and sp+0x10 the area passed to FUN_0203C8C0.
                var sp = ctx.R13;
                var frame = sp - 24;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 12, ctx.R6);
                Memory.Write32(frame + 16, ctx.R7);
                Memory.Write32(frame + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = sp - 24;
            }
            ctx.R13 = ctx.R13 - 0x20;
            {
                // Adding zero copies R1 into R6, which keeps the argument offset across the three
                // calls.
                var lhs = ctx.R1;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R6 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf90, true);
            ctx.R14 = 0x0203f9eb;
            Recomp.PushActiveCall(0x0203f9ea);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203f9ea)) return;
            LAB_0203f9ea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f9e0, 9, true);
            // R7 holds the returned block, with records at R7 + i * 0x30, and R4 = -1 is the fill
            // counter.
            ctx.R7 = ctx.R0;
            ctx.R4 = 0;
            ctx.R4 = ~ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203fa64);
            // [sp+4] = 0x020fde40 + R6 * 4; for example, R6 = 3 gives 0x020fde4c. [sp+12] holds -1
            // for the comparison inside the loop.
            ctx.R1 = 0x020fde40;
            ctx.R0 = ctx.R6 << 2;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R5 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            LAB_0203f9fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f9e0, 2, true) + CPUTiming.FetchCycles(0x0203fa00, 8, true);
            // At the loop head, with index R5 running from 0 to 5, the record is marked with 1 at
            // +0x10 after the event check.
            Recomp.NoteBlock(ctx, 0x0203f9fc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203f9fc);
            ctx.R0 = 0x30;
            ctx.R0 = ctx.R5 * ctx.R0;
            ctx.R1 = ctx.R7 + ctx.R0;
            ctx.R0 = 1;
            Memory.Write32(ctx.R1 + 0x10, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203fa68);
            ctx.R0 = 0x020fcdec;
            ctx.R1 = ctx.R6 + ctx.R5;
            // The bound is the halfword at 0x020fcdec + 6, compared signed against R6 + R5; a sum
            // that is greater or equal skips this index and leaves the record marked.
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            {
                var lhs = ctx.R1;
                var rhs = ctx.R0;
                var result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203fa56, true);
                goto LAB_0203fa56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203fa00, 8, true) + CPUTiming.FetchCycles(0x0203fa20, 3, true);
            // [sp] = table pointer + R5 * 4, the current entry's address, and [sp+8] = that
            // entry's first halfword. The call below receives this halfword in R1 and sp+0x10 in
            // R0.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R5 << 2;
            {
                var lhs = ctx.R1;
                var rhs = ctx.R0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R13 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0, true);
            ctx.R14 = 0x0203fa27;
            Recomp.PushActiveCall(0x0203fa26);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203fa26)) return;
            LAB_0203fa26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203fa20, 5, true);
            // When the word at 0x020fcdec + 0x14 equals the -1 held at [sp+12], the FUN_0203E628
            // check is skipped and the record is filled directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203fa68);
            ctx.R0 = 0x020fcdec;
            ctx.R1 = Loads.Word(ctx.R0 + 0x14);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            {
                var lhs = ctx.R1;
                var rhs = ctx.R0;
                var result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203fa3a, true);
                goto LAB_0203fa3a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203fa20, 3, true);
            // Otherwise FUN_0203E628 receives the halfword in R0, and a zero result skips this
            // index.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e628, true);
            ctx.R14 = 0x0203fa37;
            Recomp.PushActiveCall(0x0203fa36);
            Funcs.FUN_0203E628(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203fa36)) return;
            LAB_0203fa36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203fa20, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203fa56, true);
                goto LAB_0203fa56;
            }
            LAB_0203fa3a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203fa20, 3, true) + CPUTiming.FetchCycles(0x0203fa40, 11, true);
            // The fill step counts the record, then stores the byte at sp+0x12, which is offset 2
            // of the area given to FUN_0203C8C0, at +0x20. It stores the entry's first halfword at
            // +0x24 and its second halfword at +0x28, then clears the +0x10 marker.
            ctx.R1 = ctx.R13 + 0x10;
            ctx.R0 = 0x30;
            ctx.R0 = ctx.R5 * ctx.R0;
            ctx.R1 = Memory.Read8(ctx.R1 + 2);
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R4 = ctx.R4 + 1;
            Memory.Write32(ctx.R0 + 0x20, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R0 + 0x24, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Halfword(ctx.R1 + 2);
            Memory.Write32(ctx.R0 + 0x28, ctx.R1);
            ctx.R1 = 0;
            Memory.Write32(ctx.R0 + 0x10, ctx.R1);
            LAB_0203fa56:
            uint target, jumpAddress;
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203fa40, 3, true);
                // R5 is advanced, and a signed R5 < 6 returns to the loop head, so exactly six
                // indices are visited.
                ctx.R5 = ctx.R5 + 1;
                {
                    var lhs = ctx.R5;
                    var rhs = 6u;
                    var result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f9fc, true);
                    goto LAB_0203f9fc;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203fa40, 2, true) + CPUTiming.FetchCycles(0x0203fa60, 1, true);
                {
                    // R0 = R4, one less than the number of records filled; this routine stores no
                    // count, so three fills return 2.
                    var lhs = ctx.R4;
                    var rhs = 0u;
                    var result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                // The 32 bytes of locals are released first so the pop reads the saved registers
                // and return target.
                ctx.R13 = ctx.R13 + 0x20;
                {
                    var sp = ctx.R13;
                    var frame = sp;
                    ctx.R3 = Memory.Read32(frame);
                    ctx.R4 = Memory.Read32(frame + 4);
                    ctx.R5 = Memory.Read32(frame + 8);
                    ctx.R6 = Memory.Read32(frame + 12);
                    ctx.R7 = Memory.Read32(frame + 16);
                    target = Memory.Read32(frame + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                    ctx.R13 = sp + 24;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xfffffffe) == returnAddress) {
                    goto LAB_return;
                }
                jumpAddress = target & 0xfffffffe;
                switch (jumpAddress) {
                    case 0x0203f9fc: goto LAB_0203f9fc;
                    case 0x0203fa3a: goto LAB_0203fa3a;
                }
            } while (jumpAddress == 0x0203fa56);
            // 0x0203f9e2 + 138 = 0x0203fa6c, so any unmatched target inside that body range throws
            // JumpError; others run through IndirectJump and then TailJump.
            if ((target & 0xfffffffe) - 0x0203f9e2 < 138) {
                throw Recomp.JumpError("FUN_0203F9E0", 0x0203fa60, target);
            }
            {
                var linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            LAB_return:
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (target & 1) << 5, 0xff);
        }
    }
}
