/*
 * Six routines with the same body at consecutive 0x14-byte addresses. Each takes its argument in
 * R0 and saves R4 and the return address on the emulated stack. It keeps the argument in R4, calls
 * FUN_0202E040 with R4 + 4 and then FUN_0205799C with R4, and returns with R0 set from R4. Fetch,
 * jump and store costs are charged to Scheduler.Cycles as it goes. Each call is bracketed by
 * PushActiveCall/PopActiveCall and followed by an unwinding check. A pending resume can enter
 * straight at the instruction after either call. On return, the popped address is compared with
 * the caller's R14, and IndirectJump and TailJump run only when the two differ.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    /// <summary>
    /// Recompiled functions
    /// </summary>
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Address 0x02075638 to 0x0207564B
            /// </summary>
            public static void FUN_02075638(RecompContext ctx)
            {
                // Entry is noted before the pending-resume test, so a resumed entry is recorded as
                // well as a fresh call.
                NoteEntry(0x02075638);
                // Bit 0 of R14 is cleared so the return-address comparison at the end ignores the
                // Thumb marker; an R14 of 0x02001235 is stored as 0x02001234.
                var __return_thumb = ctx.R14 & ~1u;
                // A pending resume naming one of the two post-call addresses jumps past the push,
                // the R4 copy and any earlier call. Code after the label then works on R4 and the
                // stack slots as they stand. With no match, execution falls through to the normal
                // start.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02075642)) goto resume_FUN_02075642;
                    if (TakePendingResume(0x02075648)) goto resume_FUN_02075648;
                }
                // The block's fetch cost is added before the event test below, so that test
                // already counts this block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075620, 4) + CPUTiming.FetchCycles(0x02075640, 1);
                NoteBlock(ctx, 0x02075638);
                // Pending events run before anything is written to the emulated stack.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02075638);
                var _virt = ctx.R13;
                // R4 goes to the lower word and R14 to the word above it. The pop below reads them
                // back in that order, from R13 and R13 + 4.
                var _3 = _virt - 8; // push R4, R14
                Memory.Write32(_3 , ctx.R4);
                Memory.Write32(_3 + 4, ctx.R14);
                // Storing the two words as one sequential run costs less than two separate
                // accesses, so the saving is taken back off. The flag passed is true here for the
                // store and false at the pop.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_3, 2, true);
                ctx.R13 = _virt - 8;
                // R4 carries the argument across both calls. Its caller's value sits in the slot
                // just written and is reloaded at the end.
                ctx.R4 = ctx.R0;
                {
                    // The addition sets all four flags. With R4 = 0xFFFFFFFE, the sum wraps to
                    // 0x00000002 and C is set. With R4 = 0x7FFFFFFE, the sum is 0x80000002: (_4 ^
                    // _6) & (_5 ^ _6) = 0x80000004 has bit 31 set, so V is set along with N.
                    uint _4 = ctx.R4;
                    uint _5 = 4u;
                    uint _6 = _4 + _5;
                    ctx.N = (int)(_6) < 0;
                    ctx.Z = _6 == 0;
                    ctx.C = _6 < _4;
                    ctx.V = (int)((_4 ^ _6) & (_5 ^ _6)) < 0;
                    ctx.R0 = _6;
                }
                // The return address is 0x02075642 with bit 0 set, marking a Thumb return.
                // 0x02075642 is also the key used by PushActiveCall, TryResumeAt and the resume
                // label below.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true); ctx.R14 = 0x02075643;
                PushActiveCall(0x02075642); Funcs.FUN_0202E040(ctx); PopActiveCall();
                // While unwinding, the method returns here unless TryResumeAt accepts this
                // address. In that case the pop is skipped and R13 stays 8 below its entry value.
                if (IsUnwinding && !TryResumeAt(0x02075642)) return;
            // Reached after the first call returns, or directly from the pending-resume test at
            // entry.
            resume_FUN_02075642:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075640, 3);
                {
                    // Adding zero leaves the value unchanged, so C and V always come out false. N
                    // and Z simply reflect R4, and R0 becomes a copy of R4 for the second call.
                    uint _7 = ctx.R4;
                    uint _8 = 0u;
                    uint _9 = _7 + _8;
                    ctx.N = (int)(_9) < 0;
                    ctx.Z = _9 == 0;
                    ctx.C = _9 < _7;
                    ctx.V = (int)((_7 ^ _9) & (_8 ^ _9)) < 0;
                    ctx.R0 = _9;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true); ctx.R14 = 0x02075649;
                // Same bracketing as the first call, keyed on 0x02075648, the address after this
                // call.
                PushActiveCall(0x02075648); Funcs.FUN_0205799C(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02075648)) return;
            resume_FUN_02075648:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075640, 2);
                {
                    // R0 is loaded from R4 before the pop reloads R4, so the result is the value
                    // R4 holds here. That is the entry argument unless a callee changed R4.
                    // Swapping the order would return the caller's R4 instead.
                    uint _10 = ctx.R4;
                    uint _11 = 0u;
                    uint _12 = _10 + _11;
                    ctx.N = (int)(_12) < 0;
                    ctx.Z = _12 == 0;
                    ctx.C = _12 < _10;
                    ctx.V = (int)((_10 ^ _12) & (_11 ^ _12)) < 0;
                    ctx.R0 = _12;
                }
                var _13 = ctx.R13;
                var _14 = _13; // peek pop
                // R4 gets its caller's value back and R13 returns to its entry value. The popped
                // return address is kept in _15 and not written to any register.
                ctx.R4 = Memory.Read32(_14);
                var _15 = Memory.Read32(_14 + 4);
                ctx.R13 = _13 + 8;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_14, 2, false);
                // Bit 0 of the popped address tells JumpCycles whether the target is Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(_15, (_15 & 1) != 0);
                // A matching address is the normal return. For a different one, the unsigned check
                // rejects targets from 0x0207563A up to 0x0207564B, this method's own body:
                // 0x02075640 gives 6, which is below 0x12. Targets below 0x0207563A wrap to large
                // values and pass, so the entry address itself does. R14 is read into __lr before
                // IndirectJump runs, and TailJump gets that value.
                if ((_15 & ~1u) != __return_thumb) { if ((_15 & ~1u) - 0x0207563A < 0x12) throw JumpError("FUN_02075638", 0x0207564A, _15); var __lr = ctx.R14; IndirectJump(ctx, _15); TailJump(ctx, __lr, __return_thumb); }
                // Bit 0 of the popped address is copied into the Thumb bit (0x20) of CPSR. Every
                // other CPSR bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_15 & 1) << 5)), 0xFF);
            }

            /// <summary>
            /// Address 0x0207564C to 0x0207565F
            /// </summary>
            public static void FUN_0207564C(RecompContext ctx)
            {
                // Same steps as FUN_02075638, with every address 0x14 higher, including the resume
                // keys 0x02075656 and 0x0207565C.
                NoteEntry(0x0207564C);
                var __return_thumb = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02075656)) goto resume_FUN_02075656;
                    if (TakePendingResume(0x0207565C)) goto resume_FUN_0207565C;
                }
                // All five entry fetches are charged with one base address here, where
                // FUN_02075638 splits its five across two.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075640, 5);
                NoteBlock(ctx, 0x0207564C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0207564C);
                var _virt = ctx.R13;
                var _3 = _virt - 8; // push R4, R14
                Memory.Write32(_3 , ctx.R4);
                Memory.Write32(_3 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_3, 2, true);
                ctx.R13 = _virt - 8;
                ctx.R4 = ctx.R0;
                {
                    uint _4 = ctx.R4;
                    uint _5 = 4u;
                    uint _6 = _4 + _5;
                    ctx.N = (int)(_6) < 0;
                    ctx.Z = _6 == 0;
                    ctx.C = _6 < _4;
                    ctx.V = (int)((_4 ^ _6) & (_5 ^ _6)) < 0;
                    ctx.R0 = _6;
                }
                // The return address 0x02075657 is the resume key 0x02075656 with bit 0 set.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true); ctx.R14 = 0x02075657;
                PushActiveCall(0x02075656); Funcs.FUN_0202E040(ctx); PopActiveCall();
                // A failed TryResumeAt leaves the saved R4 and R14 on the stack, as in the method
                // above.
                if (IsUnwinding && !TryResumeAt(0x02075656)) return;
            resume_FUN_02075656:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075640, 3);
                {
                    uint _7 = ctx.R4;
                    uint _8 = 0u;
                    uint _9 = _7 + _8;
                    ctx.N = (int)(_9) < 0;
                    ctx.Z = _9 == 0;
                    ctx.C = _9 < _7;
                    ctx.V = (int)((_7 ^ _9) & (_8 ^ _9)) < 0;
                    ctx.R0 = _9;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true); ctx.R14 = 0x0207565D;
                PushActiveCall(0x0207565C); Funcs.FUN_0205799C(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0207565C)) return;
            resume_FUN_0207565C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075640, 2);
                {
                    // R0 takes R4 before the pop, so the pop's reload of R4 does not change the
                    // result.
                    uint _10 = ctx.R4;
                    uint _11 = 0u;
                    uint _12 = _10 + _11;
                    ctx.N = (int)(_12) < 0;
                    ctx.Z = _12 == 0;
                    ctx.C = _12 < _10;
                    ctx.V = (int)((_10 ^ _12) & (_11 ^ _12)) < 0;
                    ctx.R0 = _12;
                }
                var _13 = ctx.R13;
                var _14 = _13; // peek pop
                ctx.R4 = Memory.Read32(_14);
                var _15 = Memory.Read32(_14 + 4);
                ctx.R13 = _13 + 8;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_14, 2, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(_15, (_15 & 1) != 0);
                // The rejected range starts at 0x0207564E and ends 0x12 later, just before
                // 0x02075660, where the next method begins. A target of 0x0207564C gives
                // 0xFFFFFFFE, so it goes to IndirectJump rather than JumpError.
                if ((_15 & ~1u) != __return_thumb) { if ((_15 & ~1u) - 0x0207564E < 0x12) throw JumpError("FUN_0207564C", 0x0207565E, _15); var __lr = ctx.R14; IndirectJump(ctx, _15); TailJump(ctx, __lr, __return_thumb); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_15 & 1) << 5)), 0xFF);
            }

            /// <summary>
            /// Address 0x02075660 to 0x02075673
            /// </summary>
            public static void FUN_02075660(RecompContext ctx)
            {
                // Same body again, 0x28 above FUN_02075638, with resume keys 0x0207566A and
                // 0x02075670.
                NoteEntry(0x02075660);
                var __return_thumb = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x0207566A)) goto resume_FUN_0207566A;
                    if (TakePendingResume(0x02075670)) goto resume_FUN_02075670;
                }
                // Five fetches are charged with base 0x02075660, the entry address itself.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075660, 5);
                NoteBlock(ctx, 0x02075660);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02075660);
                var _virt = ctx.R13;
                var _3 = _virt - 8; // push R4, R14
                Memory.Write32(_3 , ctx.R4);
                Memory.Write32(_3 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_3, 2, true);
                ctx.R13 = _virt - 8;
                ctx.R4 = ctx.R0;
                {
                    // R0 = R4 + 4 is the first argument to FUN_0202E040. The flags follow the same
                    // carry and overflow rules as in FUN_02075638.
                    uint _4 = ctx.R4;
                    uint _5 = 4u;
                    uint _6 = _4 + _5;
                    ctx.N = (int)(_6) < 0;
                    ctx.Z = _6 == 0;
                    ctx.C = _6 < _4;
                    ctx.V = (int)((_4 ^ _6) & (_5 ^ _6)) < 0;
                    ctx.R0 = _6;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true); ctx.R14 = 0x0207566B;
                PushActiveCall(0x0207566A); Funcs.FUN_0202E040(ctx); PopActiveCall();
                // An unwinding pass not resumed here leaves R13 lowered by 8.
                if (IsUnwinding && !TryResumeAt(0x0207566A)) return;
            resume_FUN_0207566A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075660, 3);
                {
                    uint _7 = ctx.R4;
                    uint _8 = 0u;
                    uint _9 = _7 + _8;
                    ctx.N = (int)(_9) < 0;
                    ctx.Z = _9 == 0;
                    ctx.C = _9 < _7;
                    ctx.V = (int)((_7 ^ _9) & (_8 ^ _9)) < 0;
                    ctx.R0 = _9;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true); ctx.R14 = 0x02075671;
                PushActiveCall(0x02075670); Funcs.FUN_0205799C(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02075670)) return;
            // The resume label continues with R4 and the stack as they stand, because the push was
            // skipped on a resumed entry.
            resume_FUN_02075670:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075660, 2);
                {
                    // The copy to R0 precedes the pop, so the result is not the caller's R4.
                    uint _10 = ctx.R4;
                    uint _11 = 0u;
                    uint _12 = _10 + _11;
                    ctx.N = (int)(_12) < 0;
                    ctx.Z = _12 == 0;
                    ctx.C = _12 < _10;
                    ctx.V = (int)((_10 ^ _12) & (_11 ^ _12)) < 0;
                    ctx.R0 = _12;
                }
                var _13 = ctx.R13;
                var _14 = _13; // peek pop
                ctx.R4 = Memory.Read32(_14);
                var _15 = Memory.Read32(_14 + 4);
                ctx.R13 = _13 + 8;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_14, 2, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(_15, (_15 & 1) != 0);
                // Rejected targets run from 0x02075662 to 0x02075673; 0x02075670 gives 0x0E and
                // throws.
                if ((_15 & ~1u) != __return_thumb) { if ((_15 & ~1u) - 0x02075662 < 0x12) throw JumpError("FUN_02075660", 0x02075672, _15); var __lr = ctx.R14; IndirectJump(ctx, _15); TailJump(ctx, __lr, __return_thumb); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_15 & 1) << 5)), 0xFF);
            }

            /// <summary>
            /// Address 0x02075674 to 0x02075687
            /// </summary>
            public static void FUN_02075674(RecompContext ctx)
            {
                // Same body, entered at 0x02075674, with resume keys 0x0207567E and 0x02075684.
                NoteEntry(0x02075674);
                var __return_thumb = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x0207567E)) goto resume_FUN_0207567E;
                    if (TakePendingResume(0x02075684)) goto resume_FUN_02075684;
                }
                // The entry fetches are charged against base 0x02075660, like FUN_02075660,
                // because this entry follows it within that base.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075660, 5);
                NoteBlock(ctx, 0x02075674);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02075674);
                var _virt = ctx.R13;
                var _3 = _virt - 8; // push R4, R14
                Memory.Write32(_3 , ctx.R4);
                Memory.Write32(_3 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_3, 2, true);
                ctx.R13 = _virt - 8;
                ctx.R4 = ctx.R0;
                {
                    uint _4 = ctx.R4;
                    uint _5 = 4u;
                    uint _6 = _4 + _5;
                    ctx.N = (int)(_6) < 0;
                    ctx.Z = _6 == 0;
                    ctx.C = _6 < _4;
                    ctx.V = (int)((_4 ^ _6) & (_5 ^ _6)) < 0;
                    ctx.R0 = _6;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true); ctx.R14 = 0x0207567F;
                PushActiveCall(0x0207567E); Funcs.FUN_0202E040(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0207567E)) return;
            resume_FUN_0207567E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075660, 1) + CPUTiming.FetchCycles(0x02075680, 2);
                {
                    uint _7 = ctx.R4;
                    uint _8 = 0u;
                    uint _9 = _7 + _8;
                    ctx.N = (int)(_9) < 0;
                    ctx.Z = _9 == 0;
                    ctx.C = _9 < _7;
                    ctx.V = (int)((_7 ^ _9) & (_8 ^ _9)) < 0;
                    ctx.R0 = _9;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true); ctx.R14 = 0x02075685;
                PushActiveCall(0x02075684); Funcs.FUN_0205799C(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02075684)) return;
            resume_FUN_02075684:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075680, 2);
                {
                    uint _10 = ctx.R4;
                    uint _11 = 0u;
                    uint _12 = _10 + _11;
                    ctx.N = (int)(_12) < 0;
                    ctx.Z = _12 == 0;
                    ctx.C = _12 < _10;
                    ctx.V = (int)((_10 ^ _12) & (_11 ^ _12)) < 0;
                    ctx.R0 = _12;
                }
                var _13 = ctx.R13;
                var _14 = _13; // peek pop
                ctx.R4 = Memory.Read32(_14);
                var _15 = Memory.Read32(_14 + 4);
                ctx.R13 = _13 + 8;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_14, 2, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(_15, (_15 & 1) != 0);
                // Rejected targets run from 0x02075676 to 0x02075687. A jump to 0x02075688, the
                // next method's entry, gives exactly 0x12 and is not rejected.
                if ((_15 & ~1u) != __return_thumb) { if ((_15 & ~1u) - 0x02075676 < 0x12) throw JumpError("FUN_02075674", 0x02075686, _15); var __lr = ctx.R14; IndirectJump(ctx, _15); TailJump(ctx, __lr, __return_thumb); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_15 & 1) << 5)), 0xFF);
            }

            /// <summary>
            /// Address 0x02075688 to 0x0207569B
            /// </summary>
            public static void FUN_02075688(RecompContext ctx)
            {
                // Same body at 0x02075688, resume keys 0x02075692 and 0x02075698.
                NoteEntry(0x02075688);
                var __return_thumb = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02075692)) goto resume_FUN_02075692;
                    if (TakePendingResume(0x02075698)) goto resume_FUN_02075698;
                }
                // All five entry fetches fall under base 0x02075680.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075680, 5);
                NoteBlock(ctx, 0x02075688);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02075688);
                var _virt = ctx.R13;
                var _3 = _virt - 8; // push R4, R14
                Memory.Write32(_3 , ctx.R4);
                Memory.Write32(_3 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_3, 2, true);
                ctx.R13 = _virt - 8;
                ctx.R4 = ctx.R0;
                {
                    uint _4 = ctx.R4;
                    uint _5 = 4u;
                    uint _6 = _4 + _5;
                    ctx.N = (int)(_6) < 0;
                    ctx.Z = _6 == 0;
                    ctx.C = _6 < _4;
                    ctx.V = (int)((_4 ^ _6) & (_5 ^ _6)) < 0;
                    ctx.R0 = _6;
                }
                // The return address 0x02075693 is the resume key 0x02075692 with bit 0 set.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true); ctx.R14 = 0x02075693;
                PushActiveCall(0x02075692); Funcs.FUN_0202E040(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02075692)) return;
            resume_FUN_02075692:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075680, 3);
                {
                    uint _7 = ctx.R4;
                    uint _8 = 0u;
                    uint _9 = _7 + _8;
                    ctx.N = (int)(_9) < 0;
                    ctx.Z = _9 == 0;
                    ctx.C = _9 < _7;
                    ctx.V = (int)((_7 ^ _9) & (_8 ^ _9)) < 0;
                    ctx.R0 = _9;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true); ctx.R14 = 0x02075699;
                PushActiveCall(0x02075698); Funcs.FUN_0205799C(ctx); PopActiveCall();
                // Returns early only when unwinding and 0x02075698 is not the resume point.
                if (IsUnwinding && !TryResumeAt(0x02075698)) return;
            resume_FUN_02075698:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075680, 2);
                {
                    uint _10 = ctx.R4;
                    uint _11 = 0u;
                    uint _12 = _10 + _11;
                    ctx.N = (int)(_12) < 0;
                    ctx.Z = _12 == 0;
                    ctx.C = _12 < _10;
                    ctx.V = (int)((_10 ^ _12) & (_11 ^ _12)) < 0;
                    ctx.R0 = _12;
                }
                var _13 = ctx.R13;
                var _14 = _13; // peek pop
                ctx.R4 = Memory.Read32(_14);
                var _15 = Memory.Read32(_14 + 4);
                ctx.R13 = _13 + 8;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_14, 2, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(_15, (_15 & 1) != 0);
                // Rejected targets run from 0x0207568A to 0x0207569B.
                if ((_15 & ~1u) != __return_thumb) { if ((_15 & ~1u) - 0x0207568A < 0x12) throw JumpError("FUN_02075688", 0x0207569A, _15); var __lr = ctx.R14; IndirectJump(ctx, _15); TailJump(ctx, __lr, __return_thumb); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_15 & 1) << 5)), 0xFF);
            }

            /// <summary>
            /// Address 0x0207569C to 0x020756AF
            /// </summary>
            public static void FUN_0207569C(RecompContext ctx)
            {
                // Last of the six, at 0x0207569C, resume keys 0x020756A6 and 0x020756AC.
                NoteEntry(0x0207569C);
                var __return_thumb = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020756A6)) goto resume_FUN_020756A6;
                    if (TakePendingResume(0x020756AC)) goto resume_FUN_020756AC;
                }
                // Entry fetches are split: two at base 0x02075680 and three at base 0x020756A0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075680, 2) + CPUTiming.FetchCycles(0x020756A0, 3);
                NoteBlock(ctx, 0x0207569C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0207569C);
                var _virt = ctx.R13;
                var _3 = _virt - 8; // push R4, R14
                Memory.Write32(_3 , ctx.R4);
                Memory.Write32(_3 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_3, 2, true);
                ctx.R13 = _virt - 8;
                ctx.R4 = ctx.R0;
                {
                    uint _4 = ctx.R4;
                    uint _5 = 4u;
                    uint _6 = _4 + _5;
                    ctx.N = (int)(_6) < 0;
                    ctx.Z = _6 == 0;
                    ctx.C = _6 < _4;
                    ctx.V = (int)((_4 ^ _6) & (_5 ^ _6)) < 0;
                    ctx.R0 = _6;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true); ctx.R14 = 0x020756A7;
                PushActiveCall(0x020756A6); Funcs.FUN_0202E040(ctx); PopActiveCall();
                // An unwinding pass not resumed at 0x020756A6 returns without popping.
                if (IsUnwinding && !TryResumeAt(0x020756A6)) return;
            resume_FUN_020756A6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020756A0, 3);
                {
                    uint _7 = ctx.R4;
                    uint _8 = 0u;
                    uint _9 = _7 + _8;
                    ctx.N = (int)(_9) < 0;
                    ctx.Z = _9 == 0;
                    ctx.C = _9 < _7;
                    ctx.V = (int)((_7 ^ _9) & (_8 ^ _9)) < 0;
                    ctx.R0 = _9;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true); ctx.R14 = 0x020756AD;
                PushActiveCall(0x020756AC); Funcs.FUN_0205799C(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020756AC)) return;
            resume_FUN_020756AC:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020756A0, 2);
                {
                    // R0 takes R4 before the pop, as in every method here.
                    uint _10 = ctx.R4;
                    uint _11 = 0u;
                    uint _12 = _10 + _11;
                    ctx.N = (int)(_12) < 0;
                    ctx.Z = _12 == 0;
                    ctx.C = _12 < _10;
                    ctx.V = (int)((_10 ^ _12) & (_11 ^ _12)) < 0;
                    ctx.R0 = _12;
                }
                var _13 = ctx.R13;
                var _14 = _13; // peek pop
                ctx.R4 = Memory.Read32(_14);
                var _15 = Memory.Read32(_14 + 4);
                ctx.R13 = _13 + 8;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_14, 2, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(_15, (_15 & 1) != 0);
                // Rejected targets run from 0x0207569E to 0x020756AF. Anything outside that range
                // that differs from the caller's R14 goes through IndirectJump and TailJump.
                if ((_15 & ~1u) != __return_thumb) { if ((_15 & ~1u) - 0x0207569E < 0x12) throw JumpError("FUN_0207569C", 0x020756AE, _15); var __lr = ctx.R14; IndirectJump(ctx, _15); TailJump(ctx, __lr, __return_thumb); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_15 & 1) << 5)), 0xFF);
            }
        }
    }
}
