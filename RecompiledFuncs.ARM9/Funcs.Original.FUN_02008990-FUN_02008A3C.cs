/*
 * Four Thumb routines run against a shared RecompContext register file, a shared Cycles counter
 * and emulated memory reached through Write32, Read32 and Loads.Word. Each one notes its entry,
 * and may jump straight to a pending call-return label. It charges fetch cycles and services
 * events once Cycles reaches NextEvent, then pushes registers to the emulated stack and runs its
 * body. Finally it pops the return address and either returns to the caller's LR or dispatches
 * that address. FUN_02008A3C and FUN_02008A1C both feed FUN_020089EC, which packs two words on the
 * stack for FUN_020088D4, while FUN_02008990 brackets a polling loop on FUN_02008E74 with two
 * calls to FUN_02008924.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps incoming R0 in R7 and R1 at [sp+0], then calls FUN_02008924 with R0 pointing at
        /// the single word 0x3006000 and R1 = 1. It then calls FUN_02008E74(0, 2, 0, 1) until that
        /// returns 1. Last, it calls FUN_02008924 again with two words and R1 = 2, and returns 0 in
        /// R0.
        /// </summary>
        public static void FUN_02008990(RecompContext ctx)
        {
            NoteEntry(0x2008990);
            // The caller's return address with bit 0 cleared; the popped LR is compared with it to
            // choose a plain return over dispatching.
            var savedLR = ctx.R14 & ~1u; uint t1, t2, t3;
            // A pending resume for one of the three call sites skips the body up to the point just
            // after that call, so work already done before it is not repeated.
            if (HasPendingResume)
            {
            if (TakePendingResume(0x20089a4)) goto resume_a4;
            if (TakePendingResume(0x20089aa)) goto resume_aa;
            if (TakePendingResume(0x20089b6)) goto resume_b6;
            if (TakePendingResume(0x20089d8)) goto resume_d8;
            }
            Cycles += CPUTiming.FetchCycles(0x2008980, 8, true) + CPUTiming.FetchCycles(0x20089a0, 2, true);
            NoteBlock(ctx, 0x2008990);
            // Events are serviced at block starts, before the block's work, whenever the cycle
            // counter has reached NextEvent.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2008990);
            // Pushes R4–R7 and LR as a 20-byte frame with R4 at the lowest address, and the pop at
            // the end reads them back in the same layout.
            t1 = ctx.R13 - 0x14; Write32(t1, ctx.R4); Write32(t1 + 0x4, ctx.R5); Write32(t1 + 0x8, ctx.R6); Write32(t1 + 0xc, ctx.R7); Write32(t1 + 0x10, ctx.R14); Cycles -= CPUTiming.SequentialSaving(t1, 5, true);
            ctx.R13 = t1;
            // Twelve bytes of locals: [sp+0] keeps incoming R1, and [sp+4] and [sp+8] hold the
            // words passed to FUN_02008924 by pointer.
            ctx.R13 = ctx.R13 - 12;
            t2 = (ctx.R0 + (0x0));
            // Adding zero leaves t2 equal to R0, so C and V always come out false.
            ctx.C = (t2 < (ctx.R0)); ctx.V = (int)((ctx.R0 ^ t2) & (0x0 ^ t2)) < 0;
            ctx.R7 = t2;
            Write32(ctx.R13 + (0x0), ctx.R1);
            Cycles += CPUTiming.ReadWordCycles(0x20089e0);
            ctx.R0 = 0x3006000;
            ctx.R1 = 0x1;
            ctx.N = ((int)(ctx.R1) < 0);
            ctx.Z = (ctx.R1 == 0);
            Write32(ctx.R13 + (0x4), ctx.R0);
            ctx.R0 = ctx.R13 + (0x4);
            Cycles += CPUTiming.JumpCycles(0x2008924, true);
            ctx.R14 = 0x20089a5;
            PushActiveCall(0x20089a4);
            Funcs.FUN_02008924(ctx);
            PopActiveCall();
            // If unwinding is in progress and TryResumeAt declines this address, the method
            // returns at once without popping its frame.
            if (IsUnwinding && !TryResumeAt(0x20089a4)) return;
            resume_a4:;
            Cycles += CPUTiming.FetchCycles(0x20089a0, 3, true);
            // R4–R6 are pushed on entry and survive the calls: R6 = 0 serves as R0, R2 and the
            // final result, R5 = 2 as R1 in both later calls, and R4 = 1 as R3.
            ctx.R6 = 0;
            ctx.R5 = 0x2;
            ctx.R4 = 0x1;
            // Loop head, re-entered each time FUN_02008E74 returns something other than 1; the
            // event check runs on every pass, so time advances while polling.
            resume_aa:;
            Cycles += CPUTiming.FetchCycles(0x20089a0, 6, true);
            NoteBlock(ctx, 0x20089aa);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x20089aa);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R6;
            ctx.R3 = (ctx.R4 + (0x0));
            ctx.N = ((int)(ctx.R3) < 0);
            ctx.Z = (ctx.R3 == 0);
            ctx.C = (ctx.R3 < (ctx.R4)); ctx.V = (int)((ctx.R4 ^ ctx.R3) & (0x0 ^ ctx.R3)) < 0;
            Cycles += CPUTiming.JumpCycles(0x2008e74, true);
            ctx.R14 = 0x20089b7;
            PushActiveCall(0x20089b6);
            Funcs.FUN_02008E74(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20089b6)) return;
            resume_b6:;
            Cycles += CPUTiming.FetchCycles(0x20089a0, 2, true);
            t2 = ctx.R0 - 0x1;
            ctx.Z = (t2 == 0);
            // For example, R0 = 0 gives t2 = 0xFFFFFFFF, Z is false, and the loop calls
            // FUN_02008E74 again.
            if (!(ctx.Z)) { Cycles += CPUTiming.JumpCycles(0x20089aa, true);goto resume_aa;}
            Cycles += CPUTiming.FetchCycles(0x20089a0, 3, true) + CPUTiming.FetchCycles(0x20089c0, 12, true);
            // Shifting left then right by 24 keeps only the low byte: R7 = 0x1234 gives R1 = 0x34,
            // so [sp+4] becomes 0x2006234.
            ctx.R0 = ctx.R7 << (int)(0x18);
            ctx.R1 = ((uint)ctx.R0 >> (int)(0x18));
            Cycles += CPUTiming.ReadWordCycles(0x20089e4);
            ctx.R0 = 0x2006200;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R13 + (0x4), ctx.R0);
            // Reloads the R1 saved on entry and keeps its low 16 bits: 0x00012345 becomes 0x2345,
            // so [sp+8] becomes 0x1012345.
            ctx.R0 = Loads.Word(ctx.R13 + (0x0));
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ((uint)ctx.R0 >> 16);
            Cycles += CPUTiming.ReadWordCycles(0x20089e8);
            ctx.R0 = 0x1010000;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R13 + (0x8), ctx.R0);
            ctx.R0 = ctx.R13 + (0x4);
            t2 = (ctx.R5 + (0x0));
            ctx.N = ((int)(t2) < 0);
            ctx.Z = (t2 == 0);
            ctx.C = (t2 < (ctx.R5)); ctx.V = (int)((ctx.R5 ^ t2) & (0x0 ^ t2)) < 0;
            ctx.R1 = t2;
            Cycles += CPUTiming.JumpCycles(0x2008924, true);
            ctx.R14 = 0x20089d9;
            PushActiveCall(0x20089d8);
            Funcs.FUN_02008924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20089d8)) return;
            resume_d8:;
            // R0 is replaced with R6, so this method returns 0 whatever the second FUN_02008924
            // call left in R0.
            Cycles += 1+ CPUTiming.FetchCycles(0x20089c0, 3, true);
            t2 = (ctx.R6 + (0x0));
            ctx.N = ((int)(t2) < 0);
            ctx.Z = (t2 == 0);
            ctx.C = (t2 < (ctx.R6)); ctx.V = (int)((ctx.R6 ^ t2) & (0x0 ^ t2)) < 0;
            ctx.R0 = t2;
            ctx.R13 = ctx.R13 + (0xc);
            t1 = ctx.R13; ctx.R4 = Read32(t1); ctx.R5 = Read32(t1 + 0x4); ctx.R6 = Read32(t1 + 0x8); ctx.R7 = Read32(t1 + 0xc); t2 = Read32(t1 + 0x10); Cycles -= CPUTiming.SequentialSaving(t1, 5, false);
            ctx.R13 = t1 + 0x14;
            Cycles += CPUTiming.JumpCycles(t2, (t2 & 1) != 0);
            // A popped address of 0x20089aa re-enters the polling loop. Any other address from
            // 0x2008992 to 0x20089EB throws. Lower addresses wrap to huge values in the unsigned
            // subtraction, so they, like higher ones, go to IndirectJump.
            if ((t2 & ~1u) != savedLR)
            {
            if ((t2 & ~1u) == 0x20089aa) goto resume_aa;
            if ((t2 & ~1u) - 0x2008992 < 90) throw JumpError("FUN_02008990", 0x20089dc, t2);
            t3 = ctx.R14; IndirectJump(ctx, t2); TailJump(ctx, t3, savedLR);
            }
            // Bit 5 of CPSR is the Thumb state bit, and it is copied from bit 0 of the return
            // address, so returning to an odd address continues in Thumb.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((t2 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Packs 0x2006100 | low byte of R0 into [sp+4] and 0x1010000 | low 16 bits of R1 into
        /// [sp+8]. It copies the caller's first stack argument to [sp+0] and calls FUN_020088D4
        /// with R0 = sp+4, R1 = 2, and R2 and R3 unchanged. FUN_020088D4's R0 is returned as is.
        /// </summary>
        public static void FUN_020089EC(RecompContext ctx)
        {
            NoteEntry(0x20089ec);
            var savedLR = ctx.R14 & ~1u; uint t1, t2;
            // There is only one call site, so a taken resume skips the whole prologue and call,
            // while the epilogue below runs in both cases.
            if (!HasPendingResume || !TakePendingResume(0x2008a10))
            {
            Cycles += CPUTiming.FetchCycles(0x20089e0, 10, true) + CPUTiming.FetchCycles(0x2008a00, 8, true);
            NoteBlock(ctx, 0x20089ec);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x20089ec);
            // R3 is pushed with R4 and LR and restored on exit, so the R3 handed on to
            // FUN_020088D4 comes back to this method's caller as it was saved.
            t1 = ctx.R13 - 0xc; Write32(t1, ctx.R3); Write32(t1 + 0x4, ctx.R4); Write32(t1 + 0x8, ctx.R14); Cycles -= CPUTiming.SequentialSaving(t1, 3, true);
            ctx.R13 = t1;
            ctx.R13 = ctx.R13 - 12;
            ctx.R0 = ctx.R0 << 24;
            ctx.R4 = ctx.R0 >> 24;
            Cycles += CPUTiming.ReadWordCycles(0x2008a14);
            ctx.R0 = 0x2006100;
            ctx.R0 = ctx.R0 | ctx.R4;
            Write32(ctx.R13 + (0x4), ctx.R0);
            ctx.R0 = ctx.R1 << 16;
            t2 = ctx.R0 >> 16;
            // After the left shift, R0's low 16 bits are zero, so the bit shifted out last is bit
            // 15 and C is always false.
            ctx.C = (((ctx.R0 & 0x8000) != 0));
            ctx.R1 = t2;
            Cycles += CPUTiming.ReadWordCycles(0x2008a18);
            ctx.R0 = 0x1010000;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R13 + (0x8), ctx.R0);
            // Offset 0x18 skips the 12 pushed bytes and 12 local bytes, reaching the caller's
            // stack pointer, where both FUN_02008A1C and FUN_02008A3C store a word before calling.
            ctx.R0 = Loads.Word(ctx.R13 + (0x18));
            ctx.R1 = 0x2;
            ctx.N = ((int)(ctx.R1) < 0);
            ctx.Z = (ctx.R1 == 0);
            Write32(ctx.R13 + (0x0), ctx.R0);
            ctx.R0 = ctx.R13 + (0x4);
            Cycles += CPUTiming.JumpCycles(0x20088d4, true);
            ctx.R14 = 0x2008a11;
            PushActiveCall(0x2008a10);
            Funcs.FUN_020088D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2008a10)) return;
            }
            Cycles += 1+ CPUTiming.FetchCycles(0x2008a00, 2, true);
            ctx.R13 = ctx.R13 + (0xc);
            t1 = ctx.R13; ctx.R3 = Read32(t1); ctx.R4 = Read32(t1 + 0x4); t2 = Read32(t1 + 0x8); Cycles -= CPUTiming.SequentialSaving(t1, 3, false);
            ctx.R13 = t1 + 0xc;
            Cycles += CPUTiming.JumpCycles(t2, (t2 & 1) != 0);
            if ((t2 & ~1u) != savedLR)
            {
            // Addresses from 0x20089ee to 0x2008a1b throw because this method has no internal
            // label to resume at; anything else leaves through IndirectJump.
            if ((t2 & ~1u) - 0x20089ee < 46) throw JumpError("FUN_020089EC", 0x2008a12, t2);
            t1 = ctx.R14; IndirectJump(ctx, t2); TailJump(ctx, t1, savedLR);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((t2 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Calls FUN_020089EC with R0–R2 as received and R3 = 0x20087d1, which reaches FUN_020088D4
        /// unchanged. A nonzero result is returned directly; on zero it calls FUN_0200877C and
        /// returns the local word at [sp+4] instead.
        /// </summary>
        public static void FUN_02008A1C(RecompContext ctx)
        {
            NoteEntry(0x2008a1c);
            var savedLR = ctx.R14 & ~1u; uint t1, t2, t3;
            if (HasPendingResume)
            {
            if (TakePendingResume(0x2008a2a)) goto resume_2a;
            if (TakePendingResume(0x2008a32)) goto resume_32;
            if (TakePendingResume(0x2008a34)) goto resume_34;
            }
            Cycles += CPUTiming.FetchCycles(0x2008a00, 2, true) + CPUTiming.FetchCycles(0x2008a20, 5, true);
            NoteBlock(ctx, 0x2008a1c);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2008a1c);
            t1 = ctx.R13 - 0x8; Write32(t1, ctx.R3); Write32(t1 + 0x4, ctx.R14); Cycles -= CPUTiming.SequentialSaving(t1, 2, true);
            ctx.R13 = t1;
            ctx.R13 = ctx.R13 - 8;
            // The stack argument is the address of this frame's own [sp+4]. FUN_020089EC copies it
            // to [sp+0] for FUN_020088D4, so that word's address travels down the call chain.
            ctx.R3 = (ctx.R13 + (0x4));
            Write32(ctx.R13 + (0x0), ctx.R3);
            Cycles += CPUTiming.ReadWordCycles(0x2008a38);
            ctx.R3 = 0x20087d1;
            Cycles += CPUTiming.JumpCycles(0x20089ec, true);
            ctx.R14 = 0x2008a2b;
            PushActiveCall(0x2008a2a);
            Funcs.FUN_020089EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2008a2a)) return;
            resume_2a:;
            Cycles += CPUTiming.FetchCycles(0x2008a20, 2, true);
            t1 = ctx.R0;
            t2 = t1 - 0x0;
            ctx.N = (((int)t2) < 0);
            ctx.Z = (t2 == 0);
            ctx.C = (t1 >= (0x0)); ctx.V = (int)((t1 ^ 0x0) & (t1 ^ t2)) < 0;
            if (!(ctx.Z)) { Cycles += CPUTiming.JumpCycles(0x2008a34, true);goto resume_34;}
            Cycles += CPUTiming.FetchCycles(0x2008a20, 2, true);
            Cycles += CPUTiming.JumpCycles(0x200877c, true);
            ctx.R14 = 0x2008a33;
            PushActiveCall(0x2008a32);
            Funcs.FUN_0200877C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2008a32)) return;
            resume_32:;
            Cycles += CPUTiming.FetchCycles(0x2008a20, 1, true);
            // This method never writes [sp+4] itself, so R0 gets whatever the called code stored
            // through the pointer, or the slot's prior contents.
            ctx.R0 = Loads.Word(ctx.R13 + (0x4));
            resume_34:;
            // The epilogue repeats when the popped address is 0x2008a34, its own start. Addresses
            // from 0x2008a1e to 0x2008a3b otherwise throw, and the rest go to IndirectJump.
            while(true)
            {
            Cycles += 1+ CPUTiming.FetchCycles(0x2008a20, 2, true);
            ctx.R13 = ctx.R13 + (0x8);
            t1 = ctx.R13; ctx.R3 = Read32(t1); t2 = Read32(t1 + 0x4); Cycles -= CPUTiming.SequentialSaving(t1, 2, false);
            ctx.R13 = t1 + 0x8;
            Cycles += CPUTiming.JumpCycles(t2, (t2 & 1) != 0);
            if ((t2 & ~1u) != savedLR)
            {
            if ((t2 & ~1u) == 0x2008a34) continue;
            if ((t2 & ~1u) - 0x2008a1e < 30) throw JumpError("FUN_02008A1C", 0x2008a36, t2);
            t3 = ctx.R14; IndirectJump(ctx, t2); TailJump(ctx, t3, savedLR);
            }
            break; }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((t2 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Maps R0 as 1→1, 2→3, 3→2 and anything else to 0. A zero result returns 0xffff without a
        /// call. Otherwise it calls FUN_020089EC with the mapped value, R1 = R2 = 0, R3 = incoming
        /// R1 and stack argument = incoming R2, and returns that call's R0.
        /// </summary>
        public static void FUN_02008A3C(RecompContext ctx)
        {
            NoteEntry(0x2008a3c);
            var savedLR = ctx.R14 & ~1u; uint t1, t2, t3, t4;
            if (HasPendingResume)
            {
            if (TakePendingResume(0x2008a4e)) goto resume_4e;
            if (TakePendingResume(0x2008a52)) goto resume_52;
            if (TakePendingResume(0x2008a56)) goto resume_56;
            if (TakePendingResume(0x2008a5a)) goto resume_5a;
            if (TakePendingResume(0x2008a5c)) goto resume_5c;
            if (TakePendingResume(0x2008a6a)) goto resume_6a;
            if (TakePendingResume(0x2008a6c)) goto resume_6c;
            }
            Cycles += CPUTiming.FetchCycles(0x2008a20, 2, true) + CPUTiming.FetchCycles(0x2008a40, 2, true);
            NoteBlock(ctx, 0x2008a3c);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2008a3c);
            // Only R3 and LR are pushed and no extra locals are reserved, so the saved-R3 slot at
            // [sp+0] is later reused as the outgoing stack argument.
            t1 = ctx.R13 - 0x8; Write32(t1, ctx.R3); Write32(t1 + 0x4, ctx.R14); Cycles -= CPUTiming.SequentialSaving(t1, 2, true);
            ctx.R13 = t1;
            ctx.R3 = (ctx.R1 + (0x0));
            t2 = ctx.R0 - 0x1;
            ctx.Z = (t2 == 0);
            // For example, R0 = 2 fails the first compare and matches the second, landing on
            // resume_56, which sets R0 = 3.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x2008a4e, true);goto resume_4e;}
            Cycles += CPUTiming.FetchCycles(0x2008a40, 2, true);
            t3 = ctx.R0 - 0x2;
            ctx.Z = (t3 == 0);
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x2008a56, true);goto resume_56;}
            Cycles += CPUTiming.FetchCycles(0x2008a40, 2, true);
            t4 = ctx.R0 - 0x3;
            ctx.Z = (t4 == 0);
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x2008a52, true);goto resume_52;}
            Cycles += CPUTiming.FetchCycles(0x2008a40, 1, true);
            Cycles += CPUTiming.JumpCycles(0x2008a5a, true);
            goto resume_5a;
            resume_4e:;
            Cycles += CPUTiming.FetchCycles(0x2008a40, 2, true);
            ctx.R0 = 0x1;
            Cycles += CPUTiming.JumpCycles(0x2008a5c, true);
            goto resume_5c;
            resume_52:;
            Cycles += CPUTiming.FetchCycles(0x2008a40, 2, true);
            ctx.R0 = 0x2;
            Cycles += CPUTiming.JumpCycles(0x2008a5c, true);
            goto resume_5c;
            resume_56:;
            Cycles += CPUTiming.FetchCycles(0x2008a40, 2, true);
            ctx.R0 = 0x3;
            Cycles += CPUTiming.JumpCycles(0x2008a5c, true);
            goto resume_5c;
            resume_5a:;
            Cycles += CPUTiming.FetchCycles(0x2008a40, 1, true);
            ctx.R0 = 0x0;
            resume_5c:;
            Cycles += CPUTiming.FetchCycles(0x2008a40, 2, true);
            t3 = ctx.R0;
            t4 = t3 - 0x0;
            ctx.N = (((int)t4) < 0);
            ctx.Z = (t4 == 0);
            ctx.C = (t3 >= (0x0)); ctx.V = (int)((t3 ^ 0x0) & (t3 ^ t4)) < 0;
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x2008a6c, true);goto resume_6c;}
            Cycles += CPUTiming.FetchCycles(0x2008a60, 5, true);
            // Overwrites the saved-R3 slot with incoming R2; FUN_020089EC reads this slot through
            // its [sp+0x18] as its first stack argument.
            Write32(ctx.R13 + (0x0), ctx.R2);
            ctx.R1 = 0x0;
            ctx.R2 = 0x0;
            ctx.N = ((int)(ctx.R2) < 0);
            ctx.Z = (ctx.R2 == 0);
            Cycles += CPUTiming.JumpCycles(0x20089ec, true);
            ctx.R14 = 0x2008a6b;
            PushActiveCall(0x2008a6a);
            Funcs.FUN_020089EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2008a6a)) return;
            resume_6a:;
            Cycles += 1+ CPUTiming.FetchCycles(0x2008a60, 1, true);
            // R3 is popped from the slot overwritten with R2, so it returns holding that slot's
            // contents rather than the R3 pushed on entry.
            t1 = ctx.R13; ctx.R3 = Read32(t1); t2 = Read32(t1 + 0x4); Cycles -= CPUTiming.SequentialSaving(t1, 2, false);
            ctx.R13 = t1 + 0x8;
            Cycles += CPUTiming.JumpCycles(t2, (t2 & 1) != 0);
            if ((t2 & ~1u) != savedLR)
            {
            t3 = t2 & ~1u;
            // A popped address equal to one of this method's own labels resumes there instead of
            // leaving.
            switch (t3) {
            case 0x2008a4e: goto resume_4e;
            case 0x2008a52: goto resume_52;
            case 0x2008a56: goto resume_56;
            case 0x2008a5a: goto resume_5a;
            case 0x2008a5c: goto resume_5c;
            case 0x2008a6c: goto resume_6c;
            }
            // Addresses from 0x2008a3e to 0x2008a73 that match no label throw; the rest go to
            // IndirectJump.
            if ((t2 & ~1u) - 0x2008a3e < 54) throw JumpError("FUN_02008A3C", 0x2008a6a, t2);
            t4 = ctx.R14; IndirectJump(ctx, t2); TailJump(ctx, t4, savedLR);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((t2 & 1) << 5), 0xFF);
            return;
            resume_6c:;
            // Zero-selector path: returns 0xffff, and the epilogue reruns while the popped address
            // is 0x2008a6c itself.
            do
            {
            Cycles += 1+ CPUTiming.FetchCycles(0x2008a60, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x2008a70);
            ctx.R0 = 0xffff;
            t1 = ctx.R13; ctx.R3 = Read32(t1); t2 = Read32(t1 + 0x4); Cycles -= CPUTiming.SequentialSaving(t1, 2, false);
            ctx.R13 = t1 + 0x8;
            Cycles += CPUTiming.JumpCycles(t2, (t2 & 1) != 0);
            if ((t2 & ~1u) == savedLR) goto done;
            t3 = t2 & ~1u;
            switch (t3) {
            case 0x2008a4e: goto resume_4e;
            case 0x2008a52: goto resume_52;
            case 0x2008a56: goto resume_56;
            case 0x2008a5a: goto resume_5a;
            case 0x2008a5c: goto resume_5c;
            }
            }
            while (t3 == 0x2008a6c);
            // This is reached only when the popped address is neither savedLR nor one of the
            // labels.
            if ((t2 & ~1u) - 0x2008a3e < 54) throw JumpError("FUN_02008A3C", 0x2008a6e, t2);
            t4 = ctx.R14; IndirectJump(ctx, t2); TailJump(ctx, t4, savedLR);
            done:;
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((t2 & 1) << 5), 0xFF);
        }
    }
}
