/*
 * Runs a six-way dispatch on the value in R0 for the guest routine at 0x0207DE64 and charges
 * emulated cycles to Scheduler.Cycles as it goes. It first saves R3–R7 and R14 on the guest stack.
 * R0 values above 5 (unsigned) go straight to the shared restore-and-return path, and values 0 to
 * 5 index a halfword offset table in guest memory that selects one of six handler blocks. Each
 * handler stores constants into fields at 0x021A47F0 (R4) and calls FUN_02078AD8 and FUN_0206BF14.
 * It then fills the 48-byte entry whose index it has just stored at R4+0x6C (3), counted from the
 * base word at 0x0219E200 (R5), and hands that entry to FUN_0206A638 before popping and returning.
 * Each outgoing call's return address is also a label that the entry code can jump back to when a
 * pending resume names it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
    /// <summary>
    /// All inputs and results pass through ctx. R0 selects the handler, R13 is the guest stack
    /// pointer, and R14 is the caller's return address, whose bit 0 becomes the Thumb bit in CPSR
    /// on exit.
    /// </summary>
    public static void FUN_0207DE64(RecompContext ctx)
    {
        NoteEntry(0x0207DE64);
        // Holds the caller's return address with the Thumb bit cleared. Every exit compares the
        // address it pops from the stack against this value. A match is a plain return to the
        // caller; any other value is handled as a jump to somewhere else.
        var heapGuard_02073220 = ctx.R14 & ~1u;
        // This is the re-entry path after an unwind. Each TakePendingResume tests one label: the
        // return point of every call below, the six handler starts, the table lookup at
        // 0x0207DE72, and the shared exit at 0x0207E0E0. The first match jumps straight there,
        // skipping the stack push, the entry cycle charge and the event check.
        if (HasPendingResume)
        {
            if (TakePendingResume(0x0207DE72u)) goto call_return_0x0207DE72;
            if (TakePendingResume(0x0207DE8Au)) goto call_return_0x0207DE8A;
            if (TakePendingResume(0x0207DE9Cu)) goto call_return_0x0207DE9C;
            if (TakePendingResume(0x0207DEAEu)) goto call_return_0x0207DEAE;
            if (TakePendingResume(0x0207DEB2u)) goto call_return_0x0207DEB2;
            if (TakePendingResume(0x0207DED2u)) goto call_return_0x0207DED2;
            if (TakePendingResume(0x0207DEDAu)) goto call_return_0x0207DEDA;
            if (TakePendingResume(0x0207DEECu)) goto call_return_0x0207DEEC;
            if (TakePendingResume(0x0207DEFEu)) goto call_return_0x0207DEFE;
            if (TakePendingResume(0x0207DF02u)) goto call_return_0x0207DF02;
            if (TakePendingResume(0x0207DF22u)) goto call_return_0x0207DF22;
            if (TakePendingResume(0x0207DF2Au)) goto call_return_0x0207DF2A;
            if (TakePendingResume(0x0207DF3Au)) goto call_return_0x0207DF3A;
            if (TakePendingResume(0x0207DF50u)) goto call_return_0x0207DF50;
            if (TakePendingResume(0x0207DF6Eu)) goto call_return_0x0207DF6E;
            if (TakePendingResume(0x0207DF78u)) goto call_return_0x0207DF78;
            if (TakePendingResume(0x0207DF88u)) goto call_return_0x0207DF88;
            if (TakePendingResume(0x0207DF9Eu)) goto call_return_0x0207DF9E;
            if (TakePendingResume(0x0207DFA2u)) goto call_return_0x0207DFA2;
            if (TakePendingResume(0x0207DFC0u)) goto call_return_0x0207DFC0;
            if (TakePendingResume(0x0207DFCAu)) goto call_return_0x0207DFCA;
            if (TakePendingResume(0x0207DFDAu)) goto call_return_0x0207DFDA;
            if (TakePendingResume(0x0207DFF0u)) goto call_return_0x0207DFF0;
            if (TakePendingResume(0x0207E03Au)) goto call_return_0x0207E03A;
            if (TakePendingResume(0x0207E044u)) goto call_return_0x0207E044;
            if (TakePendingResume(0x0207E056u)) goto call_return_0x0207E056;
            if (TakePendingResume(0x0207E068u)) goto call_return_0x0207E068;
            if (TakePendingResume(0x0207E082u)) goto call_return_0x0207E082;
            if (TakePendingResume(0x0207E098u)) goto call_return_0x0207E098;
            if (TakePendingResume(0x0207E0AEu)) goto call_return_0x0207E0AE;
            if (TakePendingResume(0x0207E0DAu)) goto call_return_0x0207E0DA;
            if (TakePendingResume(0x0207E0E0u)) goto call_return_0x0207E0E0;
        }
        // Fetch cycles for the first instructions are charged before the event check, so the check
        // sees them.
        Scheduler.Cycles += FetchCycles(0x0207DE60, 6, true);
        NoteBlock(ctx, 0x0207DE64);
        // Due scheduler events are serviced only at this point, when the method is entered from
        // the top. Resumed entries and the later blocks never test NextEvent here.
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0207DE64);
        {
            // Pushes R3–R7 and R14 as six words, with R3 at the lowest address and the return
            // address at offset 20. For example, R13 = 0x02300000 writes 0x022FFFE8 through
            // 0x022FFFFC and leaves R13 at 0x022FFFE8. The epilogues read the words back at the
            // same offsets.
            var R13_save = ctx.R13;
            uint R13_tmp = ctx.R13 - 24;
            Memory.Write32(R13_tmp + 0, ctx.R3);
            Memory.Write32(R13_tmp + 4, ctx.R4);
            Memory.Write32(R13_tmp + 8, ctx.R5);
            Memory.Write32(R13_tmp + 12, ctx.R6);
            Memory.Write32(R13_tmp + 16, ctx.R7);
            Memory.Write32(R13_tmp + 20, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(R13_tmp, 6, true);
            ctx.R13 = R13_save - 24;
        }
        // The three base addresses come from the literal pool after the code, and ReadWordCycles
        // charges each pool read. From here on, R4 is the base for field stores at offsets 0x030
        // to 0x078, R6 addresses one word that every handler clears, and R5 addresses a word that
        // holds a table base.
        Scheduler.Cycles += ReadWordCycles(0x0207E0E4);
        ctx.R4 = 0x021A47F0;
        Scheduler.Cycles += ReadWordCycles(0x0207E0E8);
        ctx.R6 = 0x021A4870;
        Scheduler.Cycles += ReadWordCycles(0x0207E0EC);
        ctx.R5 = 0x0219E200;
        {
            // Compares R0 with 5. C means no borrow (R0 >= 5 unsigned) and Z means R0 == 5.
            uint RnL = ctx.R0;
            uint Operand2 = 5;
            uint Result = RnL - Operand2;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
            ctx.C = (RnL >= Operand2);
            ctx.V = (int)((((RnL ^ Operand2) & (RnL ^ Result)))) < 0;
        }
        // C set with Z clear means R0 > 5 unsigned. For example, R0 = 7 gives C = 1 and Z = 0, so
        // control goes to the exit with nothing written. R0 = 5 gives Z = 1 and falls into the
        // table. Because the test is unsigned, a negative R0 such as 0xFFFFFFFF also takes the
        // exit.
        if (ctx.C && !ctx.Z)
        {
            Scheduler.Cycles += FetchCycles(0x0207DE60, 1, true);
            Scheduler.Cycles += JumpCycles(0x0207E0E0, true);
            goto call_return_0x0207E0E0; // b
        }
        Scheduler.Cycles += JumpCycles(0x0207DE72, true);
    call_return_0x0207DE72:;
        Scheduler.Cycles += FetchCycles(0x0207DE60, 6, true);
        {
            // Doubles the index so that it becomes a byte offset into a table of 16-bit entries.
            uint RnL = ctx.R0;
            uint Operand2 = ctx.R0;
            uint Result = RnL + Operand2;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        // The entry address is 0x0207DE78 + 2*index + 6, which is 0x0207DE7E + 2*index. Index 0
        // reads 0x0207DE7E and index 5 reads 0x0207DE88.
        ctx.R0 = ctx.R0 + 0x0207DE78;
        ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
        // Shifting left 16 and then arithmetically right 16 sign-extends the halfword, so each
        // table entry is a signed offset. C takes bit 15 of the value after the left shift, and
        // that bit is always zero, so C ends up clear.
        ctx.R0 = ctx.R0 << 16;
        {
            var ShifterOperand = (uint)((int)(ctx.R0) >> 16);
            ctx.C = ((ctx.R0) & (1u << (16 - 1))) != 0;
            ctx.R0 = ShifterOperand;
        }
        // The target is 0x0207DE80 plus the signed offset. For instance, an entry of 0x000A would
        // give 0x0207DE8A, the first handler's start.
        uint dest_0207DE80 = 0x0207DE80 + ctx.R0;
        Scheduler.Cycles += JumpCycles(dest_0207DE80, true);
        // Bit 0 is masked before matching, and only the six handler starts are accepted. Any other
        // offset throws SwitchError, naming this method and the dispatch address 0x0207DE7C.
        switch (dest_0207DE80 & ~1u)
        {
        case 0x0207DE8A: goto call_return_0x0207DE8A;
        case 0x0207DEDA: goto call_return_0x0207DEDA;
        case 0x0207DF2A: goto call_return_0x0207DF2A;
        case 0x0207DF78: goto call_return_0x0207DF78;
        case 0x0207DFCA: goto call_return_0x0207DFCA;
        case 0x0207E044: goto call_return_0x0207E044;
        default: throw SwitchError("FUN_0207DE64", 0x0207DE7Cu, dest_0207DE80);
        }
    call_return_0x0207DE8A:;
        // This handler stores 0x1E at R4+0x78 and 7 at R4+0x48. The zero put in R7 is read again
        // after the calls for the stores to R6 and R4+0x3C, so the block depends on R7 surviving
        // them.
        Scheduler.Cycles += FetchCycles(0x0207DE80, 9, true);
        ctx.R0 = 0x0000001E;
        Memory.Write32(ctx.R4 + 0x078, ctx.R0);
        ctx.R0 = 0x00000007;
        Memory.Write32(ctx.R4 + 0x048, ctx.R0);
        ctx.R7 = 0x00000000;
        ctx.R0 = 0x00000000;
        // The flag-setting move of 0 leaves N clear and Z set. FUN_02078AD8 is then entered with
        // R0 = R1 = 0.
        var RmL_0207DE8A = 0x00000000u;
        {
            var Result = RmL_0207DE8A;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DE8A;
        // Each call follows the same shape. R14 gets the return address with bit 0 set, and
        // PushActiveCall/PopActiveCall bracket the callee. If the runtime is unwinding afterwards
        // and TryResumeAt does not accept this return address, the method returns at once; the
        // entry-time resume table is the way back to the label.
        Scheduler.Cycles += JumpCycles(0x02078AD8, true);
        ctx.R14 = 0x0207DE9D;
        PushActiveCall(0x0207DE9C);
        Funcs.FUN_02078AD8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DE9C)) return;
    call_return_0x0207DE9C:;
        Scheduler.Cycles += FetchCycles(0x0207DE80, 2, true) + FetchCycles(0x0207DEA0, 7, true);
        // Clears the word at 0x021A4870 and stores 3 at R4+0x6C. That stored value is the index
        // reread after the call to locate the table entry.
        Memory.Write32(ctx.R6, ctx.R7);
        ctx.R0 = 0x00000003;
        Memory.Write32(ctx.R4 + 0x06c, ctx.R0);
        // R0 becomes the table base read from 0x0219E200 plus 0x90, which is 3 * 0x30, the same
        // entry that is recomputed after the call. R1 = 1 and R2 = 5 complete the arguments to
        // FUN_0206BF14.
        ctx.R0 = Loads.Word(ctx.R5);
        ctx.R1 = 0x00000001;
        {
            uint RnL = ctx.R0;
            uint Operand2 = 0x00000090;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        var RmL_0207DE9C = 0x00000005u;
        {
            var Result = RmL_0207DE9C;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R2 = RmL_0207DE9C;
        Scheduler.Cycles += JumpCycles(0x0206BF14, true);
        ctx.R14 = 0x0207DEAF;
        PushActiveCall(0x0207DEAE);
        Funcs.FUN_0206BF14(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DEAE)) return;
    call_return_0x0207DEAE:;
        // FUN_02078F4C gets no argument setup here and receives whatever registers FUN_0206BF14
        // left.
        Scheduler.Cycles += FetchCycles(0x0207DEA0, 2, true);
        Scheduler.Cycles += JumpCycles(0x02078F4C, true);
        ctx.R14 = 0x0207DEB3;
        PushActiveCall(0x0207DEB2);
        Funcs.FUN_02078F4C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DEB2)) return;
    call_return_0x0207DEB2:;
        Scheduler.Cycles += FetchCycles(0x0207DEA0, 7, true) + FetchCycles(0x0207DEC0, 9, true);
        // The entry address is recomputed as [R5] + [R4+0x6C] * 0x30; with index 3 this is the
        // base plus 0x90. The word 10 goes to offset 20 of that entry. Both the index and the base
        // are reread from memory rather than reusing R0 from before the calls, so any change a
        // callee made to them is picked up.
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R6 = 0x00000030;
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        ctx.R3 = 0x0000000A;
        ctx.R0 = ctx.R2 + ctx.R1;
        Memory.Write32(ctx.R0 + 20, ctx.R3);
        // Builds the same entry address again, this time with an adding instruction that sets
        // carry and overflow. It becomes R0 for FUN_0206A638, with R1 = 1.
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        {
            uint RnL = ctx.R2;
            uint Operand2 = ctx.R1;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        var RmL_0207DEB2 = 0x00000001u;
        {
            var Result = RmL_0207DEB2;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DEB2;
        Scheduler.Cycles += JumpCycles(0x0206A638, true);
        ctx.R14 = 0x0207DED3;
        PushActiveCall(0x0207DED2);
        Funcs.FUN_0206A638(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DED2)) return;
    call_return_0x0207DED2:;
        // After the last call, 0x65 goes to R4+0x50 and the zero held in R7 goes to R4+0x3C. The
        // registers are then popped.
        Scheduler.Cycles += 1 + FetchCycles(0x0207DEC0, 4, true);
        var RmL_0207DED2 = 0x00000065u;
        {
            var Result = RmL_0207DED2;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R0 = RmL_0207DED2;
        Memory.Write32(ctx.R4 + 0x050, ctx.R0);
        Memory.Write32(ctx.R4 + 0x03c, ctx.R7);
        // Restores R3–R7 from offsets 0 to 0x10 and takes the return address from offset 0x14. R13
        // rises by 24 back to its value at entry.
        var R13_0207DED2 = ctx.R13;
        ctx.R3 = Memory.Read32(R13_0207DED2 + 0x0);
        ctx.R4 = Memory.Read32(R13_0207DED2 + 0x4);
        ctx.R5 = Memory.Read32(R13_0207DED2 + 0x8);
        ctx.R6 = Memory.Read32(R13_0207DED2 + 0xc);
        ctx.R7 = Memory.Read32(R13_0207DED2 + 0x10);
        var temp_0207DED2 = Memory.Read32(R13_0207DED2 + 0x14);
        Scheduler.Cycles -= SequentialSaving(R13_0207DED2, 6, false);
        ctx.R13 = R13_0207DED2 + 24;
        Scheduler.Cycles += JumpCycles(temp_0207DED2, (temp_0207DED2 & 1u) != 0);
        // A popped address that differs from the caller's address saved at entry is handled as a
        // jump rather than a return.
        if ((temp_0207DED2 & ~1u) != heapGuard_02073220)
        {
            // If the popped address is one of this method's own labels, execution continues there
            // inside this call, just as a resume would.
            switch (temp_0207DED2 & ~1u)
            {
            case 0x0207DE72: goto call_return_0x0207DE72;
            case 0x0207DE8A: goto call_return_0x0207DE8A;
            case 0x0207DEDA: goto call_return_0x0207DEDA;
            case 0x0207DF2A: goto call_return_0x0207DF2A;
            case 0x0207DF78: goto call_return_0x0207DF78;
            case 0x0207DFCA: goto call_return_0x0207DFCA;
            case 0x0207E044: goto call_return_0x0207E044;
            case 0x0207E0E0: goto call_return_0x0207E0E0;
            }
            // The unsigned subtraction checks 0x0207DE66 <= address < 0x0207E0F4 in one compare,
            // because addresses below the base wrap to large values. For example, 0x0207DE60
            // becomes 0xFFFFFFFA and fails. An address inside the range that is not a label throws
            // JumpError. An address outside it goes to IndirectJump, and then to TailJump with the
            // saved R14 and the caller's address.
            if ((temp_0207DED2 & ~1u) - 0x0207DE66u < 0x28Eu) throw JumpError("FUN_0207DE64", 0x0207DED8u, temp_0207DED2);
            var R14_save_0207DED2 = ctx.R14;
            IndirectJump(ctx, temp_0207DED2);
            TailJump(ctx, R14_save_0207DED2, heapGuard_02073220);
        }
        // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address before
        // returning to the caller.
        ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((temp_0207DED2 & 1) << 5)), 0xff);
        return; // mov pc, lr
    call_return_0x0207DEDA:;
        // The second handler has the same shape as the first, but stores 0x4E at R4+0x78, passes
        // 0x1D as R2 to FUN_0206BF14, and adds a call to FUN_02078FA0.
        Scheduler.Cycles += FetchCycles(0x0207DEC0, 3, true) + FetchCycles(0x0207DEE0, 6, true);
        ctx.R0 = 0x0000004E;
        Memory.Write32(ctx.R4 + 0x078, ctx.R0);
        ctx.R0 = 0x00000007;
        Memory.Write32(ctx.R4 + 0x048, ctx.R0);
        ctx.R7 = 0x00000000;
        ctx.R0 = 0x00000000;
        var RmL_0207DEDA = 0x00000000u;
        {
            var Result = RmL_0207DEDA;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DEDA;
        Scheduler.Cycles += JumpCycles(0x02078AD8, true);
        ctx.R14 = 0x0207DEED;
        PushActiveCall(0x0207DEEC);
        Funcs.FUN_02078AD8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DEEC)) return;
    call_return_0x0207DEEC:;
        Scheduler.Cycles += FetchCycles(0x0207DEE0, 9, true);
        Memory.Write32(ctx.R6, ctx.R7);
        ctx.R0 = 0x00000003;
        Memory.Write32(ctx.R4 + 0x06c, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5);
        ctx.R1 = 0x00000001;
        {
            uint RnL = ctx.R0;
            uint Operand2 = 0x00000090;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        var RmL_0207DEEC = 0x0000001Du;
        {
            var Result = RmL_0207DEEC;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R2 = RmL_0207DEEC;
        Scheduler.Cycles += JumpCycles(0x0206BF14, true);
        ctx.R14 = 0x0207DEFF;
        PushActiveCall(0x0207DEFE);
        Funcs.FUN_0206BF14(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DEFE)) return;
    call_return_0x0207DEFE:;
        // FUN_02078FA0 gets no argument setup and runs on the registers left by FUN_0206BF14.
        Scheduler.Cycles += FetchCycles(0x0207DEE0, 1, true) + FetchCycles(0x0207DF00, 1, true);
        Scheduler.Cycles += JumpCycles(0x02078FA0, true);
        ctx.R14 = 0x0207DF03;
        PushActiveCall(0x0207DF02);
        Funcs.FUN_02078FA0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DF02)) return;
    call_return_0x0207DF02:;
        Scheduler.Cycles += FetchCycles(0x0207DF00, 15, true) + FetchCycles(0x0207DF20, 1, true);
        // The entry is located and filled in the same way as in the first handler: 10 at offset
        // 20, then the entry address with R1 = 1 is passed to FUN_0206A638.
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R6 = 0x00000030;
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        ctx.R3 = 0x0000000A;
        ctx.R0 = ctx.R2 + ctx.R1;
        Memory.Write32(ctx.R0 + 20, ctx.R3);
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        {
            uint RnL = ctx.R2;
            uint Operand2 = ctx.R1;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        var RmL_0207DF02 = 0x00000001u;
        {
            var Result = RmL_0207DF02;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DF02;
        Scheduler.Cycles += JumpCycles(0x0206A638, true);
        ctx.R14 = 0x0207DF23;
        PushActiveCall(0x0207DF22);
        Funcs.FUN_0206A638(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DF22)) return;
    call_return_0x0207DF22:;
        Scheduler.Cycles += 1 + FetchCycles(0x0207DF20, 4, true);
        var RmL_0207DF22 = 0x00000065u;
        {
            var Result = RmL_0207DF22;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R0 = RmL_0207DF22;
        Memory.Write32(ctx.R4 + 0x050, ctx.R0);
        Memory.Write32(ctx.R4 + 0x03c, ctx.R7);
        // This is the same restore-and-return sequence as in the first handler; its JumpError
        // reports 0x0207DF28.
        var R13_0207DF22 = ctx.R13;
        ctx.R3 = Memory.Read32(R13_0207DF22 + 0x0);
        ctx.R4 = Memory.Read32(R13_0207DF22 + 0x4);
        ctx.R5 = Memory.Read32(R13_0207DF22 + 0x8);
        ctx.R6 = Memory.Read32(R13_0207DF22 + 0xc);
        ctx.R7 = Memory.Read32(R13_0207DF22 + 0x10);
        var temp_0207DF22 = Memory.Read32(R13_0207DF22 + 0x14);
        Scheduler.Cycles -= SequentialSaving(R13_0207DF22, 6, false);
        ctx.R13 = R13_0207DF22 + 24;
        Scheduler.Cycles += JumpCycles(temp_0207DF22, (temp_0207DF22 & 1u) != 0);
        if ((temp_0207DF22 & ~1u) != heapGuard_02073220)
        {
            switch (temp_0207DF22 & ~1u)
            {
            case 0x0207DE72: goto call_return_0x0207DE72;
            case 0x0207DE8A: goto call_return_0x0207DE8A;
            case 0x0207DEDA: goto call_return_0x0207DEDA;
            case 0x0207DF2A: goto call_return_0x0207DF2A;
            case 0x0207DF78: goto call_return_0x0207DF78;
            case 0x0207DFCA: goto call_return_0x0207DFCA;
            case 0x0207E044: goto call_return_0x0207E044;
            case 0x0207E0E0: goto call_return_0x0207E0E0;
            }
            if ((temp_0207DF22 & ~1u) - 0x0207DE66u < 0x28Eu) throw JumpError("FUN_0207DE64", 0x0207DF28u, temp_0207DF22);
            var R14_save_0207DF22 = ctx.R14;
            IndirectJump(ctx, temp_0207DF22);
            TailJump(ctx, R14_save_0207DF22, heapGuard_02073220);
        }
        ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((temp_0207DF22 & 1) << 5)), 0xff);
        return; // mov pc, lr
    call_return_0x0207DF2A:;
        // The third handler keeps 0x1F in R7 after storing it at R4+0x78, stores 8 at R4+0x48, and
        // reuses R7 to build the R2 argument below.
        Scheduler.Cycles += FetchCycles(0x0207DF20, 8, true);
        ctx.R7 = 0x0000001F;
        Memory.Write32(ctx.R4 + 0x078, ctx.R7);
        ctx.R0 = 0x00000008;
        Memory.Write32(ctx.R4 + 0x048, ctx.R0);
        ctx.R0 = 0x00000000;
        var RmL_0207DF2A = 0x00000000u;
        {
            var Result = RmL_0207DF2A;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DF2A;
        Scheduler.Cycles += JumpCycles(0x02078AD8, true);
        ctx.R14 = 0x0207DF3B;
        PushActiveCall(0x0207DF3A);
        Funcs.FUN_02078AD8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DF3A)) return;
    call_return_0x0207DF3A:;
        Scheduler.Cycles += FetchCycles(0x0207DF20, 3, true) + FetchCycles(0x0207DF40, 8, true);
        ctx.R0 = 0x00000000;
        Memory.Write32(ctx.R6, ctx.R0);
        ctx.R0 = 0x00000003;
        Memory.Write32(ctx.R4 + 0x06c, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5);
        // R7 becomes 0x1F + 0xFD = 0x11C. The table base gets the fixed 0x90 entry offset
        // directly, without reading R4+0x6C.
        ctx.R7 = ctx.R7 + 0x000000FD;
        ctx.R0 = ctx.R0 + 0x00000090;
        ctx.R1 = 0x00000001;
        {
            // Adding 0 is a flag-setting copy of 0x11C into R2, which leaves N, Z, C and V all
            // clear.
            uint RnL = ctx.R7;
            uint Operand2 = 0x00000000;
            uint Result = RnL + Operand2;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R2 = Result;
        }
        Scheduler.Cycles += JumpCycles(0x0206BF14, true);
        ctx.R14 = 0x0207DF51;
        PushActiveCall(0x0207DF50);
        Funcs.FUN_0206BF14(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DF50)) return;
    call_return_0x0207DF50:;
        Scheduler.Cycles += FetchCycles(0x0207DF40, 8, true) + FetchCycles(0x0207DF60, 7, true);
        // Here R1 carries the 0x30 stride and is used for both multiplications. The first entry
        // address is formed in R2 and the second in R0.
        ctx.R2 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R6 = Loads.Word(ctx.R5);
        ctx.R1 = 0x00000030;
        ctx.R3 = ctx.R2;
        ctx.R3 = ctx.R1 * ctx.R3;
        ctx.R0 = 0x0000000A;
        ctx.R2 = ctx.R6 + ctx.R3;
        Memory.Write32(ctx.R2 + 20, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R1 = ctx.R0 * ctx.R1;
        {
            uint RnL = ctx.R2;
            uint Operand2 = ctx.R1;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        var RmL_0207DF50 = 0x00000001u;
        {
            var Result = RmL_0207DF50;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DF50;
        Scheduler.Cycles += JumpCycles(0x0206A638, true);
        ctx.R14 = 0x0207DF6F;
        PushActiveCall(0x0207DF6E);
        Funcs.FUN_0206A638(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DF6E)) return;
    call_return_0x0207DF6E:;
        Scheduler.Cycles += 1 + FetchCycles(0x0207DF60, 5, true);
        // The zero for R4+0x3C is a fresh literal rather than R7, because in this handler R7 holds
        // 0x11C and not zero.
        ctx.R0 = 0x00000065;
        Memory.Write32(ctx.R4 + 0x050, ctx.R0);
        var RmL_0207DF6E = 0x00000000u;
        {
            var Result = RmL_0207DF6E;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R0 = RmL_0207DF6E;
        Memory.Write32(ctx.R4 + 0x03c, ctx.R0);
        // This is the same restore-and-return sequence; its JumpError reports 0x0207DF76.
        var R13_0207DF6E = ctx.R13;
        ctx.R3 = Memory.Read32(R13_0207DF6E + 0x0);
        ctx.R4 = Memory.Read32(R13_0207DF6E + 0x4);
        ctx.R5 = Memory.Read32(R13_0207DF6E + 0x8);
        ctx.R6 = Memory.Read32(R13_0207DF6E + 0xc);
        ctx.R7 = Memory.Read32(R13_0207DF6E + 0x10);
        var temp_0207DF6E = Memory.Read32(R13_0207DF6E + 0x14);
        Scheduler.Cycles -= SequentialSaving(R13_0207DF6E, 6, false);
        ctx.R13 = R13_0207DF6E + 24;
        Scheduler.Cycles += JumpCycles(temp_0207DF6E, (temp_0207DF6E & 1u) != 0);
        if ((temp_0207DF6E & ~1u) != heapGuard_02073220)
        {
            switch (temp_0207DF6E & ~1u)
            {
            case 0x0207DE72: goto call_return_0x0207DE72;
            case 0x0207DE8A: goto call_return_0x0207DE8A;
            case 0x0207DEDA: goto call_return_0x0207DEDA;
            case 0x0207DF2A: goto call_return_0x0207DF2A;
            case 0x0207DF78: goto call_return_0x0207DF78;
            case 0x0207DFCA: goto call_return_0x0207DFCA;
            case 0x0207E044: goto call_return_0x0207E044;
            case 0x0207E0E0: goto call_return_0x0207E0E0;
            }
            if ((temp_0207DF6E & ~1u) - 0x0207DE66u < 0x28Eu) throw JumpError("FUN_0207DE64", 0x0207DF76u, temp_0207DF6E);
            var R14_save_0207DF6E = ctx.R14;
            IndirectJump(ctx, temp_0207DF6E);
            TailJump(ctx, R14_save_0207DF6E, heapGuard_02073220);
        }
        ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((temp_0207DF6E & 1) << 5)), 0xff);
        return; // mov pc, lr
    call_return_0x0207DF78:;
        // The fourth handler stores 0x22 (kept in R7) at R4+0x78 and 7 at R4+0x48.
        Scheduler.Cycles += FetchCycles(0x0207DF60, 4, true) + FetchCycles(0x0207DF80, 4, true);
        ctx.R7 = 0x00000022;
        Memory.Write32(ctx.R4 + 0x078, ctx.R7);
        ctx.R0 = 0x00000007;
        Memory.Write32(ctx.R4 + 0x048, ctx.R0);
        ctx.R0 = 0x00000000;
        var RmL_0207DF78 = 0x00000000u;
        {
            var Result = RmL_0207DF78;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DF78;
        Scheduler.Cycles += JumpCycles(0x02078AD8, true);
        ctx.R14 = 0x0207DF89;
        PushActiveCall(0x0207DF88);
        Funcs.FUN_02078AD8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DF88)) return;
    call_return_0x0207DF88:;
        Scheduler.Cycles += FetchCycles(0x0207DF80, 11, true);
        ctx.R0 = 0x00000000;
        Memory.Write32(ctx.R6, ctx.R0);
        ctx.R0 = 0x00000003;
        Memory.Write32(ctx.R4 + 0x06c, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5);
        // R7 becomes 0x22 + 0xFE = 0x120, which is copied with flags into R2 for FUN_0206BF14.
        ctx.R7 = ctx.R7 + 0x000000FE;
        ctx.R0 = ctx.R0 + 0x00000090;
        ctx.R1 = 0x00000001;
        {
            uint RnL = ctx.R7;
            uint Operand2 = 0x00000000;
            uint Result = RnL + Operand2;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R2 = Result;
        }
        Scheduler.Cycles += JumpCycles(0x0206BF14, true);
        ctx.R14 = 0x0207DF9F;
        PushActiveCall(0x0207DF9E);
        Funcs.FUN_0206BF14(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DF9E)) return;
    call_return_0x0207DF9E:;
        // FUN_02078FE4 follows with no argument setup of its own.
        Scheduler.Cycles += FetchCycles(0x0207DF80, 1, true) + FetchCycles(0x0207DFA0, 1, true);
        Scheduler.Cycles += JumpCycles(0x02078FE4, true);
        ctx.R14 = 0x0207DFA3;
        PushActiveCall(0x0207DFA2);
        Funcs.FUN_02078FE4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DFA2)) return;
    call_return_0x0207DFA2:;
        Scheduler.Cycles += FetchCycles(0x0207DFA0, 15, true);
        // The entry fill is the same as in the third handler, with R1 as the 0x30 stride.
        ctx.R2 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R6 = Loads.Word(ctx.R5);
        ctx.R1 = 0x00000030;
        ctx.R3 = ctx.R2;
        ctx.R3 = ctx.R1 * ctx.R3;
        ctx.R0 = 0x0000000A;
        ctx.R2 = ctx.R6 + ctx.R3;
        Memory.Write32(ctx.R2 + 20, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R1 = ctx.R0 * ctx.R1;
        {
            uint RnL = ctx.R2;
            uint Operand2 = ctx.R1;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        var RmL_0207DFA2 = 0x00000001u;
        {
            var Result = RmL_0207DFA2;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DFA2;
        Scheduler.Cycles += JumpCycles(0x0206A638, true);
        ctx.R14 = 0x0207DFC1;
        PushActiveCall(0x0207DFC0);
        Funcs.FUN_0206A638(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DFC0)) return;
    call_return_0x0207DFC0:;
        Scheduler.Cycles += 1 + FetchCycles(0x0207DFC0, 5, true);
        // As in the third handler, a literal 0 is stored at R4+0x3C because R7 holds 0x120.
        ctx.R0 = 0x00000065;
        Memory.Write32(ctx.R4 + 0x050, ctx.R0);
        var RmL_0207DFC0 = 0x00000000u;
        {
            var Result = RmL_0207DFC0;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R0 = RmL_0207DFC0;
        Memory.Write32(ctx.R4 + 0x03c, ctx.R0);
        // This is the same restore-and-return sequence; its JumpError reports 0x0207DFC8.
        var R13_0207DFC0 = ctx.R13;
        ctx.R3 = Memory.Read32(R13_0207DFC0 + 0x0);
        ctx.R4 = Memory.Read32(R13_0207DFC0 + 0x4);
        ctx.R5 = Memory.Read32(R13_0207DFC0 + 0x8);
        ctx.R6 = Memory.Read32(R13_0207DFC0 + 0xc);
        ctx.R7 = Memory.Read32(R13_0207DFC0 + 0x10);
        var temp_0207DFC0 = Memory.Read32(R13_0207DFC0 + 0x14);
        Scheduler.Cycles -= SequentialSaving(R13_0207DFC0, 6, false);
        ctx.R13 = R13_0207DFC0 + 24;
        Scheduler.Cycles += JumpCycles(temp_0207DFC0, (temp_0207DFC0 & 1u) != 0);
        if ((temp_0207DFC0 & ~1u) != heapGuard_02073220)
        {
            switch (temp_0207DFC0 & ~1u)
            {
            case 0x0207DE72: goto call_return_0x0207DE72;
            case 0x0207DE8A: goto call_return_0x0207DE8A;
            case 0x0207DEDA: goto call_return_0x0207DEDA;
            case 0x0207DF2A: goto call_return_0x0207DF2A;
            case 0x0207DF78: goto call_return_0x0207DF78;
            case 0x0207DFCA: goto call_return_0x0207DFCA;
            case 0x0207E044: goto call_return_0x0207E044;
            case 0x0207E0E0: goto call_return_0x0207E0E0;
            }
            if ((temp_0207DFC0 & ~1u) - 0x0207DE66u < 0x28Eu) throw JumpError("FUN_0207DE64", 0x0207DFC8u, temp_0207DFC0);
            var R14_save_0207DFC0 = ctx.R14;
            IndirectJump(ctx, temp_0207DFC0);
            TailJump(ctx, R14_save_0207DFC0, heapGuard_02073220);
        }
        ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((temp_0207DFC0 & 1) << 5)), 0xff);
        return; // mov pc, lr
    call_return_0x0207DFCA:;
        // The fifth handler stores 0x23 at R4+0x78 and 0x0C at R4+0x48. It passes 0x23 + 0xFE =
        // 0x121 as R2.
        Scheduler.Cycles += FetchCycles(0x0207DFC0, 8, true);
        ctx.R7 = 0x00000023;
        Memory.Write32(ctx.R4 + 0x078, ctx.R7);
        ctx.R0 = 0x0000000C;
        Memory.Write32(ctx.R4 + 0x048, ctx.R0);
        ctx.R0 = 0x00000000;
        var RmL_0207DFCA = 0x00000000u;
        {
            var Result = RmL_0207DFCA;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DFCA;
        Scheduler.Cycles += JumpCycles(0x02078AD8, true);
        ctx.R14 = 0x0207DFDB;
        PushActiveCall(0x0207DFDA);
        Funcs.FUN_02078AD8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DFDA)) return;
    call_return_0x0207DFDA:;
        Scheduler.Cycles += FetchCycles(0x0207DFC0, 3, true) + FetchCycles(0x0207DFE0, 8, true);
        ctx.R0 = 0x00000000;
        Memory.Write32(ctx.R6, ctx.R0);
        ctx.R0 = 0x00000003;
        Memory.Write32(ctx.R4 + 0x06c, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5);
        ctx.R7 = ctx.R7 + 0x000000FE;
        ctx.R0 = ctx.R0 + 0x00000090;
        ctx.R1 = 0x00000001;
        {
            uint RnL = ctx.R7;
            uint Operand2 = 0x00000000;
            uint Result = RnL + Operand2;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R2 = Result;
        }
        Scheduler.Cycles += JumpCycles(0x0206BF14, true);
        ctx.R14 = 0x0207DFF1;
        PushActiveCall(0x0207DFF0);
        Funcs.FUN_0206BF14(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207DFF0)) return;
    call_return_0x0207DFF0:;
        // Copies the bytes at 0x0219F7CB, 0x0219F7CC and 0x0219F7CD into the entry words at
        // offsets 32, 36 and 40. Each byte is zero-extended to a word. The index and the base are
        // reread before every store, and R0 holds the 0x30 stride throughout.
        Scheduler.Cycles += FetchCycles(0x0207DFE0, 8, true) + FetchCycles(0x0207E000, 16, true) + FetchCycles(0x0207E020, 13, true);
        Scheduler.Cycles += ReadWordCycles(0x0207E0F0);
        ctx.R7 = 0x0219F7CB;
        ctx.R1 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R6 = Memory.Read8(ctx.R7 + 0);
        ctx.R3 = Loads.Word(ctx.R5);
        ctx.R0 = 0x00000030;
        ctx.R2 = ctx.R1;
        ctx.R2 = ctx.R0 * ctx.R2;
        ctx.R1 = ctx.R3 + ctx.R2;
        Memory.Write32(ctx.R1 + 32, ctx.R6);
        ctx.R1 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R6 = Memory.Read8(ctx.R7 + 1);
        ctx.R2 = ctx.R1;
        ctx.R3 = Loads.Word(ctx.R5);
        ctx.R2 = ctx.R0 * ctx.R2;
        ctx.R1 = ctx.R3 + ctx.R2;
        Memory.Write32(ctx.R1 + 36, ctx.R6);
        ctx.R2 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R1 = Memory.Read8(ctx.R7 + 2);
        ctx.R3 = ctx.R2;
        ctx.R6 = Loads.Word(ctx.R5);
        ctx.R3 = ctx.R0 * ctx.R3;
        ctx.R2 = ctx.R6 + ctx.R3;
        Memory.Write32(ctx.R2 + 40, ctx.R1);
        ctx.R2 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R6 = Loads.Word(ctx.R5);
        ctx.R3 = ctx.R2;
        ctx.R3 = ctx.R0 * ctx.R3;
        // After the byte copies, the entry gets the same word 10 at offset 20 as in the other
        // handlers.
        ctx.R1 = 0x0000000A;
        ctx.R2 = ctx.R6 + ctx.R3;
        Memory.Write32(ctx.R2 + 20, ctx.R1);
        ctx.R1 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        {
            // This multiply sets no flags; only the add that follows updates C and V before the
            // call.
            uint RnL = ctx.R1;
            uint Operand2 = ctx.R0;
            uint Result = RnL * Operand2;
            ctx.R0 = Result;
        }
        {
            uint RnL = ctx.R2;
            uint Operand2 = ctx.R0;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        var RmL_0207DFF0 = 0x00000001u;
        {
            var Result = RmL_0207DFF0;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207DFF0;
        Scheduler.Cycles += JumpCycles(0x0206A638, true);
        ctx.R14 = 0x0207E03B;
        PushActiveCall(0x0207E03A);
        Funcs.FUN_0206A638(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207E03A)) return;
    call_return_0x0207E03A:;
        Scheduler.Cycles += 1 + FetchCycles(0x0207E020, 3, true) + FetchCycles(0x0207E040, 2, true);
        ctx.R0 = 0x00000065;
        Memory.Write32(ctx.R4 + 0x050, ctx.R0);
        var RmL_0207E03A = 0x00000000u;
        {
            var Result = RmL_0207E03A;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R0 = RmL_0207E03A;
        Memory.Write32(ctx.R4 + 0x03c, ctx.R0);
        // This is the same restore-and-return sequence; its JumpError reports 0x0207E042.
        var R13_0207E03A = ctx.R13;
        ctx.R3 = Memory.Read32(R13_0207E03A + 0x0);
        ctx.R4 = Memory.Read32(R13_0207E03A + 0x4);
        ctx.R5 = Memory.Read32(R13_0207E03A + 0x8);
        ctx.R6 = Memory.Read32(R13_0207E03A + 0xc);
        ctx.R7 = Memory.Read32(R13_0207E03A + 0x10);
        var temp_0207E03A = Memory.Read32(R13_0207E03A + 0x14);
        Scheduler.Cycles -= SequentialSaving(R13_0207E03A, 6, false);
        ctx.R13 = R13_0207E03A + 24;
        Scheduler.Cycles += JumpCycles(temp_0207E03A, (temp_0207E03A & 1u) != 0);
        if ((temp_0207E03A & ~1u) != heapGuard_02073220)
        {
            switch (temp_0207E03A & ~1u)
            {
            case 0x0207DE72: goto call_return_0x0207DE72;
            case 0x0207DE8A: goto call_return_0x0207DE8A;
            case 0x0207DEDA: goto call_return_0x0207DEDA;
            case 0x0207DF2A: goto call_return_0x0207DF2A;
            case 0x0207DF78: goto call_return_0x0207DF78;
            case 0x0207DFCA: goto call_return_0x0207DFCA;
            case 0x0207E044: goto call_return_0x0207E044;
            case 0x0207E0E0: goto call_return_0x0207E0E0;
            }
            if ((temp_0207E03A & ~1u) - 0x0207DE66u < 0x28Eu) throw JumpError("FUN_0207DE64", 0x0207E042u, temp_0207E03A);
            var R14_save_0207E03A = ctx.R14;
            IndirectJump(ctx, temp_0207E03A);
            TailJump(ctx, R14_save_0207E03A, heapGuard_02073220);
        }
        ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((temp_0207E03A & 1) << 5)), 0xff);
        return; // mov pc, lr
    call_return_0x0207E044:;
        // The sixth handler stores 0x50 at R4+0x78 and 0x38 at R4+0x48. R7 = 0 is used later for
        // the stores to R6 and R4+0x3C, and R2 = 1 goes to FUN_0206BF14.
        Scheduler.Cycles += FetchCycles(0x0207E040, 9, true);
        ctx.R0 = 0x00000050;
        Memory.Write32(ctx.R4 + 0x078, ctx.R0);
        ctx.R0 = 0x00000038;
        Memory.Write32(ctx.R4 + 0x048, ctx.R0);
        ctx.R7 = 0x00000000;
        ctx.R0 = 0x00000000;
        var RmL_0207E044 = 0x00000000u;
        {
            var Result = RmL_0207E044;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207E044;
        Scheduler.Cycles += JumpCycles(0x02078AD8, true);
        ctx.R14 = 0x0207E057;
        PushActiveCall(0x0207E056);
        Funcs.FUN_02078AD8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207E056)) return;
    call_return_0x0207E056:;
        Scheduler.Cycles += FetchCycles(0x0207E040, 5, true) + FetchCycles(0x0207E060, 4, true);
        Memory.Write32(ctx.R6, ctx.R7);
        ctx.R0 = 0x00000003;
        Memory.Write32(ctx.R4 + 0x06c, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5);
        ctx.R1 = 0x00000001;
        {
            uint RnL = ctx.R0;
            uint Operand2 = 0x00000090;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        var RmL_0207E056 = 0x00000001u;
        {
            var Result = RmL_0207E056;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R2 = RmL_0207E056;
        Scheduler.Cycles += JumpCycles(0x0206BF14, true);
        ctx.R14 = 0x0207E069;
        PushActiveCall(0x0207E068);
        Funcs.FUN_0206BF14(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207E068)) return;
    call_return_0x0207E068:;
        Scheduler.Cycles += FetchCycles(0x0207E060, 12, true) + FetchCycles(0x0207E080, 1, true);
        // Entry offset 32 receives the word at R4+0x30 plus 1; a stored value of 0xFFFFFFFF wraps
        // to 0. R6 is set to the 0x30 stride here and is read again after each call to
        // FUN_020C9F14.
        ctx.R0 = Loads.Word(ctx.R4 + 0x030);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R3 = ctx.R0 + 1;
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R6 = 0x00000030;
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        {
            uint RnL = ctx.R2;
            uint Operand2 = ctx.R1;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        Memory.Write32(ctx.R0 + 32, ctx.R3);
        // FUN_020C9F14 is called three times with R0 = 6 and R1 = 0, 1 and 2. Each result returned
        // in R0 is moved to R3 and stored at entry offsets 36, 40 and 44 respectively.
        ctx.R0 = 0x00000006;
        var RmL_0207E068 = 0x00000000u;
        {
            var Result = RmL_0207E068;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207E068;
        Scheduler.Cycles += JumpCycles(0x020C9F14, true);
        ctx.R14 = 0x0207E083;
        PushActiveCall(0x0207E082);
        Funcs.FUN_020C9F14(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207E082)) return;
    call_return_0x0207E082:;
        Scheduler.Cycles += FetchCycles(0x0207E080, 11, true);
        ctx.R3 = ctx.R0;
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        {
            uint RnL = ctx.R2;
            uint Operand2 = ctx.R1;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        Memory.Write32(ctx.R0 + 36, ctx.R3);
        ctx.R0 = 0x00000006;
        var RmL_0207E082 = 0x00000001u;
        {
            var Result = RmL_0207E082;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207E082;
        Scheduler.Cycles += JumpCycles(0x020C9F14, true);
        ctx.R14 = 0x0207E099;
        PushActiveCall(0x0207E098);
        Funcs.FUN_020C9F14(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207E098)) return;
    call_return_0x0207E098:;
        Scheduler.Cycles += FetchCycles(0x0207E080, 4, true) + FetchCycles(0x0207E0A0, 7, true);
        ctx.R3 = ctx.R0;
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        {
            uint RnL = ctx.R2;
            uint Operand2 = ctx.R1;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        Memory.Write32(ctx.R0 + 40, ctx.R3);
        ctx.R0 = 0x00000006;
        var RmL_0207E098 = 0x00000002u;
        {
            var Result = RmL_0207E098;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207E098;
        Scheduler.Cycles += JumpCycles(0x020C9F14, true);
        ctx.R14 = 0x0207E0AF;
        PushActiveCall(0x0207E0AE);
        Funcs.FUN_020C9F14(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207E0AE)) return;
    call_return_0x0207E0AE:;
        Scheduler.Cycles += FetchCycles(0x0207E0A0, 9, true) + FetchCycles(0x0207E0C0, 13, true);
        ctx.R3 = ctx.R0;
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        ctx.R0 = ctx.R2 + ctx.R1;
        Memory.Write32(ctx.R0 + 44, ctx.R3);
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        // After the three results, 10 is stored at offset 20 as in every handler, and then the
        // entry is passed to FUN_0206A638.
        ctx.R3 = 0x0000000A;
        ctx.R0 = ctx.R2 + ctx.R1;
        Memory.Write32(ctx.R0 + 20, ctx.R3);
        ctx.R0 = Loads.Word(ctx.R4 + 0x06c);
        ctx.R2 = Loads.Word(ctx.R5);
        ctx.R1 = ctx.R0;
        ctx.R1 = ctx.R6 * ctx.R1;
        {
            uint RnL = ctx.R2;
            uint Operand2 = ctx.R1;
            uint Result = RnL + Operand2;
            ctx.C = Result < RnL;
            ctx.V = (int)((((RnL ^ Result) & (Operand2 ^ Result)))) < 0;
            ctx.R0 = Result;
        }
        var RmL_0207E0AE = 0x00000001u;
        {
            var Result = RmL_0207E0AE;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R1 = RmL_0207E0AE;
        Scheduler.Cycles += JumpCycles(0x0206A638, true);
        ctx.R14 = 0x0207E0DB;
        PushActiveCall(0x0207E0DA);
        Funcs.FUN_0206A638(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0207E0DA)) return;
    call_return_0x0207E0DA:;
        Scheduler.Cycles += FetchCycles(0x0207E0C0, 3, true);
        var RmL_0207E0DA = 0x00000065u;
        {
            var Result = RmL_0207E0DA;
            ctx.N = (int)(Result) < 0;
            ctx.Z = Result == 0;
        }
        ctx.R0 = RmL_0207E0DA;
        Memory.Write32(ctx.R4 + 0x050, ctx.R0);
        // This handler has no epilogue of its own and falls through into the shared exit below.
        // The R0 > 5 path also arrives there, with nothing written.
        Memory.Write32(ctx.R4 + 0x03c, ctx.R7);
    call_return_0x0207E0E0:;
        // The one extra cycle is charged for the load in the pop, on both ways into this exit.
        Scheduler.Cycles += 1 + FetchCycles(0x0207E0E0, 1, true);
        var R13_0207E0E0 = ctx.R13;
        ctx.R3 = Memory.Read32(R13_0207E0E0 + 0x0);
        ctx.R4 = Memory.Read32(R13_0207E0E0 + 0x4);
        ctx.R5 = Memory.Read32(R13_0207E0E0 + 0x8);
        ctx.R6 = Memory.Read32(R13_0207E0E0 + 0xc);
        ctx.R7 = Memory.Read32(R13_0207E0E0 + 0x10);
        var temp_0207E0E0 = Memory.Read32(R13_0207E0E0 + 0x14);
        Scheduler.Cycles -= SequentialSaving(R13_0207E0E0, 6, false);
        ctx.R13 = R13_0207E0E0 + 24;
        Scheduler.Cycles += JumpCycles(temp_0207E0E0, (temp_0207E0E0 & 1u) != 0);
        if ((temp_0207E0E0 & ~1u) != heapGuard_02073220)
        {
            switch (temp_0207E0E0 & ~1u)
            {
            case 0x0207DE72: goto call_return_0x0207DE72;
            case 0x0207DE8A: goto call_return_0x0207DE8A;
            case 0x0207DEDA: goto call_return_0x0207DEDA;
            case 0x0207DF2A: goto call_return_0x0207DF2A;
            case 0x0207DF78: goto call_return_0x0207DF78;
            case 0x0207DFCA: goto call_return_0x0207DFCA;
            case 0x0207E044: goto call_return_0x0207E044;
            case 0x0207E0E0: goto call_return_0x0207E0E0;
            }
            // Unlike the handler exits, this JumpError reports the exit label's own address,
            // 0x0207E0E0.
            if ((temp_0207E0E0 & ~1u) - 0x0207DE66u < 0x28Eu) throw JumpError("FUN_0207DE64", 0x0207E0E0u, temp_0207E0E0);
            var R14_save_0207E0E0 = ctx.R14;
            IndirectJump(ctx, temp_0207E0E0);
            TailJump(ctx, R14_save_0207E0E0, heapGuard_02073220);
        }
        ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((temp_0207E0E0 & 1) << 5)), 0xff);
        return; // mov pc, lr
    }
    }
}
