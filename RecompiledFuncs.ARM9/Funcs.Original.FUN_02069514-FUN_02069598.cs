/*
 * Six short Thumb routines run as C# methods over one shared RecompContext, which holds registers
 * R0–R14, the N/Z/C/V flags and CPSR, while memory goes through Memory, Word and SignedHalfword.
 * Each method records its entry and keeps the caller's return address with bit 0 cleared. It then
 * either jumps to a label named by a pending resume or runs from the top, charging
 * Scheduler.Cycles as it goes and running due events. Calls to other routines sit between
 * PushActiveCall and PopActiveCall and are followed by an unwinding check. On exit the return
 * address is compared with the kept one, and the method either returns with the Thumb bit updated
 * or passes a foreign target to IndirectJump and TailJump.
 */
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using RecompContext = LibRecomp.RecompContext;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Loads the word 32 bytes past 0x02121CF4 into R0, puts 0x0219C248 in R1 and calls
        /// FUN_0205CC20. It ignores what that call returns and returns 0 in R0. R3 and LR are
        /// pushed as a pair, and R3 comes back from the stack on exit.
        /// </summary>
        public static void FUN_02069514(RecompContext ctx)
        {
            NoteEntry(0x02069514);
            // The exit compares the return address it loads against this value to choose between a
            // plain return and an indirect jump.
            uint resume = ctx.R14 & ~1u;
            // A pending resume at 0x02069520, the instruction after the call, skips the prologue
            // and the call and goes straight to the epilogue. TakePendingResume is consulted only
            // when HasPendingResume is set.
            if (!HasPendingResume || !TakePendingResume(0x02069520))
            {
                // The first argument is the block address with its low five bits cleared, e.g.
                // 0x02069514 gives 0x02069500, and 6 is the count of instructions fetched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069500, 6, true);
                NoteBlock(ctx, 0x02069514);
                // Events that fall due run before this block's stack writes and call, once Cycles
                // reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02069514);
                // Push {R3, LR}: R3 goes to SP-8 and LR to SP-4, then SP drops by 8, and
                // SequentialSaving for the two-word burst is taken off the cycle count.
                var _old_sp_ = ctx.R13; var _new_sp_ = (_old_sp_-8); Memory.Write32(_new_sp_, ctx.R3); Memory.Write32(_new_sp_+4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_, 2, true); ctx.R13 = (_old_sp_-8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069524);
                ctx.R0 = 0x02121CF4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069528);
                ctx.R1 = 0x0219C248;
                // R0 first holds the literal 0x02121CF4, and this load replaces it with the word
                // stored at that address plus 32.
                ctx.R0 = Word(ctx.R0 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC20, true);
                // LR gets the return address with bit 0 set so the callee comes back in Thumb
                // state, while the active-call stack records the same address with bit 0 clear.
                ctx.R14 = 0x02069521;
                PushActiveCall(0x02069520);
                Funcs.FUN_0205CC20(ctx);
                PopActiveCall();
                // If unwinding is under way and TryResumeAt does not accept this call site, the
                // method leaves at once without running its epilogue or touching the stack.
                if (IsUnwinding && !TryResumeAt(0x02069520)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069520, 2, true);
            var _tst_r_ = (uint)0;
            // These flags match a flag-setting move of 0, leaving N clear and Z set, and the
            // following R0 = 0 is the return value.
            ctx.N = (int)_tst_r_ < 0; ctx.Z = _tst_r_ == 0;
            ctx.R0 = 0;
            // Pop {R3, PC}: R3 comes from SP and the return address from SP+4, and SP rises by 8
            // to its value on entry.
            var _old_sp_2 = ctx.R13; var _new_sp_2 = _old_sp_2; ctx.R3 = Memory.Read32(_new_sp_2); var _loadPc_ = Memory.Read32(_new_sp_2+4); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_2, 2, false); ctx.R13 = (_old_sp_2+8);
            Scheduler.Cycles += CPUTiming.JumpCycles(_loadPc_, (_loadPc_ & 1) != 0);
            if ((_loadPc_ & ~1u) != resume)
            {
                // Unsigned subtraction makes this a range test covering 0x02069516 through
                // 0x0206952B. For example 0x02069520 gives 0xA < 0x16 and throws JumpError, while
                // addresses below the start wrap to large values and fail the test.
                if ((_loadPc_ & ~1u) - 0x02069516 < 0x16u) throw JumpError("FUN_02069514", 0x02069522, _loadPc_);
                // Any other target goes to IndirectJump, and TailJump then receives the current LR
                // and the kept caller address.
                var _link_ret_ = ctx.R14; IndirectJump(ctx, _loadPc_); TailJump(ctx, _link_ret_, resume);
            }
            // Only CPSR bit 5 (Thumb state) changes, and it takes bit 0 of the return address. For
            // example, 0x02069521 sets it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((_loadPc_ >> 0) & 0x1u) << 5), 0xff);
            return;
        }
        /// <summary>
        /// Keeps the incoming R0 in R4, calls FUN_020250AC and returns that same R0 value, so
        /// whatever the callee leaves in R0 is dropped. R4 is preserved by the push/pop pair.
        /// </summary>
        public static void FUN_0206952C(RecompContext ctx)
        {
            NoteEntry(0x0206952C);
            uint resume = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x02069534))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069520, 4, true);
                NoteBlock(ctx, 0x0206952C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x0206952C);
                var _old_sp_ = ctx.R13; var _new_sp_ = (_old_sp_-8); Memory.Write32(_new_sp_, ctx.R4); Memory.Write32(_new_sp_+4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_, 2, true); ctx.R13 = (_old_sp_-8);
                var _v_ = ctx.R0;
                var _delta_2 = (uint)0;
                var _reg_0 = _v_ + _delta_2;
                // Adding 0 copies R0 into R4 with flags set. N and Z follow the value, and C and V
                // always come out false because adding zero can neither carry nor overflow.
                ctx.N = (int)_reg_0 < 0; ctx.Z = _reg_0 == 0; ctx.C = _reg_0 < _v_; ctx.V = (int)((_v_ ^ _reg_0) & (_delta_2 ^ _reg_0)) < 0;
                ctx.R4 = _reg_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
                ctx.R14 = 0x02069535;
                PushActiveCall(0x02069534);
                Funcs.FUN_020250AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02069534)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069520, 2, true);
            // R0 is refilled from R4 after the call so the caller gets back its own argument.
            var _a_ = ctx.R4;
            var _addsrc_0 = (uint)0;
            var _add_r_ = _a_ + _addsrc_0;
            ctx.N = (int)_add_r_ < 0; ctx.Z = _add_r_ == 0; ctx.C = _add_r_ < _a_; ctx.V = (int)((_a_ ^ _add_r_) & (_addsrc_0 ^ _add_r_)) < 0;
            ctx.R0 = _add_r_;
            var _old_sp_2 = ctx.R13; var _new_sp_2 = _old_sp_2; ctx.R4 = Memory.Read32(_new_sp_2); var _loadPc_ = Memory.Read32(_new_sp_2+4); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_2, 2, false); ctx.R13 = (_old_sp_2+8);
            Scheduler.Cycles += CPUTiming.JumpCycles(_loadPc_, (_loadPc_ & 1) != 0);
            if ((_loadPc_ & ~1u) != resume)
            {
                // Here the guarded span is 0x0206952E through 0x02069537, length 0xA.
                if ((_loadPc_ & ~1u) - 0x0206952E < 0xAu) throw JumpError("FUN_0206952C", 0x02069536, _loadPc_);
                var _link_ret_ = ctx.R14; IndirectJump(ctx, _loadPc_); TailJump(ctx, _link_ret_, resume);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((_loadPc_ >> 0) & 0x1u) << 5), 0xff);
            return;
        }
        /// <summary>
        /// Keeps the argument in R4, passes it first to FUN_020250AC and then to FUN_0205799C, and
        /// returns it unchanged in R0.
        /// </summary>
        public static void FUN_02069538(RecompContext ctx)
        {
            NoteEntry(0x02069538);
            uint resume = ctx.R14 & ~1u;
            // There are two resume points, one after each call, and resuming at 0x02069546 skips
            // both calls and runs only the epilogue.
            if (HasPendingResume && TakePendingResume(0x02069540)) goto L_0x02069540;
            if (HasPendingResume && TakePendingResume(0x02069546)) goto L_0x02069546;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069520, 4, true);
            NoteBlock(ctx, 0x02069538);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02069538);
            var _old_sp_ = ctx.R13; var _new_sp_ = (_old_sp_-8); Memory.Write32(_new_sp_, ctx.R4); Memory.Write32(_new_sp_+4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_, 2, true); ctx.R13 = (_old_sp_-8);
            var _v_ = ctx.R0;
            var _delta_2 = (uint)0;
            var _reg_0 = _v_ + _delta_2;
            ctx.N = (int)_reg_0 < 0; ctx.Z = _reg_0 == 0; ctx.C = _reg_0 < _v_; ctx.V = (int)((_v_ ^ _reg_0) & (_delta_2 ^ _reg_0)) < 0;
            ctx.R4 = _reg_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
            ctx.R14 = 0x02069541;
            PushActiveCall(0x02069540);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02069540)) return;
            L_0x02069540:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069540, 3, true);
            // R0 is reloaded from R4 before the second call, so the first callee's R0 never
            // reaches FUN_0205799C.
            var _a_ = ctx.R4;
            var _addsrc_0 = (uint)0;
            var _add_r_ = _a_ + _addsrc_0;
            ctx.N = (int)_add_r_ < 0; ctx.Z = _add_r_ == 0; ctx.C = _add_r_ < _a_; ctx.V = (int)((_a_ ^ _add_r_) & (_addsrc_0 ^ _add_r_)) < 0;
            ctx.R0 = _add_r_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x02069547;
            PushActiveCall(0x02069546);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02069546)) return;
            L_0x02069546:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069540, 2, true);
            var _a_2 = ctx.R4;
            var _addsrc_1 = (uint)0;
            var _add_r_2 = _a_2 + _addsrc_1;
            ctx.N = (int)_add_r_2 < 0; ctx.Z = _add_r_2 == 0; ctx.C = _add_r_2 < _a_2; ctx.V = (int)((_a_2 ^ _add_r_2) & (_addsrc_1 ^ _add_r_2)) < 0;
            ctx.R0 = _add_r_2;
            var _old_sp_2 = ctx.R13; var _new_sp_2 = _old_sp_2; ctx.R4 = Memory.Read32(_new_sp_2); var _loadPc_ = Memory.Read32(_new_sp_2+4); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_2, 2, false); ctx.R13 = (_old_sp_2+8);
            Scheduler.Cycles += CPUTiming.JumpCycles(_loadPc_, (_loadPc_ & 1) != 0);
            if ((_loadPc_ & ~1u) != resume)
            {
                // The guarded span is 0x0206953A through 0x02069549.
                if ((_loadPc_ & ~1u) - 0x0206953A < 0x10u) throw JumpError("FUN_02069538", 0x02069548, _loadPc_);
                var _link_ret_ = ctx.R14; IndirectJump(ctx, _loadPc_); TailJump(ctx, _link_ret_, resume);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((_loadPc_ >> 0) & 0x1u) << 5), 0xff);
            return;
        }
        /// <summary>
        /// Steps counters in the structure at R0 and pushes no stack frame. The signed halfword at
        /// +0x1E is decremented and stored, and while it stays at or above zero nothing else
        /// happens. When it goes negative it is reset to 8 and the halfword at +0x1C picks a
        /// direction. If +0x1C is 0 it becomes 1 and the word that +0x18 points to is incremented;
        /// otherwise +0x1C and that word are both decremented. R0 is 1 on exit.
        /// </summary>
        public static void FUN_0206954C(RecompContext ctx)
        {
            NoteEntry(0x0206954C);
            uint resume = ctx.R14 & ~1u;
            // The three labels also serve as resume points, even though this routine calls
            // nothing.
            if (HasPendingResume && TakePendingResume(0x02069572)) goto L_0x02069572;
            if (HasPendingResume && TakePendingResume(0x0206957C)) goto L_0x0206957C;
            if (HasPendingResume && TakePendingResume(0x0206957E)) goto L_0x0206957E;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069540, 7, true);
            NoteBlock(ctx, 0x0206954C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0206954C);
            ctx.R1 = 0x1e;
            // SignedHalfword sign-extends, so a stored 0xFFFF reads back as -1; R0 + R1 addresses
            // offset 0x1E.
            ctx.R2 = SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R2 = ctx.R2 - 1;
            Memory.Write16(ctx.R0 + 0x1e, (ushort)ctx.R2);
            // The re-read sees the value after 16-bit truncation: 0 minus 1 stores 0xFFFF, reads
            // back as -1 and takes the reset path.
            ctx.R1 = SignedHalfword(ctx.R0 + ctx.R1);
            var _a_ = ctx.R1;
            var _delta_2 = (uint)0;
            var _reg_0 = _a_ - _delta_2;
            // With a subtrahend of 0, V is false and N is the sign bit, so N == V holds exactly
            // when the counter is at least 0. For example 3 goes straight to the exit.
            ctx.N = (int)_reg_0 < 0; ctx.C = _a_ >= _delta_2; ctx.V = (int)((_a_ ^ _delta_2) & (_a_ ^ _reg_0)) < 0;
            if ((ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206957E, true);
                goto L_0x0206957E;
            }
            else
            {
                // This block uses two fetch terms because it spans the 32-byte lines at 0x02069540
                // and 0x02069560.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069540, 3, true) + CPUTiming.FetchCycles(0x02069560, 3, true);
                ctx.R1 = 8;
                // If nothing else writes +0x1E, restarting at 8 means the slow path runs on every
                // ninth call: 8 counts down to 0 over eight calls, and the ninth call yields -1.
                Memory.Write16(ctx.R0 + 0x1e, (ushort)ctx.R1);
                ctx.R1 = 0x1c;
                ctx.R1 = SignedHalfword(ctx.R0 + ctx.R1);
                var _cmp_ = ctx.R1;
                // Only Z is computed here, and zero branches to the increment path at 0x02069572.
                ctx.Z = _cmp_ == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069572, true);
                    goto L_0x02069572;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069560, 6, true);
                ctx.R1 = ctx.R1 - 1;
                // A nonzero +0x1C is decremented, e.g. 3 is stored back as 2.
                Memory.Write16(ctx.R0 + 0x1c, (ushort)ctx.R1);
                ctx.R1 = Word(ctx.R0 + 0x18);
                // +0x18 holds a pointer. The word it points to goes into R0, and R1 keeps the
                // pointer for the shared store at 0x0206957C.
                ctx.R0 = Word(ctx.R1);
                var _old_0 = ctx.R0;
                var _delta_4 = (uint)1;
                var _reg_2 = _old_0 - _delta_4;
                ctx.C = _old_0 >= _delta_4; ctx.V = (int)((_old_0 ^ _delta_4) & (_old_0 ^ _reg_2)) < 0;
                ctx.R0 = _reg_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206957C, true);
                goto L_0x0206957C;
            }
            L_0x02069572:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069560, 5, true);
            // On the branch from the Z test R1 is 0, so +0x1C becomes 1 and a later slow-path call
            // will take the decrement branch.
            ctx.R1 = ctx.R1 + 1;
            Memory.Write16(ctx.R0 + 0x1c, (ushort)ctx.R1);
            ctx.R1 = Word(ctx.R0 + 0x18);
            ctx.R0 = Word(ctx.R1);
            var _old_1 = ctx.R0;
            var _addsrc_3 = (uint)1;
            var _add_r_2 = _old_1 + _addsrc_3;
            ctx.C = _add_r_2 < _old_1; ctx.V = (int)((_old_1 ^ _add_r_2) & (_addsrc_3 ^ _add_r_2)) < 0;
            ctx.R0 = _add_r_2;
            L_0x0206957C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069560, 1, true);
            // Both paths end by writing the adjusted word back through the pointer read from
            // +0x18.
            Memory.Write32(ctx.R1, ctx.R0);
            L_0x0206957E:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069560, 1, true) + CPUTiming.FetchCycles(0x02069580, 1, true);
                ctx.R0 = 1;
                ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                // With no frame pushed, the return goes straight to LR, and no statement in this
                // method writes R14.
                var _target_ = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target_, (_target_ & 1) != 0);
                if ((_target_ & ~1u) != resume)
                {
                    // A target that matches one of this routine's labels re-enters it at that
                    // label, and 0x0206957E reruns this exit sequence.
                    switch (_target_ & ~1u)
                    {
                        case 0x02069572:
                            goto L_0x02069572;
                        case 0x0206957C:
                            goto L_0x0206957C;
                        case 0x0206957E:
                            continue;
                    }
                    // The guarded span is 0x0206954E through 0x02069581.
                    if ((_target_ & ~1u) - 0x0206954E < 0x34u) throw JumpError("FUN_0206954C", 0x02069580, _target_);
                    var _link_ret_ = ctx.R14; IndirectJump(ctx, _target_); TailJump(ctx, _link_ret_, resume);
                }
                // Here the Thumb bit comes from LR, because LR is the branch target.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 >> 0) & 0x1u) << 5), 0xff);
                return;
            }
        }
        /// <summary>
        /// Has the same shape as FUN_02069538 at another address. The argument kept in R4 goes to
        /// FUN_020250AC and then to FUN_0205799C, and it is returned unchanged in R0.
        /// </summary>
        public static void FUN_02069584(RecompContext ctx)
        {
            NoteEntry(0x02069584);
            uint resume = ctx.R14 & ~1u;
            // Resuming at 0x02069592 skips both calls and runs only the epilogue.
            if (HasPendingResume && TakePendingResume(0x0206958C)) goto L_0x0206958C;
            if (HasPendingResume && TakePendingResume(0x02069592)) goto L_0x02069592;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069580, 4, true);
            NoteBlock(ctx, 0x02069584);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02069584);
            var _old_sp_ = ctx.R13; var _new_sp_ = (_old_sp_-8); Memory.Write32(_new_sp_, ctx.R4); Memory.Write32(_new_sp_+4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_, 2, true); ctx.R13 = (_old_sp_-8);
            var _v_ = ctx.R0;
            var _delta_2 = (uint)0;
            var _reg_0 = _v_ + _delta_2;
            ctx.N = (int)_reg_0 < 0; ctx.Z = _reg_0 == 0; ctx.C = _reg_0 < _v_; ctx.V = (int)((_v_ ^ _reg_0) & (_delta_2 ^ _reg_0)) < 0;
            ctx.R4 = _reg_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
            ctx.R14 = 0x0206958D;
            PushActiveCall(0x0206958C);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0206958C)) return;
            L_0x0206958C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069580, 3, true);
            var _a_ = ctx.R4;
            var _addsrc_0 = (uint)0;
            var _add_r_ = _a_ + _addsrc_0;
            ctx.N = (int)_add_r_ < 0; ctx.Z = _add_r_ == 0; ctx.C = _add_r_ < _a_; ctx.V = (int)((_a_ ^ _add_r_) & (_addsrc_0 ^ _add_r_)) < 0;
            ctx.R0 = _add_r_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x02069593;
            PushActiveCall(0x02069592);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02069592)) return;
            L_0x02069592:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069580, 2, true);
            var _a_2 = ctx.R4;
            var _addsrc_1 = (uint)0;
            var _add_r_2 = _a_2 + _addsrc_1;
            ctx.N = (int)_add_r_2 < 0; ctx.Z = _add_r_2 == 0; ctx.C = _add_r_2 < _a_2; ctx.V = (int)((_a_2 ^ _add_r_2) & (_addsrc_1 ^ _add_r_2)) < 0;
            ctx.R0 = _add_r_2;
            var _old_sp_2 = ctx.R13; var _new_sp_2 = _old_sp_2; ctx.R4 = Memory.Read32(_new_sp_2); var _loadPc_ = Memory.Read32(_new_sp_2+4); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_2, 2, false); ctx.R13 = (_old_sp_2+8);
            Scheduler.Cycles += CPUTiming.JumpCycles(_loadPc_, (_loadPc_ & 1) != 0);
            if ((_loadPc_ & ~1u) != resume)
            {
                // The guarded span is 0x02069586 through 0x02069595.
                if ((_loadPc_ & ~1u) - 0x02069586 < 0x10u) throw JumpError("FUN_02069584", 0x02069594, _loadPc_);
                var _link_ret_ = ctx.R14; IndirectJump(ctx, _loadPc_); TailJump(ctx, _link_ret_, resume);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((_loadPc_ >> 0) & 0x1u) << 5), 0xff);
            return;
        }
        /// <summary>
        /// If the word at +0x18 of the structure in R0 is nonzero, passes it to FUN_02075834 and
        /// stores that call's R0 through the same pointer. A zero pointer skips both the call and
        /// the store. Returns 1 in R0 either way and preserves R4.
        /// </summary>
        public static void FUN_02069598(RecompContext ctx)
        {
            NoteEntry(0x02069598);
            uint resume = ctx.R14 & ~1u;
            if (HasPendingResume && TakePendingResume(0x020695A6)) goto L_0x020695A6;
            if (HasPendingResume && TakePendingResume(0x020695AA)) goto L_0x020695AA;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069580, 4, true) + CPUTiming.FetchCycles(0x020695A0, 1, true);
            NoteBlock(ctx, 0x02069598);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02069598);
            var _old_sp_ = ctx.R13; var _new_sp_ = (_old_sp_-8); Memory.Write32(_new_sp_, ctx.R4); Memory.Write32(_new_sp_+4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_, 2, true); ctx.R13 = (_old_sp_-8);
            // R4 keeps the structure address across the call so +0x18 can be read again
            // afterwards.
            ctx.R4 = ctx.R0;
            ctx.R0 = Word(ctx.R4 + 0x18);
            var _a_ = ctx.R0;
            var _delta_1 = (uint)0;
            var _reg_0 = _a_ - _delta_1;
            ctx.N = (int)_reg_0 < 0; ctx.Z = _reg_0 == 0; ctx.C = _a_ >= _delta_1; ctx.V = (int)((_a_ ^ _delta_1) & (_a_ ^ _reg_0)) < 0;
            // Z set means the pointer is zero, so a stored 0 branches straight to the exit at
            // 0x020695AA.
            if ((ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020695AA, true);
                goto L_0x020695AA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020695A0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
            ctx.R14 = 0x020695A7;
            PushActiveCall(0x020695A6);
            // R0 carries the nonzero pointer into FUN_02075834, and R1–R3 still hold their entry
            // values because nothing before this writes them.
            Funcs.FUN_02075834(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020695A6)) return;
            L_0x020695A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020695A0, 2, true);
            ctx.R1 = Word(ctx.R4 + 0x18);
            // The pointer is read again through R4 after the call, and the callee's R0 is written
            // to the address it holds.
            Memory.Write32(ctx.R1, ctx.R0);
            L_0x020695AA:
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020695A0, 2, true);
                // This 1 is returned on both the zero and nonzero paths.
                ctx.R0 = 1;
                ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                var _old_sp_2 = ctx.R13; var _new_sp_2 = _old_sp_2; ctx.R4 = Memory.Read32(_new_sp_2); var _loadPc_ = Memory.Read32(_new_sp_2+4); Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp_2, 2, false); ctx.R13 = (_old_sp_2+8);
                Scheduler.Cycles += CPUTiming.JumpCycles(_loadPc_, (_loadPc_ & 1) != 0);
                if ((_loadPc_ & ~1u) != resume)
                {
                    // A loaded address equal to the label 0x020695AA restarts the loop, which pops
                    // another two words from the stack.
                    if ((_loadPc_ & ~1u) == 0x020695AA) continue;
                    // The guarded span is 0x0206959A through 0x020695AD.
                    if ((_loadPc_ & ~1u) - 0x0206959A < 0x14u) throw JumpError("FUN_02069598", 0x020695AC, _loadPc_);
                    var _link_ret_ = ctx.R14; IndirectJump(ctx, _loadPc_); TailJump(ctx, _link_ret_, resume);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((_loadPc_ >> 0) & 0x1u) << 5), 0xff);
                return;
            }
        }
    }
}
