/*
 * Runs a Thumb routine on the guest CPU held in ctx: registers live in ctx, guest memory goes
 * through Memory and Loads, and each block adds its cost to Scheduler.Cycles. It first copies four
 * 96-byte word tables and four 24-byte byte tables from fixed guest addresses into a 488-byte
 * stack frame. It then reads the entries at the index passed in R1 (kept in R4), together with
 * fields of a 176-byte record chosen by the word at base+100, to decide between a success path and
 * a failure path. Both paths end by writing status fields into the structure addressed by the
 * incoming R0 (kept in R5). Calls to other routines are wrapped in PushActiveCall/PopActiveCall,
 * and every label named after a guest address can be re-entered through the pending-resume checks
 * at the top. The routine returns through the link value it pushed on entry, which is compared
 * with the entry R14.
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
        /// Takes its arguments from ctx.R0 to ctx.R3. R0 is kept in R5 as a pointer whose byte +7,
        /// byte +14, halfword +16 and halfword +26 are written. R1 is kept in R4 as the index into
        /// the 24-entry stack tables. R2 is kept in R7 as a number that may be scaled or zeroed
        /// before a signed compare. R3 is saved at [SP+0] and later tested against 1. Results are
        /// left in guest memory, not in a return register.
        /// </summary>
        public static void FUN_0208AA58(RecompContext ctx)
        {
            // NoteEntry runs before the resume checks, so it fires on a fresh call and on a
            // resumed one alike.
            Recomp.NoteEntry(34122328u);
            // Bit 0 of a link value is the Thumb flag. Clearing it lets the final comparison with
            // the popped return address match whether or not that bit is set. For example, an R14
            // of 34000001 becomes 34000000.
            uint returnTarget = ctx.R14 & ~1u;
            // frame and address hold stack addresses for the push and pop blocks, temp holds an
            // ALU result before flags are derived from it, and target holds a computed branch or
            // return address.
            uint frame, address, temp, target;
            // Resumption dispatch: if any of the in-range BL target call sites are pending, first match wins
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122346u)) goto ret_0208aa6a;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122360u)) goto ret_0208aa78;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122374u)) goto ret_0208aa86;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122388u)) goto ret_0208aa94;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122402u)) goto ret_0208aaa2;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122420u)) goto ret_0208aab4;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122438u)) goto ret_0208aac6;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122456u)) goto ret_0208aad8;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122480u)) goto ret_0208aaf0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122520u)) goto ret_0208ab18;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122534u)) goto ret_0208ab26;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122536u)) goto ret_0208ab28;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122538u)) goto ret_0208ab2a;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122544u)) goto ret_0208ab30;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122556u)) goto ret_0208ab3c;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122560u)) goto ret_0208ab40;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122572u)) goto ret_0208ab4c;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122588u)) goto ret_0208ab5c;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122596u)) goto ret_0208ab64;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122598u)) goto ret_0208ab66;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122632u)) goto ret_0208ab88;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122670u)) goto ret_0208abae;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122672u)) goto ret_0208abb0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122708u)) goto ret_0208abd4;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122720u)) goto ret_0208abe0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122726u)) goto ret_0208abe6;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122728u)) goto ret_0208abe8;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122742u)) goto ret_0208abf6;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122756u)) goto ret_0208ac04;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122838u)) goto ret_0208ac56;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122854u)) goto ret_0208ac66;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122858u)) goto ret_0208ac6a;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122862u)) goto ret_0208ac6e;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122868u)) goto ret_0208ac74;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122874u)) goto ret_0208ac7a;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122890u)) goto ret_0208ac8a;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122904u)) goto ret_0208ac98;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122922u)) goto ret_0208acaa;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122924u)) goto ret_0208acac;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122936u)) goto ret_0208acb8;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122960u)) goto ret_0208acd0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122984u)) goto ret_0208ace8;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122988u)) goto ret_0208acec;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122992u)) goto ret_0208acf0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34122994u)) goto ret_0208acf2;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34123010u)) goto ret_0208ad02;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34123018u)) goto ret_0208ad0a;
            // Charged only on a fresh entry. A resume jumps past these lines, so a resumed call
            // skips both the prologue and its cost.
            Scheduler.Cycles += CPUTiming.FetchCycles(34122304u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122336u, 5, thumb: true);
            // Every block follows the same order: NoteBlock, then pending events run through
            // HandleEvents once Cycles has reached NextEvent, then the block's register and memory
            // work. Events are therefore serviced only at block boundaries.
            Recomp.NoteBlock(ctx, 34122328u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122328u);
            // Pushes R3 to R7 and R14 as six words below SP, lowest address first: R3 lands at
            // SP-24 and R14 at SP-4. The epilogue pops them in the same order, and the last slot
            // becomes the return target.
            frame = ctx.R13;
            address = frame - 24u;
            Memory.Write32(address, ctx.R3);
            Memory.Write32(address + 4u, ctx.R4);
            Memory.Write32(address + 8u, ctx.R5);
            Memory.Write32(address + 12u, ctx.R6);
            Memory.Write32(address + 16u, ctx.R7);
            Memory.Write32(address + 20u, ctx.R14);
            // Credits back the cycles that SequentialSaving computes for six consecutive stores
            // starting at this address. The true argument marks them as writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, true);
            // SP drops by 24 for the push and by 488 more for the local frame, 512 bytes in all.
            // The epilogue adds 488 and then 24 back in reverse order.
            ctx.R13 = frame - 24u;
            ctx.R13 = ctx.R13 - 488u;
            // The fourth argument is kept at [SP+0]. The failure block reads it back and calls
            // FUN_02087204 only when it equals 1.
            Memory.Write32(ctx.R13 + 0u, ctx.R3);
            // The three remaining arguments move out of R0 to R2 into R4, R5 and R7, which the
            // copy loops and calls below leave unchanged in this routine's own code.
            ctx.R7 = ctx.R2;
            // ReadWordCycles charges the literal-pool load. R3 then gets the source address of the
            // first 96-byte word table.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123024u);
            ctx.R3 = 34538968u;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R2 = ctx.R13 + 392u;
            // Destination is SP+392 and R6 counts 12 passes of 8 bytes. That is 96 bytes, filling
            // SP+392 to SP+487, the top of the 488-byte frame.
            ctx.R6 = 12u;
        ret_0208aa6a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34122336u, 4, thumb: true);
            Recomp.NoteBlock(ctx, 34122346u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122346u);
            temp = ctx.R3;
            address = temp + 0u;
            ctx.R0 = Memory.Read32(address);
            ctx.R1 = Memory.Read32(address + 4u);
            // Credit for the two-word load; false marks reads. The matching credit for the
            // two-word store uses true.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R3 = temp + 8u;
            temp = ctx.R2;
            address = temp + 0u;
            Memory.Write32(address, ctx.R0);
            Memory.Write32(address + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, true);
            ctx.R2 = temp + 8u;
            temp = ctx.R6 - 1u;
            // Only Z is updated by the decrement. Starting from 12, Z becomes true after the
            // twelfth pass, which ends the loop.
            ctx.Z = temp == 0;
            ctx.R6 = temp;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122346u, thumb: true);
                goto ret_0208aa6a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122336u, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123028u);
            // The second source lies 96 bytes after the first (34539064 - 34538968 = 96). The
            // destination is SP+296 to SP+391, used later as an argument table for FUN_02087204.
            ctx.R3 = 34539064u;
            ctx.R2 = ctx.R13 + 296u;
            ctx.R6 = 12u;
        ret_0208aa78:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34122336u, 4, thumb: true);
            Recomp.NoteBlock(ctx, 34122360u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122360u);
            temp = ctx.R3;
            address = temp + 0u;
            ctx.R0 = Memory.Read32(address);
            ctx.R1 = Memory.Read32(address + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R3 = temp + 8u;
            temp = ctx.R2;
            address = temp + 0u;
            Memory.Write32(address, ctx.R0);
            Memory.Write32(address + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, true);
            ctx.R2 = temp + 8u;
            temp = ctx.R6 - 1u;
            ctx.Z = temp == 0;
            ctx.R6 = temp;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122360u, thumb: true);
                goto ret_0208aa78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122368u, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123032u);
            // The third table fills SP+200 to SP+295. Its entry at R4 is ANDed with a record word
            // at ret_0208ab66 to decide whether the routine may proceed.
            ctx.R3 = 34539160u;
            ctx.R2 = ctx.R13 + 200u;
            ctx.R6 = 12u;
        ret_0208aa86:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34122368u, 4, thumb: true);
            Recomp.NoteBlock(ctx, 34122374u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122374u);
            temp = ctx.R3;
            address = temp + 0u;
            ctx.R0 = Memory.Read32(address);
            ctx.R1 = Memory.Read32(address + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R3 = temp + 8u;
            temp = ctx.R2;
            address = temp + 0u;
            Memory.Write32(address, ctx.R0);
            Memory.Write32(address + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, true);
            ctx.R2 = temp + 8u;
            temp = ctx.R6 - 1u;
            ctx.Z = temp == 0;
            ctx.R6 = temp;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122374u, thumb: true);
                goto ret_0208aa86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122368u, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123036u);
            // The fourth table fills SP+104 to SP+199. Its entry at R4 is inverted at ret_0208ac04
            // and used to clear bits of a record word.
            ctx.R3 = 34539256u;
            ctx.R2 = ctx.R13 + 104u;
            ctx.R6 = 12u;
        ret_0208aa94:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34122368u, 4, thumb: true);
            Recomp.NoteBlock(ctx, 34122388u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122388u);
            temp = ctx.R3;
            address = temp + 0u;
            ctx.R0 = Memory.Read32(address);
            ctx.R1 = Memory.Read32(address + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R3 = temp + 8u;
            temp = ctx.R2;
            address = temp + 0u;
            Memory.Write32(address, ctx.R0);
            Memory.Write32(address + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, true);
            ctx.R2 = temp + 8u;
            temp = ctx.R6 - 1u;
            ctx.Z = temp == 0;
            ctx.R6 = temp;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122388u, thumb: true);
                goto ret_0208aa94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122368u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122400u, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123040u);
            // Switches to byte copies: R1 counts 24 single bytes from 34538320 into SP+80 to
            // SP+103. The four byte tables sit at SP+80, SP+56, SP+32 and SP+8. They are read with
            // R4 as a byte offset, while the word tables are read with R4*4.
            ctx.R3 = 34538320u;
            ctx.R2 = ctx.R13 + 80u;
            ctx.R1 = 24u;
        ret_0208aaa2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122400u, 6, thumb: true);
            Recomp.NoteBlock(ctx, 34122402u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122402u);
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write8(ctx.R2, (byte)(uint)ctx.R0);
            ctx.R2 = ctx.R2 + 1u;
            temp = ctx.R1 - 1u;
            ctx.Z = temp == 0;
            ctx.R1 = temp;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122402u, thumb: true);
                goto ret_0208aaa2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122400u, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123044u);
            // Second byte table, SP+56 to SP+79, copied from the 24 bytes after the previous
            // source. It decides whether R7 is rescaled through FUN_020185E8.
            ctx.R3 = 34538344u;
            ctx.R2 = ctx.R13 + 56u;
            ctx.R1 = 24u;
        ret_0208aab4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122400u, 6, thumb: true);
            Recomp.NoteBlock(ctx, 34122420u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122420u);
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write8(ctx.R2, (byte)(uint)ctx.R0);
            ctx.R2 = ctx.R2 + 1u;
            temp = ctx.R1 - 1u;
            ctx.Z = temp == 0;
            ctx.R1 = temp;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122420u, thumb: true);
                goto ret_0208aab4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122432u, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123048u);
            // Third byte table, SP+32 to SP+55. An entry of 1 makes the success path replace the
            // record index through FUN_02087808.
            ctx.R3 = 34538368u;
            ctx.R2 = ctx.R13 + 32u;
            ctx.R1 = 24u;
        ret_0208aac6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122432u, 6, thumb: true);
            Recomp.NoteBlock(ctx, 34122438u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122438u);
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write8(ctx.R2, (byte)(uint)ctx.R0);
            ctx.R2 = ctx.R2 + 1u;
            temp = ctx.R1 - 1u;
            ctx.Z = temp == 0;
            ctx.R1 = temp;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122438u, thumb: true);
                goto ret_0208aac6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122432u, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123052u);
            // Fourth byte table, SP+8 to SP+31, which ends just above the word slot at SP+4 and
            // the saved argument at SP+0.
            ctx.R3 = 34538392u;
            ctx.R2 = ctx.R13 + 8u;
            ctx.R1 = 24u;
        ret_0208aad8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122432u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122464u, 3, thumb: true);
            Recomp.NoteBlock(ctx, 34122456u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122456u);
            ctx.R0 = Memory.Read8(ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            // R6 gets the base address that the rest of the routine reads at offsets +2, +44,
            // +100, +104 and +116. Later blocks reload the same constant into R0 or R1, because R6
            // is reused for R4*4 from ret_0208ab66 onward.
            ctx.R6 = 35282072u;
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write8(ctx.R2, (byte)(uint)ctx.R0);
            ctx.R2 = ctx.R2 + 1u;
            temp = ctx.R1 - 1u;
            ctx.Z = temp == 0;
            // Here the decrement also sets C and V, as a flag-setting subtract does. For R1 = 1,
            // temp = 0, C = true (1 >= 1) and V = ((1^1) & (1^0)) >> 31 = 0.
            ctx.C = ctx.R1 >= 1u;
            ctx.V = ((ctx.R1 ^ 1u) & (ctx.R1 ^ temp)) >> 31 != 0;
            ctx.R1 = temp;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122456u, thumb: true);
                goto ret_0208aad8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122464u, 4, thumb: true);
            // If bit 3 (mask 8) of the word at base+116 is set, everything else is skipped. The
            // jump goes to ret_0208ad02, which writes 10 at R5+14 and 0 at R5+16. For example, a
            // word of 0x0C gives 0x0C & 8 = 8, so the jump is taken.
            ctx.R1 = Loads.Word(ctx.R6 + 116u);
            ctx.R0 = 8u;
            temp = ctx.R0 & ctx.R1;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122480u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122464u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34123010u, thumb: true);
                goto ret_0208ad02;
            }
        ret_0208aaf0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122464u, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122496u, 3, thumb: true);
            // The word at base+100 is a record index. Multiplying it by 176 gives a byte offset
            // that is added to several fixed base addresses below. For example, index 3 gives
            // offset 528.
            ctx.R1 = Loads.Word(ctx.R6 + 100u);
            ctx.R0 = 176u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123060u);
            ctx.R2 = 35282732u;
            temp = ctx.R1 * ctx.R0;
            ctx.R0 = temp;
            // A byte from the record selects a halfword in the table at 34633088; the byte is
            // doubled to a byte offset, so byte 5 reads the halfword at +10. If bit 1 (mask 2) of
            // that halfword is clear, the jump goes to ret_0208ab4c. If it is set, the SP+80 byte
            // table decides.
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R0);
            ctx.R3 = ctx.R2 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123064u);
            ctx.R2 = 34633088u;
            ctx.R3 = Loads.Halfword(ctx.R2 + ctx.R3);
            ctx.R2 = 2u;
            temp = ctx.R2 & ctx.R3;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122572u, thumb: true);
                goto ret_0208ab4c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122496u, 4, thumb: true);
            ctx.R2 = ctx.R13 + 80u;
            // Reads the SP+80 table entry for R4. A value of 2 goes to ret_0208ab18, 3 to
            // ret_0208ab2a and 4 to ret_0208ab40. Any other value reaches ret_0208ab66 with R2
            // still holding it, and there only R2 == 1 lets the routine continue.
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R4);
            temp = ctx.R2 - 2u;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122520u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122496u, 2, thumb: true);
                temp = ctx.R2 - 3u;
                ctx.Z = temp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122538u, thumb: true);
                    goto ret_0208ab2a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34122496u, 2, thumb: true);
                temp = ctx.R2 - 4u;
                ctx.Z = temp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122560u, thumb: true);
                    goto ret_0208ab40;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34122496u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34122598u, thumb: true);
                goto ret_0208ab66;
            }
        ret_0208ab18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122496u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123068u);
            ctx.R1 = 35282677u;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            temp = ctx.R0 - 1u;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122534u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122528u, 2, thumb: true);
                temp = ctx.R0 - 2u;
                ctx.Z = temp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122536u, thumb: true);
                    goto ret_0208ab28;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34122528u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34122598u, thumb: true);
                goto ret_0208ab66;
            }
        ret_0208ab26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122528u, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34122596u, thumb: true);
            goto ret_0208ab64;
        ret_0208ab28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122528u, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34122556u, thumb: true);
            goto ret_0208ab3c;
        ret_0208ab2a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122528u, 3, thumb: true);
            temp = ctx.R1;
            {
                uint result = temp + 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < temp;
                ctx.V = ((temp ^ result) & (0u ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34109448u, thumb: true);
            // R14 is set to the call site plus 1 (34122545 = 34122544 | 1), so the callee returns
            // in Thumb state. PushActiveCall records 34122544, the address of ret_0208ab30, so a
            // resume can re-enter right after the call.
            ctx.R14 = 34122545u;
            Recomp.PushActiveCall(34122544u);
            Funcs.FUN_02087808(ctx);
            Recomp.PopActiveCall();
            // While unwinding, TryResumeAt decides whether this frame continues at ret_0208ab30.
            // If it does not, the method returns at once without running the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122544u))
                return;
        ret_0208ab30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122528u, 6, thumb: true);
            Recomp.NoteBlock(ctx, 34122544u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34122544u);
            ctx.R1 = 176u;
            Memory.Write32(ctx.R6 + 100u, ctx.R0);
            temp = ctx.R0 * ctx.R1;
            ctx.R1 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123072u);
            ctx.R0 = 35282664u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            Memory.Write8(ctx.R5 + 7u, (byte)(uint)ctx.R0);
        ret_0208ab3c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122528u, 2, thumb: true);
            ctx.R2 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34122598u, thumb: true);
            goto ret_0208ab66;
        ret_0208ab40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122560u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123068u);
            ctx.R3 = 35282677u;
            ctx.R0 = Memory.Read8(ctx.R3 + ctx.R0);
            temp = ctx.R0 - 1u;
            ctx.Z = temp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122598u, thumb: true);
                goto ret_0208ab66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122560u, 2, thumb: true);
            ctx.R0 = ctx.R1 - 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34122544u, thumb: true);
            goto ret_0208ab30;
        ret_0208ab4c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122560u, 3, thumb: true);
            ctx.R2 = 1u;
            temp = ctx.R4 - 6u;
            ctx.Z = temp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122598u, thumb: true);
                goto ret_0208ab66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122560u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123068u);
            ctx.R1 = 35282677u;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0);
            temp = ctx.R1;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122588u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122560u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34122596u, thumb: true);
                goto ret_0208ab64;
            }
        ret_0208ab5c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122560u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122592u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123076u);
            ctx.R1 = 35282676u;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            temp = ctx.R0;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122598u, thumb: true);
                goto ret_0208ab66;
            }
        ret_0208ab64:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122592u, 1, thumb: true);
            ctx.R2 = 0u;
        ret_0208ab66:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122592u, 12, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R0 = 35282072u;
            ctx.R6 = ctx.R4 << 2;
            ctx.R3 = Loads.Word(ctx.R0 + 100u);
            ctx.R0 = 176u;
            ctx.R1 = ctx.R3;
            temp = ctx.R0 * ctx.R1;
            ctx.R1 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123080u);
            ctx.R0 = 35282672u;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R13 + 200u;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
            // Any bit shared by the record word at 35282672 + index*176 and the SP+200 entry sends
            // the routine to ret_0208abe6 and on to the failure block. So does any R2 other than
            // 1.
            temp = ctx.R0 & ctx.R1;
            ctx.Z = temp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122726u, thumb: true);
                goto ret_0208abe6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122592u, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122624u, 1, thumb: true);
            temp = ctx.R2 - 1u;
            ctx.Z = temp == 0;
            ctx.C = ctx.R2 >= 1u;
            ctx.V = ((ctx.R2 ^ 1u) & (ctx.R2 ^ temp)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122726u, thumb: true);
                goto ret_0208abe6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122624u, 3, thumb: true);
            // FUN_02087190 is called with R0 = 100. Its R0 result is saved at [SP+4] and later
            // must be signed-less-than R7 for the success path.
            ctx.R0 = 100u;
            ctx.N = (int)(ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, thumb: true);
            ctx.R14 = 34122633u;
            Recomp.PushActiveCall(34122632u);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122632u))
                return;
        ret_0208ab88:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122624u, 5, thumb: true);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R13 + 56u;
            // If the SP+56 entry at R4 is zero, R7 keeps the caller's R2 unchanged. Otherwise R7
            // is replaced by the result of FUN_020185E8.
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
            temp = ctx.R0;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122672u, thumb: true);
                goto ret_0208abb0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122624u, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122656u, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R0 = 35282072u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123084u);
            ctx.R2 = 35282758u;
            // Builds R0 = 35282758 + index*176. The word at base+44 is doubled, so it picks a
            // halfword within that record; for example, index 1 and word 3 give offset 176 + 6.
            // The lsls also moves the old bit 31 into C.
            ctx.R1 = Loads.Word(ctx.R0 + 100u);
            ctx.R0 = 176u;
            temp = ctx.R1 * ctx.R0;
            ctx.R0 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R1 = 35282072u;
            temp = ctx.R2 + ctx.R0;
            ctx.V = ((ctx.R2 ^ temp) & (ctx.R0 ^ temp)) >> 31 != 0;
            ctx.R0 = temp;
            ctx.R1 = Loads.Word(ctx.R1 + 44u);
            ctx.C = (ctx.R1 & 0x80000000u) != 0;
            ctx.R1 = ctx.R1 << 1;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = 100u;
            // R0 = R7 times the signed halfword, as a 32-bit product that wraps on overflow, and
            // R1 = 100. FUN_020185E8 is entered in ARM state (thumb: false). R14 = 34122671 brings
            // it back in Thumb state to ret_0208abae.
            temp = ctx.R7 * ctx.R0;
            ctx.R0 = temp;
            ctx.N = (int)(ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, thumb: false);
            ctx.R14 = 34122671u;
            Recomp.PushActiveCall(34122670u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122670u))
                return;
        ret_0208abae:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122656u, 1, thumb: true);
            // R7 takes FUN_020185E8's R0 result.
            ctx.R7 = ctx.R0;
        ret_0208abb0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122656u, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122688u, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R0 = 35282072u;
            ctx.R3 = Loads.Word(ctx.R0 + 100u);
            ctx.R0 = 176u;
            ctx.R1 = ctx.R3;
            temp = ctx.R0 * ctx.R1;
            ctx.R1 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123060u);
            ctx.R0 = 35282732u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R0 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123064u);
            ctx.R0 = 34633088u;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123088u);
            ctx.R0 = 32772u;
            temp = ctx.R0 & ctx.R1;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122708u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122688u, 4, thumb: true);
                ctx.R0 = ctx.R13 + 8u;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
                temp = ctx.R0 - 1u;
                ctx.Z = temp == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122708u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34122688u, 1, thumb: true);
                    ctx.R7 = 0u;
                }
            }
        ret_0208abd4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122688u, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R1 = 35282072u;
            ctx.R0 = 2u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            temp = ctx.R0 - 19u;
            ctx.Z = temp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122720u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122688u, 1, thumb: true);
                ctx.R7 = 0u;
            }
        ret_0208abe0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122720u, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            temp = ctx.R0 - ctx.R7;
            ctx.N = (int)temp < 0;
            ctx.V = ((ctx.R0 ^ ctx.R7) & (ctx.R0 ^ temp)) >> 31 != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122728u, thumb: true);
                goto ret_0208abe8;
            }
        ret_0208abe6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122720u, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34122994u, thumb: true);
            goto ret_0208acf2;
        ret_0208abe8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122720u, 4, thumb: true);
            ctx.R0 = ctx.R13 + 32u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
            temp = ctx.R0 - 1u;
            ctx.Z = temp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122756u, thumb: true);
                goto ret_0208ac04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122720u, 3, thumb: true);
            temp = ctx.R3;
            {
                uint result = temp + 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < temp;
                ctx.V = ((temp ^ result) & (0u ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34109448u, thumb: true);
            ctx.R14 = 34122743u;
            Recomp.PushActiveCall(34122742u);
            Funcs.FUN_02087808(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122742u))
                return;
        ret_0208abf6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122720u, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122752u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R1 = 35282072u;
            Memory.Write32(ctx.R1 + 100u, ctx.R0);
            ctx.R1 = 176u;
            temp = ctx.R0 * ctx.R1;
            ctx.R1 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123072u);
            ctx.R0 = 35282664u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            Memory.Write8(ctx.R5 + 7u, (byte)(uint)ctx.R0);
        ret_0208ac04:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122752u, 14, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122784u, 16, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R0 = 35282072u;
            ctx.R1 = 176u;
            ctx.R0 = Loads.Word(ctx.R0 + 100u);
            ctx.R2 = ctx.R4 << 2;
            temp = ctx.R0 * ctx.R1;
            ctx.R1 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123080u);
            ctx.R7 = 35282672u;
            ctx.R0 = ctx.R13 + 104u;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            ctx.R3 = Loads.Word(ctx.R7 + ctx.R1);
            ctx.R0 = ~ctx.R0;
            ctx.R3 = ctx.R3 & ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123092u);
            ctx.R0 = 34633240u;
            Memory.Write32(ctx.R7 + ctx.R1, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            ctx.R0 = ctx.R0 | ctx.R3;
            Memory.Write32(ctx.R7 + ctx.R1, ctx.R0);
            // Status for the success path: byte 10 at R5+14, halfword 1 at R5+16 and halfword R4
            // at R5+26. The failure block writes 10 and 0 instead and leaves +26 untouched.
            ctx.R0 = 10u;
            Memory.Write8(ctx.R5 + 14u, (byte)(uint)ctx.R0);
            ctx.R3 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R0 = 35282072u;
            Memory.Write16(ctx.R5 + 16u, (ushort)(uint)ctx.R3);
            Memory.Write16(ctx.R5 + 26u, (ushort)(uint)ctx.R4);
            ctx.R2 = Loads.Word(ctx.R0 + 100u);
            ctx.R0 = 176u;
            ctx.R1 = ctx.R2;
            temp = ctx.R0 * ctx.R1;
            ctx.R1 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123068u);
            ctx.R0 = 35282677u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            // A byte at 35282677 plus the offset above 4 skips the call and goes to ret_0208ac7a.
            // Above 4 means C set and Z clear: 5 gives temp 1, C true and Z false. Values 0 to 4
            // go through the jump table below.
            temp = ctx.R0 - 4u;
            ctx.Z = temp == 0;
            ctx.C = ctx.R0 >= 4u;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122874u, thumb: true);
                goto ret_0208ac7a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34122816u, 6, thumb: true);
            // Reads the halfword at 34122828 + value*2 from guest memory and adds it, signed, to
            // 34122830; for example, value 2 reads the halfword at 34122832. Only the landing
            // addresses 34122838 and 34122862 have a case. Any other target throws SwitchError.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 34122822u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            // Shifting left 16 and then arithmetic-right 16 sign-extends the halfword, so 0xFFF8
            // becomes -8.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            target = 34122830u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, thumb: true);
            switch (target & ~1u)
            {
            case 34122838u:
                goto ret_0208ac56;
            case 34122862u:
                goto ret_0208ac6e;
            }
            throw Recomp.SwitchError("FUN_0208AA58", 34122826u, target);
        ret_0208ac56:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122816u, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R0 = 35282072u;
            ctx.R1 = 2u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            temp = ctx.R0 - 12u;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122854u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122848u, 3, thumb: true);
                ctx.R0 = ctx.R2;
                temp = ctx.R3;
                {
                    uint result = temp + 0u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < temp;
                    ctx.V = ((temp ^ result) & (0u ^ result)) >> 31 != 0;
                    ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34122858u, thumb: true);
                goto ret_0208ac6a;
            }
        ret_0208ac66:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122848u, 2, thumb: true);
            temp = ctx.R2;
            {
                uint result = temp + 0u;
                ctx.C = result < temp;
                ctx.V = ((temp ^ result) & (0u ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            ctx.R1 = 90u;
            ctx.N = (int)(ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
        ret_0208ac6a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122848u, 2, thumb: true);
            ctx.R2 = ctx.R13 + 392u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34122868u, thumb: true);
            goto ret_0208ac74;
        ret_0208ac6e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122848u, 3, thumb: true);
            ctx.R0 = ctx.R2;
            temp = ctx.R3;
            {
                uint result = temp + 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < temp;
                ctx.V = ((temp ^ result) & (0u ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            ctx.R2 = ctx.R13 + 296u;
        ret_0208ac74:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122848u, 3, thumb: true);
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(34107908u, thumb: true);
            ctx.R14 = 34122875u;
            Recomp.PushActiveCall(34122874u);
            Funcs.FUN_02087204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122874u))
                return;
        ret_0208ac7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122848u, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123056u);
            ctx.R0 = 35282072u;
            temp = ctx.R4 - 1u;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122890u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122880u, 2, thumb: true);
                temp = ctx.R4 - 6u;
                ctx.Z = temp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122904u, thumb: true);
                    goto ret_0208ac98;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34122880u, 2, thumb: true);
                temp = ctx.R4 - 8u;
                ctx.Z = temp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122936u, thumb: true);
                    goto ret_0208acb8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34122880u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34122960u, thumb: true);
                goto ret_0208acd0;
            }
        ret_0208ac8a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122880u, 7, thumb: true);
            ctx.R2 = Loads.Word(ctx.R0 + 100u);
            ctx.R4 = Loads.Halfword(ctx.R5 + 2u);
            ctx.R1 = 176u;
            ctx.R3 = ctx.R2;
            temp = ctx.R1 * ctx.R3;
            ctx.R3 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123096u);
            ctx.R1 = 35282690u;
            Memory.Write8(ctx.R1 + ctx.R3, (byte)(uint)ctx.R4);
        ret_0208ac98:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122880u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122912u, 3, thumb: true);
            ctx.R2 = Loads.Word(ctx.R0 + 100u);
            ctx.R1 = 176u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123100u);
            ctx.R3 = 35282678u;
            temp = ctx.R2 * ctx.R1;
            ctx.R1 = temp;
            ctx.R2 = Memory.Read8(ctx.R3 + ctx.R1);
            temp = ctx.R2;
            ctx.Z = temp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122922u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122912u, 2, thumb: true);
                ctx.R2 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34122924u, thumb: true);
                goto ret_0208acac;
            }
        ret_0208acaa:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122912u, 1, thumb: true);
            ctx.R2 = 0u;
        ret_0208acac:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122912u, 6, thumb: true);
            Memory.Write8(ctx.R3 + ctx.R1, (byte)(uint)ctx.R2);
            // ~1 is 0xFFFFFFFE, so the byte written at 35282707 plus the offset is its low byte,
            // 0xFE.
            ctx.R3 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123104u);
            ctx.R2 = 35282707u;
            ctx.R3 = ~ctx.R3;
            Memory.Write8(ctx.R2 + ctx.R1, (byte)(uint)ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(34122960u, thumb: true);
            goto ret_0208acd0;
        ret_0208acb8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122912u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122944u, 8, thumb: true);
            ctx.R3 = Loads.Word(ctx.R0 + 104u);
            ctx.R2 = 176u;
            ctx.R4 = ctx.R3;
            temp = ctx.R2 * ctx.R4;
            ctx.R4 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123108u);
            ctx.R2 = 35282666u;
            ctx.R1 = 7u;
            ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R4);
            ctx.R2 = 112u;
            ctx.R4 = ctx.R3;
            temp = ctx.R2 * ctx.R4;
            ctx.R4 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123112u);
            ctx.R2 = 35261401u;
            Memory.Write8(ctx.R2 + ctx.R4, (byte)(uint)ctx.R1);
        ret_0208acd0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122944u, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34122976u, 1, thumb: true);
            ctx.R1 = Loads.Word(ctx.R0 + 100u);
            ctx.R0 = 176u;
            temp = ctx.R1;
            {
                uint result = temp + 0u;
                ctx.C = result < temp;
                ctx.V = ((temp ^ result) & (0u ^ result)) >> 31 != 0;
                ctx.R2 = result;
            }
            temp = ctx.R0 * ctx.R2;
            ctx.R2 = temp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34123080u);
            ctx.R0 = 35282672u;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R2);
            ctx.R0 = 1u;
            temp = ctx.R0 & ctx.R1;
            ctx.N = (int)temp < 0;
            ctx.Z = temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34122984u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122976u, 3, thumb: true);
                temp = ctx.R5;
                {
                    uint result = temp + 0u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < temp;
                    ctx.V = ((temp ^ result) & (0u ^ result)) >> 31 != 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34119568u, thumb: true);
                ctx.R14 = 34122985u;
                Recomp.PushActiveCall(34122984u);
                Funcs.FUN_02089F90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122984u))
                    return;
            }
        ret_0208ace8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122976u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34116676u, thumb: true);
            ctx.R14 = 34122989u;
            Recomp.PushActiveCall(34122988u);
            Funcs.FUN_02089444(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122988u))
                return;
        ret_0208acec:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122976u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34116800u, thumb: true);
            ctx.R14 = 34122993u;
            Recomp.PushActiveCall(34122992u);
            Funcs.FUN_020894C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122992u))
                return;
        ret_0208acf0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122976u, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34123018u, thumb: true);
            goto ret_0208ad0a;
        ret_0208acf2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34122976u, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 0u);
            temp = ctx.R0 - 1u;
            ctx.Z = temp == 0;
            ctx.C = ctx.R0 >= 1u;
            ctx.V = ((ctx.R0 ^ 1u) & (ctx.R0 ^ temp)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34123010u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34122976u, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34123008u, 1, thumb: true);
                temp = ctx.R3;
                {
                    uint result = temp + 0u;
                    ctx.C = result < temp;
                    ctx.V = ((temp ^ result) & (0u ^ result)) >> 31 != 0;
                    ctx.R0 = result;
                }
                ctx.R1 = 1u;
                ctx.R2 = 71u;
                ctx.N = (int)(ctx.R2) < 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34107908u, thumb: true);
                ctx.R14 = 34123011u;
                Recomp.PushActiveCall(34123010u);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123010u))
                    return;
            }
        ret_0208ad02:
            Scheduler.Cycles += CPUTiming.FetchCycles(34123008u, 4, thumb: true);
            ctx.R0 = 10u;
            Memory.Write8(ctx.R5 + 14u, (byte)(uint)ctx.R0);
            temp = 0u;
            ctx.N = (int)(temp) < 0;
            ctx.Z = temp == 0;
            ctx.R0 = temp;
            Memory.Write16(ctx.R5 + 16u, (ushort)(uint)ctx.R0);
        ret_0208ad0a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34123008u, 2, thumb: true);
            ctx.R13 = ctx.R13 + 488u;
            frame = ctx.R13;
            address = frame + 0u;
            ctx.R3 = Memory.Read32(address);
            ctx.R4 = Memory.Read32(address + 4u);
            ctx.R5 = Memory.Read32(address + 8u);
            ctx.R6 = Memory.Read32(address + 12u);
            ctx.R7 = Memory.Read32(address + 16u);
            // The return target is the value that was pushed from R14, unless guest code has
            // changed that stack slot since.
            target = Memory.Read32(address + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
            ctx.R13 = frame + 24u;
            // The state charged for the jump follows bit 0 of the target, as a Thumb pop to PC
            // does.
            Scheduler.Cycles += CPUTiming.JumpCycles(target, thumb: (target & 1u) != 0);
            // On a normal return the popped target equals returnTarget and control goes straight
            // to the CPSR write. Any other value is dispatched below.
            if ((target & ~1u) != returnTarget)
            {
                // Targets that name a label in this routine resume there; for example, 34122347
                // clears to 34122346 and goes to ret_0208aa6a.
                switch (target & ~1u)
                {
                case 34122346u:
                    goto ret_0208aa6a;
                case 34122360u:
                    goto ret_0208aa78;
                case 34122374u:
                    goto ret_0208aa86;
                case 34122388u:
                    goto ret_0208aa94;
                case 34122402u:
                    goto ret_0208aaa2;
                case 34122420u:
                    goto ret_0208aab4;
                case 34122438u:
                    goto ret_0208aac6;
                case 34122456u:
                    goto ret_0208aad8;
                case 34122480u:
                    goto ret_0208aaf0;
                case 34122520u:
                    goto ret_0208ab18;
                case 34122534u:
                    goto ret_0208ab26;
                case 34122536u:
                    goto ret_0208ab28;
                case 34122538u:
                    goto ret_0208ab2a;
                case 34122544u:
                    goto ret_0208ab30;
                case 34122556u:
                    goto ret_0208ab3c;
                case 34122560u:
                    goto ret_0208ab40;
                case 34122572u:
                    goto ret_0208ab4c;
                case 34122588u:
                    goto ret_0208ab5c;
                case 34122596u:
                    goto ret_0208ab64;
                case 34122598u:
                    goto ret_0208ab66;
                case 34122672u:
                    goto ret_0208abb0;
                case 34122708u:
                    goto ret_0208abd4;
                case 34122720u:
                    goto ret_0208abe0;
                case 34122726u:
                    goto ret_0208abe6;
                case 34122728u:
                    goto ret_0208abe8;
                case 34122756u:
                    goto ret_0208ac04;
                case 34122838u:
                    goto ret_0208ac56;
                case 34122854u:
                    goto ret_0208ac66;
                case 34122858u:
                    goto ret_0208ac6a;
                case 34122862u:
                    goto ret_0208ac6e;
                case 34122868u:
                    goto ret_0208ac74;
                case 34122874u:
                    goto ret_0208ac7a;
                case 34122890u:
                    goto ret_0208ac8a;
                case 34122904u:
                    goto ret_0208ac98;
                case 34122922u:
                    goto ret_0208acaa;
                case 34122924u:
                    goto ret_0208acac;
                case 34122936u:
                    goto ret_0208acb8;
                case 34122960u:
                    goto ret_0208acd0;
                case 34122984u:
                    goto ret_0208ace8;
                case 34122994u:
                    goto ret_0208acf2;
                case 34123010u:
                    goto ret_0208ad02;
                case 34123018u:
                    goto ret_0208ad0a;
                }
                // Unsigned subtraction wraps addresses below 34122330 into large values, so only
                // 34122330 through 34123115 throw JumpError. Example: 34122332 gives 2 < 786 and
                // throws, while 34123116 gives 786 and does not.
                if ((target & ~1u) - 34122330u < 786u)
                {
                    throw Recomp.JumpError("FUN_0208AA58", 34123020u, target);
                }
                // Any other address runs through IndirectJump. The link is read before that call
                // so TailJump gets the R14 value from before the jump, along with returnTarget.
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            // Bit 0 of the return address is copied into CPSR bit 5 (0x20), so the Thumb state on
            // return follows the return address; all other CPSR bits are written back as they were.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1u) << 5, 0xff);
        }
    }
}
