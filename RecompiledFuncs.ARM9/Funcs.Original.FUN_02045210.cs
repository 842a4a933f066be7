/*
 * Executes one ARM Thumb routine on the CPU state in ctx. It charges Scheduler.Cycles for each
 * fetch, load and branch, and services scheduler events at block and loop heads. The routine
 * returns at once if a word at a fixed address is nonzero or bit 5 of its first argument is set.
 * Otherwise it prepares the object from FUN_02026998, updates halfword counters on one of three
 * paths chosen by the first argument, and fills the record returned by FUN_0206BF14. It then
 * drives helper calls on stack buffers, polls for up to 120 rounds and tears down. Each call site
 * registers with Recomp, so an unwinding callee can either resume here or abort this frame.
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
        /// Takes its arguments Thumb-style in ctx.R0 to ctx.R3, plus one byte from the caller's
        /// stack, and returns through the address the caller left in ctx.R14. R0 acts as a mode
        /// word: the value zero, the value three, and bits 6, 5, 3 and 1 each steer the flow. R1
        /// and R2 are pointers to signed halfword counters, and R3 is an index into a table of
        /// halfword pairs.
        /// </summary>
        public static void FUN_02045210(RecompContext ctx)
        {
            // Runs before anything else, including an entry that resumes mid-body through one of
            // the probes below.
            Recomp.NoteEntry(33837584u);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped PC against it to tell an ordinary return from a jump elsewhere.
            uint fun02045210_return = ctx.R14 & 4294967294u;
            // When an earlier unwind left a resume pending, each TakePendingResume probe tests one
            // address, and the first match jumps to its label. That skips the prologue, so a
            // resumed body relies on the frame and saved registers from the interrupted run. Every
            // label L0 through L57 has a probe. If none matches, execution falls through to a
            // normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33837612u)) goto L0;
                if (Recomp.TakePendingResume(33837614u)) goto L1;
                if (Recomp.TakePendingResume(33837622u)) goto L2;
                if (Recomp.TakePendingResume(33837628u)) goto L3;
                if (Recomp.TakePendingResume(33837656u)) goto L4;
                if (Recomp.TakePendingResume(33837668u)) goto L5;
                if (Recomp.TakePendingResume(33837688u)) goto L6;
                if (Recomp.TakePendingResume(33837696u)) goto L7;
                if (Recomp.TakePendingResume(33837710u)) goto L8;
                if (Recomp.TakePendingResume(33837732u)) goto L9;
                if (Recomp.TakePendingResume(33837744u)) goto L10;
                if (Recomp.TakePendingResume(33837772u)) goto L11;
                if (Recomp.TakePendingResume(33837790u)) goto L12;
                if (Recomp.TakePendingResume(33837814u)) goto L13;
                if (Recomp.TakePendingResume(33837834u)) goto L14;
                if (Recomp.TakePendingResume(33837852u)) goto L15;
                if (Recomp.TakePendingResume(33837872u)) goto L16;
                if (Recomp.TakePendingResume(33837890u)) goto L17;
                if (Recomp.TakePendingResume(33837914u)) goto L18;
                if (Recomp.TakePendingResume(33837936u)) goto L19;
                if (Recomp.TakePendingResume(33837978u)) goto L20;
                if (Recomp.TakePendingResume(33838078u)) goto L21;
                if (Recomp.TakePendingResume(33838098u)) goto L22;
                if (Recomp.TakePendingResume(33838104u)) goto L23;
                if (Recomp.TakePendingResume(33838178u)) goto L24;
                if (Recomp.TakePendingResume(33838192u)) goto L25;
                if (Recomp.TakePendingResume(33838194u)) goto L26;
                if (Recomp.TakePendingResume(33838198u)) goto L27;
                if (Recomp.TakePendingResume(33838208u)) goto L28;
                if (Recomp.TakePendingResume(33838220u)) goto L29;
                if (Recomp.TakePendingResume(33838234u)) goto L30;
                if (Recomp.TakePendingResume(33838244u)) goto L31;
                if (Recomp.TakePendingResume(33838252u)) goto L32;
                if (Recomp.TakePendingResume(33838280u)) goto L33;
                if (Recomp.TakePendingResume(33838286u)) goto L34;
                if (Recomp.TakePendingResume(33838298u)) goto L35;
                if (Recomp.TakePendingResume(33838308u)) goto L36;
                if (Recomp.TakePendingResume(33838340u)) goto L37;
                if (Recomp.TakePendingResume(33838348u)) goto L38;
                if (Recomp.TakePendingResume(33838356u)) goto L39;
                if (Recomp.TakePendingResume(33838436u)) goto L40;
                if (Recomp.TakePendingResume(33838520u)) goto L41;
                if (Recomp.TakePendingResume(33838528u)) goto L42;
                if (Recomp.TakePendingResume(33838532u)) goto L43;
                if (Recomp.TakePendingResume(33838536u)) goto L44;
                if (Recomp.TakePendingResume(33838562u)) goto L45;
                if (Recomp.TakePendingResume(33838564u)) goto L46;
                if (Recomp.TakePendingResume(33838568u)) goto L47;
                if (Recomp.TakePendingResume(33838584u)) goto L48;
                if (Recomp.TakePendingResume(33838594u)) goto L49;
                if (Recomp.TakePendingResume(33838610u)) goto L50;
                if (Recomp.TakePendingResume(33838620u)) goto L51;
                if (Recomp.TakePendingResume(33838626u)) goto L52;
                if (Recomp.TakePendingResume(33838634u)) goto L53;
                if (Recomp.TakePendingResume(33838642u)) goto L54;
                if (Recomp.TakePendingResume(33838646u)) goto L55;
                if (Recomp.TakePendingResume(33838656u)) goto L56;
                if (Recomp.TakePendingResume(33838664u)) goto L57;
            }
            // Charges the fetch cost of the opening instructions before the first block note.
            // HandleEvents runs pending events once the cycle counter reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33837568u, 8) + CPUTiming.FetchCycles(33837600u, 3);
            Recomp.NoteBlock(ctx, 33837584u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33837584u);
            // Pushes R4 to R7 and LR as five words stored upward from SP-20, with R4 at the lowest
            // address. This is the same layout the epilogue pops. SequentialSaving refunds the
            // cycles saved by the burst store.
            uint r13_save = ctx.R13;
            uint t02045210 = r13_save - 20u;
            Memory.Write32(t02045210, ctx.R4);
            Memory.Write32(t02045210 + 4u, ctx.R5);
            Memory.Write32(t02045210 + 8u, ctx.R6);
            Memory.Write32(t02045210 + 12u, ctx.R7);
            Memory.Write32(t02045210 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t02045210, 5, true);
            // A further 132 bytes of locals are reserved. The saved registers then sit at SP+132
            // to SP+151, and SP+152 is the caller's stack pointer at entry.
            ctx.R13 = r13_save - 20u;
            ctx.R13 = ctx.R13 - 132u;
            // R7 keeps the mode word for the whole counter section, and R0 is reused immediately.
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838376u);
            ctx.R0 = 34809040u;
            // Spills R3, R1 and R2 to SP+16, SP+8 and SP+12. SP+8 and SP+12 are later used as
            // pointers to signed halfword counters, and SP+16 as the index into the counter table.
            // These slots must stay intact until the record is filled.
            Memory.Write32(ctx.R13 + 16u, ctx.R3);
            // Reads the word at offset 56 from a fixed base. The same word is read again on every
            // round of the wait loop near the end.
            ctx.R0 = Loads.Word(ctx.R0 + 56u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838380u);
            // R6 gets a fixed address whose word serves as a base pointer. R6 itself is
            // overwritten with 480 before the counter paths, which reload the address when they
            // need it.
            ctx.R6 = 35250668u;
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            Memory.Write32(ctx.R13 + 12u, ctx.R2);
            {
                uint _cmp1_0 = ctx.R0;
                uint _cmp2_0 = 0u;
                uint _res0_0 = _cmp1_0 - _cmp2_0;
                // These are ARM subtraction flags: C is set when no borrow occurs, and V is set
                // when the operands differ in sign and the result's sign differs from the first
                // operand. Comparing with zero reduces Z to a plain zero test.
                ctx.N = (int)_res0_0 < 0;
                ctx.Z = _res0_0 == 0;
                ctx.C = _cmp1_0 >= _cmp2_0;
                ctx.V = ((int)(_cmp1_0 ^ _cmp2_0) & (int)(_cmp1_0 ^ _res0_0)) < 0;
            }
            // A nonzero word at offset 56 takes the early exit through L0 without calling
            // anything.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837612u);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837600u, 3);
            // Tests bit 5 (value 32) of the mode word. When it is clear the routine proceeds to
            // L1; when it is set, control falls into L0 and exits. Example: mode 0x21 exits, and
            // mode 0x01 proceeds.
            ctx.R0 = 32u;
            uint _r_and_0 = ctx.R0 & ctx.R7;
            ctx.N = (int)_r_and_0 < 0;
            ctx.Z = _r_and_0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837614u);
                goto L1;
            }
        // Goes straight to the epilogue. No helper has run yet on this path, so there is nothing
        // to undo.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837600u, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33838664u);
            goto L57;
        // Calls FUN_02026998 with 24 in R0. R4 also holds 24 here, and the same value is written
        // as the first word of the FUN_02026E04 result below.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837600u, 4);
            ctx.R4 = 24u;
            uint _r_or_0 = 24u;
            ctx.N = (int)_r_or_0 < 0;
            ctx.Z = _r_or_0 == 0;
            ctx.R0 = _r_or_0;
            // Each direct call sets R14 to the resume address plus 1 (the Thumb bit) and brackets
            // the call with PushActiveCall and PopActiveCall. If Recomp is unwinding and
            // TryResumeAt rejects this site, the routine returns at once. Otherwise execution
            // continues at the next label as if the call had returned normally.
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u);
            ctx.R14 = 33837623u;
            Recomp.PushActiveCall(33837622u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33837622u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837600u, 3);
            // Moves the FUN_02026998 result into R5 and sets N and Z from it. R5 stays the object
            // pointer through the final teardown. R0 still holds the same value and is the
            // argument to FUN_02026E04.
            uint _r_add_0 = ctx.R0;
            uint _r_add_tmp_0 = 0u;
            uint _r_add_result_0 = _r_add_0 + _r_add_tmp_0;
            ctx.N = (int)_r_add_result_0 < 0;
            ctx.Z = _r_add_result_0 == 0;
            ctx.C = _r_add_result_0 < _r_add_0;
            ctx.V = ((int)(_r_add_0 ^ _r_add_result_0) & (int)(_r_add_tmp_0 ^ _r_add_result_0)) < 0;
            ctx.R5 = _r_add_result_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u);
            ctx.R14 = 33837629u;
            Recomp.PushActiveCall(33837628u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33837628u)) return;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837600u, 2) + CPUTiming.FetchCycles(33837632u, 3);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0, ctx.R4);
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            {
                uint _cmp1_1 = ctx.R5;
                uint _cmp2_1 = 0u;
                uint _res0_1 = _cmp1_1 - _cmp2_1;
                ctx.Z = _res0_1 == 0;
                ctx.C = _cmp1_1 >= _cmp2_1;
                ctx.V = ((int)(_cmp1_1 ^ _cmp2_1) & (int)(_cmp1_1 ^ _res0_1)) < 0;
            }
            // A zero R5 skips the object set-up. Otherwise the object gets two fixed words at
            // offsets 0 and 4 and zeros at offsets 16, 12, 8 and 20, all relative to R5.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837656u);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837632u, 9);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838384u);
            ctx.R0 = 34580764u;
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838388u);
            ctx.R0 = 34580780u;
            Memory.Write32(ctx.R5 + 4u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + 16u, ctx.R0);
            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            Memory.Write32(ctx.R5 + 20u, ctx.R0);
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837632u, 4) + CPUTiming.FetchCycles(33837664u, 2);
            ctx.R0 = 8u;
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            uint _r_or_1 = 8u;
            ctx.N = (int)_r_or_1 < 0;
            ctx.Z = _r_or_1 == 0;
            ctx.R4 = _r_or_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680u);
            ctx.R14 = 33837669u;
            Recomp.PushActiveCall(33837668u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33837668u)) return;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837664u, 10);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R6 = 30u;
            ctx.R6 = ctx.R6 << (int)4;
            ctx.R2 = 38u;
            Memory.Write32(ctx.R13 + 24u, ctx.R2);
            uint _r_add_2 = ctx.R0;
            uint _r_add_tmp_1 = ctx.R6;
            uint _r_add_result_1 = _r_add_2 + _r_add_tmp_1;
            ctx.C = _r_add_result_1 < _r_add_2;
            ctx.V = ((int)(_r_add_2 ^ _r_add_result_1) & (int)(_r_add_tmp_1 ^ _r_add_result_1)) < 0;
            ctx.R0 = _r_add_result_1;
            ctx.R1 = 1u;
            uint _r_or_2 = 38u;
            ctx.N = (int)_r_or_2 < 0;
            ctx.Z = _r_or_2 == 0;
            ctx.R2 = _r_or_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564u);
            ctx.R14 = 33837689u;
            Recomp.PushActiveCall(33837688u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33837688u)) return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837664u, 3);
            // R2 holds the FUN_0206BF14 result on every path up to the call at the end of L23, and
            // all record writes are relative to it. A zero mode word goes to L20; any other value
            // goes to L7.
            ctx.R2 = ctx.R0;
            uint _r_or_3 = ctx.R7;
            ctx.Z = _r_or_3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837696u);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837664u, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33837978u);
            goto L20;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837696u, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838380u);
            ctx.R3 = 35250668u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838392u);
            ctx.R0 = 35256406u;
            // Mode exactly 3, or any mode with bit 6 (64) set, takes L8; other modes test bits 1
            // and 3 at L9. Example: modes 3 and 0x41 both reach L8, while mode 0x02 goes on to L9.
            uint _r_sub_0 = ctx.R7 - 3u;
            ctx.Z = _r_sub_0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837710u);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837696u, 3);
            ctx.R1 = 64u;
            uint _r_and_1 = ctx.R1 & ctx.R7;
            ctx.Z = _r_and_1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837732u);
                goto L9;
            }
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837696u, 9) + CPUTiming.FetchCycles(33837728u, 2);
            ctx.R1 = 0u;
            Memory.Write16(ctx.R0 + 24u, (ushort)ctx.R1);
            ctx.R1 = 2u;
            ctx.R6 = Loads.Word(ctx.R3);
            ctx.R4 = ctx.R1 << (int)8;
            Memory.Write32(ctx.R6 + ctx.R4, ctx.R1);
            ctx.R4 = Loads.Word(ctx.R3);
            ctx.R3 = 129u;
            ctx.R3 = ctx.R3 << (int)2;
            Memory.Write32(ctx.R4 + ctx.R3, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33837936u);
            goto L19;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837728u, 3);
            ctx.R1 = 2u;
            uint _r_and_2 = ctx.R1 & ctx.R7;
            ctx.Z = _r_and_2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837744u);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837728u, 3);
            ctx.R1 = ctx.R7;
            uint _r_and_3 = ctx.R1 & ctx.R4;
            ctx.Z = _r_and_3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837834u);
                goto L14;
            }
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837728u, 8) + CPUTiming.FetchCycles(33837760u, 5);
            ctx.R1 = 0u;
            Memory.Write16(ctx.R0 + 24u, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 16u);
            ctx.R1 = ctx.R1 << (int)1;
            ctx.R1 = ctx.R1 + 1u;
            ctx.R1 = ctx.R1 << (int)1;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R4 = ctx.R4 + 1u;
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R4);
            ctx.R6 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838396u);
            // The signed test Z or N != V means less than or equal, so only a value above 999 is
            // overwritten with 999. A counter at 999 becomes 1000 and is pulled back, so these
            // counters saturate at 999. A value of 32767 wraps to -32768 on the 16-bit store and
            // is not clamped.
            ctx.R4 = 999u;
            {
                uint _cmp1_2 = ctx.R6;
                uint _cmp2_2 = ctx.R4;
                uint _res0_2 = _cmp1_2 - _cmp2_2;
                ctx.N = (int)_res0_2 < 0;
                ctx.Z = _res0_2 == 0;
                ctx.V = ((int)(_cmp1_2 ^ _cmp2_2) & (int)(_cmp1_2 ^ _res0_2)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837772u);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837760u, 1);
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R4);
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837760u, 8);
            ctx.R1 = 22u;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R4 = ctx.R4 + 1u;
            Memory.Write16(ctx.R0 + 22u, (ushort)ctx.R4);
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838396u);
            ctx.R1 = 999u;
            {
                uint _cmp1_3 = ctx.R4;
                uint _cmp2_3 = ctx.R1;
                uint _res0_3 = _cmp1_3 - _cmp2_3;
                ctx.N = (int)_res0_3 < 0;
                ctx.Z = _res0_3 == 0;
                ctx.V = ((int)(_cmp1_3 ^ _cmp2_3) & (int)(_cmp1_3 ^ _res0_3)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837790u);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837760u, 1);
            Memory.Write16(ctx.R0 + 22u, (ushort)ctx.R1);
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837760u, 1) + CPUTiming.FetchCycles(33837792u, 9);
            ctx.R4 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = 0u;
            ctx.R4 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R6 = ctx.R4 + 1u;
            ctx.R4 = Loads.Word(ctx.R13 + 8u);
            Memory.Write16(ctx.R4, (ushort)ctx.R6);
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838396u);
            ctx.R4 = 999u;
            {
                uint _cmp1_4 = ctx.R1;
                uint _cmp2_4 = ctx.R4;
                uint _res0_4 = _cmp1_4 - _cmp2_4;
                ctx.N = (int)_res0_4 < 0;
                ctx.Z = _res0_4 == 0;
                ctx.V = ((int)(_cmp1_4 ^ _cmp2_4) & (int)(_cmp1_4 ^ _res0_4)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837814u);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837792u, 2);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            Memory.Write16(ctx.R1, (ushort)ctx.R4);
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837792u, 5) + CPUTiming.FetchCycles(33837824u, 5);
            ctx.R6 = 1u;
            ctx.R4 = Loads.Word(ctx.R3);
            ctx.R1 = ctx.R6 << (int)9;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R6);
            ctx.R1 = 129u;
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R4 = 0u;
            ctx.R1 = ctx.R1 << (int)2;
            Memory.Write32(ctx.R3 + ctx.R1, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33837936u);
            goto L19;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837824u, 8);
            ctx.R1 = 24u;
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write16(ctx.R0 + 24u, (ushort)ctx.R3);
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838396u);
            ctx.R1 = 999u;
            {
                uint _cmp1_5 = ctx.R3;
                uint _cmp2_5 = ctx.R1;
                uint _res0_5 = _cmp1_5 - _cmp2_5;
                ctx.N = (int)_res0_5 < 0;
                ctx.Z = _res0_5 == 0;
                ctx.V = ((int)(_cmp1_5 ^ _cmp2_5) & (int)(_cmp1_5 ^ _res0_5)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837852u);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837824u, 1);
            Memory.Write16(ctx.R0 + 24u, (ushort)ctx.R1);
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837824u, 2) + CPUTiming.FetchCycles(33837856u, 7);
            // Index times four, with no +2 here, so this path updates the first halfword of the
            // index's pair while L10 updates the second.
            ctx.R1 = Loads.Word(ctx.R13 + 16u);
            ctx.R1 = ctx.R1 << (int)2;
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R3);
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838396u);
            ctx.R3 = 999u;
            {
                uint _cmp1_6 = ctx.R4;
                uint _cmp2_6 = ctx.R3;
                uint _res0_6 = _cmp1_6 - _cmp2_6;
                ctx.N = (int)_res0_6 < 0;
                ctx.Z = _res0_6 == 0;
                ctx.V = ((int)(_cmp1_6 ^ _cmp2_6) & (int)(_cmp1_6 ^ _res0_6)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837872u);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837856u, 1);
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R3);
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837856u, 8);
            ctx.R1 = 20u;
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write16(ctx.R0 + 20u, (ushort)ctx.R3);
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838396u);
            ctx.R1 = 999u;
            {
                uint _cmp1_7 = ctx.R3;
                uint _cmp2_7 = ctx.R1;
                uint _res0_7 = _cmp1_7 - _cmp2_7;
                ctx.N = (int)_res0_7 < 0;
                ctx.Z = _res0_7 == 0;
                ctx.V = ((int)(_cmp1_7 ^ _cmp2_7) & (int)(_cmp1_7 ^ _res0_7)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837890u);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837888u, 1);
            Memory.Write16(ctx.R0 + 20u, (ushort)ctx.R1);
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837888u, 10);
            // The second pointer argument is reloaded before the clamp store for the same reason
            // as on the first-pointer update.
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            ctx.R3 = 0u;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
            ctx.R4 = ctx.R1 + 1u;
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            Memory.Write16(ctx.R1, (ushort)ctx.R4);
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838396u);
            ctx.R3 = 999u;
            {
                uint _cmp1_8 = ctx.R1;
                uint _cmp2_8 = ctx.R3;
                uint _res0_8 = _cmp1_8 - _cmp2_8;
                ctx.N = (int)_res0_8 < 0;
                ctx.Z = _res0_8 == 0;
                ctx.V = ((int)(_cmp1_8 ^ _cmp2_8) & (int)(_cmp1_8 ^ _res0_8)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33837914u);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33837888u, 2);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            Memory.Write16(ctx.R1, (ushort)ctx.R3);
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837888u, 3) + CPUTiming.FetchCycles(33837920u, 8);
            // Writes 0 at base+512 and 1 at base+516 (512 + 4), then falls into L19.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838380u);
            ctx.R1 = 35250668u;
            ctx.R4 = 2u;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R3 = 0u;
            ctx.R4 = ctx.R4 << (int)8;
            Memory.Write32(ctx.R1 + ctx.R4, ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838380u);
            ctx.R3 = 35250668u;
            ctx.R1 = 1u;
            ctx.R6 = Loads.Word(ctx.R3);
            ctx.R3 = ctx.R4 + 4u;
            Memory.Write32(ctx.R6 + ctx.R3, ctx.R1);
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837920u, 8) + CPUTiming.FetchCycles(33837952u, 13);
            ctx.R1 = Loads.Word(ctx.R13 + 16u);
            ctx.R3 = ctx.R1 << (int)1;
            ctx.R1 = ctx.R3 << (int)1;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Memory.Write32(ctx.R2 + 60u, ctx.R1);
            ctx.R1 = ctx.R3 + 1u;
            ctx.R1 = ctx.R1 << (int)1;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R1 = 0u;
            Memory.Write32(ctx.R2 + 108u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 204u;
            Memory.Write32(ctx.R0, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 252u;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33838104u);
            goto L23;
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33837952u, 3) + CPUTiming.FetchCycles(33837984u, 16) + CPUTiming.FetchCycles(33838016u, 16) + CPUTiming.FetchCycles(33838048u, 15);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R2 + 64u, ctx.R0);
            ctx.R1 = ctx.R2;
            Memory.Write32(ctx.R2 + 112u, ctx.R0);
            ctx.R1 = ctx.R1 + 208u;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 + 218u;
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            // Adds 30 to the words at record offsets 412 (480 - 68) and 316 (480 - 164). It then
            // adds 5 to the words at 28, 556 (480 + 76), 172 and 604 (480 + 124). Each is a 32-bit
            // read-modify-write.
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 - 68u;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R1 + 30u;
            ctx.R0 = ctx.R0 - 68u;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 - 164u;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R1 + 30u;
            ctx.R0 = ctx.R0 - 164u;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R2 + 28u);
            ctx.R3 = 1u;
            ctx.R0 = ctx.R0 + 5u;
            Memory.Write32(ctx.R2 + 28u, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 76u;
            ctx.R0 = Loads.Word(ctx.R2 + ctx.R0);
            ctx.R1 = ctx.R0 + 5u;
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 76u;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 172u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 + 5u;
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 172u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 124u;
            ctx.R0 = Loads.Word(ctx.R2 + ctx.R0);
            ctx.R6 = ctx.R6 + 124u;
            ctx.R0 = ctx.R0 + 5u;
            Memory.Write32(ctx.R2 + ctx.R6, ctx.R0);
            // Sets up the slot loop: R0 = 48 is the slot size, R3 = 1 is the value stored, and R4,
            // last set to 8 by this routine, is the first slot.
            ctx.R0 = 48u;
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838048u, 1) + CPUTiming.FetchCycles(33838080u, 1);
            Recomp.NoteBlock(ctx, 33838078u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33838078u);
            {
                uint _cmp1_9 = ctx.R4;
                uint _cmp2_9 = 11u;
                uint _res0_9 = _cmp1_9 - _cmp2_9;
                ctx.Z = _res0_9 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33838098u);
                    goto L22;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838080u, 2);
            {
                uint _cmp1_10 = ctx.R4;
                uint _cmp2_10 = 12u;
                uint _res0_10 = _cmp1_10 - _cmp2_10;
                ctx.Z = _res0_10 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33838098u);
                    goto L22;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838080u, 2);
            {
                uint _cmp1_11 = ctx.R4;
                uint _cmp2_11 = 8u;
                uint _res0_11 = _cmp1_11 - _cmp2_11;
                ctx.Z = _res0_11 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33838098u);
                    goto L22;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838080u, 4);
            ctx.R1 = ctx.R4;
            uint _r_mul_0 = ctx.R0 * ctx.R1;
            ctx.R1 = _r_mul_0;
            ctx.R1 = ctx.R2 + ctx.R1;
            Memory.Write32(ctx.R1 + 16u, ctx.R3);
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838080u, 3);
            // Increments the slot and repeats while R4 < 16 as a signed comparison (N != V).
            ctx.R4 = ctx.R4 + 1u;
            uint _cmp1_12 = ctx.R4;
            uint _cmp2_12 = 16u;
            uint _res0_12 = _cmp1_12 - _cmp2_12;
            ctx.N = (int)_res0_12 < 0;
            ctx.V = ((int)(_cmp1_12 ^ _cmp2_12) & (int)(_cmp1_12 ^ _res0_12)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33838078u);
                goto L21;
            }
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838080u, 4) + CPUTiming.FetchCycles(33838112u, 16) + CPUTiming.FetchCycles(33838144u, 16) + CPUTiming.FetchCycles(33838176u, 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838400u);
            ctx.R7 = 35256308u;
            ctx.R4 = 0u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838404u);
            ctx.R0 = 35261388u;
            ctx.R3 = 112u;
            ctx.R6 = ctx.R1;
            uint _r_mul_1 = ctx.R3 * ctx.R6;
            ctx.R6 = _r_mul_1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838408u);
            ctx.R1 = 34606336u;
            ctx.R6 = ctx.R0 + ctx.R6;
            Memory.Write32(ctx.R1, ctx.R6);
            // Writes to the record: 0 at offset 12, 1 at 156, 2 at 300 (112 + 188), and the index
            // argument plus one at 348 (112 + 236). Example: index 0 stores 1.
            Memory.Write32(ctx.R2 + 12u, ctx.R4);
            ctx.R1 = 4u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R1);
            ctx.R4 = ctx.R1;
            uint _r_mul_2 = ctx.R3 * ctx.R4;
            ctx.R4 = _r_mul_2;
            ctx.R1 = ctx.R0 + ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838408u);
            ctx.R0 = 34606336u;
            ctx.R4 = 2u;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            ctx.R0 = ctx.R2;
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 + 156u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = 112u;
            ctx.R0 = ctx.R0 + 188u;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R3 = ctx.R3 + 236u;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R2 + ctx.R3, ctx.R0);
            // Calls FUN_0206A638 with the base word plus 480, and with R1 still 1 from the store
            // at offset 156. The teardown repeats this call with R1 = 0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838380u);
            ctx.R0 = 35250668u;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = 30u;
            ctx.R0 = ctx.R0 << (int)4;
            uint _r_add_3 = ctx.R2;
            uint _r_add_tmp_2 = ctx.R0;
            uint _r_add_result_2 = _r_add_3 + _r_add_tmp_2;
            ctx.N = (int)_r_add_result_2 < 0;
            ctx.Z = _r_add_result_2 == 0;
            ctx.C = _r_add_result_2 < _r_add_3;
            ctx.V = ((int)(_r_add_3 ^ _r_add_result_2) & (int)(_r_add_tmp_2 ^ _r_add_result_2)) < 0;
            ctx.R0 = _r_add_result_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200u);
            ctx.R14 = 33838179u;
            Recomp.PushActiveCall(33838178u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838178u)) return;
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838176u, 5);
            // Reads one byte at SP+152, the caller's stack at entry, and sets R0 to the local
            // buffer at SP+68. The unsigned carry test treats the byte as 0 to 255. A value of 100
            // or more selects the second fixed address for R1, and smaller values select the
            // first.
            ctx.R0 = ctx.R13 + 152u;
            ctx.R2 = Memory.Read8(ctx.R0);
            ctx.R0 = ctx.R13 + 68u;
            {
                uint _cmp1_13 = ctx.R2;
                uint _cmp2_13 = 100u;
                uint _res0_13 = _cmp1_13 - _cmp2_13;
                ctx.N = (int)_res0_13 < 0;
                ctx.Z = _res0_13 == 0;
                ctx.C = _cmp1_13 >= _cmp2_13;
                ctx.V = ((int)(_cmp1_13 ^ _cmp2_13) & (int)(_cmp1_13 ^ _res0_13)) < 0;
            }
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33838192u);
                goto L25;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838176u, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838412u);
            ctx.R1 = 34593463u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33838194u);
            goto L26;
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838176u, 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838416u);
            ctx.R1 = 34593487u;
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838176u, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884u);
            ctx.R14 = 33838199u;
            Recomp.PushActiveCall(33838198u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838198u)) return;
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838176u, 5);
            ctx.R4 = ctx.R13 + 68u;
            uint _r_add_4 = ctx.R4;
            uint _r_add_tmp_3 = 0u;
            uint _r_add_result_3 = _r_add_4 + _r_add_tmp_3;
            ctx.C = _r_add_result_3 < _r_add_4;
            ctx.V = ((int)(_r_add_4 ^ _r_add_result_3) & (int)(_r_add_tmp_3 ^ _r_add_result_3)) < 0;
            ctx.R0 = _r_add_result_3;
            uint _r_or_4 = 0u;
            ctx.N = (int)_r_or_4 < 0;
            ctx.Z = _r_or_4 == 0;
            ctx.R1 = _r_or_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036u);
            ctx.R14 = 33838209u;
            Recomp.PushActiveCall(33838208u);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838208u)) return;
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838208u, 2);
            uint _r_or_5 = ctx.R0;
            ctx.Z = _r_or_5 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33838220u);
                goto L29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838208u, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838420u);
            ctx.R1 = 34593511u;
            uint _r_add_5 = ctx.R4;
            uint _r_add_tmp_4 = 0u;
            uint _r_add_result_4 = _r_add_5 + _r_add_tmp_4;
            ctx.N = (int)_r_add_result_4 < 0;
            ctx.Z = _r_add_result_4 == 0;
            ctx.C = _r_add_result_4 < _r_add_5;
            ctx.V = ((int)(_r_add_5 ^ _r_add_result_4) & (int)(_r_add_tmp_4 ^ _r_add_result_4)) < 0;
            ctx.R0 = _r_add_result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u);
            ctx.R14 = 33838221u;
            Recomp.PushActiveCall(33838220u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838220u)) return;
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838208u, 7);
            ctx.R0 = ctx.R13 + 68u;
            uint _r_add_6 = ctx.R5;
            uint _r_add_tmp_5 = 0u;
            uint _r_add_result_5 = _r_add_6 + _r_add_tmp_5;
            ctx.C = _r_add_result_5 < _r_add_6;
            ctx.V = ((int)(_r_add_6 ^ _r_add_result_5) & (int)(_r_add_tmp_5 ^ _r_add_result_5)) < 0;
            ctx.R1 = _r_add_result_5;
            ctx.R2 = 0u;
            ctx.R3 = 0u;
            uint _r_or_6 = 0u;
            ctx.N = (int)_r_or_6 < 0;
            ctx.Z = _r_or_6 == 0;
            ctx.R4 = _r_or_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743904u);
            ctx.R14 = 33838235u;
            Recomp.PushActiveCall(33838234u);
            Funcs.FUN_0202E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838234u)) return;
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838208u, 3) + CPUTiming.FetchCycles(33838240u, 2);
            ctx.R1 = 1u;
            uint _r_or_7 = 1u;
            ctx.N = (int)_r_or_7 < 0;
            ctx.Z = _r_or_7 == 0;
            ctx.R2 = _r_or_7;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33748444u);
            ctx.R14 = 33838245u;
            Recomp.PushActiveCall(33838244u);
            Funcs.FUN_0202F5DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838244u)) return;
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838240u, 4);
            ctx.R6 = ctx.R0;
            ctx.R7 = ctx.R6;
            ctx.R7 = ctx.R7 + 28u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33838286u);
            goto L34;
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838240u, 10) + CPUTiming.FetchCycles(33838272u, 4);
            Recomp.NoteBlock(ctx, 33838252u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33838252u);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 105u;
            ctx.R0 = ctx.R0 << (int)2;
            uint _r_mul_3 = ctx.R4 * ctx.R0;
            ctx.R0 = _r_mul_3;
            ctx.R3 = 1u;
            uint _r_add_7 = ctx.R7;
            uint _r_add_tmp_6 = ctx.R0;
            uint _r_add_result_6 = _r_add_7 + _r_add_tmp_6;
            ctx.V = ((int)(_r_add_7 ^ _r_add_result_6) & (int)(_r_add_tmp_6 ^ _r_add_result_6)) < 0;
            ctx.R0 = _r_add_result_6;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint _r_lsl_0 = ctx.R3 << (int)12;
            ctx.N = (int)_r_lsl_0 < 0;
            ctx.Z = _r_lsl_0 == 0;
            ctx.C = (ctx.R3 & 1048576u) != 0;
            ctx.R3 = _r_lsl_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u);
            ctx.R14 = 33838281u;
            Recomp.PushActiveCall(33838280u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838280u)) return;
        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838272u, 3);
            // Increments the index and keeps only its low 8 bits by shifting left then right by
            // 24, so 255 + 1 becomes 0.
            ctx.R0 = ctx.R4 + 1u;
            ctx.R0 = ctx.R0 << (int)24;
            ctx.R4 = ctx.R0 >> (int)24;
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838272u, 3);
            ctx.R0 = Loads.Word(ctx.R6);
            {
                uint _cmp1_14 = ctx.R4;
                uint _cmp2_14 = ctx.R0;
                uint _res0_14 = _cmp1_14 - _cmp2_14;
                ctx.N = (int)_res0_14 < 0;
                ctx.Z = _res0_14 == 0;
                ctx.C = _cmp1_14 >= _cmp2_14;
                ctx.V = ((int)(_cmp1_14 ^ _cmp2_14) & (int)(_cmp1_14 ^ _res0_14)) < 0;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33838252u);
                goto L32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838272u, 3);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33747984u);
            ctx.R14 = 33838299u;
            Recomp.PushActiveCall(33838298u);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838298u)) return;
        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838272u, 3) + CPUTiming.FetchCycles(33838304u, 2);
            uint _r_add_8 = ctx.R5;
            uint _r_add_tmp_7 = 0u;
            uint _r_add_result_7 = _r_add_8 + _r_add_tmp_7;
            ctx.C = _r_add_result_7 < _r_add_8;
            ctx.V = ((int)(_r_add_8 ^ _r_add_result_7) & (int)(_r_add_tmp_7 ^ _r_add_result_7)) < 0;
            ctx.R0 = _r_add_result_7;
            ctx.R1 = 0u;
            uint _r_or_8 = 0u;
            ctx.N = (int)_r_or_8 < 0;
            ctx.Z = _r_or_8 == 0;
            ctx.R7 = _r_or_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765876u);
            ctx.R14 = 33838309u;
            Recomp.PushActiveCall(33838308u);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838308u)) return;
        L36:
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(33838304u, 14) + CPUTiming.FetchCycles(33838336u, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838424u);
            ctx.R3 = 34483816u;
            ctx.R2 = ctx.R13 + 56u;
            uint fun02045210_s0 = ctx.R3;
            uint fun02045210_p0 = fun02045210_s0;
            ctx.R0 = Memory.Read32(fun02045210_p0);
            ctx.R1 = Memory.Read32(fun02045210_p0 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fun02045210_p0, 2, false);
            ctx.R3 = fun02045210_s0 + 8u;
            Memory.Write32(ctx.R13 + 28u, ctx.R2);
            uint fun02045210_d0 = ctx.R2;
            uint fun02045210_p1 = fun02045210_d0;
            Memory.Write32(fun02045210_p1, ctx.R0);
            Memory.Write32(fun02045210_p1 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fun02045210_p1, 2, true);
            ctx.R2 = fun02045210_d0 + 8u;
            ctx.R0 = Loads.Word(ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838428u);
            ctx.R3 = 34483828u;
            Memory.Write32(ctx.R2, ctx.R0);
            uint fun02045210_s1 = ctx.R3;
            uint fun02045210_p2 = fun02045210_s1;
            ctx.R0 = Memory.Read32(fun02045210_p2);
            ctx.R1 = Memory.Read32(fun02045210_p2 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fun02045210_p2, 2, false);
            ctx.R3 = fun02045210_s1 + 8u;
            ctx.R2 = ctx.R13 + 44u;
            uint fun02045210_d1 = ctx.R2;
            uint fun02045210_p3 = fun02045210_d1;
            Memory.Write32(fun02045210_p3, ctx.R0);
            Memory.Write32(fun02045210_p3 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fun02045210_p3, 2, true);
            ctx.R2 = fun02045210_d1 + 8u;
            ctx.R0 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R2, ctx.R0);
            uint _r_or_9 = 0u;
            ctx.N = (int)_r_or_9 < 0;
            ctx.Z = _r_or_9 == 0;
            ctx.R0 = _r_or_9;
            // Calls FUN_020281F0(0). Unlike the other direct calls here, JumpCycles is given false
            // as its state flag; the indirect calls pass bit 0 of the target in that position.
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768u, false);
            ctx.R14 = 33838341u;
            Recomp.PushActiveCall(33838340u);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838340u)) return;
        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838336u, 4);
            // The result, kept in R4, is called through its own first word: R0 is the object
            // itself, and the target is the function pointer at offset 12 of the table that word
            // points to. LookupFunc resolves the pointer, and bit 0 of the target sets the state
            // charged by JumpCycles.
            ctx.R1 = Loads.Word(ctx.R0);
            uint _r_add_9 = ctx.R0;
            uint _r_add_tmp_8 = 0u;
            uint _r_add_result_8 = _r_add_9 + _r_add_tmp_8;
            ctx.N = (int)_r_add_result_8 < 0;
            ctx.Z = _r_add_result_8 == 0;
            ctx.C = _r_add_result_8 < _r_add_9;
            ctx.V = ((int)(_r_add_9 ^ _r_add_result_8) & (int)(_r_add_tmp_8 ^ _r_add_result_8)) < 0;
            ctx.R4 = _r_add_result_8;
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            var fun02045210_pc_0 = ctx.R1;
            ctx.R14 = 33838349u;
            Scheduler.Cycles += CPUTiming.JumpCycles(fun02045210_pc_0, (fun02045210_pc_0 & 1) != 0);
            ctx.R14 = 33838349u;
            Recomp.LookupFunc(fun02045210_pc_0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838348u)) return;
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838336u, 4);
            // Passes the object and the SP+56 block pointer, reloaded from SP+28, to FUN_02033104.
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            uint _r_add_10 = ctx.R4;
            uint _r_add_tmp_9 = 0u;
            uint _r_add_result_9 = _r_add_10 + _r_add_tmp_9;
            ctx.N = (int)_r_add_result_9 < 0;
            ctx.Z = _r_add_result_9 == 0;
            ctx.C = _r_add_result_9 < _r_add_10;
            ctx.V = ((int)(_r_add_10 ^ _r_add_result_9) & (int)(_r_add_tmp_9 ^ _r_add_result_9)) < 0;
            ctx.R0 = _r_add_result_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33763588u);
            ctx.R14 = 33838357u;
            Recomp.PushActiveCall(33838356u);
            Funcs.FUN_02033104(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838356u)) return;
        L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838336u, 6) + CPUTiming.FetchCycles(33838368u, 3);
            // Sets bit 0 of the object's word at offset 4. Clearing and then setting the bit gives
            // the same result whatever its old value. R2 and R3 keep the 1 masks for the repeat of
            // this step below.
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R2 = 1u;
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R3 = 1u;
            ctx.R0 = ctx.R0 | ctx.R3;
            Memory.Write32(ctx.R4 + 4u, ctx.R0);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838432u);
            // R0 = 1 becomes offset 256 (1 + 255) in L40, where the object's word there receives
            // 66504.
            ctx.R1 = 66504u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33838436u);
        L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838432u, 14) + CPUTiming.FetchCycles(33838464u, 16) + CPUTiming.FetchCycles(33838496u, 12);
            ctx.R0 = ctx.R0 + 255u;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 44u);
            ctx.R1 = ctx.R13 + 32u;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 48u);
            Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            Memory.Write16(ctx.R1 + 4u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R1);
            Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R1 + 2u);
            Memory.Write16(ctx.R1 + 8u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R1 + 4u);
            Memory.Write16(ctx.R1 + 10u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R3;
            Memory.Write32(ctx.R4 + 4u, ctx.R0);
            ctx.R0 = 6u;
            ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R0 + 254u;
            ctx.R3 = 8u;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R2);
            ctx.R0 = 8u;
            ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
            ctx.R0 = ctx.R0 + 254u;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R2);
            ctx.R0 = 10u;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R0 + 254u;
            // Calls FUN_02027280(object, 1060, 3956, 5461), with 410 at SP and 8 << 15 = 262144 at
            // SP+4 as the stacked arguments.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838668u);
            ctx.R2 = 3956u;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838672u);
            ctx.R0 = 410u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838676u);
            ctx.R1 = 1060u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R3 << (int)15;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838680u);
            ctx.R3 = 5461u;
            uint _r_add_11 = ctx.R4;
            uint _r_add_tmp_10 = 0u;
            uint _r_add_result_10 = _r_add_11 + _r_add_tmp_10;
            ctx.N = (int)_r_add_result_10 < 0;
            ctx.Z = _r_add_result_10 == 0;
            ctx.C = _r_add_result_10 < _r_add_11;
            ctx.V = ((int)(_r_add_11 ^ _r_add_result_10) & (int)(_r_add_tmp_10 ^ _r_add_result_10)) < 0;
            ctx.R0 = _r_add_result_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33714816u);
            ctx.R14 = 33838521u;
            Recomp.PushActiveCall(33838520u);
            Funcs.FUN_02027280(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838520u)) return;
        L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838496u, 4);
            ctx.R0 = 8u;
            uint _r_or_10 = 1u;
            ctx.N = (int)_r_or_10 < 0;
            ctx.Z = _r_or_10 == 0;
            ctx.R1 = _r_or_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768u);
            ctx.R14 = 33838529u;
            Recomp.PushActiveCall(33838528u);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838528u)) return;
        L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838528u, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u);
            ctx.R14 = 33838533u;
            Recomp.PushActiveCall(33838532u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838532u)) return;
        L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838528u, 2);
            ctx.R4 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33838564u);
            goto L46;
        L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838528u, 4);
            Recomp.NoteBlock(ctx, 33838536u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33838536u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838684u);
            ctx.R0 = 34809040u;
            ctx.R0 = Loads.Word(ctx.R0 + 56u);
            uint _r_sub_1 = ctx.R0;
            uint _r_sub_tmp_1 = 0u;
            uint _r_sub_result_1 = _r_sub_1 - _r_sub_tmp_1;
            ctx.Z = _r_sub_result_1 == 0;
            ctx.C = _r_sub_1 >= _r_sub_tmp_1;
            ctx.V = ((int)(_r_sub_1 ^ _r_sub_tmp_1) & (int)(_r_sub_1 ^ _r_sub_result_1)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33838568u);
                goto L47;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838528u, 7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838688u);
            ctx.R0 = 34771354u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 3u;
            // Masks with 3 and keeps the low 16 bits by shifting through the top half. Only a zero
            // result continues the loop; for example, a halfword of 0x0102 gives 2 and exits.
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << (int)16;
            uint _r_lsr_0 = ctx.R0 >> (int)16;
            ctx.N = (int)_r_lsr_0 < 0;
            ctx.Z = _r_lsr_0 == 0;
            ctx.C = (ctx.R0 & 32768u) != 0;
            ctx.R0 = _r_lsr_0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33838568u);
                goto L47;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838528u, 1) + CPUTiming.FetchCycles(33838560u, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u);
            ctx.R14 = 33838563u;
            Recomp.PushActiveCall(33838562u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838562u)) return;
        L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838560u, 1);
            ctx.R7 = ctx.R7 + 1u;
        L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838560u, 2);
            uint _cmp1_15 = ctx.R7;
            uint _cmp2_15 = 120u;
            uint _res0_15 = _cmp1_15 - _cmp2_15;
            ctx.N = (int)_res0_15 < 0;
            ctx.C = _cmp1_15 >= _cmp2_15;
            ctx.V = ((int)(_cmp1_15 ^ _cmp2_15) & (int)(_cmp1_15 ^ _res0_15)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33838536u);
                goto L44;
            }
        L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838560u, 8);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 39u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint _r_or_11 = 16u;
            ctx.N = (int)_r_or_11 < 0;
            ctx.Z = _r_or_11 == 0;
            ctx.R3 = _r_or_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736u);
            ctx.R14 = 33838585u;
            Recomp.PushActiveCall(33838584u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838584u)) return;
        L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838560u, 4) + CPUTiming.FetchCycles(33838592u, 1);
            ctx.R0 = 8u;
            ctx.R1 = 1u;
            uint _r_or_12 = 0u;
            ctx.N = (int)_r_or_12 < 0;
            ctx.Z = _r_or_12 == 0;
            ctx.R2 = _r_or_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680u);
            ctx.R14 = 33838595u;
            Recomp.PushActiveCall(33838594u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838594u)) return;
        L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838592u, 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33838692u);
            ctx.R0 = 35250668u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 30u;
            ctx.R0 = ctx.R0 << (int)4;
            uint _r_add_13 = ctx.R1;
            uint _r_add_tmp_12 = ctx.R0;
            uint _r_add_result_12 = _r_add_13 + _r_add_tmp_12;
            ctx.C = _r_add_result_12 < _r_add_13;
            ctx.V = ((int)(_r_add_13 ^ _r_add_result_12) & (int)(_r_add_tmp_12 ^ _r_add_result_12)) < 0;
            ctx.R0 = _r_add_result_12;
            uint _r_or_13 = 0u;
            ctx.N = (int)_r_or_13 < 0;
            ctx.Z = _r_or_13 == 0;
            ctx.R1 = _r_or_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200u);
            ctx.R14 = 33838611u;
            Recomp.PushActiveCall(33838610u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838610u)) return;
        L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838592u, 2);
            // FUN_0202F6B4 receives the FUN_0202F5DC result still held in R6, and is skipped when
            // that result is zero.
            uint _r_or_14 = ctx.R6;
            ctx.Z = _r_or_14 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33838620u);
                goto L51;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838592u, 3);
            uint _r_add_14 = ctx.R6;
            uint _r_add_tmp_13 = 0u;
            uint _r_add_result_13 = _r_add_14 + _r_add_tmp_13;
            ctx.N = (int)_r_add_result_13 < 0;
            ctx.Z = _r_add_result_13 == 0;
            ctx.C = _r_add_result_13 < _r_add_14;
            ctx.V = ((int)(_r_add_14 ^ _r_add_result_13) & (int)(_r_add_tmp_13 ^ _r_add_result_13)) < 0;
            ctx.R0 = _r_add_result_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33748660u);
            ctx.R14 = 33838621u;
            Recomp.PushActiveCall(33838620u);
            Funcs.FUN_0202F6B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838620u)) return;
        L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838592u, 2) + CPUTiming.FetchCycles(33838624u, 1);
            // Calls FUN_02026E04(R5) again. Its result supplies a stride in the first word (into
            // R7) and a count in the second (into R4) for the loop below. R6 walks forward from
            // R5.
            uint _r_add_15 = ctx.R5;
            uint _r_add_tmp_14 = 0u;
            uint _r_add_result_14 = _r_add_15 + _r_add_tmp_14;
            ctx.N = (int)_r_add_result_14 < 0;
            ctx.Z = _r_add_result_14 == 0;
            ctx.C = _r_add_result_14 < _r_add_15;
            ctx.V = ((int)(_r_add_15 ^ _r_add_result_14) & (int)(_r_add_tmp_14 ^ _r_add_result_14)) < 0;
            ctx.R0 = _r_add_result_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u);
            ctx.R14 = 33838627u;
            Recomp.PushActiveCall(33838626u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838626u)) return;
        L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838624u, 4);
            ctx.R6 = ctx.R5;
            ctx.R7 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33838646u);
            goto L55;
        L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838624u, 4);
            Recomp.NoteBlock(ctx, 33838634u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33838634u);
            uint _r_add_16 = ctx.R6;
            uint _r_add_tmp_15 = 0u;
            uint _r_add_result_15 = _r_add_16 + _r_add_tmp_15;
            ctx.N = (int)_r_add_result_15 < 0;
            ctx.Z = _r_add_result_15 == 0;
            ctx.C = _r_add_result_15 < _r_add_16;
            ctx.V = ((int)(_r_add_16 ^ _r_add_result_15) & (int)(_r_add_tmp_15 ^ _r_add_result_15)) < 0;
            ctx.R0 = _r_add_result_15;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            var fun02045210_pc_1 = ctx.R1;
            ctx.R14 = 33838643u;
            Scheduler.Cycles += CPUTiming.JumpCycles(fun02045210_pc_1, (fun02045210_pc_1 & 1) != 0);
            ctx.R14 = 33838643u;
            Recomp.LookupFunc(fun02045210_pc_1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838642u)) return;
        L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838624u, 2);
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R4 = ctx.R4 - 1u;
        L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838624u, 2);
            uint _r_or_15 = ctx.R4;
            ctx.Z = _r_or_15 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33838634u);
                goto L53;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33838624u, 3);
            // These are the last two calls on the normal path: FUN_02026CE8 on R5, then
            // FUN_02024758(8, 1), the same arguments as after FUN_02027280.
            uint _r_add_17 = ctx.R5;
            uint _r_add_tmp_16 = 0u;
            uint _r_add_result_16 = _r_add_17 + _r_add_tmp_16;
            ctx.N = (int)_r_add_result_16 < 0;
            ctx.Z = _r_add_result_16 == 0;
            ctx.C = _r_add_result_16 < _r_add_17;
            ctx.V = ((int)(_r_add_17 ^ _r_add_result_16) & (int)(_r_add_tmp_16 ^ _r_add_result_16)) < 0;
            ctx.R0 = _r_add_result_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u);
            ctx.R14 = 33838657u;
            Recomp.PushActiveCall(33838656u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838656u)) return;
        L56:
            Scheduler.Cycles += CPUTiming.FetchCycles(33838656u, 4);
            ctx.R0 = 8u;
            uint _r_or_16 = 1u;
            ctx.N = (int)_r_or_16 < 0;
            ctx.Z = _r_or_16 == 0;
            ctx.R1 = _r_or_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768u);
            ctx.R14 = 33838665u;
            Recomp.PushActiveCall(33838664u);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33838664u)) return;
        L57:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33838656u, 2);
            ctx.R13 = ctx.R13 + 132u;
            uint fun02045210_p = ctx.R13;
            ctx.R4 = Memory.Read32(fun02045210_p);
            ctx.R5 = Memory.Read32(fun02045210_p + 4u);
            ctx.R6 = Memory.Read32(fun02045210_p + 8u);
            ctx.R7 = Memory.Read32(fun02045210_p + 12u);
            var fun02045210_pc = Memory.Read32(fun02045210_p + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fun02045210_p, 5, false);
            ctx.R13 = ctx.R13 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(fun02045210_pc, (fun02045210_pc & 1) != 0);
            // On an ordinary return, the popped address with the Thumb bit cleared equals the
            // return address captured on entry, so only the state bit remains to be applied.
            if ((fun02045210_pc & 0xFFFFFFFEu) == fun02045210_return) goto fun02045210_finish;
            uint fun02045210_jt = fun02045210_pc & 0xFFFFFFFEu;
            // A popped address that is not the entry return address but names a label in this
            // routine continues at that label, inside the same C# frame.
            switch (fun02045210_jt)
            {
            case 33837612u: goto L0;
            case 33837614u: goto L1;
            case 33837656u: goto L4;
            case 33837696u: goto L7;
            case 33837710u: goto L8;
            case 33837732u: goto L9;
            case 33837744u: goto L10;
            case 33837772u: goto L11;
            case 33837790u: goto L12;
            case 33837814u: goto L13;
            case 33837834u: goto L14;
            case 33837852u: goto L15;
            case 33837872u: goto L16;
            case 33837890u: goto L17;
            case 33837914u: goto L18;
            case 33837936u: goto L19;
            case 33837978u: goto L20;
            case 33838078u: goto L21;
            case 33838098u: goto L22;
            case 33838104u: goto L23;
            case 33838192u: goto L25;
            case 33838194u: goto L26;
            case 33838220u: goto L29;
            case 33838252u: goto L32;
            case 33838286u: goto L34;
            case 33838348u: goto L38;
            case 33838436u: goto L40;
            case 33838536u: goto L44;
            case 33838564u: goto L46;
            case 33838568u: goto L47;
            case 33838620u: goto L51;
            case 33838634u: goto L53;
            case 33838642u: goto L54;
            case 33838646u: goto L55;
            case 33838664u: goto L57;
            }
            // An address inside this routine's range that matches no label raises JumpError. Any
            // address outside the range goes to IndirectJump, and TailJump then receives the R14
            // value read before that jump together with the entry return address.
            if ((fun02045210_pc & 0xFFFFFFFEu) - 33837586u < 1110u) throw Recomp.JumpError("FUN_02045210", 33838666u, fun02045210_pc);
            uint fun02045210_jt_0 = ctx.R14;
            Recomp.IndirectJump(ctx, fun02045210_pc);
            Recomp.TailJump(ctx, fun02045210_jt_0, fun02045210_return);
        // Bit 0 of the return address becomes the CPSR Thumb bit (0x20), so the caller resumes in
        // the state its return address asks for.
        fun02045210_finish:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((fun02045210_pc & 1) << 5), 0xFF);
        }
    }
}
