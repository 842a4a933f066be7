/*
 * Two routines run Thumb code against a shared register context (ctx), guest memory and a cycle
 * scheduler, taking arguments in R0–R3 (and on the stack) and returning a result in R0.
 * FUN_02021250 walks indexes 0 through 31 and looks up an entry for each through a callee. When an
 * entry passes its checks, it calls FUN_0201F87C once per counted item, returning 0 as soon as one
 * call yields 0 and 1 otherwise. FUN_020212AC looks up a record from its stacked fifth argument,
 * returns 0 if none is found, replaces negative register arguments with defaults read from that
 * record, then forwards everything to FUN_0202135C and returns its R0. Both push R3–R7 and LR,
 * bracket every callee with active-call bookkeeping, and on exit route the popped return address
 * to the caller, to one of their own labels or to an indirect jump.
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
        /// The R0 argument is kept in R7 for the whole run and passed as R1 to FUN_0201F87C. R6 is
        /// the outer index, R4 the current entry pointer and R5 the inner counter. Each entry is
        /// read as a count byte at +0, a halfword at +2 and a word at +4.
        /// </summary>
        public static void FUN_02021250(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02021250);
            const uint CPSR_TC = 0x20;
            // _preCpsr holds the caller's return address with the Thumb bit cleared; both
            // epilogues compare the popped target against it to tell a plain return from a jump
            // elsewhere.
            uint _preCpsr = ctx.R14 & ~1u;
            // While an unwind is being replayed, each probe names a call return address or loop
            // label in this routine, and the first match jumps straight there, skipping the
            // prologue, so the frame pushed by the earlier run must still be on the stack for the
            // epilogue pops to read the right slots.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02021258)) goto L0;
                if (Recomp.TakePendingResume(0x0202125A)) goto L1;
                if (Recomp.TakePendingResume(0x02021260)) goto L2;
                if (Recomp.TakePendingResume(0x0202126C)) goto L3;
                if (Recomp.TakePendingResume(0x02021274)) goto L4;
                if (Recomp.TakePendingResume(0x02021286)) goto L5;
                if (Recomp.TakePendingResume(0x02021290)) goto L6;
                if (Recomp.TakePendingResume(0x02021298)) goto L7;
                if (Recomp.TakePendingResume(0x020212A0)) goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021240, 4, true);
            Recomp.NoteBlock(ctx, 0x02021250);
            // Event checks sit only at block heads (entry, outer loop head 0x0202125A, inner loop
            // head 0x02021286), so each loop iteration passes one check and long loops still yield
            // to the scheduler.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02021250);
            // push {r3, r4, r5, r6, r7, lr}
            {
                // After the push, [SP+0] holds R3 and [SP+20] holds LR, with R4–R7 in between; SP
                // drops by 24 only after all six writes, and both epilogues read the slots back at
                // the same offsets.
                uint sp = ctx.R13; uint addr = sp - 24u;
                Memory.Write32(addr + 0, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R6);
                Memory.Write32(addr + 16, ctx.R7);
                Memory.Write32(addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true); ctx.R13 = sp - 24u;
            }
            // adds r7, r0, #0
            { uint x = ctx.R0; const uint y = 0u; uint r = x + y; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < x; ctx.V = ((int)((x ^ r) & (y ^ r)) < 0); ctx.R7 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020205BC, true); // FUN_020205bc (1 cy to PC 0x020205bc)
            // bl — write LR then call. BL lr = return addr | 1 (Thumb).
            ctx.R14 = 0x02021259u;
            // Each call site follows one pattern: charge jump cycles, set LR to the return address
            // with bit 0 set so the callee returns in Thumb state, and bracket the direct call
            // with PushActiveCall/PopActiveCall.
            Recomp.PushActiveCall(0x02021258u);
            Funcs.FUN_020205BC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this routine cannot resume at the return address, it
            // returns at once so the unwind keeps propagating outward; otherwise execution falls
            // through to the next label as a normal return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021258)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021240, 1, true);
            // R6 starts at 0; L1 is the outer loop head, and each pass first hands the index to
            // FUN_02020788 in R0.
            ctx.R6 = 0u; // movs r6, #0
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021240, 3, true);
            Recomp.NoteBlock(ctx, 0x0202125A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202125A);
            // adds r0, r6, #0
            { uint x = ctx.R6; const uint y = 0u; uint r = x + y; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < x; ctx.V = ((int)((x ^ r) & (y ^ r)) < 0); ctx.R0 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020788, true); // FUN_02020788 (1 cy to PC 0x02020788)
            // bl — write LR then call. BL lr = return addr | 1 (Thumb).
            ctx.R14 = 0x02021261u;
            Recomp.PushActiveCall(0x02021260u);
            Funcs.FUN_02020788(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021260)) return;
        // R4 takes FUN_02020788's result. A zero result jumps to L8 and moves on to the next index
        // without any further calls or memory reads.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021260, 2, true);
            // adds r4, r0, #0
            { uint x = ctx.R0; ctx.Z = x == 0u; ctx.R4 = x; }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020212A0, true); goto L8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021260, 4, true);
            // ldrb r1, [r4, #0]
            ctx.R1 = Memory.Read8(ctx.R4 + 0u);
            // adds r0, r6, #0
            { uint x = ctx.R6; const uint y = 0u; uint r = x + y; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < x; ctx.V = ((int)((x ^ r) & (y ^ r)) < 0); ctx.R0 = r; }
            // FUN_0201F858 gets R0 = index and R1 = the byte at entry+0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F858, true); // FUN_0201f858 (1 cy to PC 0x0201f858)
            // bl — write LR then call. BL lr = return addr | 1 (Thumb).
            ctx.R14 = 0x0202126Du;
            Recomp.PushActiveCall(0x0202126Cu);
            Funcs.FUN_0201F858(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202126C)) return;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021260, 4, true);
            // ldrh r1, [r4, #2]
            ctx.R1 = Loads.Halfword(ctx.R4 + 2u);
            // adds r0, r6, #0
            { uint x = ctx.R6; const uint y = 0u; uint r = x + y; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < x; ctx.V = ((int)((x ^ r) & (y ^ r)) < 0); ctx.R0 = r; }
            // FUN_0201F86C gets R0 = index and R1 = the halfword at entry+2.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F86C, true); // FUN_0201f86c (1 cy to PC 0x0201f86c)
            // bl — write LR then call. BL lr = return addr | 1 (Thumb).
            ctx.R14 = 0x02021275u;
            Recomp.PushActiveCall(0x02021274u);
            Funcs.FUN_0201F86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021274)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021260, 3, true);
            // ldr r0, [r4, #4]
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            // cmp r0, #0
            { uint x = ctx.R0; ctx.Z = x == 0u; }
            // The word at entry+4 and the saved R7 argument must both be nonzero to reach the
            // inner loop; either being zero skips to the next index.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020212A0, true); goto L8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021260, 2, true);
            // cmp r7, #0
            { uint x = ctx.R7; ctx.Z = x == 0u; }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020212A0, true); goto L8; }
            // The count is an unsigned byte (0–255), so after the compare with 0 both N and V are
            // clear and ble is taken only when the count is 0. R5 is zeroed before the compare, so
            // the inner loop always starts at 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021260, 1, true) + CPUTiming.FetchCycles(0x02021280, 3, true);
            // ldrb r0, [r4, #0]
            ctx.R0 = Memory.Read8(ctx.R4 + 0u);
            // movs r5, #0
            ctx.R5 = 0u;
            // cmp r0, #0
            { uint x = ctx.R0; const uint y = 0u; uint r = x - y; ctx.Z = r == 0u; ctx.V = ((int)((x ^ y) & (x ^ r)) < 0); ctx.N = (int)r < 0; }
            // ble L0x020212A0
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020212A0, true); goto L8; }
        // The inner loop head calls FUN_0201F87C with R0 = index, R1 = the saved argument and R2 =
        // the word at entry+4, re-read from memory on every pass rather than kept in a register.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021280, 5, true);
            Recomp.NoteBlock(ctx, 0x02021286);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02021286);
            // ldr r2, [r4, #4]
            ctx.R2 = Loads.Word(ctx.R4 + 4u);
            // adds r0, r6, #0
            ctx.R0 = ctx.R6;
            // adds r1, r7, #0
            { uint x = ctx.R7; const uint y = 0u; uint r = x + y; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < x; ctx.V = ((int)((x ^ r) & (y ^ r)) < 0); ctx.R1 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F87C, true); // FUN_0201f87c (1 cy to PC 0x0201f87c)
            // bl — write LR then call. BL lr = return addr | 1 (Thumb).
            ctx.R14 = 0x02021291u;
            Recomp.PushActiveCall(0x02021290u);
            Funcs.FUN_0201F87C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021290)) return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021280, 2, true);
            // cmp r0, #0
            { uint x = ctx.R0; const uint y = 0u; uint r = x - y; ctx.Z = r == 0u; ctx.C = x >= y; ctx.V = ((int)((x ^ y) & (x ^ r)) < 0); }
            // bne L0x02021298
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021298, true); goto L7; }
            // A zero result from FUN_0201F87C ends the whole routine with R0 = 0, skipping any
            // remaining items and indexes; a nonzero result continues at L7.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02021280, 2, true);
            // movs r0, #0
            /* mov_imm2 */ ctx.R0 = 0u; ctx.N = false; ctx.Z = (0u == 0u);
            { uint sp = ctx.R13; uint addr = sp - 0;
               // The pop restores R3–R7 and reads the saved LR as the target without touching R0,
               // so the 0 set above is the return value.
               ctx.R3 = Memory.Read32(addr + 0);
               ctx.R4 = Memory.Read32(addr + 4);
               ctx.R5 = Memory.Read32(addr + 8);
               ctx.R6 = Memory.Read32(addr + 12);
               ctx.R7 = Memory.Read32(addr + 16);
               uint targ = Memory.Read32(addr + 20);
               Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false); ctx.R13 = sp + 24u;
               Scheduler.Cycles += CPUTiming.JumpCycles(targ, (targ & 1u) != 0);
               // Before returning, sets the Thumb bit (0x20) in CPSR from bit 0 of the return
               // address.
               if ((targ & ~1u) == _preCpsr) { ctx.WriteCPSR((ctx.CPSR & ~CPSR_TC) | ((targ & 1u) << 5), 0xFF); return; }
               // Any target other than the caller's return is dispatched: one of this routine's
               // labels continues there, any other address in 0x02021252–0x020212A9 throws
               // JumpError, and anything outside goes through IndirectJump and TailJump. Example:
               // a popped 0x0202125B masks to 0x0202125A and restarts the outer loop at L1.
               switch (targ & ~1u) {
                 case 0x0202125A:  goto L1;
                 case 0x02021286:  goto L5;
                 case 0x02021298:  goto L7;
                 case 0x020212A0:  goto L8;
                 default:
                   if ((targ & ~1u) >= 0x02021252 && (targ & ~1u) < 0x020212AA) throw Recomp.JumpError("FUN_02021250", 0x02021296, targ);
                   { uint _link = ctx.R14; Recomp.IndirectJump(ctx, targ); Recomp.TailJump(ctx, _link, _preCpsr); ctx.WriteCPSR((ctx.CPSR & ~CPSR_TC) | ((targ & 1u) << 5), 0xFF); return; }
               }
            }
        // The count byte is re-read each pass, and R5 is incremented before the signed compare.
        // With a count of 3, the callee runs for R5 = 0, 1 and 2, and the loop exits once R5
        // becomes 3.
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021280, 4, true);
            // ldrb r0, [r4, #0]
            ctx.R0 = Memory.Read8(ctx.R4 + 0u);
            // adds r5, r5, #1
            ctx.R5 = ctx.R5 + 1u;
            // cmp r5, r0
            { uint x = ctx.R5; uint y = ctx.R0; uint r = x - y; ctx.V = ((int)((x ^ y) & (x ^ r)) < 0); ctx.N = (int)r < 0; }
            // blt L0x02021286
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021286, true); goto L5; }
        // Every skip path lands here. R6 is incremented and the loop repeats while R6 < 0x20, so
        // indexes 0 through 31 are visited, 32 in all.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212A0, 3, true);
            // adds r6, r6, #1
            ctx.R6 = ctx.R6 + 1u;
            // cmp r6, #0x20
            { uint x = ctx.R6; const uint y = 0x20u; uint r = x - y; ctx.C = x >= y; ctx.V = ((int)((x ^ y) & (x ^ r)) < 0); ctx.N = (int)r < 0; }
            // blt L0x0202125A
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202125A, true); goto L1; }
            // Reaching this point means every index finished without a zero inner result, so 1 is
            // returned through the same pop and dispatch as the early return.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020212A0, 2, true);
            // movs r0, #1
            /* mov_imm2 */ ctx.R0 = 1u; ctx.N = false; ctx.Z = (1u == 0u);
            { uint sp = ctx.R13; uint addr = sp - 0;
               ctx.R3 = Memory.Read32(addr + 0);
               ctx.R4 = Memory.Read32(addr + 4);
               ctx.R5 = Memory.Read32(addr + 8);
               ctx.R6 = Memory.Read32(addr + 12);
               ctx.R7 = Memory.Read32(addr + 16);
               uint targ = Memory.Read32(addr + 20);
               Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false); ctx.R13 = sp + 24u;
               Scheduler.Cycles += CPUTiming.JumpCycles(targ, (targ & 1u) != 0);
               if ((targ & ~1u) == _preCpsr) { ctx.WriteCPSR((ctx.CPSR & ~CPSR_TC) | ((targ & 1u) << 5), 0xFF); return; }
               switch (targ & ~1u) {
                 case 0x0202125A:  goto L1;
                 case 0x02021286:  goto L5;
                 case 0x02021298:  goto L7;
                 case 0x020212A0:  goto L8;
                 default:
                   if ((targ & ~1u) >= 0x02021252 && (targ & ~1u) < 0x020212AA) throw Recomp.JumpError("FUN_02021250", 0x020212A8, targ);
                   { uint _link = ctx.R14; Recomp.IndirectJump(ctx, targ); Recomp.TailJump(ctx, _link, _preCpsr); ctx.WriteCPSR((ctx.CPSR & ~CPSR_TC) | ((targ & 1u) << 5), 0xFF); return; }
               }
            }
        }
        /// <summary>
        /// Arguments R0–R3 are moved into R7, R5, R4 and R6, and a fifth word is read from the
        /// caller's stack. The routine returns 0 when the lookup fails and otherwise whatever
        /// FUN_0202135C leaves in R0.
        /// </summary>
        public static void FUN_020212AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020212AC);
            const uint CPSR_TC = 0x20;
            uint _preCpsr = ctx.R14 & ~1u;
            // Resume points are the two call returns and labels L1–L4. All of them assume both the
            // pushed frame and the 8-byte scratch area are still on the stack, because each
            // epilogue releases 8 bytes before popping.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020212BE)) goto L0;
                if (Recomp.TakePendingResume(0x020212C8)) goto L1;
                if (Recomp.TakePendingResume(0x020212CE)) goto L2;
                if (Recomp.TakePendingResume(0x020212D4)) goto L3;
                if (Recomp.TakePendingResume(0x020212DA)) goto L4;
                if (Recomp.TakePendingResume(0x020212EC)) goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212A0, 9, true);
            Recomp.NoteBlock(ctx, 0x020212AC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020212AC);
            // push {r3, r4, r5, r6, r7, lr}
            {
                uint sp = ctx.R13; uint addr = sp - 24u;
                Memory.Write32(addr + 0, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R6);
                Memory.Write32(addr + 16, ctx.R7);
                Memory.Write32(addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true); ctx.R13 = sp - 24u;
            }
            // sub sp, sp, #8
            ctx.R13 = ctx.R13 - 8u;
            // adds r7, r0, #0
            ctx.R7 = ctx.R0;
            // ldr r0, [sp, #32]
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            // adds r5, r1, #0
            ctx.R5 = ctx.R1;
            // adds r4, r2, #0
            ctx.R4 = ctx.R2;
            // adds r6, r3, #0
            { uint x = ctx.R3; const uint y = 0u; uint r = x + y; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < x; ctx.V = ((int)((x ^ r) & (y ^ r)) < 0); ctx.R6 = r; }
            // After the 24-byte push and the 8-byte scratch reservation, SP+32 is the word just
            // above the saved frame, which is the caller's stack slot at entry. That fifth
            // argument goes to FUN_0202060C in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202060C, true); // FUN_0202060c (1 cy to PC 0x0202060c)
            // bl — write LR then call. BL lr = return addr | 1 (Thumb).
            ctx.R14 = 0x020212BFu;
            Recomp.PushActiveCall(0x020212BEu);
            Funcs.FUN_0202060C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020212BE)) return;
        // A zero result from FUN_0202060C returns 0 without calling FUN_0202135C; a nonzero R0 is
        // kept as the record pointer that L1–L4 read from.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212A0, 1, true) + CPUTiming.FetchCycles(0x020212C0, 1, true);
            // cmp r0, #0
            { uint x = ctx.R0; const uint y = 0u; uint r = x - y; ctx.Z = r == 0u; ctx.C = x >= y; ctx.V = ((int)((x ^ y) & (x ^ r)) < 0); }
            // bne L0x020212C8
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020212C8, true); goto L1; }
            // The scratch area must be released before the pop so that SP+0 again addresses the
            // saved R3; skipping it would shift every restored register by two slots.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020212C0, 3, true);
            // add sp, sp, #8
            ctx.R13 = ctx.R13 + 8u;
            // movs r0, #0
            /* mov_imm2 */ ctx.R0 = 0u; ctx.N = false; ctx.Z = (0u == 0u);
            { uint sp = ctx.R13; uint addr = sp - 0;
               ctx.R3 = Memory.Read32(addr + 0);
               ctx.R4 = Memory.Read32(addr + 4);
               ctx.R5 = Memory.Read32(addr + 8);
               ctx.R6 = Memory.Read32(addr + 12);
               ctx.R7 = Memory.Read32(addr + 16);
               uint targ = Memory.Read32(addr + 20);
               Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false); ctx.R13 = sp + 24u;
               Scheduler.Cycles += CPUTiming.JumpCycles(targ, (targ & 1u) != 0);
               if ((targ & ~1u) == _preCpsr) { ctx.WriteCPSR((ctx.CPSR & ~CPSR_TC) | ((targ & 1u) << 5), 0xFF); return; }
               // This dispatch matches the other epilogue: labels L1–L4 are the only in-routine
               // targets, any other address in 0x020212AE–0x020212EF throws JumpError, and outside
               // addresses go through IndirectJump and TailJump.
               switch (targ & ~1u) {
                 case 0x020212C8:  goto L1;
                 case 0x020212CE:  goto L2;
                 case 0x020212D4:  goto L3;
                 case 0x020212DA:  goto L4;
                 default:
                   if ((targ & ~1u) >= 0x020212AE && (targ & ~1u) < 0x020212F0) throw Recomp.JumpError("FUN_020212AC", 0x020212C6, targ);
                   { uint _link = ctx.R14; Recomp.IndirectJump(ctx, targ); Recomp.TailJump(ctx, _link, _preCpsr); ctx.WriteCPSR((ctx.CPSR & ~CPSR_TC) | ((targ & 1u) << 5), 0xFF); return; }
               }
            }
        // Comparing with 0 leaves V clear, so bge is taken whenever the argument is nonnegative as
        // a signed value. A negative fourth argument in R6 is replaced by the byte at record+8.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212C0, 2, true);
            // cmp r6, #0
            { uint x = ctx.R6; const uint y = 0u; uint r = x - y; ctx.V = ((int)((x ^ y) & (x ^ r)) < 0); ctx.N = (int)r < 0; }
            // bge L0x020212CE
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020212CE, true); goto L2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212C0, 1, true);
            // ldrb r6, [r0, #8]
            ctx.R6 = Memory.Read8(ctx.R0 + 8u);
        // Example: R4 = 0xFFFFFFFF (-1) sets N, bge falls through, and R4 becomes the halfword at
        // record+4; R4 = 0 is kept unchanged.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212C0, 2, true);
            // cmp r4, #0
            { uint x = ctx.R4; const uint y = 0u; uint r = x - y; ctx.V = ((int)((x ^ y) & (x ^ r)) < 0); ctx.N = (int)r < 0; }
            // bge L0x020212D4
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020212D4, true); goto L3; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212C0, 1, true);
            // ldrh r4, [r0, #4]
            ctx.R4 = Loads.Halfword(ctx.R0 + 4u);
        // A negative second argument in R5 is replaced by the byte at record+9; zero and positive
        // values pass through as given.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212C0, 2, true);
            // cmp r5, #0
            { uint x = ctx.R5; const uint y = 0u; uint r = x - y; ctx.V = ((int)((x ^ y) & (x ^ r)) < 0); ctx.N = (int)r < 0; }
            // bge L0x020212DA
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020212DA, true); goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212C0, 1, true);
            // ldrb r5, [r0, #9]
            ctx.R5 = Memory.Read8(ctx.R0 + 9u);
        // Builds the outgoing call: [SP+0] gets the record pointer and [SP+4] the fifth argument
        // reloaded from SP+32. R0–R3 then get R7, R5, R4 and R6, so FUN_0202135C receives the
        // first argument, the possibly defaulted second to fourth arguments, and two stacked
        // words.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020212C0, 3, true) + CPUTiming.FetchCycles(0x020212E0, 6, true);
            // str r0, [sp, #0]
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            // ldr r0, [sp, #32]
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            // adds r1, r5, #0
            ctx.R1 = ctx.R5;
            // str r0, [sp, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // adds r0, r7, #0
            ctx.R0 = ctx.R7;
            // adds r2, r4, #0
            ctx.R2 = ctx.R4;
            // adds r3, r6, #0
            { uint x = ctx.R6; const uint y = 0u; uint r = x + y; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < x; ctx.V = ((int)((x ^ r) & (y ^ r)) < 0); ctx.R3 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202135C, true); // FUN_0202135c (1 cy to PC 0x0202135c)
            // bl — write LR then call. BL lr = return addr | 1 (Thumb).
            ctx.R14 = 0x020212EDu;
            Recomp.PushActiveCall(0x020212ECu);
            Funcs.FUN_0202135C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020212EC)) return;
        // FUN_0202135C's R0 is returned as is: the scratch area is released and the pop restores
        // R3–R7 without writing R0.
        L5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020212E0, 2, true);
            // add sp, sp, #8
            ctx.R13 = ctx.R13 + 8u;
            { uint sp = ctx.R13; uint addr = sp - 0;
               ctx.R3 = Memory.Read32(addr + 0);
               ctx.R4 = Memory.Read32(addr + 4);
               ctx.R5 = Memory.Read32(addr + 8);
               ctx.R6 = Memory.Read32(addr + 12);
               ctx.R7 = Memory.Read32(addr + 16);
               uint targ = Memory.Read32(addr + 20);
               Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false); ctx.R13 = sp + 24u;
               Scheduler.Cycles += CPUTiming.JumpCycles(targ, (targ & 1u) != 0);
               if ((targ & ~1u) == _preCpsr) { ctx.WriteCPSR((ctx.CPSR & ~CPSR_TC) | ((targ & 1u) << 5), 0xFF); return; }
               switch (targ & ~1u) {
                 case 0x020212C8:  goto L1;
                 case 0x020212CE:  goto L2;
                 case 0x020212D4:  goto L3;
                 case 0x020212DA:  goto L4;
                 default:
                   if ((targ & ~1u) >= 0x020212AE && (targ & ~1u) < 0x020212F0) throw Recomp.JumpError("FUN_020212AC", 0x020212EE, targ);
                   { uint _link = ctx.R14; Recomp.IndirectJump(ctx, targ); Recomp.TailJump(ctx, _link, _preCpsr); ctx.WriteCPSR((ctx.CPSR & ~CPSR_TC) | ((targ & 1u) << 5), 0xFF); return; }
               }
            }
        }
    }
}
