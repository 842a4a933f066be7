/*
 * Runs four Thumb-state routines against the emulated registers in RecompContext, charging cycles
 * to Scheduler and letting an unwind resume at the point after a call. FUN_0205800C rewrites the
 * halfword at R0 field by field from its arguments. FUN_02057FD8 and FUN_0205805C walk a halfword
 * array, calling FUN_0205800C once per element with a zero fifth argument on the stack, and return
 * the address past the last element in R0. The first of the two raises the bits 0–9 value by one
 * per element; the second keeps it fixed. FUN_02058088 calls two routines on the address in R0,
 * stores a constant word there between the calls, and returns that address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS0164

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R3–R7 and LR, then copies the arguments into callee-saved registers: R5 is the
        /// pointer, R6 the bits 0–9 value, R7 the bits 12–15 value and R4 the count. Control enters
        /// the loop at its test, so a count of zero writes nothing and returns R0 unchanged.
        /// Example: R0=0x1000 and R3=3 write halfwords at 0x1000, 0x1002 and 0x1004 and return
        /// 0x1006.
        /// </summary>
        public static void FUN_02057FD8(RecompContext ctx) {
            Recomp.NoteEntry(0x02057FD8);
            // The caller's return address with bit 0 cleared, compared with the popped link value
            // at exit to recognise a plain return.
            uint regLrOrigOdd = (ctx.R14) & ~1u;
            // When a resume is pending at one of this function's labels, execution jumps straight
            // there and skips the prologue. The frame at R13 and the values in R4–R7 must
            // therefore already be as they were at that point.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02057FE4)) goto label_02057FE4;
                if (Recomp.TakePendingResume(0x02057FF4)) goto label_02057FF4;
                if (Recomp.TakePendingResume(0x02058002)) goto label_02058002;
            }
            // The block's fetch cost is charged up front; once the total reaches
            // Scheduler.NextEvent, events are handled before the block touches registers or
            // memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057FC0, 4, true) + 
                CPUTiming.FetchCycles(0x02057FE0, 2, true);
            Recomp.NoteBlock(ctx, 0x02057FD8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02057FD8);
            }
            // Pushes six words below R13, with R3 at the lowest address. The loop later reuses
            // that R3 slot at the new R13 as the fifth argument to FUN_0205800C.
            uint addr = ctx.R13;
            uint newsp = (addr) - (24);
            Memory.Write32((newsp), ctx.R3);
            Memory.Write32((newsp) + (4), ctx.R4);
            Memory.Write32((newsp) + (8), ctx.R5);
            Memory.Write32((newsp) + (12), ctx.R6);
            Memory.Write32((newsp) + (16), ctx.R7);
            Memory.Write32((newsp) + (20), ctx.R14);
            // Removes the sequential-access saving for the six-word burst from the charged cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((newsp), 6, true);
            ctx.R13 = (addr) - (24);
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R2;
            ctx.R4 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058002, true);
            goto label_02058002;
            label_02057FE4: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057FE0, 8, true);
            Recomp.NoteBlock(ctx, 0x02057FE4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02057FE4);
            }
            // Writes 0 to the word at R13. FUN_0205800C reads this word at its own R13+16 after
            // pushing 16 bytes, so bit 11 of every halfword written here is cleared.
            ctx.R0 = 0;
            Memory.Write32((ctx.R13), ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6;
            // Adding zero copies R7 into R2 and sets C and V. The following step loads 0 into R3
            // with Z set and N clear, so bit 10 of each halfword is also 0.
            uint tmp64A8B01E = ctx.R7;
            uint tmp9C3F0DD9 = 0;
            uint tmp9CDFDD17 = (tmp64A8B01E) + (tmp9C3F0DD9);
            ctx.C = (tmp9CDFDD17) < (tmp64A8B01E);
            ctx.V = (int)(((tmp64A8B01E) ^ (tmp9CDFDD17)) & ((tmp9C3F0DD9) ^ (tmp9CDFDD17))) < 0;
            ctx.R2 = tmp9CDFDD17;
            uint tmp61FCDAD8 = 0;
            ctx.N = (int)(tmp61FCDAD8) < 0;
            ctx.Z = (tmp61FCDAD8) == 0u;
            ctx.R3 = tmp61FCDAD8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
            // The return address has bit 0 set for Thumb state. The Push/PopActiveCall pair
            // records this call site so that an unwind can resume at label_02057FF4.
            ctx.R14 = 0x02057FF5;
            Recomp.PushActiveCall(0x02057FF4);
            Funcs.FUN_0205800C(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind that does not resume here, leave at once and touch no
            // registers or stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057FF4)) {
                return;
            }
            label_02057FF4: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057FE0, 6, true) + 
                CPUTiming.FetchCycles(0x02058000, 1, true);
            // The bits 0–9 value rises by one with 16-bit wraparound. Example: R6=0x3FF becomes
            // 0x400, which FUN_0205800C cuts to field value 0.
            ctx.R0 = ctx.R6 + 1u;
            ctx.R0 = (ctx.R0) << (16);
            ctx.R6 = (ctx.R0) >> (16);
            // The count is masked to 16 bits after each decrement. An initial R3 of 0x10000 passes
            // the first test, becomes 0xFFFF, and gives 0x10000 iterations in all.
            ctx.R0 = (ctx.R4) - (1);
            ctx.R0 = (ctx.R0) << (16);
            ctx.R5 = (ctx.R5) + (2);
            ctx.R4 = (ctx.R0) >> (16);
            label_02058002: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058000, 2, true);
            // The loop test reads the full 32-bit R4, but only the first test can see bits above
            // 15.
            uint tmp323C7AC8 = ctx.R4;
            ctx.Z = (tmp323C7AC8) == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02057FE4, true);
                goto label_02057FE4;
            }
            // Adding zero returns the advanced pointer in R0, with flags set from it.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058000, 2, true);
            uint tmp591BCB76 = ctx.R5;
            uint tmp126551D3 = 0;
            uint tmpF00ED22F = (tmp591BCB76) + (tmp126551D3);
            ctx.N = (int)(tmpF00ED22F) < 0;
            ctx.Z = (tmpF00ED22F) == 0u;
            ctx.C = (tmpF00ED22F) < (tmp591BCB76);
            ctx.V = (int)(((tmp591BCB76) ^ (tmpF00ED22F)) & ((tmp126551D3) ^ (tmpF00ED22F))) < 0;
            ctx.R0 = tmpF00ED22F;
            // Restores R3–R7 and takes the saved LR as the return target. R3 comes back as 0 if
            // the loop ran at least once, because the loop overwrote its slot; otherwise it keeps
            // its entry value.
            uint tmp8224B9BB = ctx.R13;
            uint tmp69D1574C = tmp8224B9BB;
            ctx.R3 = Memory.Read32(tmp69D1574C);
            ctx.R4 = Memory.Read32((tmp69D1574C) + (4));
            ctx.R5 = Memory.Read32((tmp69D1574C) + (8));
            ctx.R6 = Memory.Read32((tmp69D1574C) + (12));
            ctx.R7 = Memory.Read32((tmp69D1574C) + (16));
            uint tmp289B5019 = Memory.Read32((tmp69D1574C) + (20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((tmp69D1574C), 6, false);
            ctx.R13 = (tmp8224B9BB) + (24);
            // A target equal to the caller's LR is a plain return, and a target matching one of
            // this function's labels continues there. Any other target inside the tested window
            // throws Recomp.JumpError. Everything else goes to IndirectJump, then TailJump with
            // the earlier R14 and the caller's address.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp289B5019, (tmp289B5019 & 1u) != 0);
            if ((tmp289B5019 & ~1u) == regLrOrigOdd) goto label_return;
            if ((tmp289B5019 & ~1u) == 0x02057FE4) goto label_02057FE4;
            if ((tmp289B5019 & ~1u) == 0x02058002) goto label_02058002;
            if ((tmp289B5019 & ~1u) - 33914842u < 48u) throw Recomp.JumpError("FUN_02057FD8", 33914888u, tmp289B5019);
            uint ltmp289B5019 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp289B5019);
            Recomp.TailJump(ctx, ltmp289B5019, regLrOrigOdd);
            // On a plain return, CPSR bit 5 (T) is set from bit 0 of the return address.
            label_return: 
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tmp289B5019 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Rewrites the halfword at R0 one field at a time, reading it back before each store. Bits
        /// 0–9 come from R1, bits 12–15 from R2's low four bits, bit 10 from R3 bit 0, and bit 11
        /// from bit 0 of the halfword at the entry R13. R0 is returned unchanged. Example: an old
        /// value of 0xFFFF with R1=0x123, R2=5, R3=0 and a fifth argument of 0 passes through
        /// 0xFD23, 0x5D23 and 0x5923 and ends at 0x5123.
        /// </summary>
        public static void FUN_0205800C(RecompContext ctx) {
            Recomp.NoteEntry(0x0205800C);
            uint regLrOrigOdd = (ctx.R14) & ~1u;
            // The body has no branches or calls, so its whole fetch cost is charged with a single
            // event check.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058000, 10, true) + 
                CPUTiming.FetchCycles(0x02058020, 16, true) + 
                CPUTiming.FetchCycles(0x02058040, 7, true);
            Recomp.NoteBlock(ctx, 0x0205800C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0205800C);
            }
            uint tmp14C493E7 = ctx.R13;
            uint tmpBD0481D4 = (tmp14C493E7) - (16);
            Memory.Write32((tmpBD0481D4), ctx.R4);
            Memory.Write32((tmpBD0481D4) + (4), ctx.R5);
            Memory.Write32((tmpBD0481D4) + (8), ctx.R6);
            Memory.Write32((tmpBD0481D4) + (12), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((tmpBD0481D4), 4, true);
            ctx.R13 = (tmp14C493E7) - (16);
            // 0xFFFFFC00 keeps bits 10–15 of the old value, and the same constant shifted right by
            // 22 gives 0x3FF, which keeps bits 0–9 of R1.
            ctx.R5 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058050);
            ctx.R4 = 0xFFFFFC00u;
            ctx.R6 = ctx.R5;
            ctx.R5 = (ctx.R4) >> (22);
            ctx.R6 = (ctx.R6) & (ctx.R4);
            ctx.R1 = (ctx.R1) & (ctx.R5);
            ctx.R1 = (ctx.R1) | (ctx.R6);
            Memory.Write16((ctx.R0), ((ushort)(ctx.R1)));
            ctx.R5 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058054);
            // Clears bits 12–15; shifting R2 left by 28 and then right by 16 puts its low four
            // bits there and drops its higher bits.
            ctx.R1 = 0xFFFF0FFFu;
            ctx.R5 = (ctx.R5) & (ctx.R1);
            ctx.R1 = (ctx.R2) << (28);
            ctx.R1 = (ctx.R1) >> (16);
            ctx.R1 = (ctx.R1) | (ctx.R5);
            Memory.Write16((ctx.R0), ((ushort)(ctx.R1)));
            ctx.R2 = Loads.Halfword(ctx.R0);
            // 0xFFFFFC00 minus 1 is 0xFFFFFBFF, the mask that clears bit 10; shifting R3 left by
            // 31 and right by 21 moves its bit 0 to bit 10.
            uint tmp6E21A4B9 = ctx.R4;
            uint tmp3D97C05F = 1;
            uint tmpB1470E2A = (tmp6E21A4B9) - (tmp3D97C05F);
            ctx.V = (int)(((tmp6E21A4B9) ^ (tmp3D97C05F)) & ((tmp6E21A4B9) ^ (tmpB1470E2A))) < 0;
            ctx.R1 = tmpB1470E2A;
            ctx.R2 = (ctx.R2) & (ctx.R1);
            ctx.R1 = (ctx.R3) << (31);
            ctx.R1 = (ctx.R1) >> (21);
            ctx.R1 = (ctx.R1) | (ctx.R2);
            Memory.Write16((ctx.R0), ((ushort)(ctx.R1)));
            ctx.R2 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058058);
            // Clears bit 11. R13+16 is the word the caller left just above this function's 16-byte
            // frame, and its bit 0 moves to bit 11.
            ctx.R1 = 0xFFFFF7FFu;
            ctx.R2 = (ctx.R2) & (ctx.R1);
            ctx.R1 = (ctx.R13) + (16);
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R1 = (ctx.R1) << (31);
            uint tmp23A2CCC9;
            {
                // Carry takes the last bit shifted out, bit 19 of R1, which is always 0 here
                // because only bit 31 can be set after the shift left by 31.
                uint operand = (ctx.R1) >> (20);
                ctx.C = ((ulong)((ctx.R1) << (32 - (20))) & (0x80000000UL)) != 0u;
                tmp23A2CCC9 = operand;
            }
            ctx.R1 = tmp23A2CCC9;
            uint tmp1958DAEB = (ctx.R1) | (ctx.R2);
            ctx.N = (int)(tmp1958DAEB) < 0;
            ctx.Z = (tmp1958DAEB) == 0u;
            ctx.R1 = tmp1958DAEB;
            // Only the low 16 bits of R1 are stored.
            Memory.Write16((ctx.R0), ((ushort)(ctx.R1)));
            // Pops R4–R6 and the saved LR, and R0 still holds the halfword address.
            uint tmp788FC4D0 = ctx.R13;
            uint tmpA4138DF4 = tmp788FC4D0;
            ctx.R4 = Memory.Read32(tmpA4138DF4);
            ctx.R5 = Memory.Read32((tmpA4138DF4) + (4));
            ctx.R6 = Memory.Read32((tmpA4138DF4) + (8));
            uint tmp05557333 = Memory.Read32((tmpA4138DF4) + (12));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((tmpA4138DF4), 4, false);
            ctx.R13 = (tmp788FC4D0) + (16);
            // A plain return when the popped target matches the caller's LR. Otherwise a target in
            // the tested window throws, and any other target goes through IndirectJump and then
            // TailJump.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp05557333, (tmp05557333 & 1u) != 0);
            if ((tmp05557333 & ~1u) != regLrOrigOdd) {
                if ((tmp05557333 & ~1u) - 33914894u < 78u) throw Recomp.JumpError("FUN_0205800C", 33914956u, tmp05557333);
                uint ltmp05557333 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp05557333);
                Recomp.TailJump(ctx, ltmp05557333, regLrOrigOdd);
            }
            // The Thumb bit here comes from R14, which still holds the caller's link value because
            // this function never writes R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// The same loop as FUN_02057FD8, except that R6 is never raised, so every halfword in the
        /// run gets the same fields. Example: R0=0x2000, R1=7 and R3=2 write 0x2000 and 0x2002 with
        /// bits 0–9 set to 7 and return 0x2004.
        /// </summary>
        public static void FUN_0205805C(RecompContext ctx) {
            Recomp.NoteEntry(0x0205805C);
            uint regLrOrigOdd = (ctx.R14) & ~1u;
            // Resuming jumps to a label after the prologue, so the six-word frame must already be
            // on the stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02058068)) goto label_02058068;
                if (Recomp.TakePendingResume(0x02058078)) goto label_02058078;
                if (Recomp.TakePendingResume(0x02058080)) goto label_02058080;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058040, 2, true) + 
                CPUTiming.FetchCycles(0x02058060, 4, true);
            Recomp.NoteBlock(ctx, 0x0205805C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0205805C);
            }
            // The R3 slot at the new R13 becomes the zero fifth argument inside the loop.
            uint addr = ctx.R13;
            uint newsp = (addr) - (24);
            Memory.Write32((newsp), ctx.R3);
            Memory.Write32((newsp) + (4), ctx.R4);
            Memory.Write32((newsp) + (8), ctx.R5);
            Memory.Write32((newsp) + (12), ctx.R6);
            Memory.Write32((newsp) + (16), ctx.R7);
            Memory.Write32((newsp) + (20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((newsp), 6, true);
            ctx.R13 = (addr) - (24);
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R2;
            ctx.R4 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058080, true);
            goto label_02058080;
            label_02058068: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058060, 8, true);
            Recomp.NoteBlock(ctx, 0x02058068);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02058068);
            }
            ctx.R0 = 0;
            // The zero in the R3 slot clears bit 11 of each halfword, and R3=0 below clears bit
            // 10.
            Memory.Write32((ctx.R13), ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6;
            uint tmpA69BCB34 = ctx.R7;
            uint tmpFD3F14C = 0;
            uint tmp351324EA = (tmpA69BCB34) + (tmpFD3F14C);
            ctx.C = (tmp351324EA) < (tmpA69BCB34);
            ctx.V = (int)(((tmpA69BCB34) ^ (tmp351324EA)) & ((tmpFD3F14C) ^ (tmp351324EA))) < 0;
            ctx.R2 = tmp351324EA;
            uint tmp82DA5FA3 = 0;
            ctx.N = (int)(tmp82DA5FA3) < 0;
            ctx.Z = (tmp82DA5FA3) == 0u;
            ctx.R3 = tmp82DA5FA3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
            // The return address has bit 0 set for Thumb state, and the call site is recorded so
            // that an unwind can resume at label_02058078.
            ctx.R14 = 0x02058079;
            Recomp.PushActiveCall(0x02058078);
            Funcs.FUN_0205800C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058078)) {
                return;
            }
            label_02058078: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058060, 4, true);
            // Only the count and the pointer change per iteration, while R6 and R7 stay fixed for
            // the whole run.
            ctx.R0 = ctx.R4 - 1u;
            ctx.R0 = (ctx.R0) << (16);
            ctx.R5 = (ctx.R5) + (2);
            ctx.R4 = (ctx.R0) >> (16);
            label_02058080: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058080, 2, true);
            // Masking after the decrement gives the same 16-bit count behaviour as in
            // FUN_02057FD8.
            uint tmp33BC35C5 = ctx.R4;
            ctx.Z = (tmp33BC35C5) == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058068, true);
                goto label_02058068;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058080, 2, true);
            uint tmp5E7360ED = ctx.R5;
            uint tmp5F211EB6 = 0;
            uint tmp7F34BEA3 = (tmp5E7360ED) + (tmp5F211EB6);
            ctx.N = (int)(tmp7F34BEA3) < 0;
            ctx.Z = (tmp7F34BEA3) == 0u;
            ctx.C = (tmp7F34BEA3) < (tmp5E7360ED);
            ctx.V = (int)(((tmp5E7360ED) ^ (tmp7F34BEA3)) & ((tmp5F211EB6) ^ (tmp7F34BEA3))) < 0;
            ctx.R0 = tmp7F34BEA3;
            uint tmp500039CA = ctx.R13;
            uint tmp06B5792A = tmp500039CA;
            // R3 returns as 0 if any iteration ran, since the loop overwrote its slot.
            ctx.R3 = Memory.Read32(tmp06B5792A);
            ctx.R4 = Memory.Read32((tmp06B5792A) + (4));
            ctx.R5 = Memory.Read32((tmp06B5792A) + (8));
            ctx.R6 = Memory.Read32((tmp06B5792A) + (12));
            ctx.R7 = Memory.Read32((tmp06B5792A) + (16));
            uint tmpE2CD987 = Memory.Read32((tmp06B5792A) + (20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((tmp06B5792A), 6, false);
            ctx.R13 = (tmp500039CA) + (24);
            // Dispatches the popped target: a plain return, one of the two labels, a jump error
            // inside the tested window, or an indirect jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpE2CD987, (tmpE2CD987 & 1u) != 0);
            if ((tmpE2CD987 & ~1u) == regLrOrigOdd) goto label_return;
            if ((tmpE2CD987 & ~1u) == 0x02058068) goto label_02058068;
            if ((tmpE2CD987 & ~1u) == 0x02058080) goto label_02058080;
            if ((tmpE2CD987 & ~1u) - 33914974u < 42u) throw Recomp.JumpError("FUN_0205805C", 33915014u, tmpE2CD987);
            uint ltmpE2CD987 = ctx.R14;
            Recomp.IndirectJump(ctx, tmpE2CD987);
            Recomp.TailJump(ctx, ltmpE2CD987, regLrOrigOdd);
            label_return: 
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tmpE2CD987 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Keeps R0 in R5 and R1 in R4, then calls FUN_0205A5E8 with R0 and R1 as they were on
        /// entry. It then stores 0x020FABBC in the word at R5 and calls FUN_020580A8 with R0=R5 and
        /// R1 set to the entry R1. The entry R0 is returned.
        /// </summary>
        public static void FUN_02058088(RecompContext ctx) {
            Recomp.NoteEntry(0x02058088);
            uint regLrOrigOdd = (ctx.R14) & ~1u;
            // Resuming skips the prologue, so the four-word frame and the values in R4 and R5 must
            // already be in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02058092)) goto label_02058092;
                if (Recomp.TakePendingResume(0x0205809E)) goto label_0205809E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058080, 5, true);
            Recomp.NoteBlock(ctx, 0x02058088);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02058088);
            }
            uint addr = ctx.R13;
            // Pushes R3, R4, R5 and LR as a 16-byte frame.
            uint newsp = (addr) - (16);
            Memory.Write32((newsp), ctx.R3);
            Memory.Write32((newsp) + (4), ctx.R4);
            Memory.Write32((newsp) + (8), ctx.R5);
            Memory.Write32((newsp) + (12), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((newsp), 4, true);
            ctx.R13 = (addr) - (16);
            ctx.R5 = ctx.R0;
            // Adding zero copies R1 into R4 with flags. R4 carries the second argument across the
            // first call, relying on R4 being callee-saved under the ARM procedure call standard.
            uint tmp9018EF32 = ctx.R1;
            uint tmp42210F13 = 0;
            uint tmpA7F3E684 = (tmp9018EF32) + (tmp42210F13);
            ctx.N = (int)(tmpA7F3E684) < 0;
            ctx.Z = (tmpA7F3E684) == 0u;
            ctx.C = (tmpA7F3E684) < (tmp9018EF32);
            ctx.V = (int)(((tmp9018EF32) ^ (tmpA7F3E684)) & ((tmp42210F13) ^ (tmpA7F3E684))) < 0;
            ctx.R4 = tmpA7F3E684;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A5E8, true);
            ctx.R14 = 0x02058093;
            Recomp.PushActiveCall(0x02058092);
            Funcs.FUN_0205A5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058092)) {
                return;
            }
            label_02058092: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058080, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020580A4);
            // Because the store comes after FUN_0205A5E8 returns, the word at R5 holds this
            // constant when FUN_020580A8 runs.
            ctx.R0 = 0x020FABBC;
            ctx.R1 = ctx.R4;
            Memory.Write32((ctx.R5), ctx.R0);
            uint tmp068EB713 = ctx.R5;
            uint tmpA965062D = 0;
            uint tmpDCC361D8 = (tmp068EB713) + (tmpA965062D);
            ctx.N = (int)(tmpDCC361D8) < 0;
            ctx.Z = (tmpDCC361D8) == 0u;
            ctx.C = (tmpDCC361D8) < (tmp068EB713);
            ctx.V = (int)(((tmp068EB713) ^ (tmpDCC361D8)) & ((tmpA965062D) ^ (tmpDCC361D8))) < 0;
            ctx.R0 = tmpDCC361D8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020580A8, true);
            ctx.R14 = 0x0205809F;
            Recomp.PushActiveCall(0x0205809E);
            Funcs.FUN_020580A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205809E)) {
                return;
            }
            label_0205809E: 
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058080, 1, true) + 
                CPUTiming.FetchCycles(0x020580A0, 1, true);
            // Returns the entry R0, kept in R5 across both calls.
            uint tmp7633C623 = ctx.R5;
            uint tmpFB7FC48A = 0;
            uint tmp18D5E567 = (tmp7633C623) + (tmpFB7FC48A);
            ctx.N = (int)(tmp18D5E567) < 0;
            ctx.Z = (tmp18D5E567) == 0u;
            ctx.C = (tmp18D5E567) < (tmp7633C623);
            ctx.V = (int)(((tmp7633C623) ^ (tmp18D5E567)) & ((tmpFB7FC48A) ^ (tmp18D5E567))) < 0;
            ctx.R0 = tmp18D5E567;
            uint tmpC6A02AF6 = ctx.R13;
            uint tmp7D180677 = tmpC6A02AF6;
            ctx.R3 = Memory.Read32(tmp7D180677);
            ctx.R4 = Memory.Read32((tmp7D180677) + (4));
            ctx.R5 = Memory.Read32((tmp7D180677) + (8));
            uint tmp0D8B501A = Memory.Read32((tmp7D180677) + (12));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((tmp7D180677), 4, false);
            ctx.R13 = (tmpC6A02AF6) + (16);
            // A plain return when the target matches the caller's LR; otherwise the tested window
            // throws and other targets are dispatched indirectly.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp0D8B501A, (tmp0D8B501A & 1u) != 0);
            if ((tmp0D8B501A & ~1u) != regLrOrigOdd) {
                if ((tmp0D8B501A & ~1u) - 33915018u < 30u) throw Recomp.JumpError("FUN_02058088", 33915040u, tmp0D8B501A);
                uint ltmp0D8B501A = ctx.R14;
                Recomp.IndirectJump(ctx, tmp0D8B501A);
                Recomp.TailJump(ctx, ltmp0D8B501A, regLrOrigOdd);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tmp0D8B501A & 1u) << 5), 0xFF);
        }
    }
}
