/*
 * Runs two ARM9 Thumb routines in C#. Registers and flags live in the RecompContext, memory is
 * reached through Memory and Loads, and each block adds its cost to Scheduler.Cycles. FUN_02045668
 * acts only when the word at 0x21324d0+56 is zero: it gets a pointer from FUN_0206BF14, fills it
 * from a signed-halfword table, then calls FUN_020249A8 in a loop until that word becomes nonzero
 * or low bits of the halfword at 0x212919a are set. FUN_0204578C reserves a 224-byte stack buffer
 * and, when FUN_0205EEF4 returns 1, passes that buffer through three calls. Every call site is
 * also a label that a pending resume or an unwind can jump back to.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves r3–r7 and lr, and returns at once if the word at 0x21324d0+56 is nonzero.
        /// Otherwise it sets up a block returned by FUN_0206BF14 and waits in a loop on
        /// FUN_020249A8. It then makes a closing FUN_0206A638 call with R1 = 0, after an opening
        /// one with R1 = 1, and restores the saved registers through the POP at 0x204576e.
        /// </summary>
        public static void FUN_02045668(RecompContext ctx) {
            Recomp.NoteEntry(0x2045668);
            uint __entryLR = ctx.R14 & ~1u;
            // On re-entry after an unwind, the stored resume address picks the label just after
            // the call that was interrupted, so the earlier steps are not run a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2045684)) goto __2045684;
                if (Recomp.TakePendingResume(0x204572E)) goto __204572e;
                if (Recomp.TakePendingResume(0x2045732)) goto __2045732;
                if (Recomp.TakePendingResume(0x2045736)) goto __2045736;
                if (Recomp.TakePendingResume(0x204574A)) goto __204574a;
                if (Recomp.TakePendingResume(0x204574C)) goto __204574c;
                if (Recomp.TakePendingResume(0x204575E)) goto __204575e;
                if (Recomp.TakePendingResume(0x204576E)) goto __204576e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045660, 5, true);
            Recomp.NoteBlock(ctx, 0x2045668);
            // Scheduled events run once the cycle count reaches NextEvent. This happens at the
            // block start, before any guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2045668);
            {
            // PUSH { r3-r7, lr }
            uint __addr = ctx.R13;
            // Six words (r3–r7 and lr) take 24 bytes below the current SP. The lowest slot,
            // holding r3, is reused at 270 as an outgoing stack argument.
            uint __sp = __addr - 24;
            Memory.Write32(__sp, ctx.R3);
            Memory.Write32(__sp + 4, ctx.R4);
            Memory.Write32(__sp + 8, ctx.R5);
            Memory.Write32(__sp + 12, ctx.R6);
            Memory.Write32(__sp + 16, ctx.R7);
            Memory.Write32(__sp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, true);
            ctx.R13 = __addr - 24;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045770);
            ctx.R4 = 0x21324d0;
            // R4 keeps 0x21324d0 for the whole routine. The loop at 0x2045736 reads the same word
            // again through R4.
            ctx.R0 = Loads.Word(ctx.R4 + 56);
            {
            uint __m = ctx.R0;
            uint __n = 0x0;
            uint __d = (uint)(__m - __n);
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            ctx.C = __m >= __n;
            ctx.V = ((__m ^ __n) & (__m ^ __d)) >> 31 == 1;
            }
            // A nonzero word skips all the work and goes straight to the POP at 0x204576e.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204576e, true);
                goto __204576e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045660, 7, true) + CPUTiming.FetchCycles(0x02045680, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045774);
            ctx.R7 = 0x219e1ec;
            ctx.R0 = 0x1e;
            ctx.R1 = Loads.Word(ctx.R7);
            // 0x1e << 4 = 480. R0 becomes the word at 0x219e1ec plus 480, the first argument for
            // FUN_0206BF14.
            ctx.R0 = (ctx.R0 << 4);
            {
            uint __m = ctx.R1;
            uint __n = ctx.R0;
            uint __d = (uint)(__m + __n);
            ctx.C = __d < __m;
            ctx.V = ((__m ^ __d) & (__n ^ __d)) >> 31 == 1;
            ctx.R0 = __d;
            }
            ctx.R1 = 0x1;
            {
            // MOVS also sets N and Z. R2 = 0x25 (37) and R1 = 1 are the other two arguments.
            uint __d = 0x25;
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            ctx.R2 = __d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf14, true);
            // Bit 0 of the return address marks a Thumb return. The POP code later strips it off
            // to compare addresses.
            ctx.R14 = 0x2045685;
            Recomp.PushActiveCall(0x2045684);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, the routine leaves here unless the resume request
            // names this call site. In that case it carries on at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045684)) return;
            __2045684: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02045680, 14, true) + CPUTiming.FetchCycles(0x020456a0, 16, true) + CPUTiming.FetchCycles(0x020456c0, 16, true) + CPUTiming.FetchCycles(0x020456e0, 16, true) + CPUTiming.FetchCycles(0x02045700, 16, true) + CPUTiming.FetchCycles(0x02045720, 7, true);
            // The pointer returned in R0 is kept in R6. Every store in the table copy below uses
            // it as its base.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045778);
            ctx.R0 = 0x219f7f4;
            ctx.R1 = 0x0;
            // The byte is sign-extended, so a value of 0x80 or above gives a negative index.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204577c);
            ctx.R5 = 0x21a0bcc;
            ctx.R0 = 0x70;
            ctx.R3 = ctx.R2;
            {
            ctx.R3 = (uint)(ctx.R0 * ctx.R3);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045780);
            ctx.R2 = 0x2100d00;
            // Example: a byte of 2 gives 2 × 0x70 = 224, so 0x21a0bcc + 224 = 0x21a0cac is written
            // to 0x2100d00. In other words, entries of 112 bytes are indexed by that byte.
            ctx.R3 = ctx.R5 + ctx.R3;
            Memory.Write32(ctx.R2, ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045784);
            ctx.R2 = 0x219f856;
            // R1 is still 0 from 87, so offset 12 receives zero. The next thirteen stores take
            // sign-extended halfwords from 0x219f856+0 to +0x18, one per 48-byte step, at offsets
            // 60 through 636.
            Memory.Write32(ctx.R6 + 12, ctx.R1);
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            // 0x70 + 236 = 348 is held in R0 for the store at 131, while R1 and R3 carry the table
            // reads.
            ctx.R0 = ctx.R0 + 236;
            Memory.Write32(ctx.R6 + 60, ctx.R1);
            ctx.R1 = 0x2;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            Memory.Write32(ctx.R6 + 108, ctx.R1);
            ctx.R1 = 0x4;
            ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 156;
            Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = 0x6;
            ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 204;
            Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = 0x8;
            ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 252;
            Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = 0xa;
            ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R1 = 0x70;
            // 0x70 + 188 = 300, the offset of the sixth table value.
            ctx.R1 = ctx.R1 + 188;
            Memory.Write32(ctx.R6 + ctx.R1, ctx.R3);
            ctx.R1 = 0xc;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R0 = 0xe;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = 0x1e;
            ctx.R0 = ctx.R0 << 4;
            // 480 − 84 = 396. The same pattern gives 444, 492, 540, 588 and 636 below, keeping the
            // 48-byte spacing.
            ctx.R0 = ctx.R0 - 84;
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R0 = 0x10;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = 0x1e;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R0 - 36;
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R0 = 0x12;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = 0x1e;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R0 + 12;
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R0 = 0x14;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = 0x1e;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R0 + 60;
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R0 = 0x16;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = 0x1e;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R0 + 108;
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R0 = 0x18;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = 0x1e;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R0 + 156;
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R0 = 0x1e;
            // The pointer is read again from 0x219e1ec and 480 is added, because R0 was
            // overwritten by the offsets above.
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 << 4;
            {
            uint __m = ctx.R1;
            uint __n = ctx.R0;
            uint __d = (uint)(__m + __n);
            ctx.C = __d < __m;
            ctx.V = ((__m ^ __d) & (__n ^ __d)) >> 31 == 1;
            ctx.R0 = __d;
            }
            {
            uint __d = 0x1;
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            // R1 = 1 for this FUN_0206A638 call. The closing call at 0x204576e passes the same
            // pointer with R1 = 0.
            ctx.R1 = __d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
            ctx.R14 = 0x204572f;
            Recomp.PushActiveCall(0x204572e);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204572e)) return;
            __204572e: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045720, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20249a8, true);
            ctx.R14 = 0x2045733;
            Recomp.PushActiveCall(0x2045732);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045732)) return;
            __2045732: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045720, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045788);
            // R5 and R6 are set up for the polling loop. R6 = 3 is the mask for the two low bits
            // of the halfword at 0x212919a.
            ctx.R5 = 0x212919a;
            ctx.R6 = 0x3;
            // Loop head, also reachable by resume or by a POP target. Events are handled here on
            // each pass, so time keeps advancing while the loop waits.
            __2045736: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045720, 3, true);
            Recomp.NoteBlock(ctx, 0x2045736);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2045736);
            // This depends on R4 still holding 0x21324d0 after the calls, as the ARM calling
            // convention has callees preserve r4–r7.
            ctx.R0 = Loads.Word(ctx.R4 + 56);
            {
            uint __m = ctx.R0;
            uint __n = 0x0;
            uint __d = (uint)(__m - __n);
            ctx.Z = __d == 0;
            ctx.V = ((__m ^ __n) & (__m ^ __d)) >> 31 == 1;
            }
            // A nonzero word leaves the loop with R0 still holding it. The test at 0x204574c uses
            // that value.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204574c, true);
                goto __204574c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045720, 2, true) + CPUTiming.FetchCycles(0x2045740, 3, true);
            ctx.R1 = Loads.Halfword(ctx.R5);
            ctx.R1 = ctx.R1 & ctx.R6;
            // The shift up and back down (LSLS/LSRS) only sets the flags from the masked 16-bit
            // value. For example, a halfword of 0x0006 masked with 3 gives 2, so Z is clear and
            // the loop exits.
            ctx.R1 = ctx.R1 << 16;
            {
            uint __d = ctx.R1 >> 16;
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0x0;
            ctx.R1 = __d;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204574c, true);
                goto __204574c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045740, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20249a8, true);
            ctx.R14 = 0x204574b;
            Recomp.PushActiveCall(0x204574a);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204574a)) return;
            __204574a: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045740, 1, true);
            // Both tests were zero, so the loop calls FUN_020249A8 again and repeats.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2045736, true);
            goto __2045736;
            __204574c: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045740, 2, true);
            {
            // R0 is the word read at 208. A zero here means the loop ended because of the halfword
            // bits, and that path alone makes the FUN_020CCAA0 call.
            uint __m = ctx.R0;
            uint __n = 0x0;
            uint __d = (uint)(__m - __n);
            ctx.Z = __d == 0;
            ctx.C = __m >= __n;
            ctx.V = ((__m ^ __n) & (__m ^ __d)) >> 31 == 1;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204575e, true);
                goto __204575e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045740, 7, true);
            ctx.R1 = 0x0;
            ctx.R0 = 0x27;
            ctx.R2 = 0x0;
            {
            uint __d = 0x10;
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            ctx.R3 = __d;
            }
            // Arguments beyond r0–r3 go on the stack, so a fifth argument of 0 is written at SP.
            // This slot held the saved r3, so the POP loads 0 into R3 on this path.
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ccaa0, true);
            ctx.R14 = 0x204575f;
            Recomp.PushActiveCall(0x204575e);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204575e)) return;
            __204575e: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045740, 1, true) + CPUTiming.FetchCycles(0x2045760, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2045774);
            ctx.R0 = 0x219e1ec;
            // This path reloads the pointer by address directly, because R7 may not be kept on
            // every route that reaches this label.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 0x1e;
            ctx.R0 = ctx.R0 << 4;
            {
            uint __m = ctx.R1;
            uint __n = ctx.R0;
            uint __d = (uint)(__m + __n);
            ctx.C = __d < __m;
            ctx.V = ((__m ^ __d) & (__n ^ __d)) >> 31 == 1;
            ctx.R0 = __d;
            }
            {
            uint __d = 0x0;
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            // R1 = 0 for the closing FUN_0206A638 call, on the same word-plus-480 pointer as the
            // call at 0x204572e.
            ctx.R1 = __d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
            ctx.R14 = 0x204576f;
            Recomp.PushActiveCall(0x204576e);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204576e)) return;
            __204576e: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2045760, 1, true);
            uint __target;
            {
            // POP { r3-r7, pc }
            uint __addr = ctx.R13;
            ctx.R3 = Memory.Read32(__addr);
            ctx.R4 = Memory.Read32(__addr + 4);
            ctx.R5 = Memory.Read32(__addr + 8);
            ctx.R6 = Memory.Read32(__addr + 12);
            ctx.R7 = Memory.Read32(__addr + 16);
            // The saved lr is taken as the jump target, not written to a register. The code then
            // decides whether this is a normal return.
            __target = Memory.Read32(__addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
            ctx.R13 = __addr + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
            // A target equal to the caller's lr, ignoring the Thumb bit, is an ordinary return.
            if ((__target & ~1u) == __entryLR) goto __return_FUN_02045668;
            uint __tmp = __target & ~1u;
            // Targets that land on a known label inside this routine continue there directly.
            switch (__tmp) {
                case 0x2045736: goto __2045736;
                case 0x204574c: goto __204574c;
                case 0x204575e: goto __204575e;
                case 0x204576e: goto __204576e;
            }
            // The unsigned subtraction covers 0x204566a through 0x204578b. Any other address in
            // that range is not a label, so it raises a JumpError.
            if (__tmp - 0x204566a < 290) throw Recomp.JumpError("FUN_02045668", 0x204576e, __target);
            uint __savedLR = ctx.R14;
            // A target outside the routine is run through IndirectJump. TailJump then gets the lr
            // from before that jump together with the entry lr.
            Recomp.IndirectJump(ctx, __target);
            Recomp.TailJump(ctx, __savedLR, __entryLR);
            }
            __return_FUN_02045668:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target & 1) << 5), 0xff);
        }

        /// <summary>
        /// Saves r4 and lr and reserves 224 bytes of stack. If FUN_0205EEF4 returns 1, it hands
        /// that buffer to FUN_02019D10 with its size, then to FUN_02079798 with R0 = 0, then to
        /// FUN_020B40C0 with R1 = 0. The stack is released before the POP on every path.
        /// </summary>
        public static void FUN_0204578C(RecompContext ctx) {
            Recomp.NoteEntry(0x204578c);
            uint __entryLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2045794)) goto __2045794;
                if (Recomp.TakePendingResume(0x20457a2)) goto __20457a2;
                if (Recomp.TakePendingResume(0x20457aa)) goto __20457aa;
                if (Recomp.TakePendingResume(0x20457b2)) goto __20457b2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045780, 4, true);
            Recomp.NoteBlock(ctx, 0x204578c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x204578c);
            {
            // PUSH { r4, r14 }
            uint __addr = ctx.R13;
            uint __sp = __addr - 8;
            Memory.Write32(__sp, ctx.R4);
            Memory.Write32(__sp + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, true);
            ctx.R13 = __addr - 8;
            }
            // 224 = 0xe0 bytes. The same size is passed to FUN_02019D10 and added back at 444.
            ctx.R13 = ctx.R13 - 224;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205eef4, true);
            ctx.R14 = 0x2045795;
            Recomp.PushActiveCall(0x2045794);
            Funcs.FUN_0205EEF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2045794)) return;
            __2045794: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045780, 2, true);
            {
            uint __m = ctx.R0;
            uint __n = 0x1;
            uint __d = (uint)(__m - __n);
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            ctx.C = __m >= __n;
            ctx.V = ((__m ^ __n) & (__m ^ __d)) >> 31 == 1;
            }
            // Any result other than 1 skips the three buffer calls.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20457b2, true);
                goto __20457b2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2045780, 4, true) + CPUTiming.FetchCycles(0x20457a0, 1, true);
            // R4 holds the buffer address across the calls, because R0 and R1 are overwritten by
            // each call's arguments and results.
            ctx.R4 = ctx.R13;
            {
            uint __m = ctx.R4;
            uint __n = 0x0;
            uint __d = (uint)(__m + __n);
            ctx.C = __d < __m;
            ctx.V = ((__m ^ __d) & (__n ^ __d)) >> 31 == 1;
            ctx.R0 = __d;
            }
            {
            // The MOVS gives R1 = 0xe0, which matches the space reserved at 357.
            uint __d = 0xe0;
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            ctx.R1 = __d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d10, true);
            ctx.R14 = 0x20457a3;
            Recomp.PushActiveCall(0x20457a2);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20457a2)) return;
            __20457a2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20457a0, 4, true);
            // Buffer as the second argument, with 0 as the first.
            ctx.R0 = 0x0;
            {
            uint __m = ctx.R4;
            uint __n = 0x0;
            uint __d = (uint)(__m + __n);
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            ctx.C = __d < __m;
            ctx.V = ((__m ^ __d) & (__n ^ __d)) >> 31 == 1;
            ctx.R1 = __d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2079798, true);
            ctx.R14 = 0x20457ab;
            Recomp.PushActiveCall(0x20457aa);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20457aa)) return;
            __20457aa: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20457a0, 4, true);
            {
            uint __m = ctx.R4;
            uint __n = 0x0;
            uint __d = (uint)(__m + __n);
            ctx.C = __d < __m;
            ctx.V = ((__m ^ __d) & (__n ^ __d)) >> 31 == 1;
            ctx.R0 = __d;
            }
            {
            uint __d = 0x0;
            ctx.N = (int)__d < 0;
            ctx.Z = __d == 0;
            ctx.R1 = __d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b40c0, true);
            ctx.R14 = 0x20457b3;
            Recomp.PushActiveCall(0x20457b2);
            Funcs.FUN_020B40C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20457b2)) return;
            __20457b2: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20457a0, 2, true);
            // The buffer is released before the POP, so SP again points at the saved r4 and lr.
            ctx.R13 = ctx.R13 + 224;
            uint __target;
            {
            // POP { r4, pc }
            uint __addr = ctx.R13;
            ctx.R4 = Memory.Read32(__addr);
            __target = Memory.Read32(__addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
            ctx.R13 = __addr + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
            if ((__target & ~1u) == __entryLR) goto __return_FUN_0204578C;
            // 0x20457b2 is the only known label for a POP target here.
            if ((__target & ~1u) == 0x20457b2) goto __20457b2;
            // This covers 0x204578e through 0x20457b5. Any other target inside that range is not a
            // label and raises a JumpError.
            if ((__target & ~1u) - 0x204578e < 40) throw Recomp.JumpError("FUN_0204578C", 0x20457b4, __target);
            uint __savedLR = ctx.R14;
            Recomp.IndirectJump(ctx, __target);
            Recomp.TailJump(ctx, __savedLR, __entryLR);
            }
            __return_FUN_0204578C:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target & 1) << 5), 0xff);
        }
    }
}
