/*
 * Looks up a 20-byte record in a table at a fixed address. R0 selects a 598-byte row, and R1
 * selects a slot in that row. Slots 9 and up come from a second array 200 bytes into the row. R0
 * returns either zero or a value derived from the record, depending on the mode in R2. The
 * record's first halfword goes to FUN_0203C8C0, which fills a buffer at SP+20; FUN_02075D5C tests
 * that buffer, and FUN_02075EAC turns it into a buffer at SP whose byte at offset 14 indexes a
 * word table. Each call site has a label, so a pending resume or an unwind retry can re-enter the
 * body mid-way, and Scheduler.Cycles is charged for every fetch, load and branch.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0203d410-? Thumb
        // USED_REGISTERS: r0,r1,r2,r3,r4,r5,r6,r7,r14,r13
        public static void FUN_0203D410(RecompContext ctx)
        {
            // Records entry at 0x0203D410. The caller's return address is kept without its Thumb
            // bit, so the epilogue can tell a normal return from a redirected one.
            Recomp.NoteEntry(33805328u);
            uint ldrReturnBase7 = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label whose address matches
            // it, skipping the prologue; with no match it falls through and runs from the start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33805366u)) goto L_0203d436;
                if (Recomp.TakePendingResume(33805370u)) goto L_0203d43a;
                if (Recomp.TakePendingResume(33805390u)) goto L_0203d44e;
                if (Recomp.TakePendingResume(33805392u)) goto L_0203d450;
                if (Recomp.TakePendingResume(33805402u)) goto L_0203d45a;
                if (Recomp.TakePendingResume(33805406u)) goto L_0203d45e;
                if (Recomp.TakePendingResume(33805410u)) goto L_0203d462;
                if (Recomp.TakePendingResume(33805418u)) goto L_0203d46a;
                if (Recomp.TakePendingResume(33805428u)) goto L_0203d474;
                if (Recomp.TakePendingResume(33805452u)) goto L_0203d48c;
                if (Recomp.TakePendingResume(33805454u)) goto L_0203d48e;
            }
            // Charges fetch cycles for the first block, then handles any scheduled events once the
            // cycle count reaches the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(33805312u, 8, true) + CPUTiming.FetchCycles(33805344u, 3, true);
            Recomp.NoteBlock(ctx, 33805328u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33805328u);
            // Pushes R4-R7 and the link register as five words below SP, lowest register at the
            // lowest address, the layout the epilogue pops back; the sequential-access saving is
            // refunded.
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 20u;
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 4u, ctx.R5);
            Memory.Write32(r13_1 + 8u, ctx.R6);
            Memory.Write32(r13_1 + 12u, ctx.R7);
            Memory.Write32(r13_1 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 5, true);
            ctx.R13 = r13_0 - 20u;
            // Reserves 36 more bytes of locals, which hold the buffers at SP and SP+20 that the
            // callees work on.
            ctx.R13 = ctx.R13 - 36u;
            // The mode argument moves to callee-saved R5 because R2 is overwritten next and the
            // callees may change it.
            ctx.R5 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33805460u);
            ctx.R2 = 598u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33805464u);
            ctx.R3 = 35265420u;
            uint Rm = ctx.R0;
            uint Rs = ctx.R2;
            // R4 = 35265420 + R0 * 598, the start of one row; for R0 = 2 the row starts 1196 bytes
            // past the base.
            uint r2 = Rm * Rs;
            ctx.R2 = r2;
            ctx.R0 = 0u;
            uint Rn = ctx.R3;
            uint result = Rn + r2;
            ctx.R4 = result;
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            uint index = ctx.R1;
            uint indexLimit = 9u;
            // Signed comparison of R1 with 9: values of 9 or more take the second array, and
            // smaller ones, negatives included, take the first.
            uint indexDiff = index - indexLimit;
            ctx.N = (int)indexDiff < 0;
            ctx.V = ((index ^ indexLimit) & (index ^ indexDiff)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33805370u, true);
                goto L_0203d43a;
            }
            // First array: R6 = R1 * 20 is the record offset, and the array starts 20 bytes into
            // the row; for R1 = 3 the record is at row + 80.
            Scheduler.Cycles += CPUTiming.FetchCycles(33805344u, 8, true);
            ctx.R0 = 20u;
            ctx.R6 = ctx.R1;
            Rs = ctx.R6;
            uint r6 = ctx.R0 * Rs;
            ctx.R6 = r6;
            Rn = ctx.R4;
            uint entryOffset = ctx.R6;
            uint sum = Rn + entryOffset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < Rn;
            ctx.V = ((Rn ^ sum) & (entryOffset ^ sum)) >> 31 != 0;
            ctx.R1 = sum;
            // The halfword at the record's start goes in R1, with R0 = SP+20 as the buffer for
            // FUN_0203C8C0.
            ctx.R1 = Loads.Halfword(ctx.R1 + 20u);
            ctx.R0 = ctx.R13 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            // The return address is odd to mark Thumb state. If an unwind is in progress and
            // cannot resume at this site, the function returns at once without running its
            // epilogue.
            ctx.R14 = 33805367u;
            Recomp.PushActiveCall(33805366u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33805366u))
            {
                return;
            }
        L_0203d436:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805344u, 2, true);
            // Moves R4 to the array start, so adding R6 at L_0203d450 lands on the same record.
            ctx.R4 = ctx.R4 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33805392u, true);
            goto L_0203d450;
        L_0203d43a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805344u, 3, true) + CPUTiming.FetchCycles(33805376u, 7, true);
            // Second array: slot R1 - 9 of an array at row + 200; for R1 = 10, R6 = 20 and the
            // record is at row + 220.
            ctx.R1 = ctx.R1 - 9u;
            ctx.R0 = 20u;
            ctx.R6 = ctx.R1;
            Rs = ctx.R6;
            uint r61 = ctx.R0 * Rs;
            ctx.R6 = r61;
            ctx.R1 = ctx.R4 + ctx.R6;
            Rn = ctx.R1;
            uint tableOffset = 200u;
            uint entry = Rn + tableOffset;
            ctx.N = (int)entry < 0;
            ctx.Z = entry == 0u;
            ctx.C = entry < Rn;
            ctx.V = ((Rn ^ entry) & (tableOffset ^ entry)) >> 31 != 0;
            ctx.R1 = entry;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R13 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 33805391u;
            Recomp.PushActiveCall(33805390u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33805390u))
            {
                return;
            }
        L_0203d44e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805376u, 1, true);
            // Mirrors the first path's adjustment, so R4 + R6 at L_0203d450 is the record on
            // either path.
            ctx.R4 = ctx.R4 + 200u;
        L_0203d450:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805376u, 5, true);
            // R7 keeps the SP+20 buffer address across the next call, for use as FUN_02075EAC's
            // second argument.
            ctx.R7 = ctx.R13 + 20u;
            ctx.R0 = ctx.R7;
            Rn = ctx.R4;
            uint rowOffset = ctx.R6;
            uint rowAddress = Rn + rowOffset;
            ctx.N = (int)rowAddress < 0;
            ctx.Z = rowAddress == 0u;
            ctx.C = rowAddress < Rn;
            ctx.V = ((Rn ^ rowAddress) & (rowOffset ^ rowAddress)) >> 31 != 0;
            ctx.R4 = rowAddress;
            Scheduler.Cycles += CPUTiming.JumpCycles(34037084u, true);
            ctx.R14 = 33805403u;
            Recomp.PushActiveCall(33805402u);
            // FUN_02075D5C is given the buffer at SP+20. A zero result in R0 sends control to the
            // shared zero return.
            Funcs.FUN_02075D5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33805402u))
            {
                return;
            }
        L_0203d45a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805376u, 2, true);
            Rn = ctx.R0;
            uint zero = 0u;
            uint found = Rn - zero;
            ctx.Z = found == 0u;
            ctx.C = Rn >= zero;
            ctx.V = ((Rn ^ zero) & (Rn ^ found)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33805410u, true);
                goto L_0203d462;
            }
        L_0203d45e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805376u, 1, true) + CPUTiming.FetchCycles(33805408u, 1, true);
            Recomp.NoteBlock(ctx, 33805406u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33805406u);
            // Zero return value, also reached when the record's byte at offset 6 is 20 or more; N
            // and Z are set as a MOVS would set them.
            uint cleared = 0u;
            ctx.N = (int)cleared < 0;
            ctx.Z = cleared == 0u;
            ctx.R0 = cleared;
            Scheduler.Cycles += CPUTiming.JumpCycles(33805454u, true);
            goto L_0203d48e;
        L_0203d462:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805408u, 3, true);
            // The byte at record offset 6 must be below 20, compared unsigned, for the lookup to
            // continue.
            ctx.R0 = Memory.Read8(ctx.R4 + 6u);
            Rn = ctx.R0;
            uint kindLimit = 20u;
            uint kindDiff = Rn - kindLimit;
            ctx.C = Rn >= kindLimit;
            ctx.V = ((Rn ^ kindLimit) & (Rn ^ kindDiff)) >> 31 != 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33805418u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33805408u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33805406u, true);
                goto L_0203d45e;
            }
        L_0203d46a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805408u, 5, true);
            // FUN_02075EAC is called with R0 = SP and R1 = the SP+20 buffer; R6 keeps SP for
            // reading its result afterwards.
            ctx.R6 = ctx.R13;
            ctx.R0 = ctx.R6;
            Rn = ctx.R7;
            uint noOffset = 0u;
            uint source = Rn + noOffset;
            ctx.N = (int)source < 0;
            ctx.Z = source == 0u;
            ctx.C = source < Rn;
            ctx.V = ((Rn ^ source) & (noOffset ^ source)) >> 31 != 0;
            ctx.R1 = source;
            Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
            ctx.R14 = 33805429u;
            Recomp.PushActiveCall(33805428u);
            Funcs.FUN_02075EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33805428u))
            {
                return;
            }
        L_0203d474:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805408u, 6, true) + CPUTiming.FetchCycles(33805440u, 3, true);
            // The byte at SP+14 is scaled by 4 to index a table of 32-bit words at a fixed
            // address; byte 3 reads the word at table + 12.
            ctx.R0 = Memory.Read8(ctx.R6 + 14u);
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33805468u);
            ctx.R0 = 34495488u;
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
            // R0 = halfword at record offset 14 minus byte at offset 8, wrapping modulo 2^32 if
            // the byte is larger; for 50 and 10 the result is 40.
            ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
            ctx.R0 = Memory.Read8(ctx.R4 + 8u);
            ctx.R0 = ctx.R1 - ctx.R0;
            Rn = ctx.R5;
            uint modeOne = 1u;
            uint modeDiff = Rn - modeOne;
            ctx.N = (int)modeDiff < 0;
            ctx.Z = modeDiff == 0u;
            ctx.C = Rn >= modeOne;
            ctx.V = ((Rn ^ modeOne) & (Rn ^ modeDiff)) >> 31 != 0;
            // Mode 1 returns that difference unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33805454u, true);
                goto L_0203d48e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33805440u, 2, true);
            uint modeTwoDiff = ctx.R5 - 2u;
            ctx.Z = modeTwoDiff == 0u;
            // Mode 2 returns the table word. Any other mode returns the difference times the table
            // word, e.g. 40 * 3 = 120, keeping only the low 32 bits.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33805452u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33805440u, 1, true);
                uint product = ctx.R0 * ctx.R2;
                ctx.R2 = product;
            }
        L_0203d48c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33805440u, 1, true);
            Rn = ctx.R2;
            uint noAdd = 0u;
            // Copies the chosen word into R0, with flags set as a MOVS would set them.
            uint value = Rn + noAdd;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.C = value < Rn;
            ctx.V = ((Rn ^ value) & (noAdd ^ value)) >> 31 != 0;
            ctx.R0 = value;
        L_0203d48e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33805440u, 2, true);
            // Frees the 36 bytes of locals and pops R4-R7 and the saved return address in the
            // order they were pushed.
            ctx.R13 = ctx.R13 + 36u;
            uint address = ctx.R13;
            ctx.R4 = Memory.Read32(address);
            ctx.R5 = Memory.Read32(address + 4u);
            ctx.R6 = Memory.Read32(address + 8u);
            ctx.R7 = Memory.Read32(address + 12u);
            uint addr7 = Memory.Read32(address + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 5, false);
            ctx.R13 = address + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr7, (addr7 & 1u) != 0u);
            // The usual case: the popped address equals the entry return address, so the C# method
            // returns.
            if ((addr7 & ~1u) == ldrReturnBase7) goto L_return;
            // A popped address equal to one of this function's labels is continued here rather
            // than returned from.
            switch (addr7 & ~1u)
            {
            case 33805370u:
                goto L_0203d43a;
            case 33805392u:
                goto L_0203d450;
            case 33805406u:
                goto L_0203d45e;
            case 33805410u:
                goto L_0203d462;
            case 33805418u:
                goto L_0203d46a;
            case 33805452u:
                goto L_0203d48c;
            case 33805454u:
                goto L_0203d48e;
            }
            // Any other address inside this function's body has no label to land on, so it raises
            // a jump error.
            if ((addr7 & ~1u) - 33805330u < 142u)
            {
                throw Recomp.JumpError(nameof(FUN_0203D410), 33805456u, addr7);
            }
            // Addresses outside the body are reached by an indirect jump, after which TailJump
            // receives the link register and the entry return address.
            uint r14 = ctx.R14;
            Recomp.IndirectJump(ctx, addr7);
            Recomp.TailJump(ctx, r14, ldrReturnBase7);
        L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((addr7 & 1u) << 5), 0xff);
        }
    }
}
