/*
 * Copies 15 halfwords from 0x020F0498 into a 32-byte buffer reserved on the stack, then returns in
 * R0 the halfword at position R0 of that copy. R4 and R14 are pushed first, and the buffer sits
 * just below them; both are released before the branch to the saved R14. The copy loop is its own
 * block with an event check on each pass. A pending resume at 0x020878FE re-enters the loop with
 * R2, R3 and R4 as they stand.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020878F4(RecompContext ctx) {
            NoteEntry(0x020878F4);
            var targetReturnPointer = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x020878FE)) {
                Scheduler.Cycles += FetchCycles(0x020878E0, 5, true);
                NoteBlock(ctx, 0x020878F4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020878F4);
                var tmp_020878F4_1 = ctx.R13;
                var tmp_020878F4_2 = (tmp_020878F4_1 - 8u);
                Write32((tmp_020878F4_2 + 0x0u), ctx.R4);
                Write32((tmp_020878F4_2 + 0x4u), ctx.R14);
                Scheduler.Cycles -= SequentialSaving(tmp_020878F4_2, 2, true);
                ctx.R13 = (tmp_020878F4_1 - 8u);
                // This reserves the 32-byte buffer; the 15 halfwords fill 30 bytes of it.
                ctx.R13 = (ctx.R13 - 32u);
                Scheduler.Cycles += ReadWordCycles(0x02087914);
                ctx.R4 = 0x020F0498u;
                ctx.R3 = ctx.R13;
                // R2 counts the halfwords still to copy, R3 is the write pointer and R4 the read
                // pointer.
                ctx.R2 = 0xFu;
            }
            for (;;) {
                Scheduler.Cycles += FetchCycles(0x020878E0, 1, true) + FetchCycles(0x02087900, 5, true);
                NoteBlock(ctx, 0x020878FE);
                // Events may run between any two passes of the copy.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020878FE);
                ctx.R1 = Loads.Halfword(ctx.R4);
                ctx.R4 = (ctx.R4 + 2u);
                Write16(ctx.R3, (ushort)ctx.R1);
                ctx.R3 = (ctx.R3 + 2u);
                var tmp_020878F4_3 = ctx.R2;
                var tmp_020878F4_4 = 1u;
                var tmp_020878F4_5 = (tmp_020878F4_3 - tmp_020878F4_4) & 0xFFFFFFFFu;
                ctx.Z = (tmp_020878F4_5 == 0);
                ctx.V = ((int)((tmp_020878F4_3 ^ tmp_020878F4_4) & (tmp_020878F4_3 ^ tmp_020878F4_5)) < 0);
                ctx.R2 = tmp_020878F4_5;
                // The loop repeats while the decremented count is nonzero, so starting from 15 it
                // copies exactly 15 halfwords.
                if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x020878FE, true); continue; }
                Scheduler.Cycles += 1L + FetchCycles(0x02087900, 5, true);
                var tmp_020878F4_6 = ctx.R0;
                var tmp_020878F4_7 = (tmp_020878F4_6 << 1);
                ctx.N = ((int)tmp_020878F4_7 < 0);
                ctx.Z = (tmp_020878F4_7 == 0);
                // C takes bit 31 of R0, the bit that the shift moves out.
                ctx.C = ((tmp_020878F4_6 & 0x80000000u) != 0);
                ctx.R1 = tmp_020878F4_7;
                ctx.R0 = ctx.R13;
                // Example: R0 = 3 gives R1 = 6 and returns the halfword copied from 0x020F049E. R0
                // must be below 15 to land on a copied entry.
                ctx.R0 = Loads.Halfword((ctx.R0 + ctx.R1));
                // The buffer is freed first so that SP points at the saved R4 and return address
                // just above it.
                ctx.R13 = (ctx.R13 + 32u);
                var tmp_020878F4_8 = ctx.R13;
                var tmp_020878F4_9 = tmp_020878F4_8;
                ctx.R4 = Read32(tmp_020878F4_9);
                var tmp_020878F4_10 = Read32((tmp_020878F4_9 + 0x4u));
                Scheduler.Cycles -= SequentialSaving(tmp_020878F4_9, 2, false);
                ctx.R13 = (tmp_020878F4_8 + 8u);
                Scheduler.Cycles += JumpCycles(tmp_020878F4_10, ((tmp_020878F4_10 & 0x1u) != 0));
                if ((tmp_020878F4_10 & ~1u) == targetReturnPointer) break;
                var __unbound_target = tmp_020878F4_10 & ~1u;
                // A popped target equal to the start of the copy loop re-enters that loop.
                if (__unbound_target == 0x020878FEu) continue;
                // A target elsewhere inside this routine throws JumpError; targets outside it go
                // through IndirectJump and then TailJump.
                if (__unbound_target >= 0x020878F6u && __unbound_target < 0x02087918u) throw JumpError("FUN_020878F4", 0x02087912u, tmp_020878F4_10);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, tmp_020878F4_10);
                TailJump(ctx, returnAddress, targetReturnPointer);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 >> 0) & 0x1u) << 5), 255);
        }
    }
}
