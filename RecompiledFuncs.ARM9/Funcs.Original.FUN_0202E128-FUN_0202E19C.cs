/*
 * Three emulated ARM9 guest routines follow, and each takes an object pointer in R0, reads the
 * word at R0+80 and tests its bit 2 to choose which of two guest helpers to call. All three build
 * the same frame: R3 and the return address in R14 are pushed eight bytes below R13, the chosen
 * helper runs with R0 set to the object plus 8, and then the frame is popped and the popped
 * address steers how the method leaves. FUN_0202E128 first tests R1, and on its zero path writes
 * R1 as 0 before each call. Scheduler.Cycles is charged block by block. A pending resume at entry
 * jumps straight to the label after the call site that Recomp.TakePendingResume accepts.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Picks one of four call sites by two tests: whether R1 is zero, then bit 2 of the word at
        /// R0+80. With nonzero R1 and the bit set it calls FUN_020D0E08 with R0=object+8, R2=0 and
        /// R3=object+108. With the bit clear it calls FUN_02006E64 with R0=object+8 and R2=0. Zero
        /// R1 reaches the same pair through L_0202E152. No call site falls into another, because
        /// each one ends in its own pop and return.
        /// </summary>
        public static void FUN_0202E128(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202E128u);
            // The caller's return address with the Thumb bit masked off. Each epilogue compares
            // the popped address with it to tell a plain return from any other target.
            uint _tail0 = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, control jumps past the prologue straight to a call-return
            // label. The code after each label pops the frame from R13, so it relies on the stack
            // as the earlier pass left it.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x0202E144u)) goto L_0202E144; if (Recomp.TakePendingResume(0x0202E146u)) goto L_0202E146; if (Recomp.TakePendingResume(0x0202E150u)) goto L_0202E150; if (Recomp.TakePendingResume(0x0202E152u)) goto L_0202E152; if (Recomp.TakePendingResume(0x0202E166u)) goto L_0202E166; if (Recomp.TakePendingResume(0x0202E168u)) goto L_0202E168; if (Recomp.TakePendingResume(0x0202E174u)) goto L_0202E174; }
            // The first block's cycles are charged before the event check, so an event that falls
            // due within it is handled before any guest register changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E120u, 5, true);
            Recomp.NoteBlock(ctx, 0x0202E128u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E128u);
            {
                // Pushes R3 to the lower word and the return address four bytes above it, which
                // matches the two reads in every epilogue. The sequential saving takes back part
                // of the cost of the second, consecutive store.
                uint _addr0 = ctx.R13 - 8;
                Memory.Write32(_addr0, ctx.R3);
                Memory.Write32(_addr0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, true);
            }
            // R13 is lowered only after both stores, which use the precomputed address, so the
            // frame occupies the eight bytes just below the entry stack pointer.
            ctx.R13 -= 8;
            // R3 keeps the object pointer because R0 is reused, first for the loaded word and then
            // for the helper's first argument.
            ctx.R3 = ctx.R0;
            {
                uint _lhs = ctx.R1;
                ctx.Z = _lhs == 0;
            }
            // The load comes before the branch on the R1 test, so both paths reach their bit test
            // with the word at object+80 already in R0. The Z flag from the R1 test is not
            // disturbed by the load.
            ctx.R0 = Loads.Word(ctx.R3 + 80);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E152u, true); goto L_0202E152; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E120u, 3, true);
            // Shifting left 29 and then right 31 isolates bit 2 as 0 or 1. For example, 0x00000006
            // becomes 0xC0000000 and then 1, while 0x00000003 becomes 0x60000000 and then 0.
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 31;
            {
                uint _lhs = ctx.R0;
                ctx.Z = _lhs == 0;
            }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E146u, true); goto L_0202E146; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E120u, 4, true) + CPUTiming.FetchCycles(0x0202E140u, 2, true);
            ctx.R0 = ctx.R3;
            // Sets up the arguments for FUN_020D0E08: R0=object+8, R2=0, R3=object+108, and R1 is
            // left as the nonzero value the caller passed.
            ctx.R0 = ctx.R0 + 8;
            ctx.R2 = 0;
            {
                // This add sets all four flags. C is the unsigned carry, meaning the sum is less
                // than an operand, and V is set when both operands share a sign the sum lacks.
                // With R3=0x02100000 the sum is 0x0210006C, and N, Z, C and V all come out false.
                uint _lhs = ctx.R3;
                uint _rhs = 108U;
                uint _result = _lhs + _rhs;
                ctx.N = ((int)_result < 0);
                ctx.Z = (_result == 0);
                ctx.C = (_result < _lhs);
                ctx.V = ((int)((_lhs ^ _result) & (_rhs ^ _result)) < 0);
                ctx.R3 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0E08u, true);
            // Bit 0 of the return address is set, which marks Thumb state. After the helper
            // returns, the epilogue pops the value saved at entry, not this one.
            ctx.R14 = 0x0202E145u;
            // The call site is recorded while the helper runs. Afterwards, if an unwind is under
            // way and Recomp.TryResumeAt does not accept this site, the method returns at once
            // without popping its frame.
            Recomp.PushActiveCall(0x0202E144u);
            Funcs.FUN_020D0E08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E144u)) return;
            // Epilogue: reloads R3 and the saved return address and releases the eight-byte frame,
            // with one cycle charged on top of the fetch.
            L_0202E144:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E140u, 1, true);
            {
                uint _addr0 = ctx.R13;
                ctx.R3 = Memory.Read32(_addr0);
                uint _val1 = Memory.Read32(_addr0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, false);
                ctx.R13 = _addr0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val1, (_val1 & 1) != 0);
                // A popped address other than the entry R14 is handled as a jump. A known label in
                // this method is entered directly, any other address inside the method's span
                // raises a jump error, and anything else goes through Recomp.IndirectJump followed
                // by Recomp.TailJump toward the entry return address.
                if ((_val1 & 0xFFFFFFFEu) != _tail0)
                {
                    // Only the starts of the later blocks can be reached this way. The call-return
                    // labels are not in this switch and are reached only through the
                    // pending-resume dispatch at entry.
                    switch (_val1 & 0xFFFFFFFEu) { case 0x0202E146u: goto L_0202E146; case 0x0202E152u: goto L_0202E152; case 0x0202E168u: goto L_0202E168; }
                    // Unsigned subtraction turns this into a single range test. Targets from
                    // 0x0202E12A to 0x0202E175 give 0 to 75 and throw; for example, 0x0202E16A
                    // gives 64. Targets below 0x0202E12A wrap to a large value and pass.
                    if ((_val1 & 0xFFFFFFFEu) - 0x0202E12Au < 76) throw Recomp.JumpError("FUN_0202E128", 0x0202E144u, _val1);
                    // R14 is read before Recomp.IndirectJump runs, so TailJump gets the link value
                    // as it stood before the jump.
                    uint _hlt_tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _val1);
                    Recomp.TailJump(ctx, _hlt_tgt, _tail0);
                }
                // On a normal return, CPSR bit 5 (the Thumb state bit) is cleared and then set
                // again from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_val1 & 1u) << 5), 0xFF);
                return;
            }
            // Reached when R1 is nonzero and bit 2 is clear, or when a popped address equals this
            // label.
            L_0202E146:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E140u, 5, true);
            // R3 is advanced before the copy, so R0 and R3 both leave as object+8. Adding 0 always
            // clears C and V, and zeroing R2 below leaves Z set and N clear.
            ctx.R3 = ctx.R3 + 8;
            {
                uint _lhs = ctx.R3;
                uint _rhs = 0U;
                uint _result = _lhs + _rhs;
                ctx.C = (_result < _lhs);
                ctx.V = ((int)((_lhs ^ _result) & (_rhs ^ _result)) < 0);
                ctx.R0 = _result;
            }
            {
                uint _result = 0U;
                ctx.N = ((int)_result < 0);
                ctx.Z = (_result == 0);
                ctx.R2 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E64u, true);
            ctx.R14 = 0x0202E151u;
            Recomp.PushActiveCall(0x0202E150u);
            Funcs.FUN_02006E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E150u)) return;
            L_0202E150:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E140u, 1, true);
            {
                uint _addr0 = ctx.R13;
                ctx.R3 = Memory.Read32(_addr0);
                uint _val1 = Memory.Read32(_addr0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, false);
                ctx.R13 = _addr0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val1, (_val1 & 1) != 0);
                if ((_val1 & 0xFFFFFFFEu) != _tail0)
                {
                    switch (_val1 & 0xFFFFFFFEu) { case 0x0202E146u: goto L_0202E146; case 0x0202E152u: goto L_0202E152; case 0x0202E168u: goto L_0202E168; }
                    if ((_val1 & 0xFFFFFFFEu) - 0x0202E12Au < 76) throw Recomp.JumpError("FUN_0202E128", 0x0202E150u, _val1);
                    uint _hlt_tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _val1);
                    Recomp.TailJump(ctx, _hlt_tgt, _tail0);
                }
                // Restores Thumb state from the popped address, as the first epilogue does, here
                // after the FUN_02006E64 call on the nonzero-R1 path.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_val1 & 1u) << 5), 0xFF);
                return;
            }
            // On arrival from the R1 test, R0 still holds the word loaded from object+80 in the
            // prologue, so the same bit-2 test is repeated here.
            L_0202E152:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E140u, 3, true);
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 31;
            {
                uint _lhs = ctx.R0;
                ctx.Z = _lhs == 0;
            }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E168u, true); goto L_0202E168; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E140u, 4, true) + CPUTiming.FetchCycles(0x0202E160u, 3, true);
            // Uses the same arguments as the nonzero-R1 call to FUN_020D0E08, except that R1 is
            // written as 0 explicitly.
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 + 8;
            ctx.R1 = 0;
            ctx.R2 = 0;
            {
                uint _lhs = ctx.R3;
                uint _rhs = 108U;
                uint _result = _lhs + _rhs;
                ctx.N = ((int)_result < 0);
                ctx.Z = (_result == 0);
                ctx.C = (_result < _lhs);
                ctx.V = ((int)((_lhs ^ _result) & (_rhs ^ _result)) < 0);
                ctx.R3 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0E08u, true);
            // Each call site has its own return address and resume label, so the unwind and resume
            // checks can tell the four calls apart.
            ctx.R14 = 0x0202E167u;
            Recomp.PushActiveCall(0x0202E166u);
            Funcs.FUN_020D0E08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E166u)) return;
            L_0202E166:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E160u, 1, true);
            {
                uint _addr0 = ctx.R13;
                ctx.R3 = Memory.Read32(_addr0);
                uint _val1 = Memory.Read32(_addr0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, false);
                ctx.R13 = _addr0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val1, (_val1 & 1) != 0);
                if ((_val1 & 0xFFFFFFFEu) != _tail0)
                {
                    switch (_val1 & 0xFFFFFFFEu) { case 0x0202E146u: goto L_0202E146; case 0x0202E152u: goto L_0202E152; case 0x0202E168u: goto L_0202E168; }
                    if ((_val1 & 0xFFFFFFFEu) - 0x0202E12Au < 76) throw Recomp.JumpError("FUN_0202E128", 0x0202E166u, _val1);
                    uint _hlt_tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _val1);
                    Recomp.TailJump(ctx, _hlt_tgt, _tail0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_val1 & 1u) << 5), 0xFF);
                return;
            }
            // This is the zero-R1 path with bit 2 clear. FUN_02006E64 gets R0=object+8, R1=0 and
            // R2=0, and R3 is also left at object+8.
            L_0202E168:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E160u, 6, true);
            ctx.R3 = ctx.R3 + 8;
            {
                uint _lhs = ctx.R3;
                uint _rhs = 0U;
                uint _result = _lhs + _rhs;
                ctx.C = (_result < _lhs);
                ctx.V = ((int)((_lhs ^ _result) & (_rhs ^ _result)) < 0);
                ctx.R0 = _result;
            }
            ctx.R1 = 0;
            {
                uint _result = 0U;
                ctx.N = ((int)_result < 0);
                ctx.Z = (_result == 0);
                ctx.R2 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E64u, true);
            ctx.R14 = 0x0202E175u;
            Recomp.PushActiveCall(0x0202E174u);
            Funcs.FUN_02006E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E174u)) return;
            // The last epilogue has no return statement because the method ends here, so a plain
            // return leaves straight after the CPSR write.
            L_0202E174:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E160u, 1, true);
            {
                uint _addr0 = ctx.R13;
                ctx.R3 = Memory.Read32(_addr0);
                uint _val1 = Memory.Read32(_addr0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, false);
                ctx.R13 = _addr0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val1, (_val1 & 1) != 0);
                if ((_val1 & 0xFFFFFFFEu) != _tail0)
                {
                    switch (_val1 & 0xFFFFFFFEu) { case 0x0202E146u: goto L_0202E146; case 0x0202E152u: goto L_0202E152; case 0x0202E168u: goto L_0202E168; }
                    if ((_val1 & 0xFFFFFFFEu) - 0x0202E12Au < 76) throw Recomp.JumpError("FUN_0202E128", 0x0202E174u, _val1);
                    uint _hlt_tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _val1);
                    Recomp.TailJump(ctx, _hlt_tgt, _tail0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_val1 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// A single test on bit 2 of the word at R0+80 chooses between two calls. When the bit is
        /// set, FUN_020D0E08 runs with R0=object+8 and R3=object+108. When it is clear,
        /// FUN_02006E64 runs with R0 and R3 both object+8. On both paths R1 and R2 reach the helper
        /// as the caller passed them.
        /// </summary>
        public static void FUN_0202E178(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202E178u);
            uint _tail0 = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x0202E18Eu)) goto L_0202E18E; if (Recomp.TakePendingResume(0x0202E190u)) goto L_0202E190; if (Recomp.TakePendingResume(0x0202E198u)) goto L_0202E198; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E160u, 4, true) + CPUTiming.FetchCycles(0x0202E180u, 2, true);
            Recomp.NoteBlock(ctx, 0x0202E178u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E178u);
            {
                uint _addr0 = ctx.R13 - 8;
                Memory.Write32(_addr0, ctx.R3);
                Memory.Write32(_addr0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, true);
            }
            ctx.R13 -= 8;
            ctx.R3 = ctx.R0;
            // The word is loaded straight after the push with no earlier test, and R3 keeps the
            // object pointer for both argument set-ups.
            ctx.R0 = Loads.Word(ctx.R3 + 80);
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 31;
            {
                uint _lhs = ctx.R0;
                ctx.Z = _lhs == 0;
            }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E190u, true); goto L_0202E190; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E180u, 5, true);
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 + 8;
            {
                uint _lhs = ctx.R3;
                uint _rhs = 108U;
                uint _result = _lhs + _rhs;
                ctx.N = ((int)_result < 0);
                ctx.Z = (_result == 0);
                ctx.C = (_result < _lhs);
                ctx.V = ((int)((_lhs ^ _result) & (_rhs ^ _result)) < 0);
                ctx.R3 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0E08u, true);
            ctx.R14 = 0x0202E18Fu;
            Recomp.PushActiveCall(0x0202E18Eu);
            Funcs.FUN_020D0E08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E18Eu)) return;
            L_0202E18E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E180u, 1, true);
            {
                uint _addr0 = ctx.R13;
                ctx.R3 = Memory.Read32(_addr0);
                uint _val1 = Memory.Read32(_addr0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, false);
                ctx.R13 = _addr0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val1, (_val1 & 1) != 0);
                if ((_val1 & 0xFFFFFFFEu) != _tail0)
                {
                    // Only L_0202E190 can be re-entered here. The error span is 0x0202E17A to
                    // 0x0202E199, 32 bytes; for example, 0x0202E18E gives 20 and throws.
                    if ((_val1 & 0xFFFFFFFEu) == 0x0202E190u) goto L_0202E190;
                    if ((_val1 & 0xFFFFFFFEu) - 0x0202E17Au < 32) throw Recomp.JumpError("FUN_0202E178", 0x0202E18Eu, _val1);
                    uint _hlt_tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _val1);
                    Recomp.TailJump(ctx, _hlt_tgt, _tail0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_val1 & 1u) << 5), 0xFF);
                return;
            }
            // Unlike the first method, this add also sets N and Z, here from object+8, because no
            // register is zeroed after it.
            L_0202E190:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E180u, 4, true);
            ctx.R3 = ctx.R3 + 8;
            {
                uint _lhs = ctx.R3;
                uint _rhs = 0U;
                uint _result = _lhs + _rhs;
                ctx.N = ((int)_result < 0);
                ctx.Z = (_result == 0);
                ctx.C = (_result < _lhs);
                ctx.V = ((int)((_lhs ^ _result) & (_rhs ^ _result)) < 0);
                ctx.R0 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E64u, true);
            ctx.R14 = 0x0202E199u;
            Recomp.PushActiveCall(0x0202E198u);
            Funcs.FUN_02006E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E198u)) return;
            // This is the resume label for the FUN_02006E64 call. Like every other epilogue it
            // pops R3 and the return address from the frame pushed at entry.
            L_0202E198:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E180u, 1, true);
            {
                uint _addr0 = ctx.R13;
                ctx.R3 = Memory.Read32(_addr0);
                uint _val1 = Memory.Read32(_addr0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, false);
                ctx.R13 = _addr0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val1, (_val1 & 1) != 0);
                if ((_val1 & 0xFFFFFFFEu) != _tail0)
                {
                    if ((_val1 & 0xFFFFFFFEu) == 0x0202E190u) goto L_0202E190;
                    if ((_val1 & 0xFFFFFFFEu) - 0x0202E17Au < 32) throw Recomp.JumpError("FUN_0202E178", 0x0202E198u, _val1);
                    uint _hlt_tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _val1);
                    Recomp.TailJump(ctx, _hlt_tgt, _tail0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_val1 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Has the same shape and arguments as FUN_0202E178, but the bit-set path calls
        /// FUN_020D0DDC and the bit-clear path calls FUN_02006E7C.
        /// </summary>
        public static void FUN_0202E19C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202E19Cu);
            uint _tail0 = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x0202E1B2u)) goto L_0202E1B2; if (Recomp.TakePendingResume(0x0202E1B4u)) goto L_0202E1B4; if (Recomp.TakePendingResume(0x0202E1BCu)) goto L_0202E1BC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E180u, 2, true) + CPUTiming.FetchCycles(0x0202E1A0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0202E19Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E19Cu);
            {
                uint _addr0 = ctx.R13 - 8;
                Memory.Write32(_addr0, ctx.R3);
                Memory.Write32(_addr0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, true);
            }
            ctx.R13 -= 8;
            ctx.R3 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R3 + 80);
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 31;
            {
                uint _lhs = ctx.R0;
                ctx.Z = _lhs == 0;
            }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E1B4u, true); goto L_0202E1B4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E1A0u, 5, true);
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 + 8;
            {
                uint _lhs = ctx.R3;
                uint _rhs = 108U;
                uint _result = _lhs + _rhs;
                ctx.N = ((int)_result < 0);
                ctx.Z = (_result == 0);
                ctx.C = (_result < _lhs);
                ctx.V = ((int)((_lhs ^ _result) & (_rhs ^ _result)) < 0);
                ctx.R3 = _result;
            }
            // The call target differs from the one in FUN_0202E178, while the argument set-up
            // above it is the same.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0DDCu, true);
            ctx.R14 = 0x0202E1B3u;
            Recomp.PushActiveCall(0x0202E1B2u);
            Funcs.FUN_020D0DDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E1B2u)) return;
            L_0202E1B2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E1A0u, 1, true);
            {
                uint _addr0 = ctx.R13;
                ctx.R3 = Memory.Read32(_addr0);
                uint _val1 = Memory.Read32(_addr0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, false);
                ctx.R13 = _addr0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val1, (_val1 & 1) != 0);
                if ((_val1 & 0xFFFFFFFEu) != _tail0)
                {
                    if ((_val1 & 0xFFFFFFFEu) == 0x0202E1B4u) goto L_0202E1B4;
                    // The error span is 0x0202E19E to 0x0202E1BD. For example, a popped 0x0202E1A0
                    // gives 2 and throws, while 0x0202E1B4 has already been taken by the branch
                    // above.
                    if ((_val1 & 0xFFFFFFFEu) - 0x0202E19Eu < 32) throw Recomp.JumpError("FUN_0202E19C", 0x0202E1B2u, _val1);
                    uint _hlt_tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _val1);
                    Recomp.TailJump(ctx, _hlt_tgt, _tail0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_val1 & 1u) << 5), 0xFF);
                return;
            }
            // Reached when bit 2 is clear, or when a popped address equals this label. R1 and R2
            // reach FUN_02006E7C as the caller passed them.
            L_0202E1B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E1A0u, 4, true);
            ctx.R3 = ctx.R3 + 8;
            {
                uint _lhs = ctx.R3;
                uint _rhs = 0U;
                uint _result = _lhs + _rhs;
                ctx.N = ((int)_result < 0);
                ctx.Z = (_result == 0);
                ctx.C = (_result < _lhs);
                ctx.V = ((int)((_lhs ^ _result) & (_rhs ^ _result)) < 0);
                ctx.R0 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E7Cu, true);
            ctx.R14 = 0x0202E1BDu;
            Recomp.PushActiveCall(0x0202E1BCu);
            Funcs.FUN_02006E7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E1BCu)) return;
            L_0202E1BC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E1A0u, 1, true);
            {
                uint _addr0 = ctx.R13;
                ctx.R3 = Memory.Read32(_addr0);
                uint _val1 = Memory.Read32(_addr0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, false);
                ctx.R13 = _addr0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val1, (_val1 & 1) != 0);
                if ((_val1 & 0xFFFFFFFEu) != _tail0)
                {
                    if ((_val1 & 0xFFFFFFFEu) == 0x0202E1B4u) goto L_0202E1B4;
                    if ((_val1 & 0xFFFFFFFEu) - 0x0202E19Eu < 32) throw Recomp.JumpError("FUN_0202E19C", 0x0202E1BCu, _val1);
                    uint _hlt_tgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _val1);
                    Recomp.TailJump(ctx, _hlt_tgt, _tail0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_val1 & 1u) << 5), 0xFF);
            }
        }
    }
}
