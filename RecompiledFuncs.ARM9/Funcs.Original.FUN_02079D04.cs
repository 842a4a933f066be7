/*
 * Runs one Thumb routine against the emulated CPU state in ctx. A loop over a switch on block
 * steps through it; the case labels are code addresses, and each step charges Scheduler.Cycles for
 * fetches, literal reads and branches. On entry the routine saves R4 to R7 and R14 on the emulated
 * stack, keeps the incoming R0 in R5 and parks R1 and R2 in frame slots. It then calls two
 * helpers, and the second one's result (kept in R4) is a record whose fields at offsets 80 to 92
 * one of the jump-table targets chosen by R5 fills. Next it picks a 176-byte record, scans a
 * 112-byte element and calls FUN_020971F4. Unless that call returns -1, it copies bytes into
 * record slots and zeroes two words. Every call is bracketed by PushActiveCall and PopActiveCall
 * and may end the method early while unwinding. A pending resume chooses the starting block
 * instead of the entry block.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0 to R2, and results leave through ctx registers and emulated
        /// memory. The C# method returns in one of three ways: at the exit block once the popped
        /// return address has been handled, early when a callee is unwinding and this method can't
        /// resume, or by a thrown SwitchError or JumpError.
        /// </summary>
        public static void FUN_02079D04(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(34053380);
            // This is the caller's return address with the Thumb bit cleared. The exit block
            // compares the popped PC against it to tell a plain return from a jump somewhere else.
            uint retAddr = ctx.R14 & ~1u;
            // Execution starts at the entry block unless a pending resume names one of the labels
            // tested below; the entry label itself is not among them.
            uint block = 34053380;
            // The candidates are tried in ascending order, and the first one TakePendingResume
            // accepts sets block. They are the labels that follow each call and the branch targets
            // inside the routine. If none is accepted, block keeps the entry label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34053398)) block = 34053398;
                else if (Recomp.TakePendingResume(34053414)) block = 34053414;
                else if (Recomp.TakePendingResume(34053422)) block = 34053422;
                else if (Recomp.TakePendingResume(34053452)) block = 34053452;
                else if (Recomp.TakePendingResume(34053478)) block = 34053478;
                else if (Recomp.TakePendingResume(34053510)) block = 34053510;
                else if (Recomp.TakePendingResume(34053528)) block = 34053528;
                else if (Recomp.TakePendingResume(34053538)) block = 34053538;
                else if (Recomp.TakePendingResume(34053548)) block = 34053548;
                else if (Recomp.TakePendingResume(34053594)) block = 34053594;
                else if (Recomp.TakePendingResume(34053622)) block = 34053622;
                else if (Recomp.TakePendingResume(34053664)) block = 34053664;
                else if (Recomp.TakePendingResume(34053674)) block = 34053674;
                else if (Recomp.TakePendingResume(34053690)) block = 34053690;
                else if (Recomp.TakePendingResume(34053694)) block = 34053694;
                else if (Recomp.TakePendingResume(34053700)) block = 34053700;
                else if (Recomp.TakePendingResume(34053722)) block = 34053722;
                else if (Recomp.TakePendingResume(34053724)) block = 34053724;
                else if (Recomp.TakePendingResume(34053754)) block = 34053754;
                else if (Recomp.TakePendingResume(34053766)) block = 34053766;
                else if (Recomp.TakePendingResume(34053770)) block = 34053770;
                else if (Recomp.TakePendingResume(34053772)) block = 34053772;
                else if (Recomp.TakePendingResume(34053788)) block = 34053788;
                else if (Recomp.TakePendingResume(34053796)) block = 34053796;
                else if (Recomp.TakePendingResume(34053800)) block = 34053800;
                else if (Recomp.TakePendingResume(34053816)) block = 34053816;
                else if (Recomp.TakePendingResume(34053878)) block = 34053878;
                else if (Recomp.TakePendingResume(34053904)) block = 34053904;
                else if (Recomp.TakePendingResume(34053908)) block = 34053908;
                else if (Recomp.TakePendingResume(34053920)) block = 34053920;
                else if (Recomp.TakePendingResume(34053928)) block = 34053928;
            }
            // Each case runs one basic block and sets block to its successor; break leaves the
            // switch and goes round the loop again. The method leaves only by a return at a call
            // site, a return at the exit block, or a thrown error.
            while (true)
            {
                switch (block)
                {
                    case 34053380:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053376, 9, true);
                        Recomp.NoteBlock(ctx, 34053380);
                        // Pending events are handled only here and at the scan-loop blocks
                        // 34053754 and 34053766. Long straight runs of blocks between them are not
                        // interrupted.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34053380);
                        var r13 = ctx.R13;
                        // This pushes R4 to R7 and LR as five words from SP-20 upward, lowest
                        // register at the lowest address. The exit block pops them in the same
                        // order, with the PC taken from the LR slot.
                        uint addr0 = r13 - 20;
                        Memory.Write32(addr0 + 0, ctx.R4);
                        Memory.Write32(addr0 + 4, ctx.R5);
                        Memory.Write32(addr0 + 8, ctx.R6);
                        Memory.Write32(addr0 + 12, ctx.R7);
                        Memory.Write32(addr0 + 16, ctx.R14);
                        // The cycle total is adjusted for the five stored words as one multi-word
                        // transfer.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 5, true);
                        // SP drops 20 for the saved registers and then 52 more for a local frame;
                        // the exit block adds both back. The frame slots are used as follows: sp+0
                        // is a stack argument, +4 and +8 hold the incoming R1 and R2, +12 a saved
                        // product, +16 a byte value, +20 and +36 buffers filled by FUN_0203C8C0,
                        // and +48 a zero word.
                        ctx.R13 = r13 - 20;
                        ctx.R13 = ctx.R13 - 52;
                        // This is a flag-setting copy of the incoming R0 into R5. R5 later selects
                        // the table word at 0x020EFC04, the jump-table case and the R5 == 1
                        // branch. Adding zero can never carry or overflow, so C and V both come
                        // out false.
                        uint rn5 = (uint)(ctx.R0);
                        uint op5 = (uint)(0);
                        uint rd5 = (uint)(rn5 + op5);
                        ctx.C = rd5 < rn5;
                        ctx.V = (int)((rn5 ^ rd5) & (op5 ^ rd5)) < 0;
                        ctx.R5 = (uint)(rd5);
                        { uint _v = (uint)(0); ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R0 = _v; };
                        // R0 has just been set to 0; it is both the argument to FUN_0207929C and
                        // the value stored at sp+48. The incoming R1 and R2 are parked in the
                        // frame, and the routine reloads sp+4 as the first argument to
                        // FUN_020971F4 and sp+8 as the address zeroed at block 34053908.
                        Memory.Write32(ctx.R13 + 4, ctx.R1);
                        Memory.Write32(ctx.R13 + 8, ctx.R2);
                        Memory.Write32(ctx.R13 + 48, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34050716, /*thumb*/ true);
                        // R14 is the label of the next block plus one for Thumb state, so the
                        // callee's return lands on block 34053398.
                        ctx.R14 = 34053399; // 0x02079D17
                        Recomp.PushActiveCall(34053398);
                        Funcs.FUN_0207929C(ctx);
                        Recomp.PopActiveCall();
                        // If the callee is unwinding and TryResumeAt does not claim this label,
                        // the method returns at once. The rest of the routine, including the
                        // register pop at the exit block, is then left undone.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053398)) return;
                        block = 34053398;
                        break;
                    case 34053398:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053376, 5, true) + CPUTiming.FetchCycles(34053408, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053932);
                        // Both constants are literal-pool loads, each charged by ReadWordCycles at
                        // its pool address.
                        ctx.R0 = (uint)(0x0219E200);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053936);
                        ctx.R2 = (uint)(0x020EFC04);
                        rn5 = (uint)(ctx.R5);
                        op5 = (uint)(2);
                        // R3 = R5 * 4, a word index. C takes bit 30 of R5, which is the last bit
                        // shifted out by a two-place left shift.
                        rd5 = (uint)(rn5 << (int)op5);
                        ctx.C = (ctx.R5 & 0x40000000u) != 0;
                        ctx.R3 = (uint)(rd5);
                        // R0 is the word at 0x0219E200, and R2 is entry R5 of the word table at
                        // 0x020EFC04. For example, R5 = 3 reads 0x020EFC10.
                        ctx.R0 = Loads.Word(ctx.R0);
                        ctx.R2 = Loads.Word((uint)(ctx.R2 + ctx.R3));
                        rn5 = (uint)(0);
                        op5 = (uint)(1);
                        // R1 = 1, built as 0 + 1 so that N and Z are set from it; the next call
                        // receives it as its second argument.
                        rd5 = (uint)(rn5 + op5);
                        ctx.N = (int)rd5 < 0;
                        ctx.Z = rd5 == 0;
                        ctx.R1 = (uint)(rd5);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33996564, /*thumb*/ true);
                        ctx.R14 = 34053415; // 0x02079D27
                        Recomp.PushActiveCall(34053414);
                        Funcs.FUN_0206BF14(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053414)) return;
                        block = 34053414;
                        break;
                    case 34053414:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053408, 3, true);
                        // The FUN_0206BF14 result is held in R4 as the record pointer whose fields
                        // at +80 to +92 the table targets write.
                        ctx.R4 = (uint)(ctx.R0);
                        uint rn21 = (uint)(ctx.R5);
                        uint op21 = (uint)(5);
                        // This is an unsigned compare of R5 with 5, taking the table branch when C
                        // is clear or Z is set, that is when R5 <= 5. R5 = 5 sets Z and uses the
                        // table. R5 = 6 sets C without Z and goes straight to 34053700. A negative
                        // incoming R0 is a huge unsigned value and also skips the table.
                        uint rd21 = (uint)(rn21 - op21);
                        ctx.Z = rd21 == 0;
                        ctx.C = (rn21) >= (op21);
                        uint cond21 = (uint)(!ctx.C || ctx.Z ? 1 : 0);
                        if (cond21 != 0)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053422, /*thumb*/ true);
                            block = 34053422;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053408, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053700, /*thumb*/ true);
                        block = 34053700;
                        break;
                    case 34053422:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053408, 9, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053940);
                        // The R6, R1 and R0 loaded here stay live into the table targets.
                        // 34053510, 34053548 and 34053622 use R1 as a pointer to the index word
                        // and R0 as a halfword table base, and 34053674 and 34053694 rely on R6.
                        ctx.R6 = (uint)(0x021A47F0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053944);
                        ctx.R1 = (uint)(0x021A5CB0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053948);
                        ctx.R0 = (uint)(0x021A5EEA);
                        rn5 = (uint)(ctx.R5);
                        op5 = (uint)(ctx.R5);
                        // These steps read a sign-extended halfword offset: R2 = R5 * 2 +
                        // 34053434, then +6, so entry R5 sits at 34053440 + 2 * R5. The left shift
                        // by 16 followed by an arithmetic right shift sign-extends it.
                        rd5 = (uint)(rn5 + op5);
                        ctx.V = (int)((rn5 ^ rd5) & (op5 ^ rd5)) < 0;
                        ctx.R2 = (uint)(rd5);
                        ctx.R2 = (uint)(ctx.R2 + 34053434);
                        ctx.R2 = Loads.Halfword((uint)(ctx.R2 + 6));
                        ctx.R2 = (uint)(ctx.R2 << 16);
                        ctx.R2 = (uint)((int)ctx.R2 >> 16);
                        uint rn36 = (uint)(34053442);
                        uint op36 = (uint)(ctx.R2);
                        // The target is 34053442 plus the offset. For example, an offset of 10
                        // gives 34053452 and one of 258 gives 34053700.
                        uint rd36 = (uint)(rn36 + op36);
                        uint addr36 = (uint)(rd36);
                        Scheduler.Cycles += CPUTiming.JumpCycles(addr36, /*thumb*/ true);
                        // Only the six listed addresses are accepted, with the Thumb bit masked
                        // off. Any other computed target throws SwitchError, naming this function
                        // and the branch address.
                        switch(addr36 & ~1u)
                        {
                            case 34053452: block = 34053452; break;
                            case 34053510: block = 34053510; break;
                            case 34053548: block = 34053548; break;
                            case 34053622: block = 34053622; break;
                            case 34053674: block = 34053674; break;
                            case 34053700: block = 34053700; break;
                            default: throw Recomp.SwitchError("FUN_02079D04", 34053438, addr36);
                        }
                        break;
                    case 34053452:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053440, 10, true) + CPUTiming.FetchCycles(34053472, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053940);
                        ctx.R7 = (uint)(0x021A47F0);
                        // The index is (word[+40] * 9 + word[+48]) * 16 into 16-byte entries; R1
                        // << 3 plus R1 is the times-9 step. For example, word[+40] = 1 and
                        // word[+48] = 2 give 11 * 16 = 176.
                        ctx.R1 = Loads.Word((uint)(ctx.R7 + 40));
                        ctx.R2 = Loads.Word((uint)(ctx.R7 + 48));
                        ctx.R0 = (uint)(ctx.R1 << 3);
                        ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                        ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                        ctx.R1 = (uint)(ctx.R0 << 4);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053952);
                        ctx.R0 = (uint)(0x021A4A08);
                        // R6 = offset 0 of that entry, with 0x021A4A08 as the entry base.
                        ctx.R6 = Loads.Word((uint)(ctx.R0 + ctx.R1));
                        // FUN_0203C8C0 is called with R0 = the frame buffer at sp+36 and R1 = R6.
                        // The add-zero copy sets N and Z from R6 and clears C and V.
                        ctx.R0 = (uint)(ctx.R13 + 36);
                        uint rn109 = (uint)(ctx.R6);
                        uint op109 = (uint)(0);
                        uint rd109 = (uint)(rn109 + op109);
                        ctx.N = (int)rd109 < 0;
                        ctx.Z = rd109 == 0;
                        ctx.C = (rd109) < (rn109);
                        ctx.V = (int)((rn109 ^ rd109) & (op109 ^ rd109)) < 0;
                        ctx.R1 = (uint)(rd109);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33802432, /*thumb*/ true);
                        ctx.R14 = 34053479; // 0x02079D67
                        Recomp.PushActiveCall(34053478);
                        Funcs.FUN_0203C8C0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053478)) return;
                        block = 34053478;
                        break;
                    case 34053478:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053472, 13, true) + CPUTiming.FetchCycles(34053504, 3, true);
                        ctx.R0 = (uint)(ctx.R13 + 16);
                        // sp+16 + 22 is sp+38, which is byte 2 of the sp+36 buffer the call
                        // filled.
                        ctx.R0 = Memory.Read8((uint)(ctx.R0 + 22));
                        // The record gets that byte at +80 and the entry word R6 at +84.
                        Memory.Write32(ctx.R4 + 80, ctx.R0);
                        Memory.Write32(ctx.R4 + 84, ctx.R6);
                        // R1 and R2 are not relied on after the call, so the index is rebuilt from
                        // the same two words. R7 is relied on to still hold 0x021A47F0.
                        ctx.R1 = Loads.Word((uint)(ctx.R7 + 40));
                        ctx.R2 = Loads.Word((uint)(ctx.R7 + 48));
                        ctx.R0 = (uint)(ctx.R1 << 3);
                        ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                        ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                        ctx.R1 = (uint)(ctx.R0 << 4);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053956);
                        // 0x021A4A10 is 8 bytes past the entry base, so this reads offset 8 of the
                        // same 16-byte entry into record field +88.
                        ctx.R0 = (uint)(0x021A4A10);
                        ctx.R0 = Loads.Word((uint)(ctx.R0 + ctx.R1));
                        Memory.Write32(ctx.R4 + 88, ctx.R0);
                        ctx.R0 = (uint)(0);
                        // This clears the byte at 0x021A47F2, which block 34053800 later passes to
                        // FUN_020971F4 as its stack argument.
                        Memory.Write8(ctx.R7 + 2, (byte)(ctx.R0));
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053700, /*thumb*/ true);
                        block = 34053700;
                        break;
                    case 34053510:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053504, 9, true);
                        // R1 still points at 0x021A5CB0 from block 34053422, and the word there,
                        // n, picks a 176-byte record.
                        ctx.R2 = Loads.Word(ctx.R1);
                        ctx.R1 = (uint)(176);
                        uint rn165 = (uint)(ctx.R2);
                        uint op165 = (uint)(0);
                        uint rd165 = (uint)(rn165 + op165);
                        ctx.C = (rd165) < (rn165);
                        ctx.V = (int)((rn165 ^ rd165) & (op165 ^ rd165)) < 0;
                        ctx.R3 = (uint)(rd165);
                        uint rn167 = (uint)(ctx.R1);
                        uint op167 = (uint)(ctx.R3);
                        // R3 = n * 176 through a flag-setting copy and a multiply; for example, n
                        // = 2 gives 352.
                        uint rd167 = (uint)(rn167 * op167);
                        ctx.R3 = (uint)(rd167);
                        { uint _v = (uint)(rd167); ctx.N = (int)_v < 0; ctx.Z = _v == 0; };
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053960);
                        ctx.R1 = (uint)(0x021A5F16);
                        // These read signed halfwords at 0x021A5EEA + n * 176 and 0x021A5F16 + n *
                        // 176. Counting from 0x021A5EE8, the base other blocks use, those are
                        // offsets 2 and 46 of record n.
                        ctx.R0 = Loads.SignedHalfword((uint)(ctx.R0 + ctx.R3));
                        ctx.R1 = Loads.SignedHalfword((uint)(ctx.R1 + ctx.R3));
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053244, /*thumb*/ true);
                        ctx.R14 = 34053529; // 0x02079D99
                        Recomp.PushActiveCall(34053528);
                        Funcs.FUN_02079C7C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053528)) return;
                        block = 34053528;
                        break;
                    case 34053528:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053504, 4, true) + CPUTiming.FetchCycles(34053536, 1, true);
                        // The FUN_02079C7C result is kept in R6 and passed, together with the
                        // sp+20 buffer, to FUN_0203C8C0.
                        ctx.R6 = (uint)(ctx.R0);
                        ctx.R0 = (uint)(ctx.R13 + 20);
                        uint rn180 = (uint)(ctx.R6);
                        uint op180 = (uint)(0);
                        uint rd180 = (uint)(rn180 + op180);
                        ctx.N = (int)rd180 < 0;
                        ctx.Z = rd180 == 0;
                        ctx.C = (rd180) < (rn180);
                        ctx.V = (int)((rn180 ^ rd180) & (op180 ^ rd180)) < 0;
                        ctx.R1 = (uint)(rd180);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33802432, /*thumb*/ true);
                        ctx.R14 = 34053539; // 0x02079DA3
                        Recomp.PushActiveCall(34053538);
                        Funcs.FUN_0203C8C0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053538)) return;
                        block = 34053538;
                        break;
                    case 34053538:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053536, 5, true);
                        ctx.R0 = (uint)(ctx.R13 + 16);
                        // sp+16 + 6 is sp+22, byte 2 of the sp+20 buffer; it goes to record +80,
                        // and the FUN_02079C7C result goes to +84. This is the one table target
                        // that reaches 34053700 without clearing the 0x021A47F2 byte.
                        ctx.R0 = Memory.Read8((uint)(ctx.R0 + 6));
                        Memory.Write32(ctx.R4 + 80, ctx.R0);
                        Memory.Write32(ctx.R4 + 84, ctx.R6);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053700, /*thumb*/ true);
                        block = 34053700;
                        break;
                    case 34053548:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053536, 10, true) + CPUTiming.FetchCycles(34053568, 13, true);
                        ctx.R1 = Loads.Word(ctx.R1);
                        ctx.R7 = (uint)(176);
                        // With n the word at 0x021A5CB0, R3 = (n + 4) * 176 selects the record
                        // four slots on. For example, n = 1 gives 880.
                        ctx.R2 = (uint)(ctx.R1 + 4);
                        ctx.R3 = (uint)(ctx.R2);
                        uint rn204 = (uint)(ctx.R7);
                        uint op204 = (uint)(ctx.R3);
                        uint rd204 = (uint)(rn204 * op204);
                        ctx.R3 = (uint)(rd204);
                        // R2 is the signed halfword at offset 2 of record n + 4.
                        ctx.R2 = Loads.SignedHalfword((uint)(ctx.R0 + ctx.R3));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053964);
                        ctx.R0 = (uint)(598);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053968);
                        ctx.R6 = (uint)(0x021A1B8C);
                        uint rn216 = (uint)(ctx.R2);
                        uint op216 = (uint)(ctx.R0);
                        uint rd216 = (uint)(rn216 * op216);
                        ctx.R0 = (uint)(rd216);
                        // R6 = 0x021A1B8C + that halfword * 598, a 598-byte stride. For example, a
                        // halfword of 3 lands 1794 bytes past the base.
                        ctx.R6 = (uint)(ctx.R6 + ctx.R0);
                        ctx.R2 = (uint)(ctx.R1);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053960);
                        ctx.R0 = (uint)(0x021A5F16);
                        uint rn221 = (uint)(ctx.R7);
                        uint op221 = (uint)(ctx.R2);
                        uint rd221 = (uint)(rn221 * op221);
                        ctx.R2 = (uint)(rd221);
                        // R1 is the signed halfword at offset 46 of record n itself (0x021A5F16 +
                        // n * 176).
                        ctx.R1 = Loads.SignedHalfword((uint)(ctx.R0 + ctx.R2));
                        ctx.R0 = (uint)(20);
                        uint rn229 = (uint)(ctx.R1);
                        uint op229 = (uint)(ctx.R0);
                        uint rd229 = (uint)(rn229 * op229);
                        ctx.R0 = (uint)(rd229);
                        // R1 * 20 is stored at sp+12, and block 34053594 reloads it from there
                        // after the call rather than relying on R0.
                        Memory.Write32(ctx.R13 + 12, ctx.R0);
                        ctx.R0 = (uint)(ctx.R6 + ctx.R0);
                        // R7 is the halfword at R6 + R1 * 20 + 20; it is handed to FUN_0203C8C0
                        // along with the sp+20 buffer.
                        ctx.R7 = Loads.Halfword((uint)(ctx.R0 + 20));
                        ctx.R0 = (uint)(ctx.R13 + 20);
                        uint rn237 = (uint)(ctx.R7);
                        uint op237 = (uint)(0);
                        uint rd237 = (uint)(rn237 + op237);
                        ctx.N = (int)rd237 < 0;
                        ctx.Z = rd237 == 0;
                        ctx.C = (rd237) < (rn237);
                        ctx.V = (int)((rn237 ^ rd237) & (op237 ^ rd237)) < 0;
                        ctx.R1 = (uint)(rd237);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33802432, /*thumb*/ true);
                        ctx.R14 = 34053595; // 0x02079DDB
                        Recomp.PushActiveCall(34053594);
                        Funcs.FUN_0203C8C0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053594)) return;
                        block = 34053594;
                        break;
                    case 34053594:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053568, 3, true) + CPUTiming.FetchCycles(34053600, 11, true);
                        ctx.R0 = (uint)(ctx.R13 + 16);
                        // Byte 2 of the sp+20 buffer is read again for field +80.
                        ctx.R0 = Memory.Read8((uint)(ctx.R0 + 6));
                        Memory.Write32(ctx.R4 + 80, ctx.R0);
                        ctx.R0 = Loads.Word((uint)(ctx.R13 + 12));
                        // Using element R6 + the saved R1 * 20, field +84 gets R7, +88 gets the
                        // byte at element +28 and +92 gets the halfword at element +34.
                        Memory.Write32(ctx.R4 + 84, ctx.R7);
                        ctx.R1 = (uint)(ctx.R6 + ctx.R0);
                        ctx.R0 = Memory.Read8((uint)(ctx.R1 + 28));
                        Memory.Write32(ctx.R4 + 88, ctx.R0);
                        ctx.R0 = Loads.Halfword((uint)(ctx.R1 + 34));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053940);
                        ctx.R1 = (uint)(0x021A47F0);
                        Memory.Write32(ctx.R4 + 92, ctx.R0);
                        ctx.R0 = (uint)(0);
                        // This clears the 0x021A47F2 byte, as 34053452 and 34053694 also do.
                        Memory.Write8(ctx.R1 + 2, (byte)(ctx.R0));
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053700, /*thumb*/ true);
                        block = 34053700;
                        break;
                    case 34053622:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053600, 5, true) + CPUTiming.FetchCycles(34053632, 16, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053940);
                        ctx.R6 = (uint)(0x021A47F0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053952);
                        ctx.R7 = (uint)(0x021A4A08);
                        // Here the entry index is word[+48] * 16 alone, without the word[+40] * 9
                        // term used at 34053452. Fields +80 and +84 take offsets 0 and 8 of that
                        // entry.
                        ctx.R2 = Loads.Word((uint)(ctx.R6 + 48));
                        ctx.R2 = (uint)(ctx.R2 << 4);
                        ctx.R2 = Loads.Word((uint)(ctx.R7 + ctx.R2));
                        Memory.Write32(ctx.R4 + 80, ctx.R2);
                        ctx.R2 = Loads.Word((uint)(ctx.R6 + 48));
                        ctx.R3 = (uint)(ctx.R2 << 4);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053956);
                        ctx.R2 = (uint)(0x021A4A10);
                        ctx.R2 = Loads.Word((uint)(ctx.R2 + ctx.R3));
                        Memory.Write32(ctx.R4 + 84, ctx.R2);
                        ctx.R2 = Loads.Word(ctx.R1);
                        ctx.R1 = (uint)(176);
                        uint rn283 = (uint)(ctx.R2);
                        uint op283 = (uint)(ctx.R1);
                        uint rd283 = (uint)(rn283 * op283);
                        ctx.R1 = (uint)(rd283);
                        // R0 is the signed halfword at offset 2 of record n; R0 still holds
                        // 0x021A5EEA and R1 held 0x021A5CB0, both from block 34053422.
                        ctx.R0 = Loads.SignedHalfword((uint)(ctx.R0 + ctx.R1));
                        ctx.R1 = Loads.Word((uint)(ctx.R6 + 48));
                        uint rd298 = (uint)(ctx.R1 << 4);
                        { uint _v = rd298; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x10000000u) != 0; };
                        ctx.R2 = (uint)(rd298);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053972);
                        ctx.R1 = (uint)(0x021A4A0C);
                        // R1 is offset 4 of the entry (0x021A4A0C). In the flag update, C gets bit
                        // 28 of the loaded word, the last bit shifted out by a four-place shift.
                        ctx.R1 = Loads.Word((uint)(ctx.R1 + ctx.R2));
                        Scheduler.Cycles += CPUTiming.JumpCycles(34040484, /*thumb*/ true);
                        ctx.R14 = 34053665; // 0x02079E21
                        Recomp.PushActiveCall(34053664);
                        Funcs.FUN_02076AA4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053664)) return;
                        block = 34053664;
                        break;
                    case 34053664:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053664, 5, true);
                        // The FUN_02076AA4 result goes to field +88, and R0 becomes entry offset 0
                        // again as the argument for FUN_0207966C. R6 and R7 are relied on to still
                        // hold 0x021A47F0 and 0x021A4A08.
                        Memory.Write32(ctx.R4 + 88, ctx.R0);
                        ctx.R0 = Loads.Word((uint)(ctx.R6 + 48));
                        uint rd315 = (uint)(ctx.R0 << 4);
                        { uint _v = rd315; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R0 & 0x10000000u) != 0; };
                        ctx.R0 = (uint)(rd315);
                        ctx.R0 = Loads.Word((uint)(ctx.R7 + ctx.R0));
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053690, /*thumb*/ true);
                        block = 34053690;
                        break;
                    case 34053674:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053664, 8, true);
                        // This path fills only field +80 from entry offset 0 and reloads the same
                        // word as the argument. It falls into 34053690 without a branch charge,
                        // with R6 still 0x021A47F0 from block 34053422.
                        ctx.R0 = Loads.Word((uint)(ctx.R6 + 48));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053952);
                        ctx.R1 = (uint)(0x021A4A08);
                        ctx.R0 = (uint)(ctx.R0 << 4);
                        ctx.R0 = Loads.Word((uint)(ctx.R1 + ctx.R0));
                        Memory.Write32(ctx.R4 + 80, ctx.R0);
                        ctx.R0 = Loads.Word((uint)(ctx.R6 + 48));
                        uint rd324 = (uint)(ctx.R0 << 4);
                        { uint _v = rd324; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R0 & 0x10000000u) != 0; };
                        ctx.R0 = (uint)(rd324);
                        ctx.R0 = Loads.Word((uint)(ctx.R1 + ctx.R0));
                        block = 34053690;
                        break;
                    case 34053690:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053664, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34051692, /*thumb*/ true);
                        ctx.R14 = 34053695; // 0x02079E3F
                        Recomp.PushActiveCall(34053694);
                        // FUN_0207966C is called with R0 = offset 0 of the current entry.
                        Funcs.FUN_0207966C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053694)) return;
                        block = 34053694;
                        break;
                    case 34053694:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053664, 1, true) + CPUTiming.FetchCycles(34053696, 2, true);
                        // The result goes to field +92. R6 is 0x021A47F0 on both routes in, so
                        // this clears 0x021A47F2.
                        Memory.Write32(ctx.R4 + 92, ctx.R0);
                        ctx.R0 = (uint)(0);
                        Memory.Write8(ctx.R6 + 2, (byte)(ctx.R0));
                        block = 34053700;
                        break;
                    case 34053700:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053696, 9, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053944);
                        ctx.R6 = (uint)(0x021A5CB0);
                        ctx.R1 = (uint)(176);
                        // Every path from the first two calls joins here. n = word at 0x021A5CB0,
                        // R1 = n * 176, and R2 = byte at offset 12 of record n (0x021A5EF4).
                        ctx.R0 = Loads.Word(ctx.R6);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053976);
                        ctx.R2 = (uint)(0x021A5EF4);
                        uint rn351 = (uint)(ctx.R0);
                        uint op351 = (uint)(ctx.R1);
                        uint rd351 = (uint)(rn351 * op351);
                        ctx.R1 = (uint)(rd351);
                        ctx.R2 = Memory.Read8((uint)(ctx.R2 + ctx.R1));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053940);
                        // From here on R4 no longer points at the record: it holds 0x021A47F0.
                        ctx.R4 = (uint)(0x021A47F0);
                        uint rn364 = (uint)(ctx.R2);
                        uint op364 = (uint)(0);
                        uint rd364 = (uint)(rn364 - op364);
                        ctx.Z = rd364 == 0;
                        uint cond364 = (uint)(ctx.Z ? 1 : 0);
                        // A nonzero flag byte sets R2 = 4 at 34053722, and a zero byte sets R2 =
                        // 0. Either way the result chooses between record n and record n + 4 for
                        // the next read.
                        if (cond364 == 0)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053722, /*thumb*/ true);
                            block = 34053722;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053696, 2, true);
                        ctx.R2 = (uint)(0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053724, /*thumb*/ true);
                        block = 34053724;
                        break;
                    case 34053722:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053696, 1, true);
                        ctx.R2 = (uint)(4);
                        block = 34053724;
                        break;
                    case 34053724:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053696, 2, true) + CPUTiming.FetchCycles(34053728, 13, true);
                        ctx.R2 = (uint)(ctx.R0 + ctx.R2);
                        ctx.R3 = (uint)(ctx.R2);
                        ctx.R0 = (uint)(176);
                        uint rn368 = (uint)(ctx.R0);
                        uint op368 = (uint)(ctx.R3);
                        // R3 = (n + R2) * 176. For example, n = 1 with the flag set gives 5 * 176
                        // = 880.
                        uint rd368 = (uint)(rn368 * op368);
                        ctx.R3 = (uint)(rd368);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053980);
                        ctx.R0 = (uint)(0x021A5EE8);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053948);
                        ctx.R2 = (uint)(0x021A5EEA);
                        // The byte at offset 0 of the chosen record goes to sp+16, whose address
                        // is later handed to FUN_020971F4. R2, however, reads offset 2 of record n
                        // itself, because R1 still holds n * 176.
                        ctx.R0 = Memory.Read8((uint)(ctx.R0 + ctx.R3));
                        ctx.R2 = Loads.SignedHalfword((uint)(ctx.R2 + ctx.R1));
                        ctx.R1 = (uint)(112);
                        Memory.Write32(ctx.R13 + 16, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053984);
                        ctx.R0 = (uint)(0x021A0BCC);
                        uint rn387 = (uint)(ctx.R2);
                        uint op387 = (uint)(ctx.R1);
                        uint rd387 = (uint)(rn387 * op387);
                        ctx.R1 = (uint)(rd387);
                        // R1 = 0x021A0BCC + that halfword * 112, the base of a 112-byte element
                        // scanned below. R0 = 0 starts the scan counter i.
                        ctx.R1 = (uint)(ctx.R0 + ctx.R1);
                        ctx.R0 = (uint)(0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053772, /*thumb*/ true);
                        block = 34053772;
                        break;
                    case 34053754:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053728, 3, true) + CPUTiming.FetchCycles(34053760, 3, true);
                        Recomp.NoteBlock(ctx, 34053754);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34053754);
                        // This is the scan body: R2 = the byte at R1 + 58 + 2 * i, so i = 0 to 8
                        // reads offsets 58 through 74 in steps of 2.
                        ctx.R2 = (uint)(ctx.R0 << 1);
                        ctx.R2 = (uint)(ctx.R1 + ctx.R2);
                        ctx.R2 = (uint)(ctx.R2 + 58);
                        ctx.R2 = Memory.Read8(ctx.R2);
                        uint rn401 = (uint)(ctx.R2);
                        uint op401 = (uint)(9);
                        uint rd401 = (uint)(rn401 - op401);
                        ctx.Z = rd401 == 0;
                        ctx.C = (rn401) >= (op401);
                        ctx.V = (int)((rn401 ^ op401) & (rn401 ^ rd401)) < 0;
                        uint cond401 = (uint)(ctx.Z ? 1 : 0);
                        // A byte equal to 9 ends the scan through 34053766 with R3 = 1; any other
                        // byte steps i at 34053770.
                        if (cond401 == 0)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053770, /*thumb*/ true);
                            block = 34053770;
                            break;
                        }
                        block = 34053766;
                        break;
                    case 34053766:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053760, 2, true);
                        Recomp.NoteBlock(ctx, 34053766);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34053766);
                        { uint _v = (uint)(1); ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R3 = _v; };
                        // R3 was just set to 1, and it becomes the fourth argument to
                        // FUN_020971F4.
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053800, /*thumb*/ true);
                        block = 34053800;
                        break;
                    case 34053770:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053760, 1, true);
                        ctx.R0 = (uint)(ctx.R0 + 1);
                        block = 34053772;
                        break;
                    case 34053772:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053760, 2, true);
                        uint rn415 = (uint)(ctx.R0);
                        uint op415 = (uint)(9);
                        uint rd415 = (uint)(rn415 - op415);
                        ctx.N = (int)rd415 < 0;
                        ctx.V = (int)((rn415 ^ op415) & (rn415 ^ rd415)) < 0;
                        // The loop continues while i < 9 as a signed test (N != V). Since i starts
                        // at 0, the body runs at most nine times.
                        uint cond415 = (uint)(ctx.N != ctx.V ? 1 : 0);
                        if (cond415 != 0)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053754, /*thumb*/ true);
                            block = 34053754;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053760, 5, true);
                        // When no byte matched, R1 = the halfword at element +56 and R0 = 134 << 2
                        // = 536. A halfword of 536 also gives R3 = 1.
                        ctx.R1 = Loads.Halfword((uint)(ctx.R1 + 56));
                        ctx.R0 = (uint)(134);
                        ctx.R0 = (uint)(ctx.R0 << 2);
                        uint rn425 = (uint)(ctx.R1);
                        uint op425 = (uint)(ctx.R0);
                        uint rd425 = (uint)(rn425 - op425);
                        ctx.Z = rd425 == 0;
                        ctx.C = (rn425) >= (op425);
                        ctx.V = (int)((rn425 ^ op425) & (rn425 ^ rd425)) < 0;
                        uint cond427 = (uint)(ctx.Z ? 1 : 0);
                        if (cond427 == 0)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053788, /*thumb*/ true);
                            block = 34053788;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053760, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053766, /*thumb*/ true);
                        block = 34053766;
                        break;
                    case 34053788:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053760, 2, true) + CPUTiming.FetchCycles(34053792, 1, true);
                        // R0 becomes 537, so a halfword of 536 or 537 gives R3 = 1. Any other
                        // value falls to 34053796.
                        ctx.R0 = (uint)(ctx.R0 + 1);
                        rn425 = (uint)(ctx.R1);
                        op425 = (uint)(ctx.R0);
                        rd425 = (uint)(rn425 - op425);
                        ctx.N = (int)rd425 < 0;
                        ctx.Z = rd425 == 0;
                        ctx.C = (rn425) >= (op425);
                        ctx.V = (int)((rn425 ^ op425) & (rn425 ^ rd425)) < 0;
                        uint cond443 = (uint)(ctx.Z ? 1 : 0);
                        if (cond443 == 0)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053796, /*thumb*/ true);
                            block = 34053796;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053792, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053766, /*thumb*/ true);
                        block = 34053766;
                        break;
                    case 34053796:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053792, 2, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053988);
                        ctx.R0 = (uint)(0x021A5CA0);
                        // Otherwise R3 is the byte at 0x021A5CA0.
                        ctx.R3 = Memory.Read8(ctx.R0);
                        block = 34053800;
                        break;
                    case 34053800:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053792, 8, true);
                        ctx.R0 = Memory.Read8((uint)(ctx.R4 + 2));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053932);
                        ctx.R1 = (uint)(0x0219E200);
                        ctx.R2 = (uint)(ctx.R13 + 16);
                        // These set up the arguments for FUN_020971F4: R0 = the incoming R1 from
                        // sp+4, R1 = the word at 0x0219E200, R2 = the address sp+16 and R3 from
                        // the scan. The 0x021A47F2 byte is stored at sp+0 as the fifth,
                        // stack-passed argument.
                        Memory.Write32(ctx.R13 + 0, ctx.R0);
                        ctx.R0 = Loads.Word((uint)(ctx.R13 + 4));
                        ctx.R1 = Loads.Word(ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34173428, /*thumb*/ true);
                        ctx.R14 = 34053817; // 0x02079EB9
                        Recomp.PushActiveCall(34053816);
                        Funcs.FUN_020971F4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053816)) return;
                        block = 34053816;
                        break;
                    case 34053816:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053792, 4, true);
                        ctx.R1 = (uint)(0);
                        ctx.R1 = (uint)(~(ctx.R1));
                        uint rn469 = (uint)(ctx.R0);
                        uint op469 = (uint)(ctx.R1);
                        uint rd469 = (uint)(rn469 - op469);
                        ctx.Z = rd469 == 0;
                        ctx.C = (rn469) >= (op469);
                        ctx.V = (int)((rn469 ^ op469) & (rn469 ^ rd469)) < 0;
                        uint cond469 = (uint)(ctx.Z ? 1 : 0);
                        // A result of -1 (0xFFFFFFFF, built as ~0) skips all the copying and goes
                        // to 34053920.
                        if (cond469 != 0)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053920, /*thumb*/ true);
                            block = 34053920;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053824, 16, true) + CPUTiming.FetchCycles(34053856, 1, true);
                        ctx.R3 = Loads.Word(ctx.R6);
                        ctx.R1 = (uint)(ctx.R0);
                        ctx.R2 = (uint)(176);
                        ctx.R0 = (uint)(ctx.R3);
                        uint rn474 = (uint)(ctx.R2);
                        uint op474 = (uint)(ctx.R1);
                        // Taking m as the result and n as the current index word, R1 = m * 176 and
                        // R0 = n * 176.
                        uint rd474 = (uint)(rn474 * op474);
                        ctx.R1 = (uint)(rd474);
                        uint rn475 = (uint)(ctx.R2);
                        uint op475 = (uint)(ctx.R0);
                        uint rd475 = (uint)(rn475 * op475);
                        ctx.R0 = (uint)(rd475);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053980);
                        ctx.R2 = (uint)(0x021A5EE8);
                        ctx.R4 = Memory.Read8((uint)(ctx.R2 + ctx.R1));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053992);
                        ctx.R2 = (uint)(0x021A5F25);
                        // The byte at offset 0 of record m is written to offset 61 of record n
                        // (0x021A5F25 is 0x021A5EE8 + 61).
                        Memory.Write8(ctx.R2 + ctx.R0, (byte)(ctx.R4));
                        ctx.R2 = Loads.Word((uint)(ctx.R13 + 16));
                        ctx.R4 = (uint)(ctx.R2 << 24);
                        // Shifting left 24 and then logically right 24 keeps only the low byte of
                        // the sp+16 word. That byte goes to offset 62 of record n.
                        ctx.R7 = (uint)(ctx.R4 >> 24);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053996);
                        ctx.R4 = (uint)(0x021A5F26);
                        uint rn484 = (uint)(ctx.R5);
                        uint op484 = (uint)(1);
                        uint rd484 = (uint)(rn484 - op484);
                        ctx.Z = rd484 == 0;
                        Memory.Write8(ctx.R4 + ctx.R0, (byte)(ctx.R7));
                        uint cond484 = (uint)(ctx.Z ? 1 : 0);
                        // Only when the incoming R0 (R5) was 1 is the extra write into the
                        // 112-byte element made.
                        if (cond484 == 0)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053878, /*thumb*/ true);
                            block = 34053878;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053856, 10, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053948);
                        ctx.R4 = (uint)(0x021A5EEA);
                        ctx.R5 = (uint)(112);
                        ctx.R4 = Loads.SignedHalfword((uint)(ctx.R4 + ctx.R0));
                        ctx.R6 = (uint)(ctx.R4);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34054000);
                        ctx.R4 = (uint)(0x021A0C1D);
                        uint rn493 = (uint)(ctx.R5);
                        uint op493 = (uint)(ctx.R6);
                        uint rd493 = (uint)(rn493 * op493);
                        ctx.R6 = (uint)(rd493);
                        // R6 = the signed halfword at offset 2 of record n times 112, an element
                        // index. R5 is the signed byte at element offset 81 (0x021A0C1D is
                        // 0x021A0BCC + 81), and R5 can be reused because the exit block restores
                        // it.
                        ctx.R5 = (uint)(sbyte)(Memory.Read8((uint)(ctx.R4 + ctx.R6)));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34054004);
                        ctx.R4 = (uint)(0x021A0C1A);
                        ctx.R4 = (uint)(ctx.R4 + ctx.R6);
                        // R7 is stored at element offset 78 (0x021A0C1A is 0x021A0BCC + 78) plus
                        // that signed byte. For example, a byte of -1 writes offset 77.
                        Memory.Write8(ctx.R5 + ctx.R4, (byte)(ctx.R7));
                        block = 34053878;
                        break;
                    case 34053878:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053856, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053976);
                        ctx.R4 = (uint)(0x021A5EF4);
                        // R0 still holds n * 176, so this tests the offset-12 flag byte of record
                        // n, the same flag read at 34053700.
                        ctx.R0 = Memory.Read8((uint)(ctx.R4 + ctx.R0));
                        uint rn498 = (uint)(ctx.R0);
                        uint op498 = (uint)(0);
                        uint rd498 = (uint)(rn498 - op498);
                        ctx.N = (int)rd498 < 0;
                        ctx.Z = rd498 == 0;
                        ctx.C = (rn498) >= (op498);
                        ctx.V = (int)((rn498 ^ op498) & (rn498 ^ rd498)) < 0;
                        uint cond498 = (uint)(ctx.Z ? 1 : 0);
                        if (cond498 != 0)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053904, /*thumb*/ true);
                            block = 34053904;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053856, 1, true) + CPUTiming.FetchCycles(34053888, 8, true);
                        uint rn503 = (uint)(ctx.R3);
                        uint op503 = (uint)(4);
                        uint rd503 = (uint)(rn503 + op503);
                        ctx.C = (rd503) < (rn503);
                        ctx.V = (int)((rn503 ^ rd503) & (op503 ^ rd503)) < 0;
                        ctx.R3 = (uint)(rd503);
                        ctx.R0 = (uint)(176);
                        uint rn506 = (uint)(ctx.R3);
                        uint op506 = (uint)(ctx.R0);
                        uint rd506 = (uint)(rn506 * op506);
                        // When the flag is set, the two writes are repeated for record n + 4, with
                        // R0 = (n + 4) * 176, R3 = n plus 4, R1 still m * 176 and R2 still the
                        // sp+16 word.
                        ctx.R0 = (uint)(rd506);
                        { uint _v = (uint)(rd506); ctx.N = (int)_v < 0; ctx.Z = _v == 0; };
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053980);
                        ctx.R3 = (uint)(0x021A5EE8);
                        ctx.R3 = Memory.Read8((uint)(ctx.R3 + ctx.R1));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053992);
                        ctx.R1 = (uint)(0x021A5F25);
                        Memory.Write8(ctx.R1 + ctx.R0, (byte)(ctx.R3));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053996);
                        ctx.R1 = (uint)(0x021A5F26);
                        // Write8 stores only the low byte of R2, which matches the R7 byte written
                        // to record n.
                        Memory.Write8(ctx.R1 + ctx.R0, (byte)(ctx.R2));
                        block = 34053904;
                        break;
                    case 34053904:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053888, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34048440, /*thumb*/ true);
                        ctx.R14 = 34053909; // 0x02079F15
                        Recomp.PushActiveCall(34053908);
                        // This call runs whether or not the flag was set, but never on the -1
                        // result path.
                        Funcs.FUN_020789B8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34053908)) return;
                        block = 34053908;
                        break;
                    case 34053908:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053888, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34054008);
                        ctx.R0 = (uint)(0x0219E1F4);
                        { uint _v = (uint)(0); ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R1 = _v; };
                        // Zero is stored to the word at 0x0219E1F4 and then through the pointer
                        // that came in as R2 and was parked at sp+8.
                        Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = Loads.Word((uint)(ctx.R13 + 8));
                        Memory.Write32(ctx.R0, ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053928, /*thumb*/ true);
                        block = 34053928;
                        break;
                    case 34053920:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053920, 4, true);
                        ctx.R0 = (uint)(1);
                        // On the -1 path, R4 is relied on to hold 0x021A47F0 from block 34053700,
                        // so this writes 1 to 0x021A4840 (+80).
                        Memory.Write32(ctx.R4 + 80, ctx.R0);
                        { uint _v = (uint)(0); ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R0 = _v; };
                        // The matching zero goes to 0x021A482C (+60), and this path skips both
                        // FUN_020789B8 and the stores at 34053908.
                        Memory.Write32(ctx.R4 + 60, ctx.R0);
                        block = 34053928;
                        break;
                    case 34053928:
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34053920, 2, true);
                        // This frees the 52-byte frame, then pops R4 to R7 and the saved LR from
                        // the five words pushed at entry. SP ends up where it was on entry.
                        ctx.R13 = (uint)(ctx.R13 + 52);
                        uint addr543 = (uint)(ctx.R13);
                        uint addr34053928 = (uint)(addr543);
                        ctx.R4 = Memory.Read32(addr34053928 + 0);
                        ctx.R5 = Memory.Read32(addr34053928 + 4);
                        ctx.R6 = Memory.Read32(addr34053928 + 8);
                        ctx.R7 = Memory.Read32(addr34053928 + 12);
                        uint addr34053944 = (uint)(Memory.Read32(addr34053928 + 16));
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr34053928, 5, false);
                        ctx.R13 = (uint)(addr543 + 20);
                        Scheduler.Cycles += CPUTiming.JumpCycles(addr34053944, (addr34053944 & 1) != 0);
                        // A popped address equal to retAddr is an ordinary return; any other value
                        // is a jump the routine has to follow.
                        if ((addr34053944 & ~1u) != retAddr)
                        {
                            switch(addr34053944 & ~1u)
                            {
                                case 34053422:
                                case 34053452:
                                case 34053510:
                                case 34053548:
                                case 34053622:
                                case 34053674:
                                case 34053690:
                                case 34053700:
                                case 34053722:
                                case 34053724:
                                case 34053754:
                                case 34053766:
                                case 34053770:
                                case 34053772:
                                case 34053788:
                                case 34053796:
                                case 34053800:
                                case 34053878:
                                case 34053904:
                                case 34053920:
                                case 34053928:
                                    // Targets that are block labels continue the loop at that
                                    // block.
                                    block = addr34053944 & ~1u;
                                    continue;
                            }
                            // Any other target from 34053382 up to 630 bytes beyond it is not a
                            // listed block label, so it throws JumpError.
                            if ((addr34053944 & ~1u) - 34053382u < 630u)
                                throw Recomp.JumpError("FUN_02079D04", 34053930, addr34053944);
                            // Targets outside that span go to IndirectJump. TailJump is then given
                            // the R14 captured beforehand together with retAddr.
                            uint jmpReg = (uint)(ctx.R14);
                            Recomp.IndirectJump(ctx, (uint)(addr34053944));
                            Recomp.TailJump(ctx, jmpReg, retAddr);
                        }
                        // CPSR bit 5, the Thumb state bit (0x20), is set from bit 0 of the return
                        // address. The other bits are kept.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((addr34053944 & 1u) << 5), 255);
                        return;
                }
            }
        }
    }
}
