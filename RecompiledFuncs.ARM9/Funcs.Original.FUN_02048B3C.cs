using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All inputs arrive through ctx. R0 on entry is kept at SP+4 and only tested for zero just
        /// before returning, R13 is the stack pointer into emulated memory, and R14 is the caller's
        /// return address. The result comes back in ctx.R0: 1 when the chosen record's slot is
        /// negative, and 0 on every other ending, including the early exit taken when FUN_0203D770
        /// returns 0.
        /// </summary>
        public static void FUN_02048B3C(RecompContext ctx) {
            Recomp.NoteEntry(33852220);
            // The caller's return address with bit 0 cleared. The epilogue compares the popped
            // return address against this value to tell an ordinary return from a jump to some
            // other place.
            uint savedPower = ctx.R14 & 0xFFFFFFFE;
            // With a resume pending, execution restarts at the first listed position that
            // TakePendingResume accepts, skipping the prologue, so SP and the frame contents must
            // already be as they were when that position was left. The list holds the return point
            // of every call in this routine plus the loop heads and branch targets, checked in
            // ascending order.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33852232)) goto Target_33852232;
                if (Recomp.TakePendingResume(33852236)) goto Target_33852236;
                if (Recomp.TakePendingResume(33852246)) goto Target_33852246;
                if (Recomp.TakePendingResume(33852252)) goto Target_33852252;
                if (Recomp.TakePendingResume(33852254)) goto Target_33852254;
                if (Recomp.TakePendingResume(33852260)) goto Target_33852260;
                if (Recomp.TakePendingResume(33852268)) goto Target_33852268;
                if (Recomp.TakePendingResume(33852292)) goto Target_33852292;
                if (Recomp.TakePendingResume(33852318)) goto Target_33852318;
                if (Recomp.TakePendingResume(33852328)) goto Target_33852328;
                if (Recomp.TakePendingResume(33852332)) goto Target_33852332;
                if (Recomp.TakePendingResume(33852356)) goto Target_33852356;
                if (Recomp.TakePendingResume(33852362)) goto Target_33852362;
                if (Recomp.TakePendingResume(33852400)) goto Target_33852400;
                if (Recomp.TakePendingResume(33852414)) goto Target_33852414;
                if (Recomp.TakePendingResume(33852430)) goto Target_33852430;
                if (Recomp.TakePendingResume(33852432)) goto Target_33852432;
                if (Recomp.TakePendingResume(33852474)) goto Target_33852474;
                if (Recomp.TakePendingResume(33852492)) goto Target_33852492;
                if (Recomp.TakePendingResume(33852516)) goto Target_33852516;
                if (Recomp.TakePendingResume(33852522)) goto Target_33852522;
                if (Recomp.TakePendingResume(33852526)) goto Target_33852526;
                if (Recomp.TakePendingResume(33852544)) goto Target_33852544;
                if (Recomp.TakePendingResume(33852552)) goto Target_33852552;
                if (Recomp.TakePendingResume(33852554)) goto Target_33852554;
                if (Recomp.TakePendingResume(33852572)) goto Target_33852572;
                if (Recomp.TakePendingResume(33852576)) goto Target_33852576;
                if (Recomp.TakePendingResume(33852578)) goto Target_33852578;
                if (Recomp.TakePendingResume(33852608)) goto Target_33852608;
                if (Recomp.TakePendingResume(33852612)) goto Target_33852612;
                if (Recomp.TakePendingResume(33852622)) goto Target_33852622;
                if (Recomp.TakePendingResume(33852632)) goto Target_33852632;
                if (Recomp.TakePendingResume(33852636)) goto Target_33852636;
                if (Recomp.TakePendingResume(33852646)) goto Target_33852646;
                if (Recomp.TakePendingResume(33852658)) goto Target_33852658;
                if (Recomp.TakePendingResume(33852662)) goto Target_33852662;
                if (Recomp.TakePendingResume(33852676)) goto Target_33852676;
                if (Recomp.TakePendingResume(33852684)) goto Target_33852684;
                if (Recomp.TakePendingResume(33852694)) goto Target_33852694;
                if (Recomp.TakePendingResume(33852700)) goto Target_33852700;
                if (Recomp.TakePendingResume(33852710)) goto Target_33852710;
                if (Recomp.TakePendingResume(33852722)) goto Target_33852722;
                if (Recomp.TakePendingResume(33852734)) goto Target_33852734;
                if (Recomp.TakePendingResume(33852740)) goto Target_33852740;
                if (Recomp.TakePendingResume(33852760)) goto Target_33852760;
                if (Recomp.TakePendingResume(33852770)) goto Target_33852770;
                if (Recomp.TakePendingResume(33852776)) goto Target_33852776;
                if (Recomp.TakePendingResume(33852782)) goto Target_33852782;
                if (Recomp.TakePendingResume(33852788)) goto Target_33852788;
                if (Recomp.TakePendingResume(33852796)) goto Target_33852796;
                if (Recomp.TakePendingResume(33852808)) goto Target_33852808;
                if (Recomp.TakePendingResume(33852810)) goto Target_33852810;
                if (Recomp.TakePendingResume(33852814)) goto Target_33852814;
                if (Recomp.TakePendingResume(33852828)) goto Target_33852828;
                if (Recomp.TakePendingResume(33852842)) goto Target_33852842;
                if (Recomp.TakePendingResume(33852854)) goto Target_33852854;
                if (Recomp.TakePendingResume(33852864)) goto Target_33852864;
                if (Recomp.TakePendingResume(33852870)) goto Target_33852870;
                if (Recomp.TakePendingResume(33852874)) goto Target_33852874;
                if (Recomp.TakePendingResume(33852886)) goto Target_33852886;
                if (Recomp.TakePendingResume(33852898)) goto Target_33852898;
                if (Recomp.TakePendingResume(33852904)) goto Target_33852904;
                if (Recomp.TakePendingResume(33852924)) goto Target_33852924;
                if (Recomp.TakePendingResume(33852932)) goto Target_33852932;
                if (Recomp.TakePendingResume(33852938)) goto Target_33852938;
                if (Recomp.TakePendingResume(33852944)) goto Target_33852944;
                if (Recomp.TakePendingResume(33852950)) goto Target_33852950;
                if (Recomp.TakePendingResume(33852958)) goto Target_33852958;
                if (Recomp.TakePendingResume(33852970)) goto Target_33852970;
                if (Recomp.TakePendingResume(33852972)) goto Target_33852972;
            }
            // Charges the first block's cost before any work. Charging, NoteBlock and the event
            // check against Scheduler.NextEvent are repeated at each loop head below, so a
            // long-running loop still lets due events run between rounds.
            Scheduler.Cycles += CPUTiming.FetchCycles(33852192, 2, true) + CPUTiming.FetchCycles(33852224, 4, true);
            Recomp.NoteBlock(ctx, 33852220);
            // HandleEvents runs only once the cycle count has reached the next scheduled event,
            // and it is told the position of the block that was about to run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33852220);
            uint frame = ctx.R13;
            // R4–R7 and R14 are stored as five words upward from SP − 20, the layout of a
            // descending push; the epilogue reads them back from the same offsets after removing
            // the 212-byte local area.
            uint lr = frame - 20u;
            Memory.Write32(lr, ctx.R4);
            Memory.Write32(lr + 4, ctx.R5);
            Memory.Write32(lr + 8, ctx.R6);
            Memory.Write32(lr + 12, ctx.R7);
            Memory.Write32(lr + 16, ctx.R14);
            // The five stores are sequential, so SequentialSaving takes cycles back off the total;
            // the matching pop in the epilogue passes false where this passes true.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(lr, 5, true);
            // SP drops by 20 for the saved registers and 212 more for locals. Layout as used
            // below: SP+0 an outgoing stack argument, SP+4 the entry R0, SP+8 a saved entry
            // address, SP+12 and SP+40 two work areas, SP+68, SP+80, SP+92 and SP+104 four areas
            // 12 bytes apart, and SP+116 four 24-byte records ending exactly at SP+212.
            ctx.R13 = frame - 20;
            ctx.R13 = ctx.R13 - 212;
            // The entry R0 has to survive all the calls below, so it lives at SP+4; both slot
            // paths reload it there just before returning.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // ReadWordCycles charges for reading a literal word while the constant itself is
            // assigned directly; the same pairing precedes every large constant in this routine.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33852976);
            ctx.R0 = 2508694359;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408, true);
            // Return address for the call: the position just after it plus 1, so bit 0 marks Thumb
            // state. Target_33852232 is exactly this value minus 1, and the epilogue strips the
            // same bit with & ~1.
            ctx.R14 = 33852233;
            // PushActiveCall and PopActiveCall bracket each call with its return position. If the
            // callee leaves an unwind in progress, TryResumeAt is offered that same position; when
            // it refuses, this routine returns at once and leaves ctx and the stack frame as they
            // are.
            Recomp.PushActiveCall(33852232);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            // A resume accepted here lands on the label right below, the same place a normal
            // return reaches, so both ways continue identically.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852232)) return;
        Target_33852232:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852224, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33806192, true);
            ctx.R14 = 33852237;
            Recomp.PushActiveCall(33852236);
            Funcs.FUN_0203D770(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852236)) return;
        Target_33852236:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852224, 2, true);
            // Compares FUN_0203D770's result with zero. Subtracting 0 always leaves C set and V
            // clear, so only Z matters: a nonzero result continues at Target_33852254 with the
            // main work, zero takes the short exit.
            uint r0 = ctx.R0;
            uint diff2 = r0 - 0u;
            ctx.N = (int)diff2 < 0;
            ctx.Z = diff2 == 0u;
            ctx.C = r0 >= 0u;
            ctx.V = (int)((r0 ^ 0u) & (r0 ^ diff2)) < 0;
            // A taken branch is charged with JumpCycles for its target, while falling through is
            // charged with FetchCycles for the instructions that follow, so each path carries its
            // own cost.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852254, true);
                goto Target_33852254;
            }
            // Short exit: FUN_0203C0D8 with one constant, FUN_0203C160 with 87604934, then the
            // common ending that returns 0; no records are built and no globals are written.
            Scheduler.Cycles += CPUTiming.FetchCycles(33852224, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33852980);
            ctx.R0 = 3800077249;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408, true);
            ctx.R14 = 33852247;
            Recomp.PushActiveCall(33852246);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852246)) return;
        Target_33852246:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852224, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33852984);
            ctx.R0 = 87604934;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544, true);
            ctx.R14 = 33852253;
            Recomp.PushActiveCall(33852252);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852252)) return;
        Target_33852252:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852224, 1, true);
            // Jumps over the whole main path to the ending that sets R0 = 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(33852970, true);
            goto Target_33852970;
        Target_33852254:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852224, 1, true) + CPUTiming.FetchCycles(33852256, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33852988);
            // Main path opens with FUN_0203C160 on a constant, with R0 as the only argument set
            // for it.
            ctx.R0 = 3209333957;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544, true);
            ctx.R14 = 33852261;
            Recomp.PushActiveCall(33852260);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852260)) return;
        Target_33852260:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852256, 4, true);
            // Setup for the first loop: R4 is the record index, R3 becomes 0xFFFFFFFF from 0 − 1,
            // R2 is the base of the four 24-byte records at SP+116, and R0 is the record size 24.
            ctx.R4 = 0u;
            ctx.R3 = ctx.R4 - 1;
            ctx.R2 = ctx.R13 + 116;
            ctx.R0 = 24u;
        Target_33852268:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852256, 7, true);
            Recomp.NoteBlock(ctx, 33852268);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33852268);
            // Record R4 starts at SP+116 + 24 × R4, so record 2, for example, starts at SP+164.
            ctx.R1 = ctx.R4;
            uint rhi = ctx.R0 * ctx.R1;
            ctx.R1 = rhi;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R4 = ctx.R4 + 1;
            // Byte −1 at offset 16 of each record, so record 2 gets it at SP+180. Offset 16 holds
            // the slot number once a record is filled, and −1 there is what makes the third loop
            // and the final selection treat a record as empty.
            Memory.Write8(ctx.R1 + 16, (byte)(ctx.R3));
            uint result3 = ctx.R4;
            uint diff3 = result3 - 4u;
            ctx.N = (int)diff3 < 0;
            ctx.V = (int)((result3 ^ 4u) & (result3 ^ diff3)) < 0;
            // Signed R4 < 4: after R4 − 4, N differs from V exactly when R4 is below 4. With R4 =
            // 3 the difference is −1, N = 1 and V = 0, so it loops; with R4 = 4 the difference is
            // 0 and both flags are clear, so all four records are marked and it falls through.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852268, true);
                goto Target_33852268;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852256, 3, true) + CPUTiming.FetchCycles(33852288, 2, true);
            // Second loop: R6 is the slot number 0..3, R7 the base of a signed-byte table, R5 the
            // count of records filled, R2 again the record base, and R0 the −1 used both to test
            // table bytes and to fill offsets 0 and 8.
            ctx.R6 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33852992);
            ctx.R7 = 35256276u;
            ctx.R5 = 0u;
            ctx.R2 = ctx.R13 + 116;
            ctx.R0 = ctx.R6 - 1;
        Target_33852292:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852288, 2, true);
            Recomp.NoteBlock(ctx, 33852292);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33852292);
            // Slot 0 never reads the table; it always fills the next record through
            // Target_33852318 with 42 at offset 4. That guarantees at least one filled record, so
            // R5 leaves this loop between 1 and 4.
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852318, true);
                goto Target_33852318;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852288, 4, true);
            ctx.R1 = ctx.R7 + ctx.R6;
            // Slot n from 1 to 3 reads table byte n − 1, sign-extended; R1 + R0 is R7 + n − 1.
            ctx.R4 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            uint diff5 = ctx.R4 - ctx.R0;
            ctx.Z = diff5 == 0u;
            // A table byte of −1 skips the slot without taking a record, so filled records stay
            // packed at the front and R5 is also the index of the next free one.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852332, true);
                goto Target_33852332;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852288, 7, true);
            ctx.R1 = 24u;
            uint rhi2 = ctx.R5 * ctx.R1;
            ctx.R1 = rhi2;
            ctx.R3 = ctx.R2 + ctx.R1;
            // Record R5 gets −1 at offset 0, the table byte at offset 4 and −1 at offset 8; the
            // slot number goes to offset 16 at Target_33852328. Example: table bytes 5, −1, 7 give
            // records {4: 42, 16: 0}, {0: −1, 4: 5, 8: −1, 16: 1}, {0: −1, 4: 7, 8: −1, 16: 3};
            // record 3 stays empty and R5 = 3.
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            Memory.Write32(ctx.R3 + 4, ctx.R4);
            Memory.Write32(ctx.R3 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33852328, true);
            goto Target_33852328;
        Target_33852318:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852288, 1, true) + CPUTiming.FetchCycles(33852320, 4, true);
            // For slot 0 only offset 4 is written here; offsets 0 and 8 keep their earlier
            // contents, and only offsets 4 and 16 are read later in this routine.
            ctx.R1 = 24u;
            uint rhi3 = ctx.R5 * ctx.R1;
            ctx.R1 = rhi3;
            ctx.R3 = ctx.R2 + ctx.R1;
            ctx.R1 = 42u;
            Memory.Write32(ctx.R3 + 4, ctx.R1);
        Target_33852328:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852320, 2, true);
            // Both fill paths arrive here with R3 pointing at the record just filled; the slot
            // number stored at offset 16 is what the third loop tests and the final selection
            // reads back.
            Memory.Write8(ctx.R3 + 16, (byte)(ctx.R6));
            ctx.R5 = ctx.R5 + 1;
        Target_33852332:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852320, 3, true);
            // Skipped slots jump straight here, so R6 advances without R5; the loop ends once R6
            // reaches 4 by the same signed test as the first loop.
            ctx.R6 = ctx.R6 + 1;
            uint result9 = ctx.R6;
            uint diff9 = result9 - 4u;
            ctx.N = (int)diff9 < 0;
            ctx.V = (int)((result9 ^ 4u) & (result9 ^ diff9)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852292, true);
                goto Target_33852292;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852320, 7, true) + CPUTiming.FetchCycles(33852352, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33852996);
            // R1 is the word at 35250668, used as a base pointer. FUN_0206BF14 gets R0 = base +
            // (33 << 4) = base + 528, R1 = 1 and R2 = 137; the N and Z settings mirror the
            // flag-setting move of 1 into R1.
            ctx.R0 = 35250668u;
            ctx.R2 = 137u;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 33u;
            ctx.R0 = ctx.R0 << 4;
            uint result11 = ctx.R1;
            uint op211 = ctx.R0;
            uint result21 = result11 + op211;
            ctx.C = result21 < result11;
            ctx.V = (int)((result11 ^ result21) & (op211 ^ result21)) < 0;
            ctx.R0 = result21;
            uint result23 = 1u;
            ctx.N = (int)result23 < 0;
            ctx.Z = result23 == 0u;
            ctx.R1 = result23;
            // FUN_0206BF14's result in R0 becomes R6, the base of the 48-byte entries filled by
            // the next loop.
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
            ctx.R14 = 33852357;
            Recomp.PushActiveCall(33852356);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852356)) return;
        Target_33852356:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852352, 3, true);
            // R4 walks all four records while R5 recounts the non-empty ones; since filled records
            // carry slots 0..3 and empty ones −1, R5 ends equal to the count from the second loop.
            ctx.R6 = ctx.R0;
            ctx.R5 = 0u;
            ctx.R4 = 0u;
        Target_33852362:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852352, 10, true);
            Recomp.NoteBlock(ctx, 33852362);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33852362);
            ctx.R0 = 24u;
            ctx.R1 = ctx.R4;
            uint rhi4 = ctx.R0 * ctx.R1;
            ctx.R1 = rhi4;
            // R2 is record R4, R1 its slot byte at offset 16, and R0 becomes 16 − 17 = −1 for the
            // comparison.
            ctx.R0 = ctx.R13 + 116;
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R0 = 16u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R0 - 17;
            uint diff16 = ctx.R1 - ctx.R0;
            ctx.Z = diff16 == 0u;
            // An empty record goes straight to the increment at Target_33852432 and isn't counted.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852432, true);
                goto Target_33852432;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852352, 1, true) + CPUTiming.FetchCycles(33852384, 2, true);
            // Offset 4 decides how the entry is filled: 42, which the slot-0 record always
            // carries, goes through FUN_0206BF90; any other value is written directly at
            // Target_33852414.
            ctx.R7 = Word(ctx.R2 + 4);
            uint diff18 = ctx.R7 - 42u;
            ctx.Z = diff18 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852414, true);
                goto Target_33852414;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852384, 6, true);
            // Entry R4 of the block lies at R6 + 48 × R4, so record 1 maps to R6 + 48. The address
            // is stored at SP+8 because R0 is replaced by FUN_0206BF90's result.
            ctx.R0 = 48u;
            uint rhi5 = ctx.R4 * ctx.R0;
            ctx.R0 = rhi5;
            uint op220 = ctx.R6;
            uint op221 = ctx.R0;
            uint result22 = op220 + op221;
            ctx.N = (int)result22 < 0;
            ctx.Z = result22 == 0u;
            ctx.C = result22 < op220;
            ctx.V = (int)((op220 ^ result22) & (op221 ^ result22)) < 0;
            ctx.R0 = result22;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33996688, true);
            ctx.R14 = 33852401;
            Recomp.PushActiveCall(33852400);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852400)) return;
        Target_33852400:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852384, 7, true);
            // Words 0 and 1 go to offsets 56 and 112 of the address FUN_0206BF90 returned; the
            // entry address is then reloaded from SP+8 so R7 can be stored at the entry's offset
            // 36, the same field the direct path writes.
            ctx.R1 = 0u;
            Memory.Write32(ctx.R0 + 56, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 112, ctx.R1);
            ctx.R0 = Word(ctx.R13 + 8);
            Memory.Write32(ctx.R0 + 36, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(33852430, true);
            goto Target_33852430;
        Target_33852414:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852384, 1, true) + CPUTiming.FetchCycles(33852416, 7, true);
            // Direct fill of entry R6 + 48 × R4: 0 at offset 32, the record's offset-4 value at
            // offset 36 and 1 at offset 40.
            ctx.R0 = 48u;
            uint rhi8 = ctx.R4 * ctx.R0;
            ctx.R0 = rhi8;
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R1 + 32, ctx.R0);
            Memory.Write32(ctx.R1 + 36, ctx.R7);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R1 + 40, ctx.R0);
        Target_33852430:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852416, 1, true);
            ctx.R5 = ctx.R5 + 1;
        Target_33852432:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852416, 3, true);
            // Loop again while R4 < 4 by the same signed test; records are visited by position, so
            // entry k always corresponds to record k.
            ctx.R4 = ctx.R4 + 1;
            uint result30 = ctx.R4;
            uint diff30 = result30 - 4u;
            ctx.N = (int)diff30 < 0;
            ctx.V = (int)((result30 ^ 4u) & (result30 ^ diff30)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852362, true);
                goto Target_33852362;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852416, 5, true) + CPUTiming.FetchCycles(33852448, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33852996);
            // The count R5, between 1 and 4, is written at base + (35 << 4) = base + 560, where
            // base is again the word at 35250668.
            ctx.R2 = 35250668u;
            ctx.R1 = 35u;
            ctx.R0 = Word(ctx.R2);
            ctx.R1 = ctx.R1 << 4;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R5);
            ctx.R0 = ctx.R5 - 1;
            // The count also indexes a word table at 34592392: entry R5 − 1 at 34592392 + 4 × (R5
            // − 1), so a count of 3 reads 34592400. Because R5 is at least 1 the index never goes
            // below 0.
            ctx.R3 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853000);
            ctx.R0 = 34592392u;
            ctx.R3 = Word(ctx.R0 + ctx.R3);
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 - 236;
            // That table word goes to offset 560 − 236 = 324 of the block returned by
            // FUN_0206BF14.
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R3);
            // base + (560 − 32) = base + 528, the same address FUN_0206BF14 received, is passed
            // with R1 = 1 to FUN_0206A638.
            ctx.R0 = Word(ctx.R2);
            ctx.R1 = ctx.R1 - 32;
            uint op260 = ctx.R0;
            uint op261 = ctx.R1;
            uint result31 = op260 + op261;
            ctx.C = result31 < op260;
            ctx.V = (int)((op260 ^ result31) & (op261 ^ result31)) < 0;
            ctx.R0 = result31;
            uint result33 = 1u;
            ctx.N = (int)result33 < 0;
            ctx.Z = result33 == 0u;
            ctx.R1 = result33;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33852475;
            Recomp.PushActiveCall(33852474);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852474)) return;
        Target_33852474:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852448, 3, true) + CPUTiming.FetchCycles(33852480, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853004);
            // Read-modify-write of the byte at 34809040 + 4: bit 1 (value 2) is set and the other
            // bits are kept.
            ctx.R1 = 34809040u;
            ctx.R0 = 2u;
            ctx.R2 = (uint)Memory.Read8(ctx.R1 + 4);
            ctx.R4 = 0u;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write8(ctx.R1 + 4, (byte)(ctx.R0));
            // R0 = 0 is FUN_0205C7B4's argument; R4 was zeroed beforehand and supplies the 0
            // stored into two globals right after.
            uint result38 = 0u;
            ctx.N = (int)result38 < 0;
            ctx.Z = result38 == 0u;
            ctx.R0 = result38;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
            ctx.R14 = 33852493;
            Recomp.PushActiveCall(33852492);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852492)) return;
        Target_33852492:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852480, 10, true) + CPUTiming.FetchCycles(33852512, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853008);
            // Stores count + 83 at 35276904, so a count of 3 stores 86.
            ctx.R0 = 35276904u;
            uint op241 = ctx.R5;
            uint op240 = 83u;
            uint result39 = op241 + op240;
            ctx.C = result39 < op241;
            ctx.V = (int)((op241 ^ result39) & (op240 ^ result39)) < 0;
            ctx.R5 = result39;
            Memory.Write32(ctx.R0, ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853012);
            // 16 goes to 35276856 and 0 to 35276832 and 35276912. 35276832 is read back after the
            // poll loop as the index of the chosen record, and this routine doesn't write it again
            // before that read.
            ctx.R0 = 35276856u;
            uint result43 = 16u;
            ctx.N = (int)result43 < 0;
            ctx.Z = result43 == 0u;
            ctx.R1 = result43;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853016);
            ctx.R0 = 35276832u;
            Memory.Write32(ctx.R0, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853020);
            ctx.R0 = 35276912u;
            Memory.Write32(ctx.R0, ctx.R4);
            // FUN_020249A8 runs once here with no arguments set, and again on each round of the
            // poll loop that finds neither bit set.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33852517;
            Recomp.PushActiveCall(33852516);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852516)) return;
        Target_33852516:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852512, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853024);
            // Poll loop setup: R5 holds the address of a halfword of flag bits, and R4 = 2 and R6
            // = 1 are the masks tested against it each round.
            ctx.R5 = 34771354u;
            ctx.R6 = 1u;
            uint result44 = 2u;
            ctx.N = (int)result44 < 0;
            ctx.Z = result44 == 0u;
            ctx.R4 = result44;
        Target_33852522:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852512, 2, true);
            Recomp.NoteBlock(ctx, 33852522);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33852522);
            // Each round calls FUN_02085FFC first and only then rereads the halfword at R5.
            Scheduler.Cycles += CPUTiming.JumpCycles(34103292, true);
            ctx.R14 = 33852527;
            Recomp.PushActiveCall(33852526);
            Funcs.FUN_02085FFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852526)) return;
        Target_33852526:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852512, 6, true);
            // Adding 0 only copies R1. The AND with R4 and the shift pair keep bit 1 within the
            // low 16 bits, and Z from that decides. With a halfword of 0x0003, bit 1 wins and the
            // loop ends with 40 even though bit 0 is set too.
            ctx.R1 = Halfword(ctx.R5);
            uint op281 = ctx.R1;
            uint op280 = 0u;
            uint result45 = op281 + op280;
            ctx.V = (int)((op281 ^ result45) & (op280 ^ result45)) < 0;
            ctx.R0 = result45;
            ctx.R0 = ctx.R0 & ctx.R4;
            ctx.R0 = ctx.R0 << 16;
            uint rhi10 = ctx.R0 >> 16;
            ctx.Z = rhi10 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = rhi10;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852554, true);
                goto Target_33852554;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852512, 3, true);
            // Bit 1 set: [SP] receives 0 as the stack argument and R0 = 40; R1 is zeroed first
            // because it carries that 0 to the store and stays 0 as the second argument.
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = 40u;
        Target_33852544:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852544, 4, true);
            Recomp.NoteBlock(ctx, 33852544);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33852544);
            // Shared call for both exits: FUN_020CCAA0 with R0 = 40 or 39, R1 = 0, R2 = 0, R3 = 16
            // and 0 at [SP]. Afterwards control always leaves the poll loop at Target_33852578.
            ctx.R2 = 0u;
            uint result47 = 16u;
            ctx.N = (int)result47 < 0;
            ctx.Z = result47 == 0u;
            ctx.R3 = result47;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33852553;
            Recomp.PushActiveCall(33852552);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852552)) return;
        Target_33852552:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852544, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33852578, true);
            goto Target_33852578;
        Target_33852554:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852544, 5, true);
            uint op291 = ctx.R1;
            uint op290 = 0u;
            uint result49 = op291 + op290;
            ctx.V = (int)((op291 ^ result49) & (op290 ^ result49)) < 0;
            ctx.R0 = result49;
            // Bit 0 is checked only when bit 1 is clear; R1 still holds the halfword read this
            // round.
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            uint rhi12 = ctx.R0 >> 16;
            ctx.N = (int)rhi12 < 0;
            ctx.Z = rhi12 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = rhi12;
            // Bit 0 set: the same call is made with R0 = 39 by jumping back into Target_33852544
            // after the same stack argument setup.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852572, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33852544, 4, true);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R0 = 39u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33852544, true);
                goto Target_33852544;
            }
        Target_33852572:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852544, 2, true);
            // Neither bit set: FUN_020249A8 runs and the round repeats from the FUN_02085FFC call.
            // There is no round limit, so the loop ends only once one of the two bits is seen.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33852577;
            Recomp.PushActiveCall(33852576);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852576)) return;
        Target_33852576:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852576, 1, true);
            // Back-edge of the poll loop; NoteBlock and the event check at Target_33852522 run
            // again each round.
            Scheduler.Cycles += CPUTiming.JumpCycles(33852522, true);
            goto Target_33852522;
        Target_33852578:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852576, 14, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853016);
            ctx.R0 = 35276832u;
            // Picks a record by the word at 35276832: R5 becomes the signed slot byte at SP+132 +
            // 24 × index, SP+132 being offset 16 of the first record. An index of 1 reads SP+156,
            // the second record's slot; an empty record gives −1.
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 24u;
            uint op301 = ctx.R1;
            uint op300 = 0u;
            uint result59 = op301 + op300;
            ctx.V = (int)((op301 ^ result59) & (op300 ^ result59)) < 0;
            ctx.R2 = result59;
            uint rhi16 = ctx.R0 * ctx.R2;
            ctx.R2 = rhi16;
            ctx.R0 = ctx.R13 + 132;
            ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853024);
            ctx.R0 = 34771354u;
            // The halfword is read once more after the loop, so bit 1 is tested on its current
            // value, not on the one that ended the loop.
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            uint rhi15 = ctx.R1 >> 16;
            ctx.N = (int)rhi15 < 0;
            ctx.Z = rhi15 == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = rhi15;
            // If bit 1 is set now, R5 is overridden with R0 − 3 = 2 − 3 = −1, the same value an
            // empty record gives, which leads to the ending that returns 1.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852608, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33852576, 1, true);
                uint op322 = ctx.R0;
                uint op321 = 3u;
                uint result50 = op322 - op321;
                ctx.N = (int)result50 < 0;
                ctx.Z = result50 == 0u;
                ctx.C = op322 >= op321;
                ctx.V = (int)((op322 ^ op321) & (op322 ^ result50)) < 0;
                ctx.R5 = result50;
            }
        Target_33852608:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852608, 2, true);
            // FUN_020789B8 is called with no arguments set in this block.
            Scheduler.Cycles += CPUTiming.JumpCycles(34048440, true);
            ctx.R14 = 33852613;
            Recomp.PushActiveCall(33852612);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852612)) return;
        Target_33852612:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852608, 5, true);
            // R7 = 1 serves later as R1 for FUN_02024700 and FUN_0205EC40 and as the return value
            // of the negative-slot ending. FUN_0203E43C gets R0 = 1 and R1 = 1 − 2 = 0xFFFFFFFF.
            ctx.R7 = 1u;
            ctx.R0 = 1u;
            uint op330 = ctx.R7;
            uint op331 = 2u;
            uint result56 = op330 - op331;
            ctx.N = (int)result56 < 0;
            ctx.Z = result56 == 0u;
            ctx.C = op330 >= op331;
            ctx.V = (int)((op330 ^ op331) & (op330 ^ result56)) < 0;
            ctx.R1 = result56;
            Scheduler.Cycles += CPUTiming.JumpCycles(33809468, true);
            ctx.R14 = 33852623;
            Recomp.PushActiveCall(33852622);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852622)) return;
        Target_33852622:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852608, 2, true);
            // Signed R5 ≥ 0 test: after R5 − 0, N equals V unless R5 is negative, and V is always
            // clear when subtracting 0.
            uint result58 = ctx.R5;
            uint op341 = 0u;
            uint result59f = result58 - op341;
            ctx.N = (int)result59f < 0;
            ctx.Z = result59f == 0u;
            ctx.C = result58 >= op341;
            ctx.V = (int)((result58 ^ op341) & (result58 ^ result59f)) < 0;
            // R5 = −1 gives N = 1 and V = 0, so it falls into the negative ending: FUN_0203C0D8
            // with a constant, then return with R0 = R7 = 1, jumping past the R0 = 0 at
            // Target_33852970.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852636, true);
                goto Target_33852636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852608, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853028);
            ctx.R0 = 3360537683;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408, true);
            ctx.R14 = 33852633;
            Recomp.PushActiveCall(33852632);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852632)) return;
        Target_33852632:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852608, 2, true);
            uint op351 = ctx.R7;
            uint op350 = 0u;
            uint result60 = op351 + op350;
            ctx.N = (int)result60 < 0;
            ctx.Z = result60 == 0u;
            ctx.C = result60 < op351;
            ctx.V = (int)((op351 ^ result60) & (op350 ^ result60)) < 0;
            ctx.R0 = result60;
            Scheduler.Cycles += CPUTiming.JumpCycles(33852972, true);
            goto Target_33852972;
        Target_33852636:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852608, 2, true) + CPUTiming.FetchCycles(33852640, 1, true);
            // R0 is loaded before the branch so both slot paths pass the same constant to their
            // first FUN_0203C0D8 call.
            uint result61 = ctx.R5;
            uint op361 = 0u;
            uint result62 = result61 - op361;
            ctx.N = (int)result62 < 0;
            ctx.Z = result62 == 0u;
            ctx.C = result61 >= op361;
            ctx.V = (int)((result61 ^ op361) & (result61 ^ result62)) < 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853032);
            ctx.R0 = 1916767824u;
            // Slot 0 continues below; slots 1 to 3 go to Target_33852810.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852810, true);
                goto Target_33852810;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852640, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408, true);
            ctx.R14 = 33852647;
            Recomp.PushActiveCall(33852646);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852646)) return;
        Target_33852646:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852640, 6, true);
            // FUN_02024700 gets R0 = 8, R1 = 1 and R2 = 0; this path later calls FUN_02024758 with
            // R0 = 8 and R1 = 1 before returning. R5 = 0 starts the table loop.
            ctx.R0 = 8u;
            uint op371 = ctx.R7;
            uint op370 = 0u;
            uint result65 = op371 + op370;
            ctx.C = result65 < op371;
            ctx.V = (int)((op371 ^ result65) & (op370 ^ result65)) < 0;
            ctx.R1 = result65;
            ctx.R2 = 0u;
            uint result66 = 0u;
            ctx.N = (int)result66 < 0;
            ctx.Z = result66 == 0u;
            ctx.R5 = result66;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 33852659;
            Recomp.PushActiveCall(33852658);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852658)) return;
        Target_33852658:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852640, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33852992);
            // Table loop over indexes 0..2 in R5, with R6 the table base and R4 = −1 compared
            // against both the table byte and FUN_0203D338's result.
            ctx.R6 = 35256276u;
            ctx.R4 = ctx.R5 - 1;
        Target_33852662:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852640, 3, true);
            Recomp.NoteBlock(ctx, 33852662);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33852662);
            // A −1 table byte skips all calls for that index and goes straight to the increment at
            // Target_33852700.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R5);
            uint diff71 = ctx.R0 - ctx.R4;
            ctx.Z = diff71 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852700, true);
                goto Target_33852700;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852640, 2, true) + CPUTiming.FetchCycles(33852672, 2, true);
            // Index k is passed as k + 12 to FUN_0203D338, so k = 2 passes 14.
            ctx.R0 = ctx.R5;
            uint op380 = ctx.R0;
            uint op381 = 12u;
            uint result68 = op380 + op381;
            ctx.N = (int)result68 < 0;
            ctx.Z = result68 == 0u;
            ctx.C = result68 < op380;
            ctx.V = (int)((op380 ^ result68) & (op381 ^ result68)) < 0;
            ctx.R0 = result68;
            Scheduler.Cycles += CPUTiming.JumpCycles(33805112, true);
            ctx.R14 = 33852677;
            Recomp.PushActiveCall(33852676);
            Funcs.FUN_0203D338(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852676)) return;
        Target_33852676:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852672, 2, true);
            uint op390 = ctx.R0;
            uint op391 = ctx.R4;
            uint result69 = op390 - op391;
            ctx.N = (int)result69 < 0;
            ctx.Z = result69 == 0u;
            ctx.C = op390 >= op391;
            ctx.V = (int)((op390 ^ op391) & (op390 ^ result69)) < 0;
            // Only a result other than −1 is passed on to FUN_02061764; a result of −1 goes
            // directly to the shared steps at Target_33852684.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852684, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33852672, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33953636, true);
                ctx.R14 = 33852685;
                Recomp.PushActiveCall(33852684);
                Funcs.FUN_02061764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852684)) return;
            }
        Target_33852684:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852672, 5, true);
            // FUN_0205EC40 gets k + 12 again with R1 = R7 = 1, and FUN_0203D790 then gets k
            // itself.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 12;
            uint op400 = ctx.R7;
            uint op401 = 0u;
            uint result71 = op400 + op401;
            ctx.N = (int)result71 < 0;
            ctx.Z = result71 == 0u;
            ctx.C = result71 < op400;
            ctx.V = (int)((op400 ^ result71) & (op401 ^ result71)) < 0;
            ctx.R1 = result71;
            Scheduler.Cycles += CPUTiming.JumpCycles(33942592, true);
            ctx.R14 = 33852695;
            Recomp.PushActiveCall(33852694);
            Funcs.FUN_0205EC40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852694)) return;
        Target_33852694:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852672, 3, true);
            uint op410 = ctx.R5;
            uint op411 = 0u;
            uint result72 = op410 + op411;
            ctx.N = (int)result72 < 0;
            ctx.Z = result72 == 0u;
            ctx.C = result72 < op410;
            ctx.V = (int)((op410 ^ result72) & (op411 ^ result72)) < 0;
            ctx.R0 = result72;
            Scheduler.Cycles += CPUTiming.JumpCycles(33806224, true);
            ctx.R14 = 33852701;
            Recomp.PushActiveCall(33852700);
            Funcs.FUN_0203D790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852700)) return;
        Target_33852700:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852672, 2, true) + CPUTiming.FetchCycles(33852704, 1, true);
            // Signed R5 < 3, so indexes 0, 1 and 2 are visited. The slot-n path below handles only
            // index n − 1, with the same arguments as one round here.
            ctx.R5 = ctx.R5 + 1;
            uint op420 = ctx.R5;
            uint op421 = 3u;
            uint result74 = op420 - op421;
            ctx.N = (int)result74 < 0;
            ctx.Z = result74 == 0u;
            ctx.C = op420 >= op421;
            ctx.V = (int)((op420 ^ op421) & (op420 ^ result74)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852662, true);
                goto Target_33852662;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852704, 2, true);
            // FUN_020B2EE0's result becomes R1 for FUN_020B2B28, together with the area at SP+104
            // in R0 and a constant address in R2.
            Scheduler.Cycles += CPUTiming.JumpCycles(34287328, true);
            ctx.R14 = 33852711;
            Recomp.PushActiveCall(33852710);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852710)) return;
        Target_33852710:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852704, 6, true);
            ctx.R5 = ctx.R13 + 104;
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853036);
            ctx.R2 = 34593325u;
            uint op430 = ctx.R5;
            uint op431 = 0u;
            uint result75 = op430 + op431;
            ctx.N = (int)result75 < 0;
            ctx.Z = result75 == 0u;
            ctx.C = result75 < op430;
            ctx.V = (int)((op430 ^ result75) & (op431 ^ result75)) < 0;
            ctx.R0 = result75;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286376, true);
            ctx.R14 = 33852723;
            Recomp.PushActiveCall(33852722);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852722)) return;
        Target_33852722:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852704, 6, true);
            // The second FUN_020B2B28 gets SP+92 in R0, SP+104 in R1 and another constant address
            // in R2. Both areas are passed to FUN_020B2560 at Target_33852776 in reverse order,
            // SP+92 then SP+104, whichever way the test below goes.
            ctx.R4 = ctx.R13 + 92;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853040);
            ctx.R2 = 34593632u;
            ctx.R0 = ctx.R4;
            uint op440 = ctx.R5;
            uint op441 = 0u;
            uint result77 = op440 + op441;
            ctx.N = (int)result77 < 0;
            ctx.Z = result77 == 0u;
            ctx.C = result77 < op440;
            ctx.V = (int)((op440 ^ result77) & (op441 ^ result77)) < 0;
            ctx.R1 = result77;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286376, true);
            ctx.R14 = 33852735;
            Recomp.PushActiveCall(33852734);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852734)) return;
        Target_33852734:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852704, 1, true) + CPUTiming.FetchCycles(33852736, 2, true);
            uint op450 = ctx.R4;
            uint op451 = 0u;
            uint result78 = op450 + op451;
            ctx.N = (int)result78 < 0;
            ctx.Z = result78 == 0u;
            ctx.C = result78 < op450;
            ctx.V = (int)((op450 ^ result78) & (op451 ^ result78)) < 0;
            ctx.R0 = result78;
            // FUN_020B27D8 is given SP+92.
            Scheduler.Cycles += CPUTiming.JumpCycles(34285528, true);
            ctx.R14 = 33852741;
            Recomp.PushActiveCall(33852740);
            Funcs.FUN_020B27D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852740)) return;
        Target_33852740:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852736, 2, true);
            uint op470 = ctx.R0;
            uint op471 = 0u;
            uint result79 = op470 - op471;
            ctx.N = (int)result79 < 0;
            ctx.Z = result79 == 0u;
            ctx.C = op470 >= op471;
            ctx.V = (int)((op470 ^ op471) & (op470 ^ result79)) < 0;
            // A nonzero result skips the three calls on the work area at SP+40 and goes straight
            // to the FUN_020B2560 calls.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852776, true);
                goto Target_33852776;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852736, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853044);
            // With a zero result, FUN_02038B3C gets the work area SP+40, the word at 35289072,
            // SP+104 and SP+92 in R0–R3.
            ctx.R1 = 35289072u;
            ctx.R6 = ctx.R13 + 40;
            ctx.R1 = Word(ctx.R1);
            ctx.R0 = ctx.R6;
            ctx.R2 = ctx.R5;
            uint op480 = ctx.R4;
            uint op481 = 0u;
            uint result80 = op480 + op481;
            ctx.N = (int)result80 < 0;
            ctx.Z = result80 == 0u;
            ctx.C = result80 < op480;
            ctx.V = (int)((op480 ^ result80) & (op481 ^ result80)) < 0;
            ctx.R3 = result80;
            Scheduler.Cycles += CPUTiming.JumpCycles(33786684, true);
            ctx.R14 = 33852761;
            Recomp.PushActiveCall(33852760);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852760)) return;
        Target_33852760:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852736, 4, true) + CPUTiming.FetchCycles(33852768, 1, true);
            // FUN_0203CE5C then gets SP+40 and ~0 = 0xFFFFFFFF, and FUN_02038B5C gets SP+40 alone.
            ctx.R1 = 0u;
            uint op490 = ctx.R6;
            uint op491 = 0u;
            uint result81 = op490 + op491;
            ctx.C = result81 < op490;
            ctx.V = (int)((op490 ^ result81) & (op491 ^ result81)) < 0;
            ctx.R0 = result81;
            uint result82 = ~ctx.R1;
            ctx.N = (int)result82 < 0;
            ctx.Z = result82 == 0u;
            ctx.R1 = result82;
            Scheduler.Cycles += CPUTiming.JumpCycles(33803868, true);
            ctx.R14 = 33852771;
            Recomp.PushActiveCall(33852770);
            Funcs.FUN_0203CE5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852770)) return;
        Target_33852770:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852768, 3, true);
            uint op500 = ctx.R6;
            uint op501 = 0u;
            uint result83 = op500 + op501;
            ctx.N = (int)result83 < 0;
            ctx.Z = result83 == 0u;
            ctx.C = result83 < op500;
            ctx.V = (int)((op500 ^ result83) & (op501 ^ result83)) < 0;
            ctx.R0 = result83;
            Scheduler.Cycles += CPUTiming.JumpCycles(33786716, true);
            ctx.R14 = 33852777;
            Recomp.PushActiveCall(33852776);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852776)) return;
        Target_33852776:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852768, 3, true);
            // Reached from both outcomes of the FUN_020B27D8 test, so the two FUN_020B2560 calls
            // follow every FUN_020B2B28 pair on this path.
            ctx.R0 = ctx.R13 + 92;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = 33852783;
            Recomp.PushActiveCall(33852782);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852782)) return;
        Target_33852782:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852768, 3, true);
            ctx.R0 = ctx.R13 + 104;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = 33852789;
            Recomp.PushActiveCall(33852788);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852788)) return;
        Target_33852788:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852768, 4, true);
            // The FUN_02024758 call with R0 = 8 and R1 = 1 follows the FUN_02024700 call made
            // before the table loop.
            ctx.R0 = 8u;
            uint result86 = 1u;
            ctx.N = (int)result86 < 0;
            ctx.Z = result86 == 0u;
            ctx.R1 = result86;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
            ctx.R14 = 33852797;
            Recomp.PushActiveCall(33852796);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852796)) return;
        Target_33852796:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852768, 2, true) + CPUTiming.FetchCycles(33852800, 1, true);
            // The entry R0 saved at SP+4 decides one last call: a nonzero value adds FUN_0203C160
            // with 87604934, the same call the short exit makes. Either way this path returns 0.
            ctx.R0 = Word(ctx.R13 + 4);
            uint op510 = ctx.R0;
            uint op511 = 0u;
            uint result88 = op510 - op511;
            ctx.N = (int)result88 < 0;
            ctx.Z = result88 == 0u;
            ctx.C = op510 >= op511;
            ctx.V = (int)((op510 ^ op511) & (op510 ^ result88)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852808, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33852800, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33852984);
                ctx.R0 = 87604934;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544, true);
                ctx.R14 = 33852809;
                Recomp.PushActiveCall(33852808);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852808)) return;
            }
        Target_33852808:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852800, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33852970, true);
            goto Target_33852970;
        Target_33852810:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852800, 2, true);
            // Slot n path for n from 1 to 3. FUN_0203C0D8 receives the R0 loaded before the branch
            // at Target_33852636.
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408, true);
            ctx.R14 = 33852815;
            Recomp.PushActiveCall(33852814);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852814)) return;
        Target_33852814:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852800, 7, true);
            // R6 becomes signed table byte n − 1 and R0 becomes n + 11, the same byte and argument
            // the slot-0 loop uses for index n − 1. For n = 2 that is the byte at 35256277 and 13.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33852992);
            ctx.R0 = 35256276u;
            ctx.R1 = ctx.R5 - 1;
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R5;
            uint op521 = ctx.R0;
            uint op520 = 11u;
            uint result89 = op521 + op520;
            ctx.N = (int)result89 < 0;
            ctx.Z = result89 == 0u;
            ctx.C = result89 < op521;
            ctx.V = (int)((op521 ^ result89) & (op520 ^ result89)) < 0;
            ctx.R0 = result89;
            Scheduler.Cycles += CPUTiming.JumpCycles(33805112, true);
            ctx.R14 = 33852829;
            Recomp.PushActiveCall(33852828);
            Funcs.FUN_0203D338(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852828)) return;
        Target_33852828:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852800, 2, true) + CPUTiming.FetchCycles(33852832, 5, true);
            // FUN_0203D338's result is kept in R4. R7 supplies R1 = 1 and is then cleared, so R7 −
            // 1 gives the −1 compared next.
            ctx.R4 = ctx.R0;
            uint op530 = ctx.R7;
            uint op531 = 0u;
            uint result90 = op530 + op531;
            ctx.C = result90 < op530;
            ctx.V = (int)((op530 ^ result90) & (op531 ^ result90)) < 0;
            ctx.R1 = result90;
            ctx.R0 = 8u;
            ctx.R7 = 0u;
            uint result91 = 0u;
            ctx.N = (int)result91 < 0;
            ctx.Z = result91 == 0u;
            ctx.R2 = result91;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 33852843;
            Recomp.PushActiveCall(33852842);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852842)) return;
        Target_33852842:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852832, 3, true);
            // Only a result other than −1 is passed to FUN_02061764, as in the slot-0 loop.
            ctx.R0 = ctx.R7 - 1;
            uint diff87 = ctx.R4 - ctx.R0;
            ctx.Z = diff87 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852854, true);
                goto Target_33852854;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852832, 3, true);
            uint op540 = ctx.R4;
            uint op541 = 0u;
            uint result92 = op540 + op541;
            ctx.N = (int)result92 < 0;
            ctx.Z = result92 == 0u;
            ctx.C = result92 < op540;
            ctx.V = (int)((op540 ^ result92) & (op541 ^ result92)) < 0;
            ctx.R0 = result92;
            Scheduler.Cycles += CPUTiming.JumpCycles(33953636, true);
            ctx.R14 = 33852855;
            Recomp.PushActiveCall(33852854);
            Funcs.FUN_02061764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852854)) return;
        Target_33852854:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852832, 5, true);
            // Same order as one slot-0 round: FUN_0205EC40 with n + 11 and R1 = 1, then
            // FUN_0203D790 with n − 1.
            ctx.R0 = ctx.R5;
            uint op550 = ctx.R0;
            uint op551 = 11u;
            uint result93 = op550 + op551;
            ctx.C = result93 < op550;
            ctx.V = (int)((op550 ^ result93) & (op551 ^ result93)) < 0;
            ctx.R0 = result93;
            uint result94 = 1u;
            ctx.N = (int)result94 < 0;
            ctx.Z = result94 == 0u;
            ctx.R1 = result94;
            Scheduler.Cycles += CPUTiming.JumpCycles(33942592, true);
            ctx.R14 = 33852865;
            Recomp.PushActiveCall(33852864);
            Funcs.FUN_0205EC40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852864)) return;
        Target_33852864:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852864, 3, true);
            uint op560 = ctx.R5;
            uint op561 = 1u;
            uint result95 = op560 - op561;
            ctx.N = (int)result95 < 0;
            ctx.Z = result95 == 0u;
            ctx.C = op560 >= op561;
            ctx.V = (int)((op560 ^ op561) & (op560 ^ result95)) < 0;
            ctx.R0 = result95;
            Scheduler.Cycles += CPUTiming.JumpCycles(33806224, true);
            ctx.R14 = 33852871;
            Recomp.PushActiveCall(33852870);
            Funcs.FUN_0203D790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852870)) return;
        Target_33852870:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852864, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34287328, true);
            ctx.R14 = 33852875;
            Recomp.PushActiveCall(33852874);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852874)) return;
        Target_33852874:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852864, 6, true);
            // The areas here are SP+80 and SP+68 instead of SP+104 and SP+92, built the same way
            // from FUN_020B2EE0's result and the same two constant addresses.
            ctx.R4 = ctx.R13 + 80;
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853036);
            ctx.R2 = 34593325u;
            uint op570 = ctx.R4;
            uint op571 = 0u;
            uint result96 = op570 + op571;
            ctx.N = (int)result96 < 0;
            ctx.Z = result96 == 0u;
            ctx.C = result96 < op570;
            ctx.V = (int)((op570 ^ result96) & (op571 ^ result96)) < 0;
            ctx.R0 = result96;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286376, true);
            ctx.R14 = 33852887;
            Recomp.PushActiveCall(33852886);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852886)) return;
        Target_33852886:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852864, 5, true) + CPUTiming.FetchCycles(33852896, 1, true);
            // SP+68 in R0 and SP+80 in R1; SP+68 is what FUN_020B27D8 tests next.
            ctx.R5 = ctx.R13 + 68;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853040);
            ctx.R2 = 34593632u;
            ctx.R0 = ctx.R5;
            uint op580 = ctx.R4;
            uint op581 = 0u;
            uint result97 = op580 + op581;
            ctx.N = (int)result97 < 0;
            ctx.Z = result97 == 0u;
            ctx.C = result97 < op580;
            ctx.V = (int)((op580 ^ result97) & (op581 ^ result97)) < 0;
            ctx.R1 = result97;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286376, true);
            ctx.R14 = 33852899;
            Recomp.PushActiveCall(33852898);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852898)) return;
        Target_33852898:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852896, 3, true);
            uint op590 = ctx.R5;
            uint op591 = 0u;
            uint result98 = op590 + op591;
            ctx.N = (int)result98 < 0;
            ctx.Z = result98 == 0u;
            ctx.C = result98 < op590;
            ctx.V = (int)((op590 ^ result98) & (op591 ^ result98)) < 0;
            ctx.R0 = result98;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285528, true);
            ctx.R14 = 33852905;
            Recomp.PushActiveCall(33852904);
            Funcs.FUN_020B27D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852904)) return;
        Target_33852904:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852896, 2, true);
            uint op600 = ctx.R0;
            uint op601 = 0u;
            uint result99 = op600 - op601;
            ctx.N = (int)result99 < 0;
            ctx.Z = result99 == 0u;
            ctx.C = op600 >= op601;
            ctx.V = (int)((op600 ^ op601) & (op600 ^ result99)) < 0;
            // A nonzero result skips the three calls on SP+12 and goes to the FUN_020B2560 calls
            // at Target_33852938.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852938, true);
                goto Target_33852938;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33852896, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853044);
            ctx.R1 = 35289072u;
            // The work area is SP+12 instead of SP+40; FUN_02038B3C gets it with the word at
            // 35289072, SP+80 and SP+68 in R0–R3.
            ctx.R7 = ctx.R13 + 12;
            ctx.R1 = Word(ctx.R1);
            ctx.R0 = ctx.R7;
            ctx.R2 = ctx.R4;
            uint op610 = ctx.R5;
            uint op611 = 0u;
            uint result100 = op610 + op611;
            ctx.N = (int)result100 < 0;
            ctx.Z = result100 == 0u;
            ctx.C = result100 < op610;
            ctx.V = (int)((op610 ^ result100) & (op611 ^ result100)) < 0;
            ctx.R3 = result100;
            Scheduler.Cycles += CPUTiming.JumpCycles(33786684, true);
            ctx.R14 = 33852925;
            Recomp.PushActiveCall(33852924);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852924)) return;
        Target_33852924:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852896, 2, true) + CPUTiming.FetchCycles(33852928, 2, true);
            // FUN_0203CE5C gets the table byte in R6 as its second argument, where the slot-0 path
            // passes 0xFFFFFFFF.
            ctx.R0 = ctx.R7;
            uint op620 = ctx.R6;
            uint op621 = 0u;
            uint result101 = op620 + op621;
            ctx.N = (int)result101 < 0;
            ctx.Z = result101 == 0u;
            ctx.C = result101 < op620;
            ctx.V = (int)((op620 ^ result101) & (op621 ^ result101)) < 0;
            ctx.R1 = result101;
            Scheduler.Cycles += CPUTiming.JumpCycles(33803868, true);
            ctx.R14 = 33852933;
            Recomp.PushActiveCall(33852932);
            Funcs.FUN_0203CE5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852932)) return;
        Target_33852932:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852928, 3, true);
            uint op630 = ctx.R7;
            uint op631 = 0u;
            uint result102 = op630 + op631;
            ctx.N = (int)result102 < 0;
            ctx.Z = result102 == 0u;
            ctx.C = result102 < op630;
            ctx.V = (int)((op630 ^ result102) & (op631 ^ result102)) < 0;
            ctx.R0 = result102;
            Scheduler.Cycles += CPUTiming.JumpCycles(33786716, true);
            ctx.R14 = 33852939;
            Recomp.PushActiveCall(33852938);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852938)) return;
        Target_33852938:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852928, 3, true);
            // SP+68 and then SP+80 go to FUN_020B2560, the reverse of the order in which they were
            // filled.
            ctx.R0 = ctx.R13 + 68;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = 33852945;
            Recomp.PushActiveCall(33852944);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852944)) return;
        Target_33852944:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852928, 3, true);
            ctx.R0 = ctx.R13 + 80;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = 33852951;
            Recomp.PushActiveCall(33852950);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852950)) return;
        Target_33852950:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852928, 4, true);
            // The FUN_02024758 call with R0 = 8 and R1 = 1 follows the FUN_02024700 call made
            // earlier on this path.
            ctx.R0 = 8u;
            uint result105 = 1u;
            ctx.N = (int)result105 < 0;
            ctx.Z = result105 == 0u;
            ctx.R1 = result105;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
            ctx.R14 = 33852959;
            Recomp.PushActiveCall(33852958);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852958)) return;
        Target_33852958:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852928, 1, true) + CPUTiming.FetchCycles(33852960, 2, true);
            // Same use of the entry R0 as on the slot-0 path: nonzero adds the FUN_0203C160 call
            // with 87604934 before the return with 0.
            ctx.R0 = Word(ctx.R13 + 4);
            uint op641 = ctx.R0;
            uint op640 = 0u;
            uint result107 = op641 - op640;
            ctx.N = (int)result107 < 0;
            ctx.Z = result107 == 0u;
            ctx.C = op641 >= op640;
            ctx.V = (int)((op641 ^ op640) & (op641 ^ result107)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33852970, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33852960, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33852984);
                ctx.R0 = 87604934;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544, true);
                ctx.R14 = 33852971;
                Recomp.PushActiveCall(33852970);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33852970)) return;
            }
        Target_33852970:
            Scheduler.Cycles += CPUTiming.FetchCycles(33852960, 1, true);
            // Common ending for the short exit and both slot paths: R0 = 0 is the return value.
            // The negative-slot ending enters just below with R0 = 1.
            uint result108 = 0u;
            ctx.N = (int)result108 < 0;
            ctx.Z = result108 == 0u;
            ctx.R0 = result108;
        Target_33852972:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33852960, 2, true);
            ctx.R13 = ctx.R13 + 212;
            uint pop = ctx.R13;
            ctx.R4 = Memory.Read32(pop);
            ctx.R5 = Memory.Read32(pop + 4);
            ctx.R6 = Memory.Read32(pop + 8);
            ctx.R7 = Memory.Read32(pop + 12);
            uint popped = Memory.Read32(pop + 16);
            // Sequential reads, credited back like the stores in the prologue but with false as
            // the last argument.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop, 5, false);
            ctx.R13 = pop + 20;
            // JumpCycles gets the Thumb bit of the popped address as its second argument, unlike
            // the fixed true used for branches inside this routine.
            Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1) != 0);
            // Ordinary return: the popped address without bit 0 equals savedPower, so only the
            // CPSR update at Finished remains.
            if ((popped & ~1u) == savedPower) goto Finished;
            // Otherwise a popped address equal to one of this routine's own labels continues at
            // that label.
            switch (popped & ~1u) {
                case 33852254: goto Target_33852254;
                case 33852268: goto Target_33852268;
                case 33852292: goto Target_33852292;
                case 33852318: goto Target_33852318;
                case 33852328: goto Target_33852328;
                case 33852332: goto Target_33852332;
                case 33852362: goto Target_33852362;
                case 33852414: goto Target_33852414;
                case 33852430: goto Target_33852430;
                case 33852432: goto Target_33852432;
                case 33852522: goto Target_33852522;
                case 33852544: goto Target_33852544;
                case 33852554: goto Target_33852554;
                case 33852572: goto Target_33852572;
                case 33852578: goto Target_33852578;
                case 33852608: goto Target_33852608;
                case 33852636: goto Target_33852636;
                case 33852662: goto Target_33852662;
                case 33852684: goto Target_33852684;
                case 33852700: goto Target_33852700;
                case 33852776: goto Target_33852776;
                case 33852808: goto Target_33852808;
                case 33852810: goto Target_33852810;
                case 33852854: goto Target_33852854;
                case 33852938: goto Target_33852938;
                case 33852970: goto Target_33852970;
                case 33852972: goto Target_33852972;
            }
            // Any other address inside this routine's span throws. Subtracting 33852222 as
            // unsigned folds both bounds into one test: 33852220 wraps to 0xFFFFFFFE and passes,
            // 33853047 gives 825 and throws, and 33853048 gives 826 and passes. The span ends just
            // after the last literal word charged, at 33853044.
            if ((popped & ~1u) - 33852222u < 826u) throw Recomp.JumpError("FUN_02048B3C", 33852974, popped);
            // An address outside the span goes to IndirectJump, and TailJump then gets the R14
            // value captured before that jump together with savedPower. If they return, execution
            // falls through to Finished and its CPSR update.
            uint t = ctx.R14;
            Recomp.IndirectJump(ctx, popped);
            Recomp.TailJump(ctx, t, savedPower);
        // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address, every
        // other bit is kept, and 0xFF is the field mask passed along.
        Finished:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popped & 0x1u) << 5), 0xFF);
        }
    }
}
