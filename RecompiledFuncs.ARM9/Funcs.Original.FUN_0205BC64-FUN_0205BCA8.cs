/*
 * Emulates two Thumb routines on a shared RecompContext and emulated ARM9 memory, charging fetch
 * and jump cycles to the ARM9 scheduler as each block runs. FUN_0205BC64 reads a flag halfword and
 * uses bits 0 and 1, plus the incoming R0, to decide whether to call FUN_020CCAA0 with 39 or 40;
 * it returns 1, 0xFFFFFFFF or 0 in R0. FUN_0205BCA8 calls FUN_020249A8 up to R0 times and stops
 * early once the halfword two bytes further on reads zero. Both use the same frame: resume
 * dispatch on entry, a four-register push, the body, a pop, then a return check. That check either
 * leaves normally or hands the popped address to IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Address: 0x0205bc64
        public static void FUN_0205BC64(RecompContext ctx) {
            Recomp.NoteEntry(33930340);
            // Entry LR with the Thumb bit masked off; the epilogue compares the popped return
            // address with it to tell a normal return from any other jump.
            var frameReturnPC = ctx.R14 & ~1u;
            // When a resume is pending, each re-enterable address is offered in turn, and the
            // first one TakePendingResume accepts is used; 0 means a fresh call. 33930400 is the
            // point just after the FUN_020CCAA0 call.
            var resumePC = Recomp.HasPendingResume
                    ? (Recomp.TakePendingResume(33930372) ? 33930372u
                        : Recomp.TakePendingResume(33930374) ? 33930374u
                        : Recomp.TakePendingResume(33930376) ? 33930376u
                        : Recomp.TakePendingResume(33930388) ? 33930388u
                        : Recomp.TakePendingResume(33930400) ? 33930400u
                        : 0u)
                    : 0u;
            // Each decimal constant is its label's address (33930372 = 0x0205bc84), so a resumed
            // call skips the prologue and continues mid-body with registers as they stand in ctx.
            switch (resumePC) {
                case 33930372u: goto l_0x0205bc84;
                case 33930374u: goto l_0x0205bc86;
                case 33930376u: goto l_0x0205bc88;
                case 33930388u: goto l_0x0205bc94;
                case 33930400u: goto l_0x0205bca0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930336, 9, true);
            Recomp.NoteBlock(ctx, 33930340); // 0x0205bc64 entry
            // Pending scheduler events are serviced before the body once the cycle count has
            // reached NextEvent.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33930340);
            }
            var tmp2205b27 = ctx.R13;
            // Pushes R2, R3, R4 and LR into 16 bytes, with R2 at the lowest address and LR at the
            // highest; the epilogue reads back the same offsets.
            var tmp2205b28 = tmp2205b27 - (uint)0x10;
            {
                NTRModern.ARM9.Memory.Write32((tmp2205b28) + 0x0, (ctx.R2));
                NTRModern.ARM9.Memory.Write32((tmp2205b28) + 0x4, (ctx.R3));
                NTRModern.ARM9.Memory.Write32((tmp2205b28) + 0x8, (ctx.R4));
                NTRModern.ARM9.Memory.Write32((tmp2205b28) + 0xc, (ctx.R14));
            };
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2205b28, 4, true);
            ctx.R13 = (tmp2205b28);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33930404);
            // R2 gets the halfword at fixed address 34771354, and R4 starts at 1, which becomes
            // the result when bit 0 is set.
            ctx.R1 = (uint)34771354;
            ctx.R4 = 1;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 & ctx.R4;
            // The shift left and then right by 16 keeps the low 16 bits and sets Z from them; with
            // bit 0 set, control jumps to 0x0205bc88 with R4 still 1.
            ctx.R1 = ctx.R1 << 16;
            var tmp2205bbd = ctx.R1 >> 16;
            ctx.Z = tmp2205bbd == 0;
            ctx.R1 = tmp2205bbd;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33930376, true);
                goto l_0x0205bc88;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930336, 2, true);
            // With bit 0 clear, an incoming R0 of zero goes to 0x0205bc84, which leads to a result
            // of 0 and no call.
            var tmp2205bcd = ctx.R0;
            ctx.Z = tmp2205bcd == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33930372, true);
                goto l_0x0205bc84;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930336, 3, true) + CPUTiming.FetchCycles(33930368, 2, true);
            ctx.R0 = (uint)2;
            // Tests bit 1 of the same halfword: if set, control reaches 0x0205bc86 with R4 = 1,
            // which is negated to 0xFFFFFFFF; if clear, it falls into 0x0205bc84.
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 16;
            var tmp2205bd47 = ctx.R0 >> 16;
            ctx.Z = tmp2205bd47 == 0;
            ctx.R0 = tmp2205bd47;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33930374, true);
                goto l_0x0205bc86;
            }
            l_0x0205bc84:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930368, 1, true);
            ctx.R4 = 0;
            l_0x0205bc86:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930368, 1, true);
            // Negation leaves 0 as 0 when arriving from 0x0205bc84 and turns 1 into 0xFFFFFFFF
            // when entering 0x0205bc86 directly.
            ctx.R4 = 0u - ctx.R4;
            l_0x0205bc88:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930368, 2, true);
            var tmp2205bd6 = ctx.R4;
            ctx.Z = tmp2205bd6 == 0;
            // R4 of 0 skips the call and goes straight to the epilogue, returning 0.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33930400, true);
                goto l_0x0205bca0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930368, 3, true);
            ctx.R0 = (uint)39;
            var tmp2205bdb = ctx.R4;
            var tmp2205bdc = (uint)0;
            var tmp2205bdd = tmp2205bdb - tmp2205bdc;
            ctx.N = (int)(tmp2205bdd) < 0;
            ctx.Z = tmp2205bdd == 0;
            ctx.C = tmp2205bdb >= tmp2205bdc;
            ctx.V = (int)((tmp2205bdb ^ tmp2205bdc) & (tmp2205bdb ^ tmp2205bdd)) < 0;
            // Signed greater-than test of R4 against 0. R4 = 1 gives N = V = false with Z false,
            // so the branch keeps R0 = 39; R4 = 0xFFFFFFFF gives N true and V false, so R0 becomes
            // 40.
            if (!ctx.Z && ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33930388, true);
                goto l_0x0205bc94;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930368, 1, true);
            ctx.R0 = (uint)40;
            l_0x0205bc94:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930368, 6, true);
            // Arguments for FUN_020CCAA0 are R0 = 39 or 40, R1 = R2 = 0 and R3 = 16, plus a zero
            // stored at the stack top, which overwrites the slot holding the saved R2.
            ctx.R1 = (uint)0;
            ctx.R2 = (uint)0;
            var tmp2205bde = (uint)16;
            ctx.N = (int)(tmp2205bde) < 0;
            ctx.Z = tmp2205bde == 0;
            ctx.R3 = tmp2205bde;
            {
                NTRModern.ARM9.Memory.Write32((ctx.R13) + 0x0, (ctx.R1));
            };
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            // Return address 0x0205bca1, which is 0x0205bca0 with the Thumb bit set. If the callee
            // is unwinding and this function cannot resume at 0x0205bca0, it returns at once
            // without running its epilogue.
            ctx.R14 = (uint)33930401;
            Recomp.PushActiveCall(33930400);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930400u)) {
                return;
            }
            l_0x0205bca0:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33930400, 2, true);
            var tmp2205bdf = ctx.R4;
            var tmp2205bed = tmp2205bdf;
            var tmp2205bee = (uint)0;
            // The result R0 is R4 (1, 0xFFFFFFFF or 0); adding 0 sets N and Z from it and always
            // clears C and V.
            var tmp2205bf0 = tmp2205bed + tmp2205bee;
            ctx.N = (int)(tmp2205bf0) < 0;
            ctx.Z = tmp2205bf0 == 0;
            ctx.C = tmp2205bf0 < tmp2205bed;
            ctx.V = (int)((tmp2205bed ^ tmp2205bf0) & (tmp2205bee ^ tmp2205bf0)) < 0;
            ctx.R0 = tmp2205bf0;
            var tmp2205bf2 = ctx.R13;
            var tmp2205bf3 = tmp2205bf2;
            ctx.R2 = NTRModern.ARM9.Memory.Read32((tmp2205bf3));
            ctx.R3 = NTRModern.ARM9.Memory.Read32((tmp2205bf3) + 0x4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((tmp2205bf3) + 0x8);
            var tmp2205bf8 = NTRModern.ARM9.Memory.Read32((tmp2205bf3) + 0xc);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2205bf3, 4, false);
            ctx.R13 = (tmp2205bf2) + (uint)0x10;
            var tmp2205bf9 = tmp2205bf8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp2205bf9, (tmp2205bf9 & 1u) != 0);
            // A popped LR equal to the entry return address is the ordinary return through
            // l_return.
            if ((tmp2205bf9 & ~1u) == frameReturnPC) {
                goto l_return;
            }
            // A popped address matching one of this function's labels continues there. Any other
            // address outside this function's range goes to IndirectJump, then TailJump with the
            // pre-jump LR and the entry return address.
            switch (tmp2205bf9 & ~1u) {
                case 33930372: goto l_0x0205bc84;
                case 33930373: goto l_pop_resume_dispatch;
                case 33930374: goto l_0x0205bc86;
                case 33930375: goto l_pop_resume_dispatch;
                case 33930376: goto l_0x0205bc88;
                case 33930388: goto l_0x0205bc94;
                case 33930400: goto l_0x0205bca0;
            }
            l_pop_resume_dispatch:
            if (tmp2205bf9 >= 33930342 && tmp2205bf9 < 33930408) throw Recomp.JumpError("FUN_0205BC64", 33930402, tmp2205bf9);
            var tmp2205bf9frameReturn = ctx.R14;
            Recomp.IndirectJump(ctx, tmp2205bf9);
            // After TailJump, execution falls through to l_return, which sets the Thumb bit from
            // the popped address.
            Recomp.TailJump(ctx, tmp2205bf9frameReturn, frameReturnPC);
            // Clears CPSR bit 5, then sets it (Thumb state) from bit 0 of the return
            // address.
            l_return:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((tmp2205bf9 & 1u) << 5), 0xFF);
        }

        // Address: 0x0205bca8
        public static void FUN_0205BCA8(RecompContext ctx) {
            Recomp.NoteEntry(33930408);
            // Same role as in FUN_0205BC64: marks the popped LR that counts as a normal return.
            var frameReturnPC = ctx.R14 & ~1u;
            // Resume points are 33930418 (loop body), 33930428 (after the FUN_020249A8 call),
            // 33930430 (loop test) and 33930434 (epilogue).
            var resumePC = Recomp.HasPendingResume
                    ? (Recomp.TakePendingResume(33930418) ? 33930418u
                        : Recomp.TakePendingResume(33930428) ? 33930428u
                        : Recomp.TakePendingResume(33930430) ? 33930430u
                        : Recomp.TakePendingResume(33930434) ? 33930434u
                        : 0u)
                    : 0u;
            switch (resumePC) {
                case 33930418u: goto l_0x0205bcb2;
                case 33930428u: goto l_0x0205bcbc;
                case 33930430u: goto l_0x0205bcbe;
                case 33930434u: goto l_0x0205bcc2;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930400, 5, true);
            Recomp.NoteBlock(ctx, 33930408); // 0x0205bca8 entry
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33930408);
            }
            var tmp2205bc88 = ctx.R13;
            // Saves R4, R5, R6 and LR; R4 to R6 carry the loop state across the calls to
            // FUN_020249A8 and are restored in the epilogue.
            var tmp2205bc89 = tmp2205bc88 - (uint)0x10;
            {
                NTRModern.ARM9.Memory.Write32((tmp2205bc89) + 0x0, (ctx.R4));
                NTRModern.ARM9.Memory.Write32((tmp2205bc89) + 0x4, (ctx.R5));
                NTRModern.ARM9.Memory.Write32((tmp2205bc89) + 0x8, (ctx.R6));
                NTRModern.ARM9.Memory.Write32((tmp2205bc89) + 0xc, (ctx.R14));
            };
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2205bc89, 4, true);
            ctx.R13 = (tmp2205bc89);
            // R5 takes the incoming count from R0, R4 is the index starting at 0, and R6 is fixed
            // address 34771356, two bytes past the halfword FUN_0205BC64 reads.
            ctx.R5 = ctx.R0;
            ctx.R4 = 0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33930436);
            ctx.R6 = (uint)34771356;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33930430, true);
            // The loop enters at its test, so a count that is not above zero makes no call at all.
            goto l_0x0205bcbe;
            l_0x0205bcb2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930400, 3, true);
            Recomp.NoteBlock(ctx, 33930418);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33930418);
            }
            // The halfword is re-read on every pass; zero ends the loop early through the
            // epilogue, while a nonzero value stays in R0 as FUN_020249A8's first argument.
            ctx.R0 = Loads.Halfword(ctx.R6);
            var tmp2205bcf8 = ctx.R0;
            var tmp2205bcf6 = (uint)0;
            var tmp2205bcfa = tmp2205bcf8 - tmp2205bcf6;
            ctx.N = (int)(tmp2205bcfa) < 0;
            ctx.Z = tmp2205bcfa == 0;
            ctx.C = tmp2205bcf8 >= tmp2205bcf6;
            ctx.V = (int)((tmp2205bcf8 ^ tmp2205bcf6) & (tmp2205bcf8 ^ tmp2205bcfa)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33930434, true);
                goto l_0x0205bcc2;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930400, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            // Return address 0x0205bcbd. If unwinding cannot resume at 0x0205bcbc, the function
            // returns immediately.
            ctx.R14 = (uint)33930429;
            Recomp.PushActiveCall(33930428);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930428u)) {
                return;
            }
            l_0x0205bcbc:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930400, 1, true);
            var tmp2205bd00 = ctx.R4;
            var tmp2205bd18 = tmp2205bd00;
            var tmp2205bd19 = (uint)1;
            // Increments R4; the following add of 0 recomputes the flags from the same value,
            // leaving N and Z from R4 with C and V clear.
            var tmp2205bd1b = tmp2205bd18 + tmp2205bd19;
            ctx.N = (int)(tmp2205bd1b) < 0;
            ctx.Z = tmp2205bd1b == 0;
            ctx.C = tmp2205bd1b < tmp2205bd18;
            ctx.V = (int)((tmp2205bd18 ^ tmp2205bd1b) & (tmp2205bd19 ^ tmp2205bd1b)) < 0;
            var tmp2205bd1d = tmp2205bd1b;
            var tmp2205bd1e = (uint)0;
            var tmp2205bd20 = tmp2205bd1d + tmp2205bd1e;
            ctx.N = (int)(tmp2205bd20) < 0;
            ctx.Z = tmp2205bd20 == 0;
            ctx.C = tmp2205bd20 < tmp2205bd1d;
            ctx.V = (int)((tmp2205bd1d ^ tmp2205bd20) & (tmp2205bd1e ^ tmp2205bd20)) < 0;
            ctx.R4 = tmp2205bd20;
            l_0x0205bcbe:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33930400, 1, true) + CPUTiming.FetchCycles(33930432, 1, true);
            var tmp2205bd22 = ctx.R5;
            var tmp2205c0e = ctx.R4;
            var tmp2205bd23 = tmp2205bd22;
            var tmp2205bd24 = tmp2205bd23;
            var tmp2205bd25 = tmp2205c0e - tmp2205bd24;
            ctx.N = (int)(tmp2205bd25) < 0;
            ctx.Z = tmp2205bd25 == 0;
            ctx.C = tmp2205c0e >= tmp2205bd24;
            ctx.V = (int)((tmp2205c0e ^ tmp2205bd24) & (tmp2205c0e ^ tmp2205bd25)) < 0;
            // Signed R4 < R5 (N != V) runs another pass. With R5 = 3, passes run with R4 = 0, 1
            // and 2 and stop at 3; with R5 = 0xFFFFFFFF (-1 signed), the loop stops at once.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33930418, true);
                goto l_0x0205bcb2;
            }
            l_0x0205bcc2:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33930432, 1, true);
            var tmp2205bd2f = ctx.R13;
            var tmp2205bd30 = tmp2205bd2f;
            ctx.R4 = NTRModern.ARM9.Memory.Read32((tmp2205bd30));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((tmp2205bd30) + 0x4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32((tmp2205bd30) + 0x8);
            var tmp2205bd35 = NTRModern.ARM9.Memory.Read32((tmp2205bd30) + 0xc);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2205bd30, 4, false);
            ctx.R13 = (tmp2205bd2f) + (uint)0x10;
            var tmp2205bd36 = tmp2205bd35;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp2205bd36, (tmp2205bd36 & 1u) != 0);
            // Normal return when the popped LR matches the entry return address.
            if ((tmp2205bd36 & ~1u) == frameReturnPC) {
                goto l_return;
            }
            switch (tmp2205bd36 & ~1u) {
                case 33930418: goto l_0x0205bcb2;
                case 33930430: goto l_0x0205bcbe;
                case 33930434: goto l_0x0205bcc2;
            }
            // 33930410 up to 33930439 covers this function's body; an unmatched address there
            // throws, and anything else is passed on as an indirect tail jump.
            if (tmp2205bd36 >= 33930410 && tmp2205bd36 < 33930440) throw Recomp.JumpError("FUN_0205BCA8", 33930434, tmp2205bd36);
            var tmp2205bd36frameReturn = ctx.R14;
            Recomp.IndirectJump(ctx, tmp2205bd36);
            Recomp.TailJump(ctx, tmp2205bd36frameReturn, frameReturnPC);
            l_return:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((tmp2205bd36 & 1u) << 5), 0xFF);
        }
    }
}
