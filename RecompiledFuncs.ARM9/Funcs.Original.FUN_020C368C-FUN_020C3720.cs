/*
 * Runs six guest routines as static methods that share one RecompContext, passing arguments and
 * results in R0–R3. Each method adds fetch, memory and jump costs to Scheduler.Cycles, and calls
 * Recomp.HandleEvents once the count reaches Scheduler.NextEvent. Before each call to another
 * Funcs routine, a method sets R14 to the resume address with bit 0 set and wraps the call in
 * PushActiveCall/PopActiveCall. Each resume address has a matching Block_ label, so
 * TakePendingResume can re-enter a routine just after its last finished call. Every exit compares
 * the return address with the caller's R14; any other address goes through Recomp.IndirectJump and
 * TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Pushes R3 and R14, then branches on R1. If R1 is nonzero, it calls FUN_02027068 with R0
        /// = base + 148, R1 = the word at offset 120 of the object whose address is stored at base
        /// + 172, and R2 = 3, then pops and returns. If R1 is zero, it calls FUN_0202716C with R0 =
        /// base + 148 and returns the same way.
        /// </summary>
        public static void FUN_020C368C(RecompContext ctx)
        {
            NoteEntry(0x020C368C);
            // Caller's return address with bit 0 cleared. Each exit compares the popped address
            // against this value to choose between a plain return and a jump.
            uint __lr_caller = ctx.R14 & 0xFFFFFFFEu;
            // This is set only when an earlier run stopped inside a call. Each matching
            // TakePendingResume jumps past the push, so the code relies on the stack frame that
            // the earlier run left behind.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C36A2)) goto Block_020C36A2;
                if (Recomp.TakePendingResume(0x020C36A4)) goto Block_020C36A4;
                if (Recomp.TakePendingResume(0x020C36AC)) goto Block_020C36AC;
            }
            // Cycles are charged and events handled before any register of this block changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3680, 4, true);
            NoteBlock(ctx, 0x020C368C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C368C);
            // Pushes an 8-byte frame: R3 at SP-8 and R14 at SP-4. The pop at either exit restores
            // R3 and takes its return address from the R14 slot.
            uint oldSP_1 = ctx.R13;
            uint addr = (uint)(oldSP_1 - 8);
            Write32(addr,ctx.R3);
            Write32(addr + 4,ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = (uint)(oldSP_1 - 8);
            // R2 keeps the base pointer, so the zero path can still form base + 148 at
            // Block_020C36A4.
            ctx.R2 = ctx.R0;
            uint x_9 = ctx.R1;
            ctx.Z = (x_9 == 0);
            // The zero test sets only Z. N, C and V keep their incoming values on this path.
            if (ctx.Z) // BEQ
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C36A4,true);
                goto Block_020C36A4;
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles(0x020C3680,6,true) + CPUTiming.FetchCycles(0x020C36A0,1,true));
            // Loads the pointer stored at base + 172, and later the word at offset 120 of the
            // object it points to. For example, with R0 = 0x02100000, R2 becomes 0x021000AC and R0
            // becomes 0x02100094.
            ctx.R2 = (uint)(ctx.R2 + 172);
            ctx.R1 = Loads.Word(ctx.R2);
            uint x_5 = ctx.R0;
            uint y_3 = 148;
            uint addResult_3 = (uint)(x_5 + y_3);
            ctx.C = (addResult_3 < x_5);
            ctx.V = ((int)((x_5 ^ addResult_3) & (y_3 ^ addResult_3)) < 0);
            ctx.R0 = addResult_3;
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 120));
            // Moving 3 into R2 sets N and Z, both false. C and V keep the values from the add
            // above.
            ctx.R2 = 3;
            ctx.N = ((int)3 < 0);
            ctx.Z = (3 == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027068,true);
            // Bit 0 marks a Thumb return. PushActiveCall gets the even address, which is the label
            // that TakePendingResume matches.
            ctx.R14 = (uint)0x020c36a3; // return after call
            PushActiveCall(0x020C36A2);
            Funcs.FUN_02027068(ctx); // call
            PopActiveCall();
            // While the callee is unwinding, execution continues only if TryResumeAt accepts this
            // address. Otherwise the method returns at once, without popping its frame.
            if (IsUnwinding && !Recomp.TryResumeAt(0x020C36A2)) return;

        Block_020C36A2:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020C36A0,1,true));
            // Pops R3 and the saved return address, which puts SP back to its value on entry.
            uint oldSP_7 = ctx.R13;
            uint addr7 = (uint)(oldSP_7);
            ctx.R3 = Read32(addr7);
            uint tmp_7 = Read32(addr7+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr7, 2, false);
            ctx.R13 = (uint)(oldSP_7 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_7, (tmp_7 & 1) != 0); // restore pc 

            uint target7 = tmp_7 & ~1u;
            // A popped address equal to the caller's R14 is the normal return. Any other address
            // is treated as a jump.
            if (target7 != __lr_caller)
            {
                // The only block start inside this routine that a popped address can reach is
                // handled with a goto.
                if (target7 == 0x020C36A4) goto Block_020C36A4;
                // The unsigned subtraction turns the range test into a single compare, covering
                // 0x020C368E to 0x020C36AD. For example, 0x020C3690 gives 2 and throws, while
                // 0x020C368C wraps to 0xFFFFFFFE and falls through to IndirectJump.
                if (target7 - 0x020C368E < 32u) throw Recomp.JumpError("FUN_020C368C", 0x020C36A2, tmp_7);
                // R14 is saved before IndirectJump so that TailJump receives the link value from
                // before the jump along with the caller's address.
                uint __tmp = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_7); // indirect return/jump
                Recomp.TailJump(ctx, __tmp, __lr_caller);
            }
            
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the mode matches the
            // return address. For example, 0x020C36A3 has bit 0 set, which gives T = 1.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp_7 & 1u) << 5), 255);
            return;

        // Reached from the zero branch with R2 still equal to the base, or by resume.
        Block_020C36A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C36A0,4,true);
            // Stores base + 148 in R2. The flag-setting add of zero then copies it to R0 and sets
            // all four flags.
            ctx.R2 = (uint)(ctx.R2 + 148);
            uint x_19 = ctx.R2;
            uint y_7 = 0;
            uint addResult_7 = (uint)(x_19 + y_7);
            ctx.N = ((int)addResult_7 < 0);
            ctx.Z = (addResult_7 == 0);
            ctx.C = (addResult_7 < x_19);
            ctx.V = ((int)((x_19 ^ addResult_7) & (y_7 ^ addResult_7)) < 0);
            ctx.R0 = addResult_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202716C,true);
            ctx.R14 = (uint)0x020c36ad; // return after call
            PushActiveCall(0x020C36AC);
            Funcs.FUN_0202716C(ctx); // call
            PopActiveCall();
            if (IsUnwinding && !Recomp.TryResumeAt(0x020C36AC)) return;

        Block_020C36AC:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020C36A0,1,true));
            // Pops the same 8-byte frame as the other exit, so both exits restore R3 and SP the
            // same way.
            uint oldSP_13 = ctx.R13;
            uint addr2 = (uint)(oldSP_13);
            ctx.R3 = Read32(addr2);
            uint tmp_37 = Read32(addr2+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = (uint)(oldSP_13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_37, (tmp_37 & 1) != 0); // restore pc 

            uint target4 = tmp_37 & ~1u;
            if (target4 != __lr_caller)
            {
                // Same in-routine target as the other exit, since both exits pop the same frame
                // layout.
                if (target4 == 0x020C36A4) goto Block_020C36A4;
                if (target4 - 0x020C368E < 32u) throw Recomp.JumpError("FUN_020C368C", 0x020C36AC, tmp_37);
                uint __tmp = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_37); // indirect return/jump
                Recomp.TailJump(ctx, __tmp, __lr_caller);
            }
            
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp_37 & 1u) << 5), 255);
        }
        /// <summary>
        /// Pushes R4–R6 and R14 and reserves 24 bytes of locals. It calls FUN_0202CBC0 with R0 =
        /// the local buffer at SP, R1 = base + 116 and R2 = the incoming R1. It then copies the 12
        /// bytes at SP to SP+12 and calls FUN_02032B68 with R0 = base + 68, R1 = that copy and R2 =
        /// the incoming R2.
        /// </summary>
        public static void FUN_020C36B0(RecompContext ctx)
        {
            NoteEntry(0x020C36B0);
            uint __lr_caller = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C36CA)) goto Block_020C36CA;
                if (Recomp.TakePendingResume(0x020C36E2)) goto Block_020C36E2;
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles(0x020C36A0,8, true) + CPUTiming.FetchCycles(0x020C36C0,5, true));
            NoteBlock(ctx, 0x020C36B0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C36B0);
            uint oldSP_1 = ctx.R13;
            uint addr = (uint)(oldSP_1 - 16);
            Write32(addr,ctx.R4);
            Write32(addr + 4,ctx.R5);
            Write32(addr + 8,ctx.R6);
            Write32(addr + 12,ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            // The frame totals 40 bytes: 16 of saved registers above 24 of locals. The exit undoes
            // the two parts in reverse order.
            ctx.R13 = (uint)(oldSP_1 - 16);
            ctx.R13 = (uint)(ctx.R13 - 24);
            ctx.R5 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R1 = ctx.R5;
            ctx.R4 = ctx.R13;
            // The two adds build base + 116 in R1, while R5 keeps the unchanged base for the
            // second call.
            ctx.R1 = (uint)(ctx.R1 + 68);
            ctx.R6 = ctx.R2;
            ctx.R0 = ctx.R4;
            ctx.R1 = (uint)(ctx.R1 + 48);
            uint x_26 = ctx.R3;
            uint y_14 = 0;
            uint addResult_14 = (uint)(x_26 + y_14);
            ctx.N = ((int)addResult_14 < 0);
            ctx.Z = (addResult_14 == 0);
            ctx.C = (addResult_14 < x_26);
            ctx.V = ((int)((x_26 ^ addResult_14) & (y_14 ^ addResult_14)) < 0);
            ctx.R2 = addResult_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBC0,true);
            ctx.R14 = (uint)0x020c36cb; // return after call
            PushActiveCall(0x020C36CA);
            Funcs.FUN_0202CBC0(ctx); // call
            PopActiveCall();
            if (IsUnwinding && !Recomp.TryResumeAt(0x020C36CA)) return;

        Block_020C36CA:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020C36C0,11, true) + CPUTiming.FetchCycles(0x020C36E0,1,true));
            // Copies three words from SP+0..11 to SP+12..23: two with a load/store pair and one as
            // a single word. R4 is the source pointer, and the code reads it as still holding the
            // buffer address set before the call.
            ctx.R3 = (uint)(ctx.R13 + 12);
            uint oldR4 = ctx.R4;
            uint addr2 = oldR4;
            ctx.R0 = Read32(addr2);
            ctx.R1 = Read32(addr2+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R4 = (uint)(oldR4 + 8);
            ctx.R2 = ctx.R3;
            uint addr31 = ctx.R3;
            Write32(addr31,ctx.R0);
            Write32(addr31 + 4,ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr31, 2, true);
            // R3 and R4 both move past the first two words. The third word is therefore read from
            // SP+8 and written to SP+20.
            ctx.R3 = (uint)(addr31 + 8);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R2;
            // R5 becomes base + 68, the first argument to FUN_02032B68. R1 already points at the
            // copy.
            ctx.R5 = (uint)(ctx.R5 + 68);
            Write32(ctx.R3,ctx.R0);
            ctx.R0 = ctx.R5;
            uint x_68 = ctx.R6;
            uint y_31 = 0;
            uint addResult_31 = (uint)(x_68 + y_31);
            ctx.N = ((int)addResult_31 < 0);
            ctx.Z = (addResult_31 == 0);
            ctx.C = (addResult_31 < x_68);
            ctx.V = ((int)((x_68 ^ addResult_31) & (y_31 ^ addResult_31)) < 0);
            ctx.R2 = addResult_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032B68,true);
            ctx.R14 = (uint)0x020c36e3; // return after call
            PushActiveCall(0x020C36E2);
            Funcs.FUN_02032B68(ctx); // call
            PopActiveCall();
            if (IsUnwinding && !Recomp.TryResumeAt(0x020C36E2)) return;

        Block_020C36E2:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020C36E0,2, true));
            // Releases the 24 bytes of locals first, so the pop reads the four registers pushed on
            // entry.
            ctx.R13 = (uint)(ctx.R13 + 24);
            uint oldSP_75 = ctx.R13;
            uint addr77 = (uint)(oldSP_75);
            ctx.R4 = Read32(addr77);
            ctx.R5 = Read32(addr77+4);
            ctx.R6 = Read32(addr77+8);
            uint tmp_78 = Read32(addr77+12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr77, 4, false);
            ctx.R13 = (uint)(oldSP_75 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_78, (tmp_78 & 1) != 0); // restore pc 

            uint target81 = tmp_78 & ~1u;
            if (target81 != __lr_caller)
            {
                // Addresses 0x020C36B2 to 0x020C36E5 are inside this routine, and none is a block
                // start, so any of them throws.
                if (target81 - 0x020C36B2 < 52u) throw Recomp.JumpError("FUN_020C36B0", 0x020C36E4, tmp_78);
                uint __tmp = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_78); // indirect return/jump
                Recomp.TailJump(ctx, __tmp, __lr_caller);
            }
            
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp_78 & 1u) << 5), 255);
        }
        /// <summary>
        /// Keeps its argument in R4 and calls FUN_020BEF2C, then FUN_0205799C, each with that value
        /// in R0. It returns the same value in R0.
        /// </summary>
        public static void FUN_020C36E8(RecompContext ctx)
        {
            NoteEntry(0x020C36E8);
            uint __lr_caller = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C36F0)) goto Block_020C36F0;
                if (Recomp.TakePendingResume(0x020C36F6)) goto Block_020C36F6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C36E0,4, true);
            NoteBlock(ctx, 0x020C36E8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C36E8);
            uint oldSP_1 = ctx.R13;
            uint addr = (uint)(oldSP_1 - 8);
            Write32(addr,ctx.R4);
            Write32(addr + 4,ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = (uint)(oldSP_1 - 8);
            // The add of zero copies R0 into R4 and sets N and Z from it. The final pop gives the
            // caller back its own R4.
            uint x_9 = ctx.R0;
            uint y_3 = 0;
            uint addResult_3 = (uint)(x_9 + y_3);
            ctx.N = ((int)addResult_3 < 0);
            ctx.Z = (addResult_3 == 0);
            ctx.C = (addResult_3 < x_9);
            ctx.V = ((int)((x_9 ^ addResult_3) & (y_3 ^ addResult_3)) < 0);
            ctx.R4 = addResult_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF2C,true);
            ctx.R14 = (uint)0x020c36f1; // return after call
            PushActiveCall(0x020C36F0);
            // R0 is still the incoming argument at this call.
            Funcs.FUN_020BEF2C(ctx); // call
            PopActiveCall();
            if (IsUnwinding && !Recomp.TryResumeAt(0x020C36F0)) return;

        Block_020C36F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C36E0,3, true);
            uint x_21 = ctx.R4;
            uint y_8 = 0;
            uint addResult_8 = (uint)(x_21 + y_8);
            ctx.N = ((int)addResult_8 < 0);
            ctx.Z = (addResult_8 == 0);
            ctx.C = (addResult_8 < x_21);
            ctx.V = ((int)((x_21 ^ addResult_8) & (y_8 ^ addResult_8)) < 0);
            ctx.R0 = addResult_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C,true);
            ctx.R14 = (uint)0x020c36f7; // return after call
            PushActiveCall(0x020C36F6);
            Funcs.FUN_0205799C(ctx); // call
            PopActiveCall();
            if (IsUnwinding && !Recomp.TryResumeAt(0x020C36F6)) return;

        Block_020C36F6:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020C36E0,2, true));
            // R0 is set back to the argument before the pop, so the caller gets its own argument
            // as the result.
            uint x_30 = ctx.R4;
            uint y_12 = 0;
            uint addResult_12 = (uint)(x_30 + y_12);
            ctx.N = ((int)addResult_12 < 0);
            ctx.Z = (addResult_12 == 0);
            ctx.C = (addResult_12 < x_30);
            ctx.V = ((int)((x_30 ^ addResult_12) & (y_12 ^ addResult_12)) < 0);
            ctx.R0 = addResult_12;
            uint oldSP_17 = ctx.R13;
            uint addr18 = (uint)(oldSP_17);
            ctx.R4 = Read32(addr18);
            uint tmp_21 = Read32(addr18+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr18, 2, false);
            ctx.R13 = (uint)(oldSP_17 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_21, (tmp_21 & 1) != 0); // restore pc 

            uint target23 = tmp_21 & ~1u;
            if (target23 != __lr_caller)
            {
                // The range covers 0x020C36EA to 0x020C36F9.
                if (target23 - 0x020C36EA < 16u) throw Recomp.JumpError("FUN_020C36E8", 0x020C36F8, tmp_21);
                uint __tmp = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_21); // indirect return/jump
                Recomp.TailJump(ctx, __tmp, __lr_caller);
            }
            
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp_21 & 1u) << 5), 255);
        }
        /// <summary>
        /// Writes zero through the pointer stored at base + 68 and stores the constant 34587700
        /// into the first word at base. It then calls FUN_0203BF84 and FUN_0205799C with the base
        /// in R0, and returns the base in R0.
        /// </summary>
        public static void FUN_020C36FC(RecompContext ctx)
        {
            NoteEntry(0x020C36FC);
            uint __lr_caller = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C370E)) goto Block_020C370E;
                if (Recomp.TakePendingResume(0x020C3714)) goto Block_020C3714;
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles(0x020C36E0,2, true) + CPUTiming.FetchCycles(0x020C3700,7, true));
            NoteBlock(ctx, 0x020C36FC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C36FC);
            uint oldSP_1 = ctx.R13;
            uint addr = (uint)(oldSP_1 - 8);
            Write32(addr,ctx.R4);
            Write32(addr + 4,ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = (uint)(oldSP_1 - 8);
            uint x_9 = ctx.R0;
            uint y_3 = 0;
            uint addResult_3 = (uint)(x_9 + y_3);
            // This add sets only C and V. N and Z come from moving zero into R2 below.
            ctx.C = (addResult_3 < x_9);
            ctx.V = ((int)((x_9 ^ addResult_3) & (y_3 ^ addResult_3)) < 0);
            ctx.R4 = addResult_3;
            ctx.R1 = Loads.Word((uint)(ctx.R4 + 68));
            ctx.R2 = 0;
            ctx.N = ((int)0 < 0);
            ctx.Z = (0 == 0);
            // Writes zero to the word that the stored pointer addresses, not to offset 68 itself.
            Write32(ctx.R1,ctx.R2);
            // Charges the word read that supplies the constant in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3718);
            ctx.R1 = 34587700;
            Write32(ctx.R4,ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84,true);
            ctx.R14 = (uint)0x020c370f; // return after call
            PushActiveCall(0x020C370E);
            // R0 is still the base, because the add of zero above left it unchanged.
            Funcs.FUN_0203BF84(ctx); // call
            PopActiveCall();
            if (IsUnwinding && !Recomp.TryResumeAt(0x020C370E)) return;

        Block_020C370E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3700,3, true);
            uint x_24 = ctx.R4;
            uint y_11 = 0;
            uint addResult_11 = (uint)(x_24 + y_11);
            ctx.N = ((int)addResult_11 < 0);
            ctx.Z = (addResult_11 == 0);
            ctx.C = (addResult_11 < x_24);
            ctx.V = ((int)((x_24 ^ addResult_11) & (y_11 ^ addResult_11)) < 0);
            ctx.R0 = addResult_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C,true);
            ctx.R14 = (uint)0x020c3715; // return after call
            PushActiveCall(0x020C3714);
            Funcs.FUN_0205799C(ctx); // call
            PopActiveCall();
            if (IsUnwinding && !Recomp.TryResumeAt(0x020C3714)) return;

        Block_020C3714:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020C3700,2, true));
            // R0 is set back to the base before the pop, so the caller gets the base as the
            // result.
            uint x_33 = ctx.R4;
            uint y_15 = 0;
            uint addResult_15 = (uint)(x_33 + y_15);
            ctx.N = ((int)addResult_15 < 0);
            ctx.Z = (addResult_15 == 0);
            ctx.C = (addResult_15 < x_33);
            ctx.V = ((int)((x_33 ^ addResult_15) & (y_15 ^ addResult_15)) < 0);
            ctx.R0 = addResult_15;
            uint oldSP_18 = ctx.R13;
            uint addr19 = (uint)(oldSP_18);
            ctx.R4 = Read32(addr19);
            uint tmp_22 = Read32(addr19+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr19, 2, false);
            ctx.R13 = (uint)(oldSP_18 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_22, (tmp_22 & 1) != 0); // restore pc 

            uint target24 = tmp_22 & ~1u;
            if (target24 != __lr_caller)
            {
                // The range covers 0x020C36FE to 0x020C371B.
                if (target24 - 0x020C36FE < 30u) throw Recomp.JumpError("FUN_020C36FC", 0x020C3716, tmp_22);
                uint __tmp = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_22); // indirect return/jump
                Recomp.TailJump(ctx, __tmp, __lr_caller);
            }
            
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp_22 & 1u) << 5), 255);
        }
        /// <summary>
        /// Returns at once through R14 without touching the stack. It makes no call, so it has no
        /// resume labels.
        /// </summary>
        public static void FUN_020C371C(RecompContext ctx)
        {
            NoteEntry(0x020C371C);
            uint __lr_caller = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3700,1, true);
            NoteBlock(ctx, 0x020C371C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C371C);
            uint tmp_23 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_23, (tmp_23 & 1) != 0); // bx

            uint target25 = tmp_23 & ~1u;
            if (target25 != __lr_caller)
            {
                uint __tmp = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_23); // indirect return/jump
                Recomp.TailJump(ctx, __tmp, __lr_caller);
            }
            
            // Takes the Thumb state from bit 0 of R14, since no value is popped.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Sets bit 2 (mask 4) of the halfword at R0 + 72 when R1 is nonzero and clears it when R1
        /// is zero. It returns with R0 = R0 + 72.
        /// </summary>
        public static void FUN_020C3720(RecompContext ctx)
        {
            NoteEntry(0x020C3720);
            uint __lr_caller = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C3728)) goto Block_020C3728;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3720,3, true);
            NoteBlock(ctx, 0x020C3720);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C3720);
            // R3 ends as 1 when R1 is nonzero and 0 otherwise. Only the fall-through path replaces
            // the default of 1.
            ctx.R3 = 1;
            uint x_15 = ctx.R1;
            ctx.Z = (x_15 == 0);
            if (!ctx.Z) // BNE
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3728,true);
                goto Block_020C3728;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3720,1,true);
            ctx.R3 = 0;
            
            // The loop lets a jump back to this label rerun the body through continue.
            Block_020C3728:
            while(true)
            {
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x020C3720,12, true) + CPUTiming.FetchCycles(0x020C3740,1,true));
                ctx.R1 = ctx.R0;
                ctx.R1 = (uint)(ctx.R1 + 72);
                // The halfword is read before R0 is moved to the same address below.
                ctx.R2 = Loads.Halfword(ctx.R1);
                ctx.R1 = 4;
                uint x_29 = ctx.R0;
                uint y_19 = 72;
                uint addResult_19 = (uint)(x_29 + y_19);
                ctx.V = ((int)((x_29 ^ addResult_19) & (y_19 ^ addResult_19)) < 0);
                ctx.R0 = addResult_19;
                // Clears bit 2 of the loaded halfword, using the mask 4 held in R1.
                ctx.R2 = (uint)(ctx.R2 & ~ctx.R1);
                // The shifts move bit 0 of R3 to bit 2. Shifting left then right by 16 keeps the
                // low halfword, shifting left by 31 puts bit 0 at bit 31, and shifting right by 29
                // leaves it at bit 2.
                ctx.R1 = (uint)(ctx.R3 << 16);
                ctx.R1 = (uint)(ctx.R1 >> 16);
                ctx.R1 = (uint)(ctx.R1 << 31);
                uint shifted_41 = ctx.R1 >> 29;
                // C takes bit 28, the last bit shifted out, which is always zero after the shift
                // by 31.
                ctx.C = ((ctx.R1 & 0x10000000u) != 0);
                ctx.R1 = shifted_41;
                uint x_47 = ctx.R1;
                // Example: with halfword 0x0013 and R1 = 5, R3 is 1, R2 stays 0x0013, R1 becomes 4
                // and 0x0017 is written. With R1 = 0, the value 0x0017 becomes 0x0013.
                uint result_47 = (uint)(x_47 | ctx.R2);
                ctx.N = ((int)result_47 < 0);
                ctx.Z = (result_47 == 0);
                ctx.R1 = result_47;
                // Only the low 16 bits of R1 are stored.
                Write16(ctx.R0,(ushort)ctx.R1);
                uint target48 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target48, (target48 & 1) != 0); // bx
                uint target49 = target48 & ~1u;
                if (target49 != __lr_caller)
                {
                    if (target49 == 0x020C3728) continue; // self-branch
                    // The range covers 0x020C3722 to 0x020C3741.
                    if (target49 - 0x020C3722 < 32u) throw Recomp.JumpError("FUN_020C3720", 0x020C3740, target48);
                    uint __tmp = ctx.R14;
                    Recomp.IndirectJump(ctx, target48); // indirect return/jump
                    Recomp.TailJump(ctx, __tmp, __lr_caller);
                }
                break;
            }
            
            // Takes the Thumb state from bit 0 of R14, since this routine returns with bx through
            // the link register.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }

}
