/*
 * Fills a record at R0 from a 12-byte entry that is reached through three table lookups keyed by
 * R1. R1 selects a 0xB0-byte record, and its signed byte at 0x021A5F13 selects a 6-byte slot. The
 * first halfword of that slot, at 0x021A5F58, indexes 10-byte entries at 0x020ED27E, and the
 * halfword found there picks the 12-byte entry at 0x020EB644. Bytes 0 to 2 and the words at
 * offsets 4 and 8 of that entry are copied to the same offsets at R0. Byte 3 is neither read nor
 * written, and there is no resume path.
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
        public static void FUN_02087884(RecompContext ctx) {
            NoteEntry(0x02087884);
            var targetReturnPointer = ctx.R14 & ~1u;
            Scheduler.Cycles += 1L + FetchCycles(0x02087880, 14, true) + FetchCycles(0x020878A0, 16, true) + FetchCycles(0x020878C0, 5, true);
            NoteBlock(ctx, 0x02087884);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02087884);
            var tmp_02087884_1 = ctx.R13;
            var tmp_02087884_2 = (tmp_02087884_1 - 16u);
            Write32((tmp_02087884_2 + 0x0u), ctx.R3);
            Write32((tmp_02087884_2 + 0x4u), ctx.R4);
            Write32((tmp_02087884_2 + 0x8u), ctx.R5);
            Write32((tmp_02087884_2 + 0xCu), ctx.R14);
            // The stack timing credit is subtracted because the four stores go to consecutive
            // addresses.
            Scheduler.Cycles -= SequentialSaving(tmp_02087884_2, 4, true);
            ctx.R13 = (tmp_02087884_1 - 16u);
            ctx.R5 = ctx.R1;
            ctx.R2 = 0xB0u;
            Scheduler.Cycles += ReadWordCycles(0x020878CC);
            ctx.R1 = 0x021A5F13u;
            var tmp_02087884_3 = (ctx.R2 * ctx.R5);
            ctx.R5 = tmp_02087884_3;
            // The byte is sign-extended, so 0xFF becomes 0xFFFFFFFF; the multiply by 6 then gives
            // 0xFFFFFFFA, which reaches 6 bytes before the slot base.
            var tmp_02087884_4 = (uint)(sbyte)Read8((ctx.R1 + ctx.R5));
            ctx.R2 = tmp_02087884_4;
            Scheduler.Cycles += ReadWordCycles(0x020878D0);
            ctx.R4 = 0x021A5F58u;
            ctx.R1 = 0x6u;
            ctx.R3 = ctx.R2;
            var tmp_02087884_5 = (ctx.R1 * ctx.R3);
            ctx.R3 = tmp_02087884_5;
            ctx.R1 = (ctx.R4 + ctx.R5);
            // Example: R1 = 1 and a slot byte of 3 give R3 = 0x12 and R1 = 0x021A6008, so the
            // halfword is read from 0x021A601A.
            ctx.R2 = Loads.Halfword((ctx.R3 + ctx.R1));
            ctx.R1 = 0xAu;
            var tmp_02087884_6 = ctx.R2;
            var tmp_02087884_7 = 0u;
            var tmp_02087884_8 = (tmp_02087884_6 + tmp_02087884_7);
            ctx.C = (tmp_02087884_8 < tmp_02087884_6);
            ctx.V = ((int)((tmp_02087884_6 ^ tmp_02087884_8) & (tmp_02087884_7 ^ tmp_02087884_8)) < 0);
            ctx.R3 = tmp_02087884_8;
            var tmp_02087884_9 = (ctx.R1 * ctx.R3);
            ctx.R3 = tmp_02087884_9;
            Scheduler.Cycles += ReadWordCycles(0x020878D4);
            ctx.R1 = 0x020ED27Eu;
            // Example: a halfword of 7 gives offset 0x46, so this halfword is read from
            // 0x020ED2C4.
            ctx.R2 = Loads.Halfword((ctx.R1 + ctx.R3));
            ctx.R1 = 0xCu;
            var tmp_02087884_10 = (ctx.R2 * ctx.R1);
            ctx.R1 = tmp_02087884_10;
            ctx.N = ((int)tmp_02087884_10 < 0);
            ctx.Z = (tmp_02087884_10 == 0);
            Scheduler.Cycles += ReadWordCycles(0x020878D8);
            ctx.R2 = 0x020EB644u;
            // Example: a halfword of 5 gives offset 0x3C, so the 12-byte entry starts at
            // 0x020EB680.
            ctx.R2 = Read8((ctx.R2 + ctx.R1));
            Write8(ctx.R0, (byte)ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020878DC);
            ctx.R2 = 0x020EB646u;
            ctx.R2 = Read8((ctx.R2 + ctx.R1));
            // Byte 2 is copied before byte 1, and each store writes only the low 8 bits of R2.
            Write8(ctx.R0 + 0x2u, (byte)ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020878E0);
            ctx.R2 = 0x020EB645u;
            ctx.R2 = Read8((ctx.R2 + ctx.R1));
            Write8(ctx.R0 + 0x1u, (byte)ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020878E4);
            ctx.R2 = 0x020EB648u;
            ctx.R2 = Loads.Word((ctx.R2 + ctx.R1));
            // The words at entry offsets 4 and 8 go to R0 + 4 and R0 + 8.
            Write32(ctx.R0 + 0x4u, ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020878E8);
            ctx.R2 = 0x020EB64Cu;
            ctx.R1 = Loads.Word((ctx.R2 + ctx.R1));
            Write32(ctx.R0 + 0x8u, ctx.R1);
            var tmp_02087884_11 = ctx.R13;
            var tmp_02087884_12 = tmp_02087884_11;
            ctx.R3 = Read32(tmp_02087884_12);
            ctx.R4 = Read32((tmp_02087884_12 + 0x4u));
            ctx.R5 = Read32((tmp_02087884_12 + 0x8u));
            // The saved R14 is read into a temporary and used as the branch target, while ctx.R14
            // itself is left unchanged.
            var tmp_02087884_13 = Read32((tmp_02087884_12 + 0xCu));
            Scheduler.Cycles -= SequentialSaving(tmp_02087884_12, 4, false);
            ctx.R13 = (tmp_02087884_11 + 16u);
            Scheduler.Cycles += JumpCycles(tmp_02087884_13, ((tmp_02087884_13 & 0x1u) != 0));
            // Only a target other than the caller's return address is dispatched below, and one
            // inside this routine raises JumpError.
            if ((tmp_02087884_13 & ~1u) != targetReturnPointer) {
                if ((tmp_02087884_13 & ~1u) >= 0x02087886u && (tmp_02087884_13 & ~1u) < 0x020878ECu) throw JumpError("FUN_02087884", 0x020878C8u, tmp_02087884_13);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, tmp_02087884_13);
                TailJump(ctx, returnAddress, targetReturnPointer);
            }
            // CPSR bit 5 is set from bit 0 of R14, which selects Thumb or ARM state for the
            // caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 >> 0) & 0x1u) << 5), 255);
        }
    }
}
