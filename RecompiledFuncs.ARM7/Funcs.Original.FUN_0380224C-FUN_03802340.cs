/*
 * Runs a group of ARM7 routines against a shared register context. Each routine charges emulated
 * cycles to the scheduler and services due events when it enters a block. Three small routines end
 * by jumping to an address read from a word in guest memory. One stores its argument and clears a
 * word when the argument is at most 15, one returns a word read from a fixed address, and one
 * zeroes sixteen halfwords. FUN_03802264 ties several of them together: it saves registers on the
 * guest stack, branches on a state word, calls out to other routines and advances a counter that
 * wraps at a limit taken from a table entry. Every call site is recorded with PushActiveCall and
 * has a matching pending-resume address, so an unwind can continue in the middle of a method.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Enters the routine, then branches to the address stored in the word at 0x03802254.
            /// If that word equals the caller's return address it simply returns; otherwise control
            /// passes to the target through IndirectJump and TailJump.
            /// </summary>
            public static void FUN_0380224C(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x0380224C);
                // Return address with the Thumb bit cleared; the checks below use it to recognise
                // a plain return to the caller.
                uint _bp77_lr = ctx.R14 & ~1u;
                // A pending resume at 0x03802250 skips the entry cycle charge and the event check
                // and goes straight to the jump. Because of the short-circuit, TakePendingResume
                // is consulted only when a resume is pending.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03802250))
                {
                    Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x0380224C);
                    // Events fire once the accumulated cycles reach the scheduler's next deadline,
                    // before the rest of the block's cost is charged.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x0380224C);
                    Scheduler.Cycles += 4;
                }
            _bp80:
                Scheduler.Cycles += 4;
                uint _bp80_target = Loads.Word(0x03802254); Scheduler.Cycles += CPUTiming.JumpCycles(_bp80_target, false);
                // Bit 0 is masked off before comparing, so a target of lr with the Thumb bit set
                // still counts as a return.
                if ((_bp80_target & ~1u) != _bp77_lr)
                {
                    // A target that lands on the jump itself reloads the word and jumps again.
                    if ((_bp80_target & ~1u) == 0x03802250) goto _bp80;
                    // The unsigned subtraction turns one comparison into a range check. Only
                    // addresses 0x0380224E through 0x03802253 throw, because anything below the
                    // base wraps to a huge value. For example, 0x03802252 gives 4 < 6 and throws,
                    // while 0x0380224C wraps and does not.
                    if ((_bp80_target & ~1u) - 0x0380224Eu < 6u) throw Recomp.JumpError("FUN_0380224C", 0x03802250, _bp80_target);
                    {
                        // R14 is captured before IndirectJump so that TailJump can weigh the state
                        // after the jump against the entry lr.
                        var _bp80_ret = ctx.R14; Recomp.IndirectJump(ctx, _bp80_target);
                        Recomp.TailJump(ctx, _bp80_ret, _bp77_lr);
                    }
                }
                // Sets or clears CPSR bit 5, the ARM Thumb state bit, from bit 0 of R14: an odd
                // R14 sets it and an even R14 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Has the same enter-then-jump shape as FUN_0380224C, but reads its target from the
            /// word at 0x03802260 and resumes at 0x0380225C.
            /// </summary>
            public static void FUN_03802258(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x03802258);
                uint _bp81_lr = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0380225C))
                {
                    Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x03802258);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x03802258);
                    Scheduler.Cycles += 4;
                }
            _bp84:
                Scheduler.Cycles += 4;
                uint _bp84_target = Loads.Word(0x03802260); Scheduler.Cycles += CPUTiming.JumpCycles(_bp84_target, false);
                if ((_bp84_target & ~1u) != _bp81_lr)
                {
                    if ((_bp84_target & ~1u) == 0x0380225C) goto _bp84;
                    // Throws for targets from 0x0380225A to 0x0380225F, which lie inside this
                    // routine but are not its resume point.
                    if ((_bp84_target & ~1u) - 0x0380225Au < 6u) throw Recomp.JumpError("FUN_03802258", 0x0380225C, _bp84_target);
                    {
                        var _bp84_ret = ctx.R14; Recomp.IndirectJump(ctx, _bp84_target);
                        Recomp.TailJump(ctx, _bp84_ret, _bp81_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Reads a state word from the structure whose address is stored at 0x03802308 and
            /// takes one of three paths: state 0, a state below 4 (signed), or a state of 4 or
            /// more, which selects a 12-byte table entry. Every path that completes reaches
            /// bp_resume_10, which restores R4–R6 and returns through the saved R14.
            /// </summary>
            public static void FUN_03802264(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x03802264);
                uint _bp85_lr = ctx.R14 & ~1u;
                // Each address maps either to the label just after a call site or to a block
                // start, so an interrupted run continues at the matching point. If no resume is
                // pending, or none of these addresses match, execution falls through to a fresh
                // entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0380227C)) goto bp_resume_0;
                    if (Recomp.TakePendingResume(0x03802286)) goto bp_resume_1;
                    if (Recomp.TakePendingResume(0x03802288)) goto bp_resume_2;
                    if (Recomp.TakePendingResume(0x0380229E)) goto bp_resume_3;
                    if (Recomp.TakePendingResume(0x038022A0)) goto bp_resume_4;
                    if (Recomp.TakePendingResume(0x038022B4)) goto bp_resume_5;
                    if (Recomp.TakePendingResume(0x038022C0)) goto bp_resume_6;
                    if (Recomp.TakePendingResume(0x038022D8)) goto bp_resume_7;
                    if (Recomp.TakePendingResume(0x038022DA)) goto bp_resume_8;
                    if (Recomp.TakePendingResume(0x038022F0)) goto bp_resume_9;
                    if (Recomp.TakePendingResume(0x03802302)) goto bp_resume_10;
                }
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x03802264);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x03802264);
                // Pushes R4, R5, R6 and R14 into the 16 bytes below SP, lowest register at the
                // lowest address, then lowers SP by 16. bp_resume_10 pops them in the same layout.
                uint _bp85 = ctx.R13;
                uint _bp85_10 = _bp85 -16u;
                Memory.Write32(_bp85_10, ctx.R4); Memory.Write32(_bp85_10+4, ctx.R5);
                Memory.Write32(_bp85_10+8, ctx.R6); Memory.Write32(_bp85_10+12, ctx.R14);
                // The value SequentialSaving gives for four consecutive stores at this address is
                // taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_bp85_10, 4);
                ctx.R13 = _bp85 -16u;
                // R1 keeps this pointer across the bp_resume_2 and bp_resume_4 paths, where the
                // word it points at is read again.
                ctx.R1 = Loads.Word(0x03802308);
                ctx.R3 = Loads.Word(ctx.R1+4u);
                {
                    // Compares the state with zero. Subtracting 0 can never set V, so only Z
                    // decides the branch.
                    uint _bp96 = ctx.R3; uint _bp96_2 = 0u; uint _bp96_3 = _bp96 - _bp96_2;
                    ctx.Z = _bp96_3 == 0u; ctx.C = _bp96 >= _bp96_2;
                    ctx.V = (((int)((_bp96 ^ _bp96_2) & (_bp96 ^ _bp96_3))) < 0);
                }
                // Any nonzero state is handled at bp_resume_2.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto bp_resume_2;
                }
                Scheduler.Cycles += 14;
                // State 0 calls FUN_03801AA8 with R0=3, R1=100, R2=1 and R3=1, and keeps 1 in R4
                // to pass on to FUN_03802320.
                ctx.R0 = 3;
                ctx.R1 = 100;
                ctx.R2 = 1;
                ctx.R3 = 1;
                uint _bp112 = 1;
                ctx.N = (int)_bp112 < 0; ctx.Z = _bp112 == 0u;
                ctx.R4 = _bp112;
                Scheduler.Cycles += 4;
                // Return address with bit 0 set, marking a Thumb-state return to 0x0380227C.
                ctx.R14 = 0x0380227D;
                // push call to FUN_03801AA8
                Recomp.PushActiveCall(0x0380227C);
                 Funcs.FUN_03801AA8(ctx);
                Recomp.PopActiveCall();
                if (!Recomp.IsUnwinding) goto bp_resume_0;
                if (!Recomp.TryResumeAt(0x0380227C)) return;
            bp_resume_0:
                Scheduler.Cycles += 4;
                uint _bp139 = ctx.R0;
                uint _bp139_2 = 0u;
                uint _bp139_3 = _bp139 - _bp139_2;
                ctx.N = (int)_bp139_3 < 0; ctx.Z = _bp139_3 == 0u;
                ctx.C = _bp139 >= _bp139_2; ctx.V = (((int)((_bp139 ^ _bp139_2) & (_bp139 ^ _bp139_3))) < 0);
                // A zero R0 from FUN_03801AA8 ends the routine; any other value goes on to the
                // FUN_03802320 call.
                if (ctx.Z) { Scheduler.Cycles += 4; goto bp_resume_10; }
                Scheduler.Cycles += 6;
                uint _bp143 = ctx.R4;
                uint _bp143_2 = 0u;
                // Adding zero copies R4 into R0 while setting flags, and C and V always come out
                // clear.
                uint _bp143_3 = _bp143 + _bp143_2;
                ctx.N = (int)_bp143_3 < 0; ctx.Z = _bp143_3 == 0u;
                ctx.C = _bp143_3 < _bp143; ctx.V = ((int)((_bp143 ^ _bp143_3) & (_bp143_2 ^ _bp143_3))) < 0;
                ctx.R0 = _bp143_3;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x03802287;
                // push call to FUN_03802320
                Recomp.PushActiveCall(0x03802286);
                 Funcs.FUN_03802320(ctx);
                Recomp.PopActiveCall();
                if (!Recomp.IsUnwinding) goto bp_resume_1;
                if (!Recomp.TryResumeAt(0x03802286)) return;
            bp_resume_1:
                Scheduler.Cycles += 2;
                // Both outcomes of the state-0 path end at the epilogue.
                Scheduler.Cycles += 4; goto bp_resume_10;
            bp_resume_2:
                Scheduler.Cycles += 4;
                // A nonzero state is compared with 4 as a signed value; N equal to V means state
                // >= 4. For example, 7 takes the table path, while 2 or 0xFFFFFFFF (−1) stays
                // here. Only N and V are updated because the branch reads no other flag.
                uint _bp124 = ctx.R3;
                uint _bp124_2 = 4u;
                uint _bp124_3 = _bp124 - _bp124_2;
                ctx.N = ((int)_bp124_3 < 0);
                ctx.V = (((int)((_bp124 ^ _bp124_2) & (_bp124 ^ _bp124_3))) < 0);
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto bp_resume_4;
                }
                Scheduler.Cycles += 12;
                // R0 is the word reached through the pointer stored at 0x0380230C. If it already
                // equals the state, nothing more is done.
                ctx.R0 = Loads.Word(0x0380230C);
                ctx.R0 = Loads.Word(ctx.R0);
                {
                    uint _bp136 = ctx.R3; uint _bp136_2 = ctx.R0; uint _bp136_3 = _bp136 - _bp136_2;
                    ctx.N = (int)_bp136_3 < 0; ctx.Z = _bp136_3 == 0u; ctx.C = _bp136 >= _bp136_2;
                    ctx.V = (((int)((_bp136 ^ _bp136_2) & (_bp136 ^ _bp136_3))) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto bp_resume_10;
                }
                Scheduler.Cycles += 10;
                // Otherwise FUN_03801AA8 is called with R0=3, R1=100 and R2=1, and R3 still holds
                // the state.
                ctx.R0 = 3;
                ctx.R1 = 100;
                uint _bp146 = 1;
                ctx.N = (int)_bp146 < 0; ctx.Z = _bp146 == 0u;
                ctx.R2 = _bp146;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x0380229F;
                // push call to FUN_03801AA8
                Recomp.PushActiveCall(0x0380229E);
                 Funcs.FUN_03801AA8(ctx);
                Recomp.PopActiveCall();
                if (!Recomp.IsUnwinding) goto bp_resume_3;
                if (!Recomp.TryResumeAt(0x0380229E)) return;
            bp_resume_3:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4; goto bp_resume_10;
            bp_resume_4:
                Scheduler.Cycles += 26;
                // Table path: index = state − 4, and R4 = index * 12 is the byte offset of a
                // 12-byte entry in the table whose base is stored at 0x03802310. For example,
                // state 6 gives index 2, offset 24 and R5 = base + 24.
                ctx.R2 = ctx.R3 - 4u;
                ctx.R6 = Loads.Word(0x03802310);
                ctx.R0 = 12;
                ctx.R4 = ctx.R2;
                // Multiply timing depends on the operand value in R4.
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R4);
                {
                    uint _bp179 = ctx.R0 * ctx.R4; ctx.R4 = _bp179; uint _bp180 = ctx.R6; uint _bp180_2 = ctx.R4;
                    uint _bp180_3 = _bp180 + _bp180_2;
                    ctx.N = (int)_bp180_3 < 0; ctx.Z = _bp180_3 == 0u;
                    ctx.C = _bp180_3 < _bp180; ctx.V = (((int)((_bp180 ^ _bp180_3) & (_bp180_2 ^ _bp180_3))) < 0);
                    ctx.R5 = _bp180_3;
                }
                // R1 still holds the structure pointer, so R0 becomes its first word and R1 the
                // entry's halfword at offset 10; both go to FUN_03802314.
                ctx.R0 = Loads.Word(ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R5 + 10);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x038022B5;
                // push call to FUN_03802314
                Recomp.PushActiveCall(0x038022B4);
                 Funcs.FUN_03802314(ctx);
                Recomp.PopActiveCall();
                if (!Recomp.IsUnwinding) goto bp_resume_5;
                if (!Recomp.TryResumeAt(0x038022B4)) return;
            bp_resume_5:
                Scheduler.Cycles += 12;
                // Sets up the FUN_037FF2BC arguments: R2 is the value FUN_03802314 left in R0, R0
                // is 0, and R1 is 2 << 30 = 0x80000000.
                ctx.R1 = 2;
                uint _bp202 = ctx.R0;
                uint _bp202_2 = 0u;
                uint _bp202_3 = _bp202 + _bp202_2;
                ctx.V = (((int)((_bp202 ^ _bp202_3) & (_bp202_2 ^ _bp202_3))) < 0);
                ctx.R2 = _bp202_3;
                ctx.R0 = 0;
                // A shift by 30 takes its carry from bit 2 of the source (32 − 30), hence the mask
                // 4. With R1 = 2 that bit is clear, and N is set because bit 31 of the result is
                // 1.
                uint _bp213 = ctx.R1 << 30;
                ctx.N = (int)_bp213 < 0; ctx.Z = _bp213 == 0u;
                ctx.C = (ctx.R1 & 4u) != 0u; ctx.R1 = _bp213;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x038022C1;
                // push call to FUN_037FF2BC
                Recomp.PushActiveCall(0x038022C0);
                 Funcs.FUN_037FF2BC(ctx);
                Recomp.PopActiveCall();
                if (!Recomp.IsUnwinding) goto bp_resume_6;
                if (!Recomp.TryResumeAt(0x038022C0)) return;
            bp_resume_6:
                Scheduler.Cycles += 24;
                // R6 + R4 is the start of the entry, so R3 is entry word 0 and R2 is entry word 4.
                // Each is ANDed with the R0 or R1 returned by FUN_037FF2BC.
                ctx.R3 = Loads.Word(ctx.R6 + ctx.R4);
                ctx.R2 = Loads.Word(ctx.R5 + 4u);
                ctx.R3 = ctx.R3 & ctx.R0;
                ctx.R2 = ctx.R2 & ctx.R1;
                ctx.R1 = 0;
                ctx.R0 = 0;
                // XOR with zero just copies R2 and R3; the OR that follows sets Z only when both
                // masked words are zero.
                ctx.R1 = ctx.R1 ^ ctx.R2;
                ctx.R0 = ctx.R0 ^ ctx.R3;
                {
                    uint _bp222 = ctx.R0 | ctx.R1; ctx.Z = _bp222 == 0u; ctx.R0 = _bp222;
                }
                // If no bits are shared, control falls into bp_resume_7 and picks 2; any shared
                // bit picks 1. The choice in R3 is later compared with the word behind 0x0380230C.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    ctx.R3 = 1;
                    Scheduler.Cycles += 4;
                    goto bp_resume_8;
                }
            bp_resume_7:
                Scheduler.Cycles += 2;
                ctx.R3 = 2;
            bp_resume_8:
                Scheduler.Cycles += 26;
                // Advances the counter held in the structure's first word: it is loaded,
                // incremented and stored back before the limit check.
                ctx.R0 = Loads.Word(0x03802308);
                ctx.R2 = Loads.Halfword(ctx.R5 + 8u);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R4 = ctx.R1 + 1;
                ctx.R1 = Loads.Halfword(ctx.R5 + 10u);
                Memory.Write32(ctx.R0, ctx.R4);
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                // The limit is the halfword at entry offset 8 times the halfword at offset 10.
                // Both are 16-bit, so the product fits in 32 bits.
                ctx.R1 = ctx.R2 * ctx.R1;
                {
                    // Unsigned compare: once the new count reaches the limit, the counter resets
                    // to 0. For example, halfwords 3 and 5 give 15, so a stored 14 becomes 15 and
                    // is cleared. A zero halfword makes the limit 0, so the counter is cleared on
                    // every pass.
                    uint _bp253 = ctx.R4; uint _bp253_2 = ctx.R1; ctx.C = _bp253 >= _bp253_2;
                }
                if (!ctx.C)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    ctx.R1 = 0;
                    Memory.Write32(ctx.R0, ctx.R1);
                }
            bp_resume_9:
                Scheduler.Cycles += 12;
                // Same equality check as on the state-below-4 path, now normally with R3 = 1 or 2
                // from the mask test. Equal means done; otherwise FUN_03801AA8 is called with 3,
                // 100 and 1.
                ctx.R0 = Loads.Word(0x0380230C);
                ctx.R0 = Loads.Word(ctx.R0);
                {
                    uint _bp270 = ctx.R3; uint _bp270_2 = ctx.R0; uint _bp270_3 = _bp270 - _bp270_2;
                    ctx.N = (int)_bp270_3 < 0; ctx.Z = _bp270_3 == 0u;
                    ctx.C = _bp270 >= _bp270_2; ctx.V = (((int)((_bp270 ^ _bp270_2) & (_bp270 ^ _bp270_3))) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto bp_resume_10;
                }
                Scheduler.Cycles += 10;
                ctx.R0 = 3;
                ctx.R1 = 100;
                uint _bp279 = 1;
                ctx.N = (int)_bp279 < 0; ctx.Z = _bp279 == 0u;
                ctx.R2 = _bp279;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x03802303;
                // push call to FUN_03801AA8
                Recomp.PushActiveCall(0x03802302);
                 Funcs.FUN_03801AA8(ctx);
                Recomp.PopActiveCall();
                if (!Recomp.IsUnwinding) goto bp_resume_10;
                if (!Recomp.TryResumeAt(0x03802302)) return;
            bp_resume_10:
                Scheduler.Cycles += 10;
                // Epilogue: restores R4–R6 from the frame pushed on entry, then pops the saved R14
                // into R3 and branches to it, honouring its Thumb bit.
                uint _bp302 = ctx.R13;
                uint _bp302_2 = _bp302;
                ctx.R4 = Memory.Read32(_bp302_2); ctx.R5 = Memory.Read32(_bp302_2+4);
                ctx.R6 = Memory.Read32(_bp302_2+8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_bp302_2, 3);
                ctx.R13 = _bp302 + 12u;
                uint _bp307 = ctx.R13;
                uint _bp307_2 = _bp307;
                ctx.R3 = Memory.Read32(_bp307_2); ctx.R13 = _bp307 + 4u;
                uint _bp310 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bp310, (_bp310 & 1u) != 0u);
                // A return to the entry lr finishes normally, taking the Thumb state from the
                // popped address.
                if ((_bp310 & ~1u) == _bp85_lr) goto _bp311;
                // Targets equal to block starts or call-return points inside this routine continue
                // locally at the matching label.
                switch (_bp310 & ~1u)
                {
                case 0x03802288: goto bp_resume_2;
                case 0x038022A0: goto bp_resume_4;
                case 0x038022D8: goto bp_resume_7;
                case 0x038022DA: goto bp_resume_8;
                case 0x038022F0: goto bp_resume_9;
                case 0x03802302: goto bp_resume_10;
                default: break;
                }
                // Any other target from 0x03802266 to 0x03802307 lands mid-routine and is raised
                // as a jump error. Targets outside that range go through IndirectJump and
                // TailJump.
                if ((_bp310 & ~1u) - 0x03802266u < 0xA2u) throw Recomp.JumpError("FUN_03802264", 0x03802306, _bp310);
                {
                    var _bp310_ret = ctx.R14; Recomp.IndirectJump(ctx, _bp310);
                    Recomp.TailJump(ctx, _bp310_ret, _bp85_lr);
                }
            _bp311:
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_bp310 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Has the same load-and-jump shape as FUN_0380224C, using the word at 0x0380231C. The
            /// Thumb bit written at the end comes from the loaded target instead of R14.
            /// </summary>
            public static void FUN_03802314(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x03802314);
                uint _bp312_lr = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03802318))
                {
                    Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x03802314);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x03802314);
                    Scheduler.Cycles += 4;
                }
            _bp315:
                Scheduler.Cycles += 4;
                uint _bp315_target = Loads.Word(0x0380231C); Scheduler.Cycles += CPUTiming.JumpCycles(_bp315_target, false);
                if ((_bp315_target & ~1u) != _bp312_lr)
                {
                    if ((_bp315_target & ~1u) == 0x03802318) goto _bp315;
                    if ((_bp315_target & ~1u) - 0x03802316u < 6u) throw Recomp.JumpError("FUN_03802314", 0x03802318, _bp315_target);
                    {
                        var _bp315_ret = ctx.R14; Recomp.IndirectJump(ctx, _bp315_target);
                        Recomp.TailJump(ctx, _bp315_ret, _bp312_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_bp315_target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Stores R0 at offset 4 of the structure whose address is stored at 0x03802330 and
            /// zeroes its first word, but only when R0 &lt;= 15 as a signed value. It then returns
            /// through R14.
            /// </summary>
            public static void FUN_03802320(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x03802320);
                uint _bp316_lr = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0380232C))
                {
                    Scheduler.Cycles += 4;
                    Recomp.NoteBlock(ctx, 0x03802320);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x03802320);
                    // Signed compare with 15. The skip condition is Z clear with N equal to V,
                    // meaning R0 > 15: 16 skips, while 15 or 0 stores. 0xFFFFFFFF also stores
                    // because it is −1 as a signed value.
                    uint _bp316 = ctx.R0;
                    uint _bp316_2 = 15u;
                    uint _bp316_3 = _bp316 - _bp316_2;
                    ctx.N = (int)_bp316_3 < 0; ctx.Z = _bp316_3 == 0u;
                    ctx.C = _bp316 >= _bp316_2; ctx.V = (((int)((_bp316 ^ _bp316_2) & (_bp316 ^ _bp316_3))) < 0);
                    if (!ctx.Z && ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 10;
                        ctx.R1 = Loads.Word(0x03802330);
                        // R0 is written to offset 4 before the first word is cleared.
                        Memory.Write32(ctx.R1 + 4u, ctx.R0);
                        uint _bp324 = 0;
                        ctx.N = (int)_bp324 < 0; ctx.Z = _bp324 == 0u;
                        ctx.R0 = _bp324;
                        Memory.Write32(ctx.R1, ctx.R0);
                    }
                }
            _bp328:
                Scheduler.Cycles += 2;
                // Returns through R14 rather than through a stored word, and JumpCycles is given
                // R14's Thumb bit.
                uint _bp328_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bp328_target, (_bp328_target & 1u) != 0u);
                if ((_bp328_target & ~1u) != _bp316_lr)
                {
                    if ((_bp328_target & ~1u) == 0x0380232C) goto _bp328;
                    // Throws for targets from 0x03802322 to 0x0380232D, apart from the resume
                    // point 0x0380232C, which was caught just above.
                    if ((_bp328_target & ~1u) - 0x03802322u < 0x0Cu) throw Recomp.JumpError("FUN_03802320", 0x0380232C, _bp328_target);
                    {
                        var _bp328_ret = ctx.R14; Recomp.IndirectJump(ctx, _bp328_target);
                        Recomp.TailJump(ctx, _bp328_ret, _bp316_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Returns in R0 the word at 0x03807310 + 4. There is no resume check, so every entry
            /// charges cycles and checks events.
            /// </summary>
            public static void static_1_03802334(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x03802334);
                uint _bp341_lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 12;
                Recomp.NoteBlock(ctx, 0x03802334);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x03802334);
                ctx.R0 = 0x03807310;
                ctx.R0 = Loads.Word(ctx.R0 + 4u);
                uint _bp349 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bp349, (_bp349 & 1u) != 0u);
                if ((_bp349 & ~1u) != _bp341_lr)
                {
                    // Only targets from 0x03802336 to 0x0380233F throw.
                    if ((_bp349 & ~1u) - 0x03802336u < 0x0Au) throw Recomp.JumpError("static_1_03802334", 0x03802338, _bp349);
                    {
                        var _bp349_ret = ctx.R14; Recomp.IndirectJump(ctx, _bp349);
                        Recomp.TailJump(ctx, _bp349_ret, _bp341_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Writes zero to 16 consecutive halfwords (32 bytes), starting at the address stored
            /// in the word at 0x03802354.
            /// </summary>
            public static void FUN_03802340(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x03802340);
                uint _bp354_lr = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03802346))
                {
                    Scheduler.Cycles += 8;
                    Recomp.NoteBlock(ctx, 0x03802340);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x03802340);
                    // R3 is the loop index and R2 is the value written; both start at 0.
                    ctx.R3 = 0;
                    ctx.R0 = Loads.Word(0x03802354);
                    ctx.R2 = ctx.R3;
                }
            _bp359:
                Scheduler.Cycles += 10;
                // Each iteration is its own block that is noted and may service events. A resume
                // at 0x03802346 skips the setup and relies on the R0, R2 and R3 already in the
                // context.
                Recomp.NoteBlock(ctx, 0x03802346);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x03802346);
                // The offset is index * 2, computed before the increment: index 0 writes at R0+0
                // and index 15 at R0+30.
                ctx.R1 = ctx.R3 << 1;
                ctx.R3 = ctx.R3 + 1;
                Memory.Write16(ctx.R0+ctx.R1, (ushort)ctx.R2);
                uint _bp367 = ctx.R3;
                uint _bp367_2 = 16u;
                uint _bp367_3 = _bp367 - _bp367_2;
                ctx.N = (int)_bp367_3 < 0; ctx.Z = _bp367_3 == 0u;
                ctx.C = _bp367 >= _bp367_2; ctx.V = (((int)((_bp367 ^ _bp367_2) & (_bp367 ^ _bp367_3))) < 0);
                // Signed test for index < 16; the loop exits after the sixteenth write, when R3
                // becomes 16.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto _bp359;
                }
                Scheduler.Cycles += 2;
                uint _bp371 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bp371, (_bp371 & 1u) != 0u);
                if ((_bp371 & ~1u) != _bp354_lr)
                {
                    // A return address at the loop start runs the loop again with the current
                    // registers.
                    if ((_bp371 & ~1u) == 0x03802346) goto _bp359;
                    if ((_bp371 & ~1u) - 0x03802342u < 0x10u) throw Recomp.JumpError("FUN_03802340", 0x03802350, _bp371);
                    {
                        var _bp371_ret = ctx.R14; Recomp.IndirectJump(ctx, _bp371);
                        Recomp.TailJump(ctx, _bp371_ret, _bp354_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
