/*
 * Emulates one ARM9 routine against a recompiled register context. It saves R3–R7 and LR, then
 * returns early unless the halfword at 0x02128744+10 is zero and bit 0 of the halfword at
 * 0x02128744+2 is set. Otherwise it walks slots 1 to 3 of a 64-byte-per-row table at 0x021287B8,
 * follows each slot's linked chain of nodes, and calls the function reached through each node's
 * first word. Cycle counts feed the shared Scheduler, and resume labels let an unwound call
 * re-enter mid-loop with the registers already in ctx.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0202898C(RecompContext ctx) {
            Recomp.NoteEntry(0x0202898C);
            // Bit 0 is masked so the comparison against popped return addresses ignores the Thumb
            // bit; a match means a plain return to the caller.
            uint __initialLR = ctx.R14 & ~1u;
            // When resuming after an unwind, control skips the prologue and jumps to the recorded
            // address's label, relying on ctx and the stack frame already holding that point's
            // state.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020289C4)) goto resume_020289C4;
                if (Recomp.TakePendingResume(0x020289D8)) goto resume_020289D8;
                if (Recomp.TakePendingResume(0x020289E8)) goto resume_020289E8;
                if (Recomp.TakePendingResume(0x020289EC)) goto resume_020289EC;
            }
            // Charges fetch cycles for the prologue block; if the total reaches the next scheduled
            // event, events are handled before any memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028980, 5, false);
            Recomp.NoteBlock(ctx, 0x0202898C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202898C);
            uint sp = ctx.R13;
            // Pushes six words, lowest address first, R3 at sp-24 up to LR at sp-4, the same
            // layout the three epilogues pop back.
            uint sp_p1 = sp - 24;
            Memory.Write32(sp_p1, ctx.R3);
            Memory.Write32(sp_p1 + 4, ctx.R4);
            Memory.Write32(sp_p1 + 8, ctx.R5);
            Memory.Write32(sp_p1 + 12, ctx.R6);
            Memory.Write32(sp_p1 + 16, ctx.R7);
            Memory.Write32(sp_p1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_p1, 6, true);
            ctx.R13 = sp - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028A04);
            ctx.R0 = 0x02128744;
            // A nonzero halfword at offset 10 ends the routine at once, with nothing written
            // beyond the saved frame.
            ctx.R1 = Loads.Halfword(ctx.R0 + 10);
            uint _cmp_v0 = ctx.R1;
            uint _cmp_v1 = 0;
            uint _cmp_r = _cmp_v0 - _cmp_v1;
            ctx.N = (int)_cmp_r < 0;
            ctx.Z = _cmp_r == 0;
            ctx.C = _cmp_v0 >= _cmp_v1;
            ctx.V = (int)((_cmp_v0 ^ _cmp_v1) & (_cmp_v0 ^ _cmp_r)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 1;
                uint __ld = ctx.R13;
                uint __lda = __ld;
                ctx.R3 = Memory.Read32(__lda);
                ctx.R4 = Memory.Read32(__lda + 4);
                ctx.R5 = Memory.Read32(__lda + 8);
                ctx.R6 = Memory.Read32(__lda + 12);
                ctx.R7 = Memory.Read32(__lda + 16);
                uint __ret = Memory.Read32(__lda + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__lda, 6, false);
                ctx.R13 = __ld + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0u);
                // A popped address other than the entry LR means the caller's frame was changed.
                // Known local resume points are re-entered, other addresses inside this routine
                // throw, and anything else becomes an indirect jump followed by a tail jump.
                if ((__ret & ~1u) != __initialLR) {
                    switch (__ret & ~1u) {
                        case 0x020289C4: goto resume_020289C4;
                        case 0x020289D8: goto resume_020289D8;
                        case 0x020289E8: goto resume_020289E8;
                        case 0x020289EC: goto resume_020289EC;
                    }
                    // Unsigned wraparound makes this one test a range check. For 0x02028990 the
                    // difference is 2, below 0x7E, so it throws, while any address below
                    // 0x0202898E wraps to a huge value and falls through.
                    if ((__ret & ~1u) - 0x0202898E < 0x7E) throw Recomp.JumpError("FUN_0202898C", 0x0202899C, __ret);
                    uint __tailLr = ctx.R14;
                    Recomp.IndirectJump(ctx, __ret);
                    Recomp.TailJump(ctx, __tailLr, __initialLR);
                }
                // Sets the CPSR Thumb bit (bit 5) from bit 0 of the popped return address,
                // as a BX return would.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__ret & 1u) << 5), 255);
                return;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020289A0, 6, false);
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            // R0 becomes 0 or 1 from bit 0 of the halfword at offset 2; for example, 0x0003 gives
            // 1 and 0x0002 gives 0.
            uint _tst = ctx.R0 & 1u;
            ctx.Z = _tst == 0;
            if (!ctx.Z) {
                ctx.R0 = 1;
            }
            if (ctx.Z) {
                ctx.R0 = 0;
            }
            uint _cmp_v0_2 = ctx.R0;
            uint _cmp_v1_2 = 0;
            uint _cmp_r_2 = _cmp_v0_2 - _cmp_v1_2;
            ctx.N = (int)_cmp_r_2 < 0;
            ctx.Z = _cmp_r_2 == 0;
            ctx.C = _cmp_v0_2 >= _cmp_v1_2;
            ctx.V = (int)((_cmp_v0_2 ^ _cmp_v1_2) & (_cmp_v0_2 ^ _cmp_r_2)) < 0;
            // A clear bit 0 takes the same epilogue as the offset-10 check, reported as 0x020289B4
            // if the jump check fails.
            if (ctx.Z) {
                Scheduler.Cycles += 1;
                uint __ld_2 = ctx.R13;
                uint __lda_2 = __ld_2;
                ctx.R3 = Memory.Read32(__lda_2);
                ctx.R4 = Memory.Read32(__lda_2 + 4);
                ctx.R5 = Memory.Read32(__lda_2 + 8);
                ctx.R6 = Memory.Read32(__lda_2 + 12);
                ctx.R7 = Memory.Read32(__lda_2 + 16);
                uint __ret_2 = Memory.Read32(__lda_2 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__lda_2, 6, false);
                ctx.R13 = __ld_2 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ret_2, (__ret_2 & 1u) != 0u);
                if ((__ret_2 & ~1u) != __initialLR) {
                    switch (__ret_2 & ~1u) {
                        case 0x020289C4: goto resume_020289C4;
                        case 0x020289D8: goto resume_020289D8;
                        case 0x020289E8: goto resume_020289E8;
                        case 0x020289EC: goto resume_020289EC;
                    }
                    if ((__ret_2 & ~1u) - 0x0202898E < 0x7E) throw Recomp.JumpError("FUN_0202898C", 0x020289B4, __ret_2);
                    uint __tailLr_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, __ret_2);
                    Recomp.TailJump(ctx, __tailLr_2, __initialLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__ret_2 & 1u) << 5), 255);
                return;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020289A0, 2, false) + CPUTiming.FetchCycles(0x020289C0, 1, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028A08);
            // R5 is the table base, R4 the block holding the row index, and R6 the slot counter
            // starting at 1.
            ctx.R5 = 0x021287B8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028A04);
            ctx.R4 = 0x02128744;
            ctx.R6 = 1;
        // Outer loop head and first resume point; each pass reads the row index afresh from the
        // halfword at R4.
        resume_020289C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020289C0, 5, false);
            Recomp.NoteBlock(ctx, 0x020289C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020289C4);
            ctx.R0 = Loads.Halfword(ctx.R4);
            // The entry address is base + row*64 + slot*16, and the word at +4 is the chain head.
            // For row 2, slot 1 that word is at 0x021287B8+0x80+0x10+4 = 0x0212884C.
            ctx.R0 = ctx.R5 + (ctx.R0 << 6);
            ctx.R0 = ctx.R0 + (ctx.R6 << 4);
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020289EC, false);
            goto resume_020289EC;
        resume_020289D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020289C0, 2, false) + CPUTiming.FetchCycles(0x020289E0, 2, false);
            Recomp.NoteBlock(ctx, 0x020289D8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020289D8);
            // R0 is the current node: its first word points to a record whose word at +8 is the
            // function called. The word at +12 goes to R7 as the next node, since R0–R3 are not
            // preserved by callees under the ARM calling convention.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R7 = Loads.Word(ctx.R0 + 12);
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            uint tp = ctx.R1;
            // LR is set to the following instruction so that the callee's return and any unwind
            // resume at 0x020289E8; the node pointer stays in R0 as the call's first argument.
            ctx.R14 = 0x020289E8;
            Scheduler.Cycles += CPUTiming.JumpCycles(tp, (tp & 1u) != 0u);
            ctx.R14 = 0x020289E8;
            Recomp.LookupFunc(tp)(ctx);
            // If the callee started an unwind and this routine cannot resume at 0x020289E8 now, it
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020289E8)) return;
        resume_020289E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020289E0, 1, false);
            // Advances to the next node; a zero next pointer ends this chain.
            ctx.R0 = ctx.R7;
        // Inner-loop test and resume point: a nonzero R0 calls the next node, and zero moves on to
        // the next slot.
        resume_020289EC:
            for (;;) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020289E0, 2, false);
                uint _cv0 = ctx.R0;
                uint _cv1 = 0;
                uint _cr = _cv0 - _cv1;
                ctx.N = (int)_cr < 0;
                ctx.Z = _cr == 0;
                ctx.C = _cv0 >= _cv1;
                ctx.V = (int)((_cv0 ^ _cv1) & (_cv0 ^ _cr)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020289D8, false);
                    goto resume_020289D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020289E0, 3, false);
                // The slot counter R6 goes 1, 2, 3. The signed less-than test (N != V) repeats the
                // outer loop while R6 < 4, so slot 0 is not visited.
                ctx.R6 = ctx.R6 + 1;
                uint _cv0_2 = ctx.R6;
                uint _cv1_2 = 4;
                uint _cr_2 = _cv0_2 - _cv1_2;
                ctx.N = (int)_cr_2 < 0;
                ctx.Z = _cr_2 == 0;
                ctx.C = _cv0_2 >= _cv1_2;
                ctx.V = (int)((_cv0_2 ^ _cv1_2) & (_cv0_2 ^ _cr_2)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020289C4, false);
                    goto resume_020289C4;
                }
                // After slot 3 the final epilogue restores R3–R7 and SP and returns through the
                // popped LR, reporting 0x02028A00 if the jump check fails.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02028A00, 1, false);
                uint __ld_3 = ctx.R13;
                uint __lda_3 = __ld_3;
                ctx.R3 = Memory.Read32(__lda_3);
                ctx.R4 = Memory.Read32(__lda_3 + 4);
                ctx.R5 = Memory.Read32(__lda_3 + 8);
                ctx.R6 = Memory.Read32(__lda_3 + 12);
                ctx.R7 = Memory.Read32(__lda_3 + 16);
                uint __ret_3 = Memory.Read32(__lda_3 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__lda_3, 6, false);
                ctx.R13 = __ld_3 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ret_3, (__ret_3 & 1u) != 0u);
                if ((__ret_3 & ~1u) != __initialLR) {
                    switch (__ret_3 & ~1u) {
                        case 0x020289C4: goto resume_020289C4;
                        case 0x020289D8: goto resume_020289D8;
                        case 0x020289E8: goto resume_020289E8;
                        case 0x020289EC: goto resume_020289EC;
                    }
                    if ((__ret_3 & ~1u) - 0x0202898E < 0x7E) throw Recomp.JumpError("FUN_0202898C", 0x02028A00, __ret_3);
                    uint __tailLr_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, __ret_3);
                    Recomp.TailJump(ctx, __tailLr_3, __initialLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__ret_3 & 1u) << 5), 255);
                return;
            }
        }
    }
}
