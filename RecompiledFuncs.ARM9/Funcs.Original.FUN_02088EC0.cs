/*
 * Builds a list of record indices, or a single chosen index, for the record whose index arrives in
 * R0, using the selector in R1 to pick the rule. The records form a table of 17 entries, each 0xB0
 * bytes, at 0x21A5EE8. The method first fills an 18-word output list at 0x21A5E10 with -1. It then
 * branches through a halfword jump table to one of eleven targets. Most targets scan all records,
 * append the indices that pass to the list and hand the count to FUN_02088E58. Others return one
 * index from a per-record link byte or a shared word, and each exit goes through PopFrame.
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
        /// Runs the routine on ctx as Thumb code. R0 holds a record index and R1 a selector. On
        /// exit R0 is one of three things: whatever FUN_02088E58 left there, a single chosen index
        /// also stored in list word 0, or, on one path, a lookup byte. The caller's return address
        /// is taken from R14 at entry and compared with the PC popped at the end.
        /// </summary>
        public static void FUN_02088EC0(RecompContext ctx) // 02088EC0
        {
            Recomp.NoteEntry(0x02088EC0);
            // Bit 0 of R14 marks a Thumb return. Clearing it lets PopFrame compare against the
            // popped PC masked the same way. For example, 0x02012345 becomes 0x02012344.
            uint return_addr = ctx.R14 & ~1U;
            // popSite records which exit reached PopFrame. It is used only in the JumpError
            // message when the popped PC lands inside this method on an address that has no label.
            uint popSite = 0;

            // When a resume is pending, control enters at the first address that TakePendingResume
            // accepts, and the prologue is skipped. These labels are block starts and the points
            // just after each call, so the frame pushed by the earlier entry must still sit at
            // ctx.R13 for PopFrame to restore it correctly.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02088ED2)) goto Resume0;
                if (Recomp.TakePendingResume(0x02088EEC)) goto Resume1;
                if (Recomp.TakePendingResume(0x02088F54)) goto Resume2;
                if (Recomp.TakePendingResume(0x02088F5C)) goto Resume3;
                if (Recomp.TakePendingResume(0x02088F76)) goto Resume4;
                if (Recomp.TakePendingResume(0x02088F80)) goto Resume5;
                if (Recomp.TakePendingResume(0x02088F82)) goto Resume6;
                if (Recomp.TakePendingResume(0x02088F8A)) goto Resume7;
                if (Recomp.TakePendingResume(0x02088FA8)) goto Resume8;
                if (Recomp.TakePendingResume(0x02088FB4)) goto Resume9;
                if (Recomp.TakePendingResume(0x02088FB6)) goto Resume10;
                if (Recomp.TakePendingResume(0x02088FD8)) goto Resume11;
                if (Recomp.TakePendingResume(0x02088FE0)) goto Resume12;
                if (Recomp.TakePendingResume(0x02088FE6)) goto Resume13;
                if (Recomp.TakePendingResume(0x02088FF2)) goto Resume14;
                if (Recomp.TakePendingResume(0x02088FFC)) goto Resume15;
                if (Recomp.TakePendingResume(0x0208902A)) goto Resume16;
                if (Recomp.TakePendingResume(0x02089034)) goto Resume17;
                if (Recomp.TakePendingResume(0x02089038)) goto Resume18;
                if (Recomp.TakePendingResume(0x02089042)) goto Resume19;
                if (Recomp.TakePendingResume(0x0208904A)) goto Resume20;
                if (Recomp.TakePendingResume(0x02089080)) goto Resume21;
                if (Recomp.TakePendingResume(0x0208908C)) goto Resume22;
                if (Recomp.TakePendingResume(0x02089092)) goto Resume23;
                if (Recomp.TakePendingResume(0x02089094)) goto Resume24;
                if (Recomp.TakePendingResume(0x02089098)) goto Resume25;
                if (Recomp.TakePendingResume(0x0208909A)) goto Resume26;
                if (Recomp.TakePendingResume(0x020890A6)) goto Resume27;
                if (Recomp.TakePendingResume(0x020890A8)) goto Resume28;
                if (Recomp.TakePendingResume(0x020890C6)) goto Resume29;
                if (Recomp.TakePendingResume(0x020890CE)) goto Resume30;
                if (Recomp.TakePendingResume(0x020890F2)) goto Resume31;
                if (Recomp.TakePendingResume(0x020890F8)) goto Resume32;
                if (Recomp.TakePendingResume(0x02089102)) goto Resume33;
                if (Recomp.TakePendingResume(0x02089128)) goto Resume34;
                if (Recomp.TakePendingResume(0x02089134)) goto Resume35;
                if (Recomp.TakePendingResume(0x0208913A)) goto Resume36;
                if (Recomp.TakePendingResume(0x0208913C)) goto Resume37;
                if (Recomp.TakePendingResume(0x02089140)) goto Resume38;
                if (Recomp.TakePendingResume(0x02089142)) goto Resume39;
                if (Recomp.TakePendingResume(0x0208914E)) goto Resume40;
                if (Recomp.TakePendingResume(0x02089150)) goto Resume41;
                if (Recomp.TakePendingResume(0x02089172)) goto Resume42;
                if (Recomp.TakePendingResume(0x0208917C)) goto Resume43;
                if (Recomp.TakePendingResume(0x020891D4)) goto Resume44;
                if (Recomp.TakePendingResume(0x020891DC)) goto Resume45;
                if (Recomp.TakePendingResume(0x020891E6)) goto Resume46;
                if (Recomp.TakePendingResume(0x0208920C)) goto Resume47;
                if (Recomp.TakePendingResume(0x02089218)) goto Resume48;
                if (Recomp.TakePendingResume(0x0208921E)) goto Resume49;
                if (Recomp.TakePendingResume(0x02089220)) goto Resume50;
                if (Recomp.TakePendingResume(0x02089224)) goto Resume51;
                if (Recomp.TakePendingResume(0x02089226)) goto Resume52;
                if (Recomp.TakePendingResume(0x02089232)) goto Resume53;
                if (Recomp.TakePendingResume(0x02089234)) goto Resume54;
                if (Recomp.TakePendingResume(0x0208923C)) goto Resume55;
                if (Recomp.TakePendingResume(0x0208926A)) goto Resume56;
                if (Recomp.TakePendingResume(0x02089274)) goto Resume57;
                if (Recomp.TakePendingResume(0x0208927C)) goto Resume58;
                if (Recomp.TakePendingResume(0x02089284)) goto Resume59;
                if (Recomp.TakePendingResume(0x020892AA)) goto Resume60;
                if (Recomp.TakePendingResume(0x020892B4)) goto Resume61;
                if (Recomp.TakePendingResume(0x020892B6)) goto Resume62;
                if (Recomp.TakePendingResume(0x020892BE)) goto Resume63;
                if (Recomp.TakePendingResume(0x020892EA)) goto Resume64;
                if (Recomp.TakePendingResume(0x020892F6)) goto Resume65;
                if (Recomp.TakePendingResume(0x020892FC)) goto Resume66;
                if (Recomp.TakePendingResume(0x020892FE)) goto Resume67;
                if (Recomp.TakePendingResume(0x0208930A)) goto Resume68;
                if (Recomp.TakePendingResume(0x0208930C)) goto Resume69;
                if (Recomp.TakePendingResume(0x02089314)) goto Resume70;
            }

            // Each block charges the fetch cost of its instructions and reports itself through
            // NoteBlock. Once the cycle count reaches NextEvent, pending events run before any
            // register work. The same three steps open every loop head below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088EC0, 9, true);
            Recomp.NoteBlock(ctx, 0x02088EC0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02088EC0);
            // Pushes R1-R7 and LR as eight words from SP-0x20 to SP-0x04, with the lowest register
            // at the lowest address. PopFrame reads them back in that order. The words for R1 and
            // R2, at SP and SP+4, are later reused as scratch. On some paths the values restored
            // into R1 and R2 are therefore those scratch values rather than the caller's.
            uint sp0 = ctx.R13;
            uint sp1 = sp0 - 0x20;
            Memory.Write32(sp1, ctx.R1);
            Memory.Write32(sp1 + 4, ctx.R2);
            Memory.Write32(sp1 + 0x8, ctx.R3);
            Memory.Write32(sp1 + 0xc, ctx.R4);
            Memory.Write32(sp1 + 0x10, ctx.R5);
            Memory.Write32(sp1 + 0x14, ctx.R6);
            Memory.Write32(sp1 + 0x18, ctx.R7);
            Memory.Write32(sp1 + 0x1c, ctx.R14);
            // A burst of eight sequential stores costs less than eight single stores, so the
            // saving is subtracted after the stores are charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 8, true);
            ctx.R13 = sp0 - 0x20;
            // R6 keeps the input record index for most of the routine. R5 becomes its byte offset,
            // index times 0xB0; for example, index 3 gives 0x210.
            ctx.R6 = ctx.R0;
            ctx.R0 = 0xb0;
            ctx.R5 = ctx.R6;
            uint m0 = ctx.R0 * ctx.R5;
            ctx.R5 = m0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891A8);
            // 0x21A5EF6 is the record base 0x21A5EE8 plus 0x0E. R7 therefore gets byte 0x0E of the
            // input record, which later indexes the byte table at 0x2107514.
            ctx.R0 = 0x21a5ef6;
            // R12 keeps the selector because R1 is reused as a scratch register in the clearing
            // loop that follows.
            ctx.R12 = ctx.R1;
            ctx.R7 = Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R3 = 0;
        // Clears the output list at 0x21A5E10 by writing 0xFFFFFFFF to words 0 through 17. R2 = R3
        // << 2 is the byte offset, so word 17 sits at 0x21A5E54. The list has one word more than
        // the 17 records scanned later, so at least its last word stays -1 after any scan.
        Resume0: // 02088ED2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088EC0, 7, true) + CPUTiming.FetchCycles(0x02088EE0, 2, true);
            Recomp.NoteBlock(ctx, 0x02088ED2);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02088ED2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891AC);
            ctx.R4 = 0x21a5e10;
            ctx.R0 = 0;
            ctx.R2 = ctx.R3 << 2;
            ctx.R1 = ctx.R4;
            ctx.R0 = ~ctx.R0;
            ctx.R3 = ctx.R3 + 1;
            Memory.Write32(ctx.R1 + ctx.R2, ctx.R0);
            {
            // Like each later block of this shape, this sets only the flags the next branch reads.
            // N != V is the signed less-than result, so the loop repeats while R3 < 18.
            uint a = ctx.R3, b = 0x12; uint r = a - b;
            ctx.N = (int)r < 0;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088ED2, true);
                goto Resume0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088EE0, 3, true);
            // The carry is set when R12 >= 0x2C unsigned. The test !C || Z therefore uses the jump
            // table for selectors 0 through 0x2C. Anything larger goes straight to Resume70,
            // including negative values, which read as large unsigned numbers.
            ctx.R0 = ctx.R12;
            {
            uint a = ctx.R0, b = 0x2c; uint r = a - b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088EEC, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088EE0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089314, true);
                goto Resume70;
            }
        // Resume1 performs a Thumb table branch. R0 = 2 * selector + 0x2088EF4, and the halfword
        // at R0 + 6, that is at 0x02088EFA + 2 * selector, is the offset.
        Resume1: // 02088EEC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088EE0, 7, true);
            ctx.R0 = ctx.R12;
            {
            // Only V is updated by this add. Doubling the selector turns it into a halfword index
            // into the table.
            uint a = ctx.R0, b = ctx.R0; uint r = a + b;
            ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
            ctx.R0 = r; }
            ctx.R0 = ctx.R0 + 0x2088EF4;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x6);
            // The shift left by 16 followed by an arithmetic shift right sign-extends the
            // halfword, so a table entry can hold a backward offset. N, Z and C follow the flag
            // behaviour of those shifts.
            ctx.R0 = ctx.R0 << 16;
            uint hw0 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)hw0 < 0; ctx.Z = hw0 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = hw0;
            // The target is 0x02088EFC plus the signed offset. For example, an offset of 0x58
            // gives 0x02088F54, which is Resume2, and 0x418 gives 0x02089314, which is Resume70.
            uint ip0 = 0x02088EFC + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(ip0, true);
            // Only these eleven targets are handled. Any other computed address throws
            // SwitchError, naming the branch address and the target.
            switch (ip0 & ~1u)
            {
                case 0x02088F54: goto Resume2;
                case 0x02088F82: goto Resume6;
                case 0x02088FB6: goto Resume10;
                case 0x02089042: goto Resume19;
                case 0x020890A8: goto Resume28;
                case 0x020890F8: goto Resume32;
                case 0x02089150: goto Resume41;
                case 0x020891DC: goto Resume45;
                case 0x02089234: goto Resume54;
                case 0x020892B6: goto Resume62;
                case 0x02089314: goto Resume70;
            }
            throw Recomp.SwitchError("FUN_02088EC0", 0x02088EF8, ip0);
        // Resume2 gathers every record whose byte 0x06 is nonzero and whose word 0x08 has none of
        // the bits in 0xC00001 set. R0 counts the entries written, R1 walks the records and R5
        // holds the stride.
        Resume2: // 02088F54
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F40, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B0);
            ctx.R3 = 0xc00001;
            ctx.R0 = 0;
            ctx.R1 = 0;
            ctx.R5 = 0xb0;
        Resume3: // 02088F5C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F40, 2, true) + CPUTiming.FetchCycles(0x02088F60, 5, true);
            Recomp.NoteBlock(ctx, 0x02088F5C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02088F5C);
            // R6 = 0x21A5EE8 + R1 * 0xB0 is the address of the current record; for example, record
            // 2 sits at 0x21A6048. Indices are written in ascending order because R1 only
            // increases.
            ctx.R6 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B4);
            ctx.R2 = 0x21a5ee8;
            uint m1 = ctx.R5 * ctx.R6;
            ctx.R6 = m1;
            ctx.R6 = ctx.R2 + ctx.R6;
            ctx.R2 = Memory.Read8(ctx.R6 + 0x6);
            ctx.Z = ctx.R2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088F76, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F60, 3, true);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 0x8);
                uint t0 = ctx.R2 & ctx.R3;
                ctx.Z = t0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088F76, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F60, 3, true);
                    // A passing record's index goes into list word R0, and then the count grows.
                    // The count can reach at most 17.
                    ctx.R2 = ctx.R0 << 2;
                    Memory.Write32(ctx.R4 + ctx.R2, ctx.R1);
                    ctx.R0 = ctx.R0 + 0x1;
                }
            }
        Resume4: // 02088F76
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F60, 3, true);
            // Resume4 advances to the next record and loops while R1 < 17, signed, so records 0
            // through 16 are each visited once.
            ctx.R1 = ctx.R1 + 0x1;
            {
            uint a = ctx.R1, b = 0x11; uint r = a - b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088F5C, true);
                goto Resume3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F60, 2, true);
            // The count is already in R0 for FUN_02088E58. R14 is set to the Thumb return address
            // 0x02088F81, and the call site is pushed on the active-call stack so an unwind can
            // locate it. If an unwind is in progress and cannot resume here, the method returns
            // without popping its frame.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E58, true);
            ctx.R14 = 0x02088F81;
            Recomp.PushActiveCall(0x02088F80);
            Funcs.FUN_02088E58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088F80))
                return;
        Resume5: // 02088F80
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02088F80, 1, true);
            popSite = 0x02088F80;
            goto PopFrame;
        Resume6: // 02088F82
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F80, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B0);
            ctx.R7 = 0xc00001;
            ctx.R1 = 0;
            ctx.R0 = 0;
            ctx.R3 = 0xb0;
        Resume7: // 02088F8A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F80, 7, true);
            Recomp.NoteBlock(ctx, 0x02088F8A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02088F8A);
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B4);
            ctx.R2 = 0x21a5ee8;
            uint m2 = ctx.R3 * ctx.R5;
            ctx.R5 = m2;
            ctx.R5 = ctx.R2 + ctx.R5;
            ctx.R2 = Memory.Read8(ctx.R5 + 0x6);
            ctx.Z = ctx.R2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088FA8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F80, 3, true);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x8);
                uint t1 = ctx.R2 & ctx.R7;
                ctx.Z = t1 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088FA8, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02088F80, 1, true) + CPUTiming.FetchCycles(0x02088FA0, 1, true);
                    // R6 still holds the input index from entry. A match skips the store, so the
                    // input record never appears in this list.
                    uint ds0 = ctx.R6 - ctx.R0;
                    ctx.Z = ds0 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02088FA8, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FA0, 3, true);
                        ctx.R2 = ctx.R1 << 2;
                        Memory.Write32(ctx.R4 + ctx.R2, ctx.R0);
                        ctx.R1 = ctx.R1 + 0x1;
                    }
                }
            }
        Resume8: // 02088FA8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FA0, 3, true);
            // Resume8 loops while R0 < 17. After the loop, the count moves from R1 into R0 for
            // FUN_02088E58; adding zero acts as a move that also sets the flags.
            ctx.R0 = ctx.R0 + 0x1;
            {
            uint a = ctx.R0, b = 0x11; uint r = a - b;
            ctx.N = (int)r < 0;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088F8A, true);
                goto Resume7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FA0, 3, true);
            {
            uint a = ctx.R1, b = 0; uint r = a + b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
            ctx.R0 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E58, true);
            ctx.R14 = 0x02088FB5;
            Recomp.PushActiveCall(0x02088FB4);
            Funcs.FUN_02088E58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088FB4))
                return;
        Resume9: // 02088FB4
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02088FA0, 1, true);
            popSite = 0x02088FB4;
            goto PopFrame;
        Resume10: // 02088FB6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FA0, 5, true) + CPUTiming.FetchCycles(0x02088FC0, 1, true);
            // Resume10 reads byte 0x3F of the input record as a link; the address 0x21A5F27 is the
            // base plus 0x3F.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B8);
            ctx.R3 = 0x21a5f27;
            ctx.R0 = 0;
            // The sbyte cast turns 0xFF into 0xFFFFFFFF. That equals ~0 in R0, so a link of 0xFF
            // skips straight to the FUN_02087190 call at Resume14.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R5);
            ctx.R0 = ~ctx.R0;
            {
            uint a = ctx.R1, b = ctx.R0; uint r = a - b;
            ctx.Z = r == 0; ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088FF2, true);
                goto Resume14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FC0, 6, true);
            // Any other link is treated as a record index. Its byte 0x06, at 0x21A5EEE, and its
            // word 0x08, at 0x21A5EF0, are tested. A zero byte 0x06, or any 0xC00001 bit set,
            // leads to Resume11. Only a nonzero byte 0x06 with all mask bits clear reaches
            // Resume12.
            ctx.R0 = 0xb0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891BC);
            ctx.R2 = 0x21a5eee;
            uint m3 = ctx.R1 * ctx.R0;
            ctx.R0 = m3;
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R0);
            {
            uint a = ctx.R2, b = 0; uint r = a - b;
            ctx.Z = r == 0; ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088FD8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FC0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C0);
                ctx.R2 = 0x21a5ef0;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B0);
                ctx.R0 = 0xc00001;
                uint t2 = ctx.R0 & ctx.R2;
                ctx.Z = t2 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088FE0, true);
                    goto Resume12;
                }
            }
        Resume11: // 02088FD8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FC0, 4, true);
            // Resume11 writes 0xFF back into byte 0x3F of the input record, so later calls read
            // the link as -1. Control then continues at Resume14.
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            Memory.Write8(ctx.R3 + ctx.R5, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088FF2, true);
            goto Resume14;
        Resume12: // 02088FE0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FE0, 3, true);
            {
            uint a = ctx.R1, b = 0; uint r = a + b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
            ctx.R0 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E80, true);
            ctx.R14 = 0x02088FE7;
            Recomp.PushActiveCall(0x02088FE6);
            Funcs.FUN_02088E80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088FE6))
                return;
        Resume13: // 02088FE6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FE0, 4, true);
            // If FUN_02088E80 returns -1, control falls through to Resume14. Any other value is
            // stored as list word 0 and returned in R0, while the remaining list words stay -1.
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            {
            uint a = ctx.R0, b = ctx.R1; uint r = a - b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088FF2, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02088FE0, 2, true);
                Memory.Write32(ctx.R4, ctx.R0);
                popSite = 0x02088FF0;
                goto PopFrame;
            }
        Resume14: // 02088FF2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FE0, 5, true);
            // Resume14 stores 100 in the scratch word at SP and also passes 100 in R0 to
            // FUN_02087190. The stack copy survives the call, whereas R0 does not.
            ctx.R0 = 0x64;
            Memory.Write32(ctx.R13, ctx.R0);
            {
            uint k = 0x64;
            ctx.N = (int)k < 0; ctx.Z = k == 0;
            ctx.R0 = k; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190, true);
            ctx.R14 = 0x02088FFD;
            Recomp.PushActiveCall(0x02088FFC);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02088FFC))
                return;
        Resume15: // 02088FFC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088FE0, 2, true) + CPUTiming.FetchCycles(0x02089000, 2, true);
            // Resume15 compares the returned value, signed, against byte 0x9D of the input record;
            // 0x21A5F85 is the base plus 0x9D. A result at least as large as that byte skips to
            // the scan at Resume19. Only a smaller result goes on to consult the shared word at
            // 0x21A5C98 + 0x7C.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C4);
            ctx.R1 = 0x21a5f85;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R5);
            {
            uint a = ctx.R0, b = ctx.R1; uint r = a - b;
            ctx.N = (int)r < 0;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089042, true);
                goto Resume19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089000, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C8);
            ctx.R0 = 0x21a5c98;
            // The scratch word drops by 0x65, so 100 - 101 gives 0xFFFFFFFF. R1 then holds -1, and
            // a shared word of -1 is ignored by the compare below.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x7c);
            ctx.R1 = ctx.R1 - 0x65;
            Memory.Write32(ctx.R13, ctx.R1);
            uint ds1 = ctx.R0 - ctx.R1;
            ctx.Z = ds1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089042, true);
                goto Resume19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089000, 7, true);
            // A shared index other than -1 is checked like the link in Resume10. A zero byte 0x06,
            // or a set mask bit, leads to Resume16, which clears the shared word. Otherwise
            // Resume17 passes the index to FUN_02088E80.
            ctx.R5 = 0xb0;
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891BC);
            ctx.R2 = 0x21a5eee;
            uint m4 = ctx.R5 * ctx.R1;
            ctx.R1 = m4;
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R1);
            {
            uint a = ctx.R2, b = 0; uint r = a - b;
            ctx.Z = r == 0; ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208902A, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089020, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C0);
                ctx.R2 = 0x21a5ef0;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B0);
                ctx.R1 = 0xc00001;
                uint t3 = ctx.R1 & ctx.R2;
                ctx.N = (int)t3 < 0; ctx.Z = t3 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089034, true);
                    goto Resume17;
                }
            }
        Resume16: // 0208902A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089020, 5, true);
            // Writes -1 into the shared word at 0x21A5C98 + 0x7C, so later calls skip it.
            ctx.R1 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C8);
            ctx.R0 = 0x21a5c98;
            ctx.R1 = ~ctx.R1;
            Memory.Write32(ctx.R0 + 0x7c, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089042, true);
            goto Resume19;
        Resume17: // 02089034
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089020, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E80, true);
            ctx.R14 = 0x02089039;
            Recomp.PushActiveCall(0x02089038);
            Funcs.FUN_02088E80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089038))
                return;
        Resume18: // 02089038
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089020, 3, true);
            // R5 was set to 0xB0, so subtracting 0xB1 gives -1. A result of -1 falls through to
            // the scan. Any other result becomes list word 0 and the return value.
            ctx.R5 = ctx.R5 - 0xb1;
            {
            uint a = ctx.R0, b = ctx.R5; uint r = a - b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089042, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02089020, 1, true) + CPUTiming.FetchCycles(0x02089040, 1, true);
                Memory.Write32(ctx.R4, ctx.R0);
                popSite = 0x02089040;
                goto PopFrame;
            }
        Resume19: // 02089042
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089040, 4, true);
            // Resume19 replaces R7 with the byte at 0x2107514 indexed by byte 0x0E of the input
            // record. R7 then serves as a bit mask against the same lookup for every other record.
            // R2 counts and R1 walks the records.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891CC);
            ctx.R0 = 0x2107514;
            ctx.R2 = 0;
            ctx.R7 = Memory.Read8(ctx.R0 + ctx.R7);
            ctx.R1 = 0;
        Resume20: // 0208904A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089040, 2, true);
            Recomp.NoteBlock(ctx, 0x0208904A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0208904A);
            // A record passes this scan only if it is not the input record, its byte 0x06 is
            // nonzero and no 0xC00001 bit is set in its word 0x08. Its own lookup byte, via byte
            // 0x0E, must also share a bit with R7.
            uint ds2 = ctx.R6 - ctx.R1;
            ctx.Z = ds2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208909A, true);
                goto Resume26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089040, 8, true);
            ctx.R0 = 0xb0;
            ctx.R3 = ctx.R1;
            uint m5 = ctx.R0 * ctx.R3;
            ctx.R3 = m5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B4);
            ctx.R0 = 0x21a5ee8;
            ctx.R0 = ctx.R0 + ctx.R3;
            ctx.R3 = Memory.Read8(ctx.R0 + 0x6);
            ctx.Z = ctx.R3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208909A, true);
                goto Resume26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089040, 1, true) + CPUTiming.FetchCycles(0x02089060, 3, true);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B0);
            ctx.R3 = 0xc00001;
            uint t4 = ctx.R3 & ctx.R5;
            ctx.Z = t4 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208909A, true);
                goto Resume26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089060, 5, true);
            ctx.R5 = Memory.Read8(ctx.R0 + 0xe);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891D0);
            ctx.R3 = 0x2107514;
            ctx.R3 = Memory.Read8(ctx.R3 + ctx.R5);
            uint t5 = ctx.R3 & ctx.R7;
            ctx.Z = t5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208909A, true);
                goto Resume26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089060, 3, true);
            // Byte 0x0D decides how a passing record is stored. A value of 0 defers to byte 0x0C,
            // values 3 and 4 store the plain index, and any other value drops the record without
            // counting it.
            ctx.R3 = Memory.Read8(ctx.R0 + 0xd);
            ctx.Z = ctx.R3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089080, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089060, 2, true);
                uint dv0 = ctx.R3 - 0x3;
                ctx.Z = dv0 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089094, true);
                    goto Resume24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089060, 2, true);
                uint dv1 = ctx.R3 - 0x4;
                ctx.Z = dv1 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089094, true);
                    goto Resume24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089060, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208909A, true);
                goto Resume26;
            }
        Resume21: // 02089080
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089080, 3, true);
            // Resume21 applies when byte 0x0D is zero. A zero byte 0x0C stores the plain index; a
            // nonzero one goes to Resume22, which stores index + 4, so record 5 would be stored as
            // 9. Either way one entry is counted.
            ctx.R0 = Memory.Read8(ctx.R0 + 0xc);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208908C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089080, 3, true);
                ctx.R0 = ctx.R2 << 2;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089092, true);
                goto Resume23;
            }
        Resume22: // 0208908C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089080, 3, true);
            ctx.R3 = ctx.R1 + 0x4;
            ctx.R0 = ctx.R2 << 2;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R3);
        Resume23: // 02089092
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089080, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089098, true);
            goto Resume25;
        Resume24: // 02089094
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089080, 2, true);
            ctx.R0 = ctx.R2 << 2;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
        Resume25: // 02089098
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089080, 1, true);
            ctx.R2 = ctx.R2 + 0x1;
        Resume26: // 0208909A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089080, 3, true);
            // Resume26 loops while R1 < 17. The count in R2 is then moved to R0 for FUN_02088E58,
            // and that call's R0 is returned.
            ctx.R1 = ctx.R1 + 0x1;
            {
            uint a = ctx.R1, b = 0x11; uint r = a - b;
            ctx.N = (int)r < 0;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208904A, true);
                goto Resume20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020890A0, 3, true);
            {
            uint a = ctx.R2, b = 0; uint r = a + b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
            ctx.R0 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E58, true);
            ctx.R14 = 0x020890A7;
            Recomp.PushActiveCall(0x020890A6);
            Funcs.FUN_02088E58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020890A6))
                return;
        Resume27: // 020890A6
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020890A0, 1, true);
            popSite = 0x020890A6;
            goto PopFrame;
        Resume28: // 020890A8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020890A0, 6, true);
            // Resume28 reads the input record's signed byte 0x3F, as Resume10 does. Only byte 0x06
            // of the linked record is checked here; there is no mask test and no call to
            // FUN_02088E80.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B8);
            ctx.R0 = 0x21a5f27;
            ctx.R1 = 0;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R1 = ~ctx.R1;
            {
            uint a = ctx.R0, b = ctx.R1; uint r = a - b;
            ctx.Z = r == 0; ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020890C6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020890A0, 6, true) + CPUTiming.FetchCycles(0x020890C0, 1, true);
                ctx.R1 = 0xb0;
                ctx.R2 = ctx.R0;
                uint m6 = ctx.R1 * ctx.R2;
                ctx.R2 = m6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891BC);
                ctx.R1 = 0x21a5eee;
                ctx.R1 = Memory.Read8(ctx.R1 + ctx.R2);
                {
                uint a = ctx.R1, b = 0; uint r = a - b;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020890C6, true);
                }
                else
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020890C0, 2, true);
                    // The linked index itself becomes list word 0 and the return value.
                    Memory.Write32(ctx.R4, ctx.R0);
                    popSite = 0x020890C4;
                    goto PopFrame;
                }
            }
        Resume29: // 020890C6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020890C0, 4, true);
            // Resume29 keeps 100 in R6 across the FUN_02087190 call instead of using a stack slot.
            // From here on, R6 no longer holds the input index.
            ctx.R0 = 0x64;
            {
            uint k = 0x64;
            ctx.N = (int)k < 0; ctx.Z = k == 0;
            ctx.R6 = k; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190, true);
            ctx.R14 = 0x020890CF;
            Recomp.PushActiveCall(0x020890CE);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020890CE))
                return;
        Resume30: // 020890CE
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020890C0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C4);
            ctx.R1 = 0x21a5f85;
            // As in Resume15, a result not below byte 0x9D skips to the scan at Resume32.
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R5);
            {
            uint a = ctx.R0, b = ctx.R1; uint r = a - b;
            ctx.N = (int)r < 0;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020890F8, true);
                goto Resume32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020890C0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C8);
            ctx.R0 = 0x21a5c98;
            // Otherwise R6 becomes 100 - 101 = -1, and the shared word at 0x21A5C98 + 0x3C is
            // read. A value of -1 there also skips to Resume32.
            ctx.R6 = ctx.R6 - 0x65;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x3c);
            uint ds3 = ctx.R0 - ctx.R6;
            ctx.Z = ds3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020890F8, true);
                goto Resume32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020890E0, 7, true);
            // A shared index whose record has a nonzero byte 0x06 is returned as list word 0. If
            // byte 0x06 is zero, Resume31 computes 0xB0 - 0xB1 = -1 and stores it in the shared
            // word.
            ctx.R2 = 0xb0;
            ctx.R3 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891BC);
            ctx.R1 = 0x21a5eee;
            uint m7 = ctx.R2 * ctx.R3;
            ctx.R3 = m7;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R3);
            {
            uint a = ctx.R1, b = 0; uint r = a - b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020890F2, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020890E0, 2, true);
                Memory.Write32(ctx.R4, ctx.R0);
                popSite = 0x020890F0;
                goto PopFrame;
            }
        Resume31: // 020890F2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020890E0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C8);
            ctx.R0 = 0x21a5c98;
            ctx.R2 = ctx.R2 - 0xb1;
            Memory.Write32(ctx.R0 + 0x3c, ctx.R2);
        Resume32: // 020890F8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020890E0, 4, true) + CPUTiming.FetchCycles(0x02089100, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891D0);
            // Resume32 sets R0 to the lookup byte for the input record's byte 0x0E. R7 is not
            // reassigned on any path into this label, so it still holds that byte from the
            // prologue. R5 counts, R3 walks the records, and R7 is then reused as the stride.
            ctx.R2 = 0x2107514;
            ctx.R5 = 0;
            ctx.R0 = Memory.Read8(ctx.R2 + ctx.R7);
            ctx.R3 = 0;
            ctx.R7 = 0xb0;
        Resume33: // 02089102
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089100, 7, true);
            Recomp.NoteBlock(ctx, 0x02089102);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02089102);
            // Unlike Resume19, this scan neither excludes the input record nor tests the 0xC00001
            // bits. A record passes on a nonzero byte 0x06 and a lookup byte that shares a bit
            // with R0.
            ctx.R6 = ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B4);
            ctx.R1 = 0x21a5ee8;
            uint m8 = ctx.R7 * ctx.R6;
            ctx.R6 = m8;
            ctx.R1 = ctx.R1 + ctx.R6;
            ctx.R6 = Memory.Read8(ctx.R1 + 0x6);
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089142, true);
                goto Resume39;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089100, 4, true);
            ctx.R6 = Memory.Read8(ctx.R1 + 0xe);
            ctx.R6 = Memory.Read8(ctx.R2 + ctx.R6);
            uint t6 = ctx.R6 & ctx.R0;
            ctx.Z = t6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089142, true);
                goto Resume39;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089100, 3, true);
            // Byte 0x0D picks the store as in the first scan. Zero defers to byte 0x0C, where
            // nonzero stores index + 4 at Resume35 and zero stores the index. Values 3 and 4 store
            // the index at Resume37, and other values skip the record.
            ctx.R6 = Memory.Read8(ctx.R1 + 0xd);
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089128, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089100, 1, true) + CPUTiming.FetchCycles(0x02089120, 1, true);
                uint dv2 = ctx.R6 - 0x3;
                ctx.Z = dv2 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208913C, true);
                    goto Resume37;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089120, 2, true);
                uint dv3 = ctx.R6 - 0x4;
                ctx.Z = dv3 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208913C, true);
                    goto Resume37;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089120, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089142, true);
                goto Resume39;
            }
        Resume34: // 02089128
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089120, 3, true);
            ctx.R1 = Memory.Read8(ctx.R1 + 0xc);
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089134, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089120, 3, true);
                ctx.R1 = ctx.R5 << 2;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208913A, true);
                goto Resume36;
            }
        Resume35: // 02089134
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089120, 3, true);
            ctx.R6 = ctx.R3 + 0x4;
            ctx.R1 = ctx.R5 << 2;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R6);
        Resume36: // 0208913A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089120, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089140, true);
            goto Resume38;
        Resume37: // 0208913C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089120, 2, true);
            ctx.R1 = ctx.R5 << 2;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R3);
        Resume38: // 02089140
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089140, 1, true);
            ctx.R5 = ctx.R5 + 0x1;
        Resume39: // 02089142
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089140, 3, true);
            // Resume39 loops while R3 < 17, then hands the count in R5 to FUN_02088E58 and returns
            // that call's R0.
            ctx.R3 = ctx.R3 + 0x1;
            {
            uint a = ctx.R3, b = 0x11; uint r = a - b;
            ctx.N = (int)r < 0;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089102, true);
                goto Resume33;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089140, 3, true);
            {
            uint a = ctx.R5, b = 0; uint r = a + b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
            ctx.R0 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E58, true);
            ctx.R14 = 0x0208914F;
            Recomp.PushActiveCall(0x0208914E);
            Funcs.FUN_02088E58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208914E))
                return;
        Resume40: // 0208914E
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02089140, 1, true);
            popSite = 0x0208914E;
            goto PopFrame;
        Resume41: // 02089150
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089140, 6, true);
            // Resume41 takes the link from byte 0x3F as Resume28 does, accepting it when the
            // linked record's byte 0x06 is nonzero.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891B8);
            ctx.R0 = 0x21a5f27;
            ctx.R1 = 0;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R1 = ~ctx.R1;
            {
            uint a = ctx.R0, b = ctx.R1; uint r = a - b;
            ctx.Z = r == 0; ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089172, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089140, 2, true) + CPUTiming.FetchCycles(0x02089160, 5, true);
                ctx.R1 = 0xb0;
                ctx.R2 = ctx.R0;
                uint m9 = ctx.R1 * ctx.R2;
                ctx.R2 = m9;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891BC);
                ctx.R1 = 0x21a5eee;
                ctx.R1 = Memory.Read8(ctx.R1 + ctx.R2);
                {
                uint a = ctx.R1, b = 0; uint r = a - b;
                ctx.Z = r == 0; ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089172, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02089160, 2, true);
                    {
                    // A link that points back at the input record, whose index is still in R6
                    // here, is refused and falls through to Resume42.
                    uint a = ctx.R6, b = ctx.R0; uint r = a - b;
                    ctx.N = (int)r < 0; ctx.Z = r == 0;
                    ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02089172, true);
                    }
                    else
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02089160, 2, true);
                        Memory.Write32(ctx.R4, ctx.R0);
                        popSite = 0x02089170;
                        goto PopFrame;
                    }
                }
            }
        Resume42: // 02089172
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089160, 5, true);
            // Resume42 puts the constant 100 in the second scratch word, at SP+4, and in R0 for
            // FUN_02087190. The result is then compared with byte 0x9D, as before.
            ctx.R0 = 0x64;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            {
            uint k = 0x64;
            ctx.N = (int)k < 0; ctx.Z = k == 0;
            ctx.R0 = k; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190, true);
            ctx.R14 = 0x0208917D;
            Recomp.PushActiveCall(0x0208917C);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208917C))
                return;
        Resume43: // 0208917C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089160, 2, true) + CPUTiming.FetchCycles(0x02089180, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C4);
            ctx.R1 = 0x21a5f85;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R5);
            {
            uint a = ctx.R0, b = ctx.R1; uint r = a - b;
            ctx.N = (int)r < 0;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020891DC, true);
                goto Resume45;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089180, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C8);
            ctx.R0 = 0x21a5c98;
            // On a smaller result, the SP+4 word becomes 100 - 101 = -1, and the shared word at
            // 0x21A5C98 + 0x3C is read. A value of -1 there skips to the scan.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x4);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x3c);
            ctx.R1 = ctx.R1 - 0x65;
            Memory.Write32(ctx.R13 + 0x4, ctx.R1);
            uint ds4 = ctx.R0 - ctx.R1;
            ctx.Z = ds4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020891DC, true);
                goto Resume45;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089180, 7, true);
            // If the shared index's record has a zero byte 0x06, the shared word is reset to 0xB0
            // - 0xB1 = -1. If byte 0x06 is nonzero, control goes to Resume44.
            ctx.R2 = 0xb0;
            ctx.R3 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891BC);
            ctx.R1 = 0x21a5eee;
            uint m10 = ctx.R2 * ctx.R3;
            ctx.R3 = m10;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R3);
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020891D4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020891A0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020891C8);
                ctx.R0 = 0x21a5c98;
                ctx.R2 = ctx.R2 - 0xb1;
                Memory.Write32(ctx.R0 + 0x3c, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020891DC, true);
                goto Resume45;
            }
        Resume44: // 020891D4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020891C0, 2, true);
            {
            uint a = ctx.R6, b = ctx.R0; uint r = a - b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020891DC, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020891C0, 2, true);
                Memory.Write32(ctx.R4, ctx.R0);
                popSite = 0x020891DA;
                goto PopFrame;
            }
        Resume45: // 020891DC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020891C0, 2, true) + CPUTiming.FetchCycles(0x020891E0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089318);
            // Resume45 reads the lookup byte through R7, which still holds byte 0x0E of the input
            // record on every path into this label. The literal comes from the second pool at
            // 0x02089318, which holds the same table address.
            ctx.R2 = 0x2107514;
            ctx.R5 = 0;
            ctx.R0 = Memory.Read8(ctx.R2 + ctx.R7);
            ctx.R3 = 0;
            ctx.R7 = 0xb0;
        Resume46: // 020891E6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020891E0, 7, true);
            Recomp.NoteBlock(ctx, 0x020891E6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020891E6);
            // This scan repeats the one at Resume33: no self-exclusion and no mask test, with byte
            // 0x0D and byte 0x0C deciding between storing the index, storing index + 4 or
            // skipping.
            ctx.R6 = ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208931C);
            ctx.R1 = 0x21a5ee8;
            uint m11 = ctx.R7 * ctx.R6;
            ctx.R6 = m11;
            ctx.R1 = ctx.R1 + ctx.R6;
            ctx.R6 = Memory.Read8(ctx.R1 + 0x6);
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089226, true);
                goto Resume52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020891E0, 4, true);
            ctx.R6 = Memory.Read8(ctx.R1 + 0xe);
            ctx.R6 = Memory.Read8(ctx.R2 + ctx.R6);
            uint t7 = ctx.R6 & ctx.R0;
            ctx.Z = t7 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089226, true);
                goto Resume52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020891E0, 2, true) + CPUTiming.FetchCycles(0x02089200, 1, true);
            ctx.R6 = Memory.Read8(ctx.R1 + 0xd);
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208920C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089200, 2, true);
                uint dv4 = ctx.R6 - 0x3;
                ctx.Z = dv4 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089220, true);
                    goto Resume50;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089200, 2, true);
                uint dv5 = ctx.R6 - 0x4;
                ctx.Z = dv5 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089220, true);
                    goto Resume50;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089200, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089226, true);
                goto Resume52;
            }
        Resume47: // 0208920C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089200, 3, true);
            ctx.R1 = Memory.Read8(ctx.R1 + 0xc);
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089218, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089200, 3, true);
                ctx.R1 = ctx.R5 << 2;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208921E, true);
                goto Resume49;
            }
        Resume48: // 02089218
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089200, 3, true);
            ctx.R6 = ctx.R3 + 0x4;
            ctx.R1 = ctx.R5 << 2;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R6);
        Resume49: // 0208921E
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089200, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089224, true);
            goto Resume51;
        Resume50: // 02089220
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089220, 2, true);
            ctx.R1 = ctx.R5 << 2;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R3);
        Resume51: // 02089224
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089220, 1, true);
            ctx.R5 = ctx.R5 + 0x1;
        Resume52: // 02089226
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089220, 3, true);
            // Resume52 loops while R3 < 17, then passes the count in R5 to FUN_02088E58 and
            // returns its R0.
            ctx.R3 = ctx.R3 + 0x1;
            {
            uint a = ctx.R3, b = 0x11; uint r = a - b;
            ctx.N = (int)r < 0;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020891E6, true);
                goto Resume46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089220, 3, true);
            {
            uint a = ctx.R5, b = 0; uint r = a + b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
            ctx.R0 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E58, true);
            ctx.R14 = 0x02089233;
            Recomp.PushActiveCall(0x02089232);
            Funcs.FUN_02088E58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089232))
                return;
        Resume53: // 02089232
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02089220, 1, true);
            popSite = 0x02089232;
            goto PopFrame;
        Resume54: // 02089234
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089220, 4, true);
            // Resume54 keeps 100 in R6 across the FUN_02087190 call. R5 still holds the input
            // offset here, so byte 0x9D of the input record can be read afterwards.
            ctx.R0 = 0x64;
            {
            uint k = 0x64;
            ctx.N = (int)k < 0; ctx.Z = k == 0;
            ctx.R6 = k; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190, true);
            ctx.R14 = 0x0208923D;
            Recomp.PushActiveCall(0x0208923C);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208923C))
                return;
        Resume55: // 0208923C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089220, 2, true) + CPUTiming.FetchCycles(0x02089240, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089320);
            ctx.R1 = 0x21a5f85;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R5);
            {
            uint a = ctx.R0, b = ctx.R1; uint r = a - b;
            ctx.N = (int)r < 0;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208927C, true);
                goto Resume58;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089240, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089324);
            ctx.R0 = 0x21a5c98;
            // On a smaller result, R6 becomes -1 and the shared word at 0x21A5C98 + 0x7C is read.
            // A value of -1 skips to Resume58.
            ctx.R6 = ctx.R6 - 0x65;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x7c);
            uint ds5 = ctx.R0 - ctx.R6;
            ctx.Z = ds5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208927C, true);
                goto Resume58;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089240, 7, true);
            // The mask test here is the reverse of the one in Resume15. A shared index passes to
            // FUN_02088E80 only if its record's byte 0x06 is nonzero and at least one 0xC00001 bit
            // is set in word 0x08. A zero byte 0x06 or all mask bits clear resets the shared word
            // at Resume57.
            ctx.R5 = 0xb0;
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089328);
            ctx.R1 = 0x21a5eee;
            uint m12 = ctx.R5 * ctx.R2;
            ctx.R2 = m12;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R2);
            {
            uint a = ctx.R1, b = 0; uint r = a - b;
            ctx.Z = r == 0; ctx.C = a >= b;
            ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089274, true);
                goto Resume57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089240, 2, true) + CPUTiming.FetchCycles(0x02089260, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208932C);
            ctx.R1 = 0x21a5ef0;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089330);
            ctx.R1 = 0xc00001;
            uint t8 = ctx.R1 & ctx.R2;
            ctx.N = (int)t8 < 0; ctx.Z = t8 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089274, true);
                goto Resume57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089260, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E80, true);
            ctx.R14 = 0x0208926B;
            Recomp.PushActiveCall(0x0208926A);
            Funcs.FUN_02088E80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208926A))
                return;
        Resume56: // 0208926A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089260, 3, true);
            // Resume56 computes 0xB0 - 0xB1 = -1 for the compare. Any result from FUN_02088E80
            // other than -1 becomes list word 0 and the return value.
            ctx.R5 = ctx.R5 - 0xb1;
            {
            uint a = ctx.R0, b = ctx.R5; uint r = a - b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208927C, true);
                goto Resume58;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02089260, 2, true);
            Memory.Write32(ctx.R4, ctx.R0);
            popSite = 0x02089272;
            goto PopFrame;
        Resume57: // 02089274
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089260, 4, true);
            ctx.R1 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089324);
            ctx.R0 = 0x21a5c98;
            ctx.R1 = ~ctx.R1;
            Memory.Write32(ctx.R0 + 0x7c, ctx.R1);
        Resume58: // 0208927C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089260, 2, true) + CPUTiming.FetchCycles(0x02089280, 2, true);
            // Resume58 gathers records whose byte 0x06 is nonzero, whose word 0x08 has at least
            // one 0xC00001 bit set, and whose bytes 0x0D and 0x0C are both zero. The input record
            // is not excluded. R0 counts and R2 walks the records.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089330);
            ctx.R3 = 0xc00001;
            ctx.R0 = 0;
            ctx.R2 = 0;
            ctx.R5 = 0xb0;
        Resume59: // 02089284
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089280, 7, true);
            Recomp.NoteBlock(ctx, 0x02089284);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02089284);
            ctx.R6 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208931C);
            ctx.R1 = 0x21a5ee8;
            uint m13 = ctx.R5 * ctx.R6;
            ctx.R6 = m13;
            ctx.R1 = ctx.R1 + ctx.R6;
            ctx.R6 = Memory.Read8(ctx.R1 + 0x6);
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020892AA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089280, 3, true);
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x8);
                uint t9 = ctx.R6 & ctx.R3;
                ctx.Z = t9 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020892AA, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02089280, 3, true);
                    ctx.R6 = Memory.Read8(ctx.R1 + 0xd);
                    ctx.Z = ctx.R6 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020892AA, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02089280, 1, true) + CPUTiming.FetchCycles(0x020892A0, 2, true);
                        ctx.R1 = Memory.Read8(ctx.R1 + 0xc);
                        ctx.Z = ctx.R1 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020892AA, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892A0, 3, true);
                            ctx.R1 = ctx.R0 << 2;
                            Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
                            ctx.R0 = ctx.R0 + 0x1;
                        }
                    }
                }
            }
        Resume60: // 020892AA
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892A0, 3, true);
            // Resume60 loops while R2 < 17, then calls FUN_02088E58 with the count already in R0.
            ctx.R2 = ctx.R2 + 0x1;
            {
            uint a = ctx.R2, b = 0x11; uint r = a - b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089284, true);
                goto Resume59;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892A0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E58, true);
            ctx.R14 = 0x020892B5;
            Recomp.PushActiveCall(0x020892B4);
            Funcs.FUN_02088E58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020892B4))
                return;
        Resume61: // 020892B4
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020892A0, 1, true);
            popSite = 0x020892B4;
            goto PopFrame;
        Resume62: // 020892B6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892A0, 4, true);
            // Resume62 sets R0 to the lookup byte for the input record's byte 0x0E, and R1 keeps
            // the table base for the loop. R5 counts and R3 walks the records. R6 is still the
            // input index on this path, so the input record can be excluded.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089318);
            ctx.R1 = 0x2107514;
            ctx.R5 = 0;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R7);
            ctx.R3 = 0;
        Resume63: // 020892BE
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892A0, 1, true) + CPUTiming.FetchCycles(0x020892C0, 7, true);
            Recomp.NoteBlock(ctx, 0x020892BE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020892BE);
            // A record needs a nonzero byte 0x06, must differ from the input index, and its lookup
            // byte must share a bit with R0. Byte 0x0D then chooses the store as in the other
            // scans, except that values 3 and 4 must also pass the check at Resume67.
            ctx.R2 = 0xb0;
            ctx.R7 = ctx.R3;
            uint m14 = ctx.R2 * ctx.R7;
            ctx.R7 = m14;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208931C);
            ctx.R2 = 0x21a5ee8;
            ctx.R2 = ctx.R2 + ctx.R7;
            ctx.R7 = Memory.Read8(ctx.R2 + 0x6);
            ctx.Z = ctx.R7 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208930C, true);
                goto Resume69;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892C0, 2, true);
            uint ds6 = ctx.R6 - ctx.R3;
            ctx.Z = ds6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208930C, true);
                goto Resume69;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892C0, 4, true);
            ctx.R7 = Memory.Read8(ctx.R2 + 0xe);
            ctx.R7 = Memory.Read8(ctx.R1 + ctx.R7);
            uint t10 = ctx.R7 & ctx.R0;
            ctx.Z = t10 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208930C, true);
                goto Resume69;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892C0, 3, true);
            ctx.R7 = Memory.Read8(ctx.R2 + 0xd);
            ctx.Z = ctx.R7 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020892EA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020892E0, 2, true);
                uint dv6 = ctx.R7 - 0x3;
                ctx.Z = dv6 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020892FE, true);
                    goto Resume67;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020892E0, 2, true);
                uint dv7 = ctx.R7 - 0x4;
                ctx.Z = dv7 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020892FE, true);
                    goto Resume67;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020892E0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208930C, true);
                goto Resume69;
            }
        Resume64: // 020892EA
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892E0, 3, true);
            ctx.R2 = Memory.Read8(ctx.R2 + 0xc);
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020892F6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020892E0, 3, true);
                ctx.R2 = ctx.R5 << 2;
                Memory.Write32(ctx.R4 + ctx.R2, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020892FC, true);
                goto Resume66;
            }
        Resume65: // 020892F6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892E0, 3, true);
            ctx.R7 = ctx.R3 + 0x4;
            ctx.R2 = ctx.R5 << 2;
            Memory.Write32(ctx.R4 + ctx.R2, ctx.R7);
        Resume66: // 020892FC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892E0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208930A, true);
            goto Resume68;
        Resume67: // 020892FE
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020892E0, 1, true) + CPUTiming.FetchCycles(0x02089300, 3, true);
            // Resume67 reads byte 0x43 of the record, because R2 still holds the record address.
            // The plain index is stored and counted only when that byte is zero; otherwise the
            // record is skipped.
            ctx.R2 = ctx.R2 + 0x43;
            ctx.R2 = Memory.Read8(ctx.R2);
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208930C, true);
                goto Resume69;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089300, 2, true);
            ctx.R2 = ctx.R5 << 2;
            Memory.Write32(ctx.R4 + ctx.R2, ctx.R3);
        Resume68: // 0208930A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089300, 1, true);
            ctx.R5 = ctx.R5 + 0x1;
        Resume69: // 0208930C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089300, 3, true);
            // Resume69 loops while R3 < 17. This scan ends directly in PopFrame, with no call to
            // FUN_02088E58. The list is filled, and R0 still holds the lookup byte loaded at
            // Resume62.
            ctx.R3 = ctx.R3 + 0x1;
            {
            uint a = ctx.R3, b = 0x11; uint r = a - b;
            ctx.N = (int)r < 0; ctx.Z = r == 0;
            ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020892BE, true);
                goto Resume63;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02089300, 1, true);
            popSite = 0x02089312;
            goto PopFrame;
        Resume70: // 02089314
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02089300, 2, true);
            // Resume70 serves selectors above 0x2C, and any table entry that points at this
            // address. It makes the input index list word 0 and leaves the rest of the list at -1.
            Memory.Write32(ctx.R4, ctx.R6);
            popSite = 0x02089316;
            goto PopFrame;
        PopFrame:
            uint spPop = ctx.R13;
            uint frame = spPop;
            // PopFrame reverses the prologue. Eight words from SP reload R1 through R7 and the
            // return PC, then SP grows by 0x20. R0 is never reloaded, so it carries the result
            // back to the caller.
            ctx.R1 = Memory.Read32(frame);
            ctx.R2 = Memory.Read32(frame + 0x4);
            ctx.R3 = Memory.Read32(frame + 0x8);
            ctx.R4 = Memory.Read32(frame + 0xc);
            ctx.R5 = Memory.Read32(frame + 0x10);
            ctx.R6 = Memory.Read32(frame + 0x14);
            ctx.R7 = Memory.Read32(frame + 0x18);
            uint pc = Memory.Read32(frame + 0x1c);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, false);
            ctx.R13 = spPop + 0x20;
            // Bit 0 of the popped PC tells JumpCycles whether the target is Thumb code.
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            // A popped PC equal to the entry R14 is an ordinary return. Any other value is treated
            // as a jump target, and an address that has a label in this method resumes there.
            if ((pc & ~1u) != return_addr)
            {
                switch (pc & ~1u)
                {
                    case 0x02088ED2: goto Resume0;
                    case 0x02088EEC: goto Resume1;
                    case 0x02088F54: goto Resume2;
                    case 0x02088F5C: goto Resume3;
                    case 0x02088F76: goto Resume4;
                    case 0x02088F82: goto Resume6;
                    case 0x02088F8A: goto Resume7;
                    case 0x02088FA8: goto Resume8;
                    case 0x02088FB6: goto Resume10;
                    case 0x02088FD8: goto Resume11;
                    case 0x02088FE0: goto Resume12;
                    case 0x02088FF2: goto Resume14;
                    case 0x0208902A: goto Resume16;
                    case 0x02089034: goto Resume17;
                    case 0x02089042: goto Resume19;
                    case 0x0208904A: goto Resume20;
                    case 0x02089080: goto Resume21;
                    case 0x0208908C: goto Resume22;
                    case 0x02089092: goto Resume23;
                    case 0x02089094: goto Resume24;
                    case 0x02089098: goto Resume25;
                    case 0x0208909A: goto Resume26;
                    case 0x020890A8: goto Resume28;
                    case 0x020890C6: goto Resume29;
                    case 0x020890F2: goto Resume31;
                    case 0x020890F8: goto Resume32;
                    case 0x02089102: goto Resume33;
                    case 0x02089128: goto Resume34;
                    case 0x02089134: goto Resume35;
                    case 0x0208913A: goto Resume36;
                    case 0x0208913C: goto Resume37;
                    case 0x02089140: goto Resume38;
                    case 0x02089142: goto Resume39;
                    case 0x02089150: goto Resume41;
                    case 0x02089172: goto Resume42;
                    case 0x020891D4: goto Resume44;
                    case 0x020891DC: goto Resume45;
                    case 0x020891E6: goto Resume46;
                    case 0x0208920C: goto Resume47;
                    case 0x02089218: goto Resume48;
                    case 0x0208921E: goto Resume49;
                    case 0x02089220: goto Resume50;
                    case 0x02089224: goto Resume51;
                    case 0x02089226: goto Resume52;
                    case 0x02089234: goto Resume54;
                    case 0x02089274: goto Resume57;
                    case 0x0208927C: goto Resume58;
                    case 0x02089284: goto Resume59;
                    case 0x020892AA: goto Resume60;
                    case 0x020892B6: goto Resume62;
                    case 0x020892BE: goto Resume63;
                    case 0x020892EA: goto Resume64;
                    case 0x020892F6: goto Resume65;
                    case 0x020892FC: goto Resume66;
                    case 0x020892FE: goto Resume67;
                    case 0x0208930A: goto Resume68;
                    case 0x0208930C: goto Resume69;
                    case 0x02089314: goto Resume70;
                }
                // The unsigned test covers 0x02088EC2 through 0x02089333. An address inside this
                // method that has no label throws JumpError naming popSite. Addresses below
                // 0x02088EC2 wrap around to large values and fail the test.
                if ((pc & ~1u) - 0x02088EC2 < 0x472)
                {
                    throw Recomp.JumpError("FUN_02088EC0", popSite, pc);
                }
                // Any other PC runs as an indirect jump. R14, read before that jump, and the
                // original return address are then passed to TailJump.
                uint tpc = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, tpc, return_addr);
            }
            // Bit 5 of the CPSR is the Thumb bit. The mask 0xffffffdf clears only that bit, and bit
            // 0 of the return address sets it again.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((pc & 1) << 5), 0xff);
        }
    }
}
