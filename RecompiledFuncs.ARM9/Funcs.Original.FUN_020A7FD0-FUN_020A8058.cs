/*
 * Four guest ARM9 Thumb routines that work on arrays of 16-byte elements, each array described by
 * a header with a base pointer at +0 and a count at +4. They run as C# methods against the
 * register context ctx, emulated memory and the scheduler's cycle counter. FUN_020A7FD0 visits
 * each element of one array through FUN_020A8000 and then calls FUN_020A8C00. FUN_020A8014 fills a
 * stack local with FUN_020A8058, calls FUN_020A806C, passes the local to FUN_020A8000, and then
 * pairs the elements of two arrays through FUN_020A80D8. The methods share one pattern: a resume
 * check on entry, cycle charges and event polling per block, register saves on the emulated stack,
 * and a return path that compares the return address with the entry link register; FUN_020A8058
 * makes no calls and has no resume check or stack saves.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the header address in R0 and returns it in R0. If the word at +8 is zero it goes
        /// straight to the exit. Otherwise R4 runs from 0 while it is unsigned-below the count, and
        /// FUN_020A8000 gets base + R4*16 each pass; then FUN_020A8C00 gets R0 = base and R1 = the
        /// +8 word times 16. Example: base 0x02100000, count 2 and +8 word 3 give calls on
        /// 0x02100000 and 0x02100010, then FUN_020A8C00(0x02100000, 48). A count of zero skips the
        /// loop but still makes the final call.
        /// </summary>
        public static void FUN_020A7FD0(LibRecomp.RecompContext ctx)
        {
            // The caller's return address with the Thumb bit cleared; the exit compares the popped
            // address against it to tell a plain return from a jump.
            uint _savedLR = ctx.R14 & ~1u;
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A7FD0u);
            // A pending resume can land on the loop head, the return point after FUN_020A8000, the
            // loop test or the exit. A match jumps straight to that label and skips the prologue,
            // so the registers and stack must already hold that point's state.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7FDEu)) goto L_0A7FDE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7FE8u)) goto L_0A7FE8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7FEAu)) goto L_0A7FEA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A7FFAu)) goto L_0A7FFA;
            }
            // Each block first charges its fetch cycles, then records itself with NoteBlock and
            // runs scheduler events once Cycles has reached NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7FC0u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A7FD0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A7FD0u);
            // Pushes R3, R4, R5 and LR as four words below SP, lowest register at the lowest
            // address, then lowers SP by 16. The exit pops the same layout, so the two orders must
            // match.
            uint _o023F8FE0_1 = ctx.R13;
            uint _o023F8FD0_1 = _o023F8FE0_1 - 16u;
            NTRModern.ARM9.Memory.Write32(_o023F8FD0_1, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_o023F8FD0_1 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_o023F8FD0_1 + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_o023F8FD0_1 + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_o023F8FD0_1, 4, true);
            ctx.R13 = _o023F8FE0_1 - 16u;
            // R5 holds the header address for the whole routine and is also what ends up in R0 on
            // return.
            ctx.R5 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
            uint _o000E00000_1 = ctx.R0;
            // Only Z is written, as a compare-and-branch on zero needs. Taking the branch skips
            // both the loop and the FUN_020A8C00 call.
            ctx.Z = _o000E00000_1 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A7FFAu, true);
                goto L_0A7FFA;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7FC0u, 2, true);
            // The loop is entered at its bottom test, so a count of zero makes no FUN_020A8000
            // call.
            ctx.R4 = 0x0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A7FEAu, true);
            goto L_0A7FEA;
            // The loop body polls events at its head on every pass, so scheduled events can still
            // run between elements of a long array.
            L_0A7FDE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7FC0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7FE0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A7FDEu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A7FDEu);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // Element address = base + index*16; for example, index 2 on base 0x02100000 gives
            // 0x02100020.
            ctx.R0 = ctx.R4 << 0x4;
            uint _i000E00000_2 = ctx.R1;
            uint _i000E00004_2 = ctx.R0;
            uint _b000E00000_2 = _i000E00000_2 + _i000E00004_2;
            ctx.N = (int)_b000E00000_2 < 0;
            ctx.Z = _b000E00000_2 == 0u;
            ctx.C = _b000E00000_2 < _i000E00000_2;
            // V is set when both operands share a sign that the result lacks: (a^r)&(b^r) has bit
            // 31 set exactly in that case.
            ctx.V = (int)((_i000E00000_2 ^ _b000E00000_2) & (_i000E00004_2 ^ _b000E00000_2)) < 0;
            ctx.R0 = _b000E00000_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8000u, true);
            // The return point 0x020A7FE8 is stored with bit 0 set to mark Thumb; the callee
            // clears that bit for its own _savedLR.
            ctx.R14 = 0x020A7FE9u;
            // PushActiveCall and PopActiveCall bracket the call with its return point. If the call
            // comes back while IsUnwinding is set, the method goes on only if TryResumeAt accepts
            // this point; otherwise it returns at once, so its own caller makes the same test.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7FE8u);
            Funcs.FUN_020A8000(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7FE8u))
            {
                return;
            }
            L_0A7FE8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7FE0u, 1, true);
            // The index is incremented here and then checked by the test below.
            ctx.R4 = ctx.R4 + 0x1u;
            L_0A7FEA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7FE0u, 3, true);
            // The count at +4 is reread from memory on every test, so a change to it made during a
            // FUN_020A8000 call changes the number of passes.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
            uint _i000E00000_4 = ctx.R4;
            uint _i000E00004_4 = ctx.R0;
            uint _b000E00000_4 = _i000E00000_4 - _i000E00004_4;
            // C set means index >= count with no borrow, so !C is the unsigned "lower" branch back
            // to the body. N and Z are not written here.
            ctx.C = _i000E00000_4 >= _i000E00004_4;
            ctx.V = (int)((_i000E00000_4 ^ _i000E00004_4) & (_i000E00000_4 ^ _b000E00000_4)) < 0;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A7FDEu, true);
                goto L_0A7FDE;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7FE0u, 5, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // The left shift by 4 multiplies the +8 word by 16, and C takes bit 28, the last bit
            // shifted out. For example, 3 becomes 48, and 0x10000001 becomes 0x00000010 with C
            // set.
            uint _s000E00004_5 = ctx.R1 << 0x4;
            ctx.N = (int)_s000E00004_5 < 0;
            ctx.Z = _s000E00004_5 == 0u;
            ctx.C = (ctx.R1 & (1u << 28)) != 0u;
            ctx.R1 = _s000E00004_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8C00u, true);
            ctx.R14 = 0x020A7FFBu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A7FFAu);
            Funcs.FUN_020A8C00(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A7FFAu))
            {
                return;
            }
            // The exit is reached from the zero test or after FUN_020A8C00. R0 becomes the header
            // address with flags from adding zero, which always leaves C and V clear.
            L_0A7FFA:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A7FE0u, 2, true);
            uint _d000E00000_1 = ctx.R5;
            uint _d000E00004_1 = 0u;
            uint _r000E00000_1 = _d000E00000_1 + _d000E00004_1;
            ctx.N = (int)_r000E00000_1 < 0;
            ctx.Z = _r000E00000_1 == 0u;
            ctx.C = _r000E00000_1 < _d000E00000_1;
            ctx.V = (int)((_d000E00000_1 ^ _r000E00000_1) & (_d000E00004_1 ^ _r000E00000_1)) < 0;
            ctx.R0 = _r000E00000_1;
            // Pops R3, R4, R5 and the return address from the four words at SP and raises SP by
            // 16, undoing the prologue.
            uint _o023F8FD0_2 = ctx.R13;
            uint _o023F8FE0_2 = _o023F8FD0_2;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_o023F8FE0_2);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_o023F8FE0_2 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_o023F8FE0_2 + 8u);
            uint _o023F8FF0_2 = NTRModern.ARM9.Memory.Read32(_o023F8FE0_2 + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_o023F8FE0_2, 4, false);
            ctx.R13 = _o023F8FD0_2 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_o023F8FF0_2, (_o023F8FF0_2 & 1u) != 0u);
            // A popped address equal to _savedLR is a normal return. Otherwise an address matching
            // one of this method's labels jumps there, and an address anywhere else inside the
            // routine's span throws JumpError.
            if ((_o023F8FF0_2 & ~1u) == _savedLR) goto L_Return;
            switch (_o023F8FF0_2 & ~1u)
            {
                case 0x020A7FDEu: goto L_0A7FDE;
                case 0x020A7FEAu: goto L_0A7FEA;
                case 0x020A7FFAu: goto L_0A7FFA;
            }
            // The unsigned subtraction lets one compare cover 0x020A7FD2 up to but not including
            // 0x020A7FFE. For example, 0x020A7FE0 gives 14 and throws, while 0x020A7FD0 wraps to
            // 0xFFFFFFFE and passes.
            if ((_o023F8FF0_2 & ~1u) - 0x020A7FD2u < 44u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7FD0", 0x020A7FFCu, _o023F8FF0_2);
            // Any target outside the span goes to IndirectJump, and then TailJump receives the R14
            // read before that call together with _savedLR.
            uint _t000E0000C_5 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _o023F8FF0_2);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _t000E0000C_5, _savedLR);
            L_Return:
            ;
            // CPSR bit 5 is the Thumb state bit. It is taken from bit 0 of the popped return
            // address so execution continues in the state the return address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_o023F8FF0_2 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Takes an element address in R0 and returns it in R0, keeping it in R4 across both
        /// FUN_020A414C calls. The first call gets element + 8 and the second gets the element
        /// itself; for example, 0x02100010 gives calls on 0x02100018 and then on 0x02100010.
        /// </summary>
        public static void FUN_020A8000(LibRecomp.RecompContext ctx)
        {
            uint _savedLR = ctx.R14 & ~1u;
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A8000u);
            // There are only two resume points, the return points after the two calls, because the
            // routine has no branches of its own.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A800Au)) goto L_0A800A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A8010u)) goto L_0A8010;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8000u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A8000u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A8000u);
            // Saves R4 and LR as two words below SP and lowers SP by 8; the exit reads them back
            // from the same two slots.
            uint _o023F8FE0_1 = ctx.R13;
            uint _o023F8FD8_1 = _o023F8FE0_1 - 8u;
            NTRModern.ARM9.Memory.Write32(_o023F8FD8_1, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_o023F8FD8_1 + 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_o023F8FD8_1, 2, true);
            ctx.R13 = _o023F8FE0_1 - 8u;
            ctx.R4 = ctx.R0;
            uint _i000E00000_3 = ctx.R0;
            uint _i000E00004_2 = 0x8u;
            // R0 = element + 8, with flags set as an add sets them.
            uint _b000E00000_2 = _i000E00000_3 + _i000E00004_2;
            ctx.N = (int)_b000E00000_2 < 0;
            ctx.Z = _b000E00000_2 == 0u;
            ctx.C = _b000E00000_2 < _i000E00000_3;
            ctx.V = (int)((_i000E00000_3 ^ _b000E00000_2) & (_i000E00004_2 ^ _b000E00000_2)) < 0;
            ctx.R0 = _b000E00000_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020A800Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A800Au);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A800Au))
            {
                return;
            }
            // R0 is rebuilt from R4 after the first call, because the callee receives R0 and the
            // second call needs the element address again.
            L_0A800A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8000u, 3, true);
            uint _d000E00000_1 = ctx.R4;
            uint _d000E00004_1 = 0u;
            uint _r000E00000_1 = _d000E00000_1 + _d000E00004_1;
            ctx.N = (int)_r000E00000_1 < 0;
            ctx.Z = _r000E00000_1 == 0u;
            ctx.C = _r000E00000_1 < _d000E00000_1;
            ctx.V = (int)((_d000E00000_1 ^ _r000E00000_1) & (_d000E00004_1 ^ _r000E00000_1)) < 0;
            ctx.R0 = _r000E00000_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020A8011u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A8010u);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A8010u))
            {
                return;
            }
            // The return value R0 = element is set before R4 is restored, since the restore
            // overwrites the only copy.
            L_0A8010:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8000u, 2, true);
            uint _d000E00000_3 = ctx.R4;
            uint _d000E00004_3 = 0u;
            uint _r000E00000_3 = _d000E00000_3 + _d000E00004_3;
            ctx.N = (int)_r000E00000_3 < 0;
            ctx.Z = _r000E00000_3 == 0u;
            ctx.C = _r000E00000_3 < _d000E00000_3;
            ctx.V = (int)((_d000E00000_3 ^ _r000E00000_3) & (_d000E00004_3 ^ _r000E00000_3)) < 0;
            ctx.R0 = _r000E00000_3;
            // Pops R4 and the return address and raises SP by 8.
            uint _o023F8FE0_3 = ctx.R13;
            uint _o023F8FD8_3 = _o023F8FE0_3;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_o023F8FD8_3);
            uint _o023F8FDC_1 = NTRModern.ARM9.Memory.Read32(_o023F8FD8_3 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_o023F8FD8_3, 2, false);
            ctx.R13 = _o023F8FE0_3 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_o023F8FDC_1, (_o023F8FDC_1 & 1u) != 0u);
            // With no labels to go back to, any other target from 0x020A8002 up to but not
            // including 0x020A8014 throws, and the rest go through IndirectJump and TailJump.
            if ((_o023F8FDC_1 & ~1u) != _savedLR)
            {
                if ((_o023F8FDC_1 & ~1u) - 0x020A8002u < 18u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A8000", 0x020A8012u, _o023F8FDC_1);
                uint _t000E00010_1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _o023F8FDC_1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _t000E00010_1, _savedLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_o023F8FDC_1 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Takes a destination header in R0 and a source header in R1. FUN_020A806C gets R0 =
        /// destination, R1 = source count and R2 = the stack local. The loop then runs i from 0
        /// while i is unsigned-below the source count, calling FUN_020A80D8 with R0 = destination
        /// base + i*16 and R1 = source base + i*16. The source count is finally stored at
        /// destination +4, and R0 still holds that count on return.
        /// </summary>
        public static void FUN_020A8014(LibRecomp.RecompContext ctx)
        {
            uint _savedLR = ctx.R14 & ~1u;
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A8014u);
            // There are six resume points: after each of the three setup calls, the loop head, the
            // return point after FUN_020A80D8, and the loop test.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A8024u)) goto L_0A8024;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A802Eu)) goto L_0A802E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A8034u)) goto L_0A8034;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A8038u)) goto L_0A8038;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A8048u)) goto L_0A8048;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A804Au)) goto L_0A804A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8000u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8020u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A8014u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A8014u);
            // The frame holds four saved words (R4, R5, R6, LR) at SP-16 and then a 16-byte local
            // below them. Example: entry SP 0x1000 puts the saved words at 0x0FF0-0x0FFC and the
            // local at 0x0FE0-0x0FEF; the exit adds 16, pops from 0x0FF0 and ends with SP back at
            // 0x1000.
            uint _o023F8FE0_1 = ctx.R13;
            uint _o023F8FD0_1 = _o023F8FE0_1 - 16u;
            NTRModern.ARM9.Memory.Write32(_o023F8FD0_1, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_o023F8FD0_1 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_o023F8FD0_1 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_o023F8FD0_1 + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_o023F8FD0_1, 4, true);
            ctx.R13 = _o023F8FE0_1 - 16u;
            ctx.R13 = ctx.R13 - 0x10u;
            // R4 holds the local's address only through the three setup calls; after that it
            // becomes the loop index.
            ctx.R4 = ctx.R13;
            // R6 keeps the destination header and R5 the source header for the rest of the
            // routine.
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            uint _o023F8FD0_4 = ctx.R4;
            uint _o000E00000_4 = 0x0u;
            uint _b000E00000_4 = _o023F8FD0_4 + _o000E00000_4;
            ctx.N = (int)_b000E00000_4 < 0;
            ctx.Z = _b000E00000_4 == 0u;
            ctx.C = _b000E00000_4 < _o023F8FD0_4;
            ctx.V = (int)((_o023F8FD0_4 ^ _b000E00000_4) & (_o000E00000_4 ^ _b000E00000_4)) < 0;
            // R0 is the local's address, the 16 bytes that FUN_020A8058 fills.
            ctx.R0 = _b000E00000_4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8058u, true);
            ctx.R14 = 0x020A8025u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A8024u);
            Funcs.FUN_020A8058(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A8024u))
            {
                return;
            }
            L_0A8024:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8020u, 5, true);
            // R1 is the source count and R2 the local's address, with R0 the destination, for the
            // call to FUN_020A806C.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
            ctx.R0 = ctx.R6;
            uint _o023F8FD0_5 = ctx.R4;
            uint _o000E00000_5 = 0x0u;
            uint _b000E00000_5 = _o023F8FD0_5 + _o000E00000_5;
            ctx.N = (int)_b000E00000_5 < 0;
            ctx.Z = _b000E00000_5 == 0u;
            ctx.C = _b000E00000_5 < _o023F8FD0_5;
            ctx.V = (int)((_o023F8FD0_5 ^ _b000E00000_5) & (_o000E00000_5 ^ _b000E00000_5)) < 0;
            ctx.R2 = _b000E00000_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A806Cu, true);
            ctx.R14 = 0x020A802Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A802Eu);
            Funcs.FUN_020A806C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A802Eu))
            {
                return;
            }
            // The same local is then passed to FUN_020A8000.
            L_0A802E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8020u, 3, true);
            uint _o023F8FD0_2 = ctx.R4;
            uint _o000E00000_2 = 0x0u;
            uint _b000E00000_2 = _o023F8FD0_2 + _o000E00000_2;
            ctx.N = (int)_b000E00000_2 < 0;
            ctx.Z = _b000E00000_2 == 0u;
            ctx.C = _b000E00000_2 < _o023F8FD0_2;
            ctx.V = (int)((_o023F8FD0_2 ^ _b000E00000_2) & (_o000E00000_2 ^ _b000E00000_2)) < 0;
            ctx.R0 = _b000E00000_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8000u, true);
            ctx.R14 = 0x020A8035u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A8034u);
            Funcs.FUN_020A8000(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A8034u))
            {
                return;
            }
            L_0A8034:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8020u, 2, true);
            // The loop starts at its bottom test, so a source count of 0 makes no FUN_020A80D8
            // call but still stores 0 as the destination count.
            ctx.R4 = 0x0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A804Au, true);
            goto L_0A804A;
            // The loop body polls scheduler events at its head on every pass.
            L_0A8038:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8020u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A8038u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A8038u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
            // R2 = i*16 is the byte offset used in both arrays; for example, i = 3 gives 0x30.
            ctx.R2 = ctx.R4 << 0x4;
            uint _d000E00000_4 = ctx.R0;
            uint _d000E00004_4 = ctx.R2;
            uint _r000E00000_4 = _d000E00000_4 + _d000E00004_4;
            // Only Z is tested. When destination base + offset is zero, that index skips
            // FUN_020A80D8 and goes straight to the increment; otherwise R0 keeps the sum as the
            // first argument.
            ctx.Z = _r000E00000_4 == 0u;
            ctx.R0 = _r000E00000_4;
            uint _o000E00004_5;
            uint _o000E00000_6;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8048u, true);
                goto L_0A8048;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8040u, 4, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            _o000E00000_6 = ctx.R1;
            uint _d000E00004_5 = ctx.R2;
            _o000E00004_5 = _o000E00000_6 + _d000E00004_5;
            ctx.N = (int)_o000E00004_5 < 0;
            ctx.Z = _o000E00004_5 == 0u;
            ctx.C = _o000E00004_5 < _o000E00000_6;
            ctx.V = (int)((_o000E00000_6 ^ _o000E00004_5) & (_d000E00004_5 ^ _o000E00004_5)) < 0;
            // R1 = source base + the same offset, the second argument.
            ctx.R1 = _o000E00004_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A80D8u, true);
            ctx.R14 = 0x020A8049u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A8048u);
            Funcs.FUN_020A80D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A8048u))
            {
                return;
            }
            L_0A8048:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8040u, 1, true);
            // Both the return from FUN_020A80D8 and the zero skip arrive at this increment.
            ctx.R4 = ctx.R4 + 0x1u;
            L_0A804A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8040u, 3, true);
            uint _o003C078C4_9;
            uint _o023F8FD0_9;
            uint _o023F8FCC_9;
            // The source count is reread on every test, and when the loop ends R0 still holds the
            // value that is stored next.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
            uint _i000E00000_11 = ctx.R4;
            uint _i000E00004_10 = ctx.R0;
            uint _b000E00000_10 = _i000E00000_11 - _i000E00004_10;
            ctx.N = (int)_b000E00000_10 < 0;
            ctx.Z = _b000E00000_10 == 0u;
            ctx.C = _i000E00000_11 >= _i000E00004_10;
            ctx.V = (int)((_i000E00000_11 ^ _i000E00004_10) & (_i000E00000_11 ^ _b000E00000_10)) < 0;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8038u, true);
                goto L_0A8038;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8040u, 3, true);
            // The store comes only after the loop, so the destination count equals the source
            // count even when some indices were skipped.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 4u, ctx.R0);
            // The 16-byte local is released first; the pop below then reads the saved R4, R5, R6
            // and return address from the raised SP.
            _o023F8FCC_9 = ctx.R13;
            _o023F8FD0_9 = _o023F8FCC_9 + 0x10u;
            ctx.R13 = _o023F8FD0_9;
            _o003C078C4_9 = ctx.R13;
            uint _o003C078C4_1 = _o003C078C4_9;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_o003C078C4_1);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_o003C078C4_1 + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_o003C078C4_1 + 8u);
            uint _o003C078D4_1 = NTRModern.ARM9.Memory.Read32(_o003C078C4_1 + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_o003C078C4_1, 4, false);
            ctx.R13 = _o023F8FD0_9 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_o003C078D4_1, (_o003C078D4_1 & 1u) != 0u);
            // Return dispatch works as in FUN_020A7FD0. Here the internal targets are the loop
            // head, the increment and the loop test, and the span that throws runs from 0x020A8016
            // up to but not including 0x020A8056.
            if ((_o003C078D4_1 & ~1u) == _savedLR) goto L_Return;
            switch (_o003C078D4_1 & ~1u)
            {
                case 0x020A8038u: goto L_0A8038;
                case 0x020A8048u: goto L_0A8048;
                case 0x020A804Au: goto L_0A804A;
            }
            if ((_o003C078D4_1 & ~1u) - 0x020A8016u < 64u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A8014", 0x020A8054u, _o003C078D4_1);
            uint _t000E00018_1 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _o003C078D4_1);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _t000E00018_1, _savedLR);
            L_Return:
            ;
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_o003C078D4_1 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Writes four words at the address in R0: 0x01000001 at +0 and +8, and 0 at +4 and +12. It
        /// saves nothing on the stack and makes no calls, so it has no resume points and returns
        /// through R14 directly. R0 is left as passed, R1 ends as 0 and R2 as 0x01000001.
        /// </summary>
        public static void FUN_020A8058(LibRecomp.RecompContext ctx)
        {
            uint _savedLR = ctx.R14 & ~1u;
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A8058u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8040u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A8060u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A8058u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A8058u);
            // Charges a word read for loading the constant that is placed in R2.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A8068u);
            ctx.R2 = 0x01000001u;
            uint _d000E00000_3 = 0x0u;
            // R1 = 0 with flags as a move of zero sets them: N clear, Z set.
            ctx.N = (int)_d000E00000_3 < 0;
            ctx.Z = _d000E00000_3 == 0u;
            ctx.R1 = _d000E00000_3;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 8u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 12u, ctx.R1);
            // The return target is R14 as passed in rather than a popped value, and a target from
            // 0x020A805A up to but not including 0x020A806C throws JumpError.
            uint _o000E00010_3 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_o000E00010_3, (_o000E00010_3 & 1u) != 0u);
            if ((_o000E00010_3 & ~1u) != _savedLR)
            {
                if ((_o000E00010_3 & ~1u) - 0x020A805Au < 18u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A8058", 0x020A8064u, _o000E00010_3);
                uint _t000E00010_3 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _o000E00010_3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _t000E00010_3, _savedLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
