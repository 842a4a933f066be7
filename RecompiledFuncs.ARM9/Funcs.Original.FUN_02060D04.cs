/*
 * Runs one Thumb routine against the register context ctx. R0 (kept in R7) picks a slot number R6:
 * either 3 directly, or the result of FUN_0205D68C. R1 (kept in R5) decides whether byte R6 at
 * 35256324 is first set to 0xFF. The signed byte at 35242200+R6 then gives an index R5; -1 there
 * ends the routine at once. Otherwise one of two call chains, chosen by whether R6 is 3, works on
 * a 320-byte-stride record picked by R5 through stack buffers, and both end by writing 0xFF back
 * to 35242200+R6.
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
        /// Takes its inputs in ctx.R0, ctx.R1 and the return address in ctx.R14, and leaves through
        /// the popped return address in the epilogue. Every call site below is also a resume point
        /// listed in the dispatch at entry.
        /// </summary>
        public static void FUN_02060D04(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02060d04);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped PC against it to tell a plain return from any other jump.
            uint seed = ctx.R14 & 0xFFFFFFFEu;
            // Each TakePendingResume is tried in address order, and a match jumps into the body
            // past the prologue. The stack frame and registers in ctx must therefore already hold
            // the values they had at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02060d16))
                    goto L02060d16;
                if (Recomp.TakePendingResume(0x02060d1a))
                    goto L02060d1a;
                if (Recomp.TakePendingResume(0x02060d1c))
                    goto L02060d1c;
                if (Recomp.TakePendingResume(0x02060d28))
                    goto L02060d28;
                if (Recomp.TakePendingResume(0x02060d36))
                    goto L02060d36;
                if (Recomp.TakePendingResume(0x02060d52))
                    goto L02060d52;
                if (Recomp.TakePendingResume(0x02060d5e))
                    goto L02060d5e;
                if (Recomp.TakePendingResume(0x02060d6c))
                    goto L02060d6c;
                if (Recomp.TakePendingResume(0x02060d7a))
                    goto L02060d7a;
                if (Recomp.TakePendingResume(0x02060d7e))
                    goto L02060d7e;
                if (Recomp.TakePendingResume(0x02060da2))
                    goto L02060da2;
                if (Recomp.TakePendingResume(0x02060db0))
                    goto L02060db0;
                if (Recomp.TakePendingResume(0x02060dc8))
                    goto L02060dc8;
                if (Recomp.TakePendingResume(0x02060dd4))
                    goto L02060dd4;
                if (Recomp.TakePendingResume(0x02060de4))
                    goto L02060de4;
                if (Recomp.TakePendingResume(0x02060df4))
                    goto L02060df4;
                if (Recomp.TakePendingResume(0x02060df8))
                    goto L02060df8;
                if (Recomp.TakePendingResume(0x02060e20))
                    goto L02060e20;
                if (Recomp.TakePendingResume(0x02060e3e))
                    goto L02060e3e;
                if (Recomp.TakePendingResume(0x02060e4e))
                    goto L02060e4e;
                if (Recomp.TakePendingResume(0x02060e56))
                    goto L02060e56;
                if (Recomp.TakePendingResume(0x02060e5e))
                    goto L02060e5e;
                if (Recomp.TakePendingResume(0x02060e72))
                    goto L02060e72;
                if (Recomp.TakePendingResume(0x02060e76))
                    goto L02060e76;
                if (Recomp.TakePendingResume(0x02060e7e))
                    goto L02060e7e;
            }
            // Charges the entry block's fetch cycles first. Scheduler events run only if the
            // running count has reached NextEvent, and this check is made once, before any
            // register work.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d00, 7, true);
            Recomp.NoteBlock(ctx, 0x02060d04);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02060d04);
            // push {r4,r5,r6,r7,lr}
            {
                // Stores R4, R5, R6, R7 and R14 upward from sp-20, so the return address sits at
                // the highest slot, where the epilogue's pop reads it back into PC. Only then is
                // sp lowered, and the burst refunds SequentialSaving cycles.
                uint sp_b_push = ctx.R13;
                uint sp_t_push = sp_b_push - 20u;
                Memory.Write32(sp_t_push, ctx.R4);
                Memory.Write32(sp_t_push + 4u, ctx.R5);
                Memory.Write32(sp_t_push + 8u, ctx.R6);
                Memory.Write32(sp_t_push + 12u, ctx.R7);
                Memory.Write32(sp_t_push + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_t_push, 5, true);
                ctx.R13 = sp_b_push - 20u;
            }
            // Reserves 124 bytes of locals: words at sp+0 and sp+4 go out with FUN_0205D920, words
            // at sp+8, sp+12 and sp+16 hold values across calls, and buffers start at sp+20 and
            // sp+72.
            ctx.R13 = ctx.R13 - 124u; // sub sp,0x7c
            // Both arguments are moved out of R0 and R1 because every call below overwrites those
            // registers; R4 to R7 are read after calls as values that survive them.
            ctx.R7 = ctx.R0; // mov r7,r0
            ctx.R5 = ctx.R1; // mov r5,r1
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e84);
            // Base of the array whose 320-byte records are indexed by R5 further down.
            ctx.R4 = (uint) (35245740 & 4294967295UL);
            // cmp r7,0x3
            {
                // Full cmp flag update (N, Z, C, V), though only Z decides the branch that
                // follows.
                uint a = ctx.R7, b = (uint) (3 & 4294967295UL), res = a - b;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.C = a >= b;
                ctx.V = ((int) ((a ^ b) & (a ^ res)) < 0);
            }
            // R7 == 3 skips FUN_0205D68C and sets the slot number R6 to 3 directly; any other R7
            // takes R6 from that call's R0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060d16, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d00, 2, true);
                ctx.R6 = (uint) (3 & 4294967295UL);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060d1c, true);
                goto L02060d1c;
            }
            L02060d16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d68c, true);
            // 33951003 is 0x02060d1b, the resume address 0x02060d1a with bit 0 set to mark Thumb,
            // and every call below follows this pattern. If the call leaves an unwind in progress,
            // the routine returns unless TryResumeAt accepts the point right after the call.
            ctx.R14 = 33951003u;
            Recomp.PushActiveCall(0x02060d1a);
            Funcs.FUN_0205D68C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060d1a))
                return;
            L02060d1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d00, 1, true);
            ctx.R6 = ctx.R0;
            L02060d1c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d00, 2, true);
            // A zero second argument skips the store, so slot R6 at 35256324 keeps whatever it
            // held.
            ctx.Z = (ctx.R5 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060d28, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d20, 4, true);
                // R1 becomes ~0 = 0xFFFFFFFF, whose low byte 0xFF is stored. For example, R6 = 3
                // writes 0xFF to address 35256327.
                ctx.R1 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e88);
                ctx.R0 = (uint) (35256324 & 4294967295UL);
                ctx.R1 = ~ctx.R1;
                Memory.Write8(ctx.R0 + ctx.R6, (byte) ctx.R1);
            }
            L02060d28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d20, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e8c);
            ctx.R0 = (uint) (35242200 & 4294967295UL);
            // The byte is sign-extended, so a stored 0xFF reads as 0xFFFFFFFF and matches ~0 in
            // the compare. Bytes 0x00 to 0x7F give 0 to 127, and 0x80 to 0xFE give negatives other
            // than -1.
            ctx.R5 = (uint) (sbyte) Memory.Read8(ctx.R0 + ctx.R6);
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            // cmp r5,r0
            {
                uint a = ctx.R5, b = ctx.R0, res = a - b;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.C = a >= b;
                ctx.V = ((int) ((a ^ b) & (a ^ res)) < 0);
            }
            // A -1 entry jumps straight to the epilogue: neither byte slot is written and no calls
            // are made.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060d36, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d20, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060e7e, true);
                goto L02060e7e;
            }
            L02060d36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d20, 2, true);
            // Slot 3 takes the chain through L02060d40 to L02060da2; any other slot takes the
            // chain from L02060db0, which also uses the first argument in R7.
            ctx.Z = ((ctx.R6 - 3u) == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060db0, true);
                goto L02060db0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d20, 3, true) + CPUTiming.FetchCycles(0x02060d40, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e90);
            ctx.R0 = (uint) (35242104 & 4294967295UL);
            // The halfword at 35242104+30 chooses the path. A nonzero value goes through
            // FUN_0205B030 and FUN_0205BE10 to get R1 and R2. Zero takes R1 from the word at
            // 34601356+48 and sets R2 to 0.
            ctx.R0 = Loads.Halfword(ctx.R0 + 30u);
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060d6c, true);
                goto L02060d6c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d40, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e94);
            ctx.R1 = (uint) (598 & 4294967295UL);
            {
                // adds r2,r5,0 copies R5 with flag update; the multiply then makes R2 = 598*R5.
                // For example, R5 = 2 gives 1196, so R1 reads the halfword at 35265440+1196.
                uint a = ctx.R5, b = 0u, res = a + b;
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R2 = res;
            }
            {
                uint product = ctx.R1 * ctx.R2;
                ctx.R2 = product;
                ctx.N = ((int) product < 0);
                ctx.Z = (product == 0);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e98);
            ctx.R1 = (uint) (35265440 & 4294967295UL);
            // Points at the sp+72 buffer; after the call, its byte at offset 50 (sp+122) is read.
            ctx.R0 = ctx.R13 + 72u;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205b030, true);
            ctx.R14 = 33951059u;
            Recomp.PushActiveCall(0x02060d52);
            Funcs.FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060d52))
                return;
            L02060d52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d40, 6, true);
            ctx.R0 = ctx.R13 + 104u;
            // R1 = sp+16 is an address handed to FUN_0205BE10, and the word at that address is
            // read back into R2 after the call.
            ctx.R0 = Memory.Read8(ctx.R0 + 18u);
            ctx.R1 = ctx.R13 + 16u;
            // This is movs r2,0: N cleared and Z set along with the zero.
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205be10, true);
            ctx.R14 = 33951071u;
            Recomp.PushActiveCall(0x02060d5e);
            Funcs.FUN_0205BE10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060d5e))
                return;
            L02060d5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d40, 1, true) + CPUTiming.FetchCycles(0x02060d60, 6, true);
            // R1 takes FUN_0205BE10's result, and R0 becomes R4 + R5*320, since (R5 + R5*4) << 6 =
            // R5*320. For example, R5 = 2 gives 2+8 = 10, and 10<<6 = 640, so R0 = R4+640.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            {
                uint a = ctx.R4, b = ctx.R0, res = a + b;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R0 = res;
            }
            ctx.R2 = Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060d7a, true);
            goto L02060d7a;
            // Same record address as the nonzero path, but here R1 is the word at 34601356+48 and
            // R2 is 0, matching the register state the other path brings to L02060d7a.
            L02060d6c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d60, 7, true);
            ctx.R0 = ctx.R5 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e9c);
            ctx.R1 = (uint) (34601356 & 4294967295UL);
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            ctx.R1 = Loads.Word(ctx.R1 + 48u);
            {
                uint a = ctx.R4, b = ctx.R0, res = a + b;
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R0 = res;
            }
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0u;
            L02060d7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d78c, true);
            ctx.R14 = 33951103u;
            Recomp.PushActiveCall(0x02060d7e);
            // Called with R0 = record address, and R1, R2 from whichever path reached L02060d7a.
            Funcs.FUN_0205D78C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060d7e))
                return;
            L02060d7e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060d60, 1, true) + CPUTiming.FetchCycles(0x02060d80, 16, true) + CPUTiming.FetchCycles(0x02060da0, 1, true);
            // R1 = R5*4 indexes the word array at 35242664, and R4 is advanced to the record
            // itself (R4 + R5*320), so later code addresses its fields relative to R4.
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R1;
            ctx.R0 = ctx.R0 << 6;
            ctx.R4 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060ea0);
            ctx.R0 = (uint) (35242664 & 4294967295UL);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060ea4);
            ctx.R2 = (uint) (35243164 & 4294967295UL);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e90);
            ctx.R1 = (uint) (35242104 & 4294967295UL);
            // The words at sp+0 (the array entry) and sp+4 (the halfword at 35242104+30) are
            // stored just before FUN_0205D920. They go with R0 = 35243164 + R5*16, R1 = the word
            // at 35242104+88, and R2 = R3 = the record.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R1 + 30u);
            ctx.R3 = ctx.R4;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R5 << 4;
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R1 + 88u);
            {
                uint a = ctx.R4, b = 0u, res = a + b;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R2 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d920, true);
            ctx.R14 = 33951139u;
            Recomp.PushActiveCall(0x02060da2);
            Funcs.FUN_0205D920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060da2))
                return;
            L02060da2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060da0, 7, true);
            // 75<<2 = 300, and the carry is bit 30 of 75, which is 0. Bit 5 (0x20) is then set in
            // the halfword at record+300 before joining the common tail.
            ctx.R1 = (uint) (75 & 4294967295UL);
            {
                uint shifted = ctx.R1 << 2;
                ctx.C = (ctx.R1 & 0x40000000u) != 0;
                ctx.R1 = shifted;
            }
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R0 = (uint) (32 & 4294967295UL);
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16(ctx.R4 + ctx.R1, (ushort) ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060e76, true);
            goto L02060e76;
            // Mirrors the slot-3 chain, using the sp+20 buffer and the sp+12 word instead. The
            // record address is kept in sp+8 rather than R4, because R4 is reassigned at
            // L02060df8.
            L02060db0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060da0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e90);
            ctx.R0 = (uint) (35242104 & 4294967295UL);
            ctx.R0 = Loads.Halfword(ctx.R0 + 30u);
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060de4, true);
                goto L02060de4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060da0, 4, true) + CPUTiming.FetchCycles(0x02060dc0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e94);
            ctx.R1 = (uint) (598 & 4294967295UL);
            {
                uint a = ctx.R5, b = 0u, res = a + b;
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R2 = res;
            }
            {
                uint product = ctx.R1 * ctx.R2;
                ctx.R2 = product;
                ctx.N = ((int) product < 0);
                ctx.Z = (product == 0);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e98);
            ctx.R1 = (uint) (35265440 & 4294967295UL);
            // Its byte at offset 50 (sp+70) is read after the call, matching offset 50 in the
            // slot-3 chain.
            ctx.R0 = ctx.R13 + 20u;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205b030, true);
            ctx.R14 = 33951177u;
            Recomp.PushActiveCall(0x02060dc8);
            Funcs.FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060dc8))
                return;
            L02060dc8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060dc0, 6, true);
            ctx.R0 = ctx.R13 + 52u;
            ctx.R0 = Memory.Read8(ctx.R0 + 18u);
            ctx.R1 = ctx.R13 + 12u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205be10, true);
            ctx.R14 = 33951189u;
            Recomp.PushActiveCall(0x02060dd4);
            Funcs.FUN_0205BE10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060dd4))
                return;
            L02060dd4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060dc0, 6, true) + CPUTiming.FetchCycles(0x02060de0, 2, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            {
                uint a = ctx.R4, b = ctx.R0, res = a + b;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R0 = res;
            }
            // Saved so it can be reloaded into R3 for FUN_0205D920 after R4 is repointed.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R13 + 12u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060df4, true);
            goto L02060df4;
            L02060de4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060de0, 8, true);
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e9c);
            ctx.R1 = (uint) (34601356 & 4294967295UL);
            ctx.R0 = ctx.R0 << 6;
            {
                uint a = ctx.R4, b = ctx.R0, res = a + b;
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R0 = res;
            }
            // Zero-path counterpart of L02060d6c: R1 is the word at 34601356+48, R2 is 0, and the
            // record address also goes to sp+8.
            ctx.R1 = Loads.Word(ctx.R1 + 48u);
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0u;
            L02060df4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060de0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d78c, true);
            ctx.R14 = 33951225u;
            Recomp.PushActiveCall(0x02060df8);
            Funcs.FUN_0205D78C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060df8))
                return;
            L02060df8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060de0, 4, true) + CPUTiming.FetchCycles(0x02060e00, 16, true);
            // R4 becomes a second record, 35244460 + R7*320, picked by the first argument. For
            // example, R7 = 1 gives 35244780. It is passed in R2, while R3 reloads the R5 record
            // from sp+8.
            ctx.R0 = ctx.R7 << 2;
            ctx.R0 = ctx.R7 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060ea8);
            ctx.R1 = (uint) (35244460 & 4294967295UL);
            ctx.R0 = ctx.R0 << 6;
            ctx.R4 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060ea0);
            ctx.R0 = (uint) (35242664 & 4294967295UL);
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e90);
            ctx.R1 = (uint) (35242104 & 4294967295UL);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R1 + 30u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060ea4);
            ctx.R2 = (uint) (35243164 & 4294967295UL);
            ctx.R3 = Loads.Word(ctx.R13 + 8u);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R5 << 4;
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R1 + 88u);
            {
                uint a = ctx.R4, b = 0u, res = a + b;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R2 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d920, true);
            ctx.R14 = 33951265u;
            Recomp.PushActiveCall(0x02060e20);
            Funcs.FUN_0205D920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060e20))
                return;
            L02060e20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060e20, 15, true);
            // R5 is reused as the constant offset 1<<8 = 256, and bit 6 (0x40) of the word at
            // R4+256 is cleared. FUN_0205DBB0 then gets R0 = R4+68, R1 = 35243404 + R7*132, and R2
            // = 0.
            ctx.R5 = 1u;
            ctx.R5 = ctx.R5 << 8;
            ctx.R2 = 132u;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R5);
            ctx.R0 = (uint) (64 & 4294967295UL);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write32(ctx.R4 + ctx.R5, ctx.R1);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060eac);
            ctx.R1 = (uint) (35243404 & 4294967295UL);
            uint mul_rs_r4 = ctx.R7 * ctx.R2;
            ctx.R2 = mul_rs_r4;
            ctx.R1 = ctx.R1 + ctx.R2;
            {
                uint a = ctx.R0, b = 68u, res = a + b;
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R0 = res;
            }
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205dbb0, true);
            ctx.R14 = 33951295u;
            Recomp.PushActiveCall(0x02060e3e);
            Funcs.FUN_0205DBB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060e3e))
                return;
            L02060e3e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060e20, 1, true) + CPUTiming.FetchCycles(0x02060e40, 7, true);
            // R2 = 20*R6; for example, R6 = 5 gives 100, so R1 is the word at 35242808+100. R0 is
            // the second record.
            ctx.R1 = (uint) (20 & 4294967295UL);
            ctx.R2 = ctx.R6;
            uint mul_rs_movs = ctx.R1 * ctx.R2;
            ctx.R2 = mul_rs_movs;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060eb0);
            ctx.R1 = (uint) (35242808 & 4294967295UL);
            {
                uint a = ctx.R4, b = 0u, res = a + b;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R0 = res;
            }
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bf094, true);
            ctx.R14 = 33951311u;
            Recomp.PushActiveCall(0x02060e4e);
            Funcs.FUN_020BF094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060e4e))
                return;
            L02060e4e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060e40, 4, true);
            {
                // adds r0,r4,0 then movs r1,1: R0 = record, R1 = 1, and N and Z both end clear.
                uint a = ctx.R4, b = 0u, res = a + b;
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R0 = res;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bef78, true);
            ctx.R14 = 33951319u;
            Recomp.PushActiveCall(0x02060e56);
            Funcs.FUN_020BEF78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060e56))
                return;
            L02060e56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060e40, 4, true);
            // Passes the field area at record+68 again, the same address given to FUN_0205DBB0.
            ctx.R0 = ctx.R4;
            {
                uint a = ctx.R0, b = 68u, res = a + b;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d8f0, true);
            ctx.R14 = 33951327u;
            Recomp.PushActiveCall(0x02060e5e);
            Funcs.FUN_0205D8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060e5e))
                return;
            L02060e5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060e40, 1, true) + CPUTiming.FetchCycles(0x02060e60, 9, true);
            // Masking with 0xFFFF87FF clears bits 11 to 14 (0x7800) of the word at R4+256.
            // FUN_0205D78C then gets R0 = record, R1 = the word at 34601356+48, and R2 = 0.
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060eb4);
            ctx.R0 = (uint) (4294936575 & 4294967295UL);
            ctx.R2 = 0;
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e9c);
            ctx.R1 = (uint) (34601356 & 4294967295UL);
            Memory.Write32(ctx.R4 + ctx.R5, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 48u);
            {
                uint a = ctx.R4, b = 0u, res = a + b;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((int) ((a ^ res) & (b ^ res)) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d78c, true);
            ctx.R14 = 33951347u;
            Recomp.PushActiveCall(0x02060e72);
            Funcs.FUN_0205D78C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060e72))
                return;
            L02060e72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060e60, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060eb8);
            // Stores the constant 33775 (0x83EF) into the halfword at R4+28.
            ctx.R0 = (uint) (33775 & 4294967295UL);
            Memory.Write16(ctx.R4 + 28u, (ushort) ctx.R0);
            // Both chains join here. The 0xFF byte written to 35242200+R6 is the slot read at
            // L02060d28, so it reads back as -1 there until something else stores to it.
            L02060e76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060e60, 4, true);
            ctx.R1 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060e8c);
            ctx.R0 = (uint) (35242200 & 4294967295UL);
            {
                uint res = ~ctx.R1;
                ctx.N = ((int) res < 0);
                ctx.Z = (res == 0);
                ctx.R1 = res;
            }
            Memory.Write8(ctx.R0 + ctx.R6, (byte) ctx.R1);
            // The epilogue drops the 124-byte frame, restores R4 to R7 and takes the saved return
            // address into c_eip16 instead of writing PC directly.
            L02060e7e:
            uint c_eip16;
            {
                // add sp,0x7c ; pop {r4,r5,r6,r7,pc}
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02060e60, 1, true) + CPUTiming.FetchCycles(0x02060e80, 1, true);
                ctx.R13 = ctx.R13 + 124u;
                uint sp_b_pop = ctx.R13;
                uint sp_t_pop = sp_b_pop;
                ctx.R4 = Memory.Read32(sp_t_pop);
                ctx.R5 = Memory.Read32(sp_t_pop + 4u);
                ctx.R6 = Memory.Read32(sp_t_pop + 8u);
                ctx.R7 = Memory.Read32(sp_t_pop + 12u);
                c_eip16 = Memory.Read32(sp_t_pop + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_t_pop, 5, false);
                ctx.R13 = sp_b_pop + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(c_eip16, (c_eip16 & 1u) != 0);
                // A popped address equal to the entry R14 (ignoring bit 0) is a plain return, and
                // Done sets the Thumb bit from bit 0.
                if ((c_eip16 & 0xFFFFFFFEu) == seed)
                    goto Done;
                uint c_tgt16 = c_eip16 & 0xFFFFFFFEu;
                // A popped address that lands on one of this routine's own labels continues inside
                // the body rather than leaving.
                switch (c_tgt16)
                {
                    case 0x02060d16: goto L02060d16;
                    case 0x02060d1c: goto L02060d1c;
                    case 0x02060d28: goto L02060d28;
                    case 0x02060d36: goto L02060d36;
                    case 0x02060d6c: goto L02060d6c;
                    case 0x02060d7a: goto L02060d7a;
                    case 0x02060db0: goto L02060db0;
                    case 0x02060de4: goto L02060de4;
                    case 0x02060df4: goto L02060df4;
                    case 0x02060e76: goto L02060e76;
                    case 0x02060e7e: goto L02060e7e;
                }
                // Any other target from 0x02060d06 up to 0x02060ebc (0x02060d06 + 438) lies inside
                // this routine but off a known label, so it raises JumpError.
                if (c_tgt16 - 0x02060d06u < 438u)
                    throw Recomp.JumpError("FUN_02060D04", 0x02060e80u, c_eip16);
                // Targets outside the routine go to IndirectJump, then TailJump with the current
                // R14 and the entry seed.
                uint c_t16 = ctx.R14;
                Recomp.IndirectJump(ctx, c_eip16);
                Recomp.TailJump(ctx, c_t16, seed);
            }
            // Bit 5 of CPSR (the Thumb bit) is cleared and then set from bit 0 of the return
            // address, with the mask of 0xFF.
            Done:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((c_eip16 & 1u) << 5), 0xFF);
        }
    }
}
