/*
 * Runs one guest ARM function on the register file in RecompContext. It saves R1–R7 and the return
 * address in a 32-byte stack frame, then calls FUN_02057734 with the caller's R1. If that call
 * returns nonzero, it keeps the result in R4, reads a two-byte value into the frame at SP+10, and
 * branches on that value; most branches choose an R6 and then call FUN_020A43E0. Every branch that
 * got a nonzero R4 passes it to FUN_020577D8 before returning. R0 comes back as 0, as -1 after a
 * negative result, or as FUN_020A5B64's value. Every call site records its return address so an
 * unwinding run can resume at the label after it, and Scheduler.Cycles is charged for each fetch,
 * literal read and jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All inputs arrive in ctx. R0 and R1 are the caller's arguments, R2 is kept in the
            /// frame at SP+4 for later, R13 is the stack pointer and R14 the return address. The
            /// result goes back in R0, and R13 is restored to its entry value by every epilogue.
            /// </summary>
            public static void FUN_020B0D9C(RecompContext ctx)
            {
                // entry is this function's own address, 0x020B0D9C written in decimal. It is
                // reported by NoteEntry and used again for the first NoteBlock and HandleEvents
                // call.
                const uint entry = 34278812u;
                Recomp.NoteEntry(entry);
                // Clearing bit 0 makes a return address in either instruction-set state compare
                // equal. An epilogue whose popped address matches retMask is a plain return to the
                // caller, not a jump to be routed here.
                uint retMask = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume tests one call site's return
                // address, which is that call's R14 with bit 0 cleared (34278828 for R14 =
                // 34278829 before FUN_02057734). The first match jumps to the label just after
                // that call, skipping the prologue, so the frame is not pushed a second time.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34278828u)) goto L0;
                    if (Recomp.TakePendingResume(34278848u)) goto L1;
                    if (Recomp.TakePendingResume(34278858u)) goto L2;
                    if (Recomp.TakePendingResume(34278880u)) goto L3;
                    if (Recomp.TakePendingResume(34278890u)) goto L4;
                    if (Recomp.TakePendingResume(34278900u)) goto L5;
                    if (Recomp.TakePendingResume(34278904u)) goto L6;
                    if (Recomp.TakePendingResume(34278926u)) goto L7;
                    if (Recomp.TakePendingResume(34278930u)) goto L8;
                    if (Recomp.TakePendingResume(34278942u)) goto L9;
                    if (Recomp.TakePendingResume(34278952u)) goto L10;
                    if (Recomp.TakePendingResume(34278960u)) goto L11;
                    if (Recomp.TakePendingResume(34278962u)) goto L12;
                    if (Recomp.TakePendingResume(34278976u)) goto L13;
                    if (Recomp.TakePendingResume(34278984u)) goto L14;
                    if (Recomp.TakePendingResume(34278986u)) goto L15;
                    if (Recomp.TakePendingResume(34278990u)) goto L16;
                    if (Recomp.TakePendingResume(34279000u)) goto L17;
                    if (Recomp.TakePendingResume(34279016u)) goto L18;
                    if (Recomp.TakePendingResume(34279026u)) goto L19;
                    if (Recomp.TakePendingResume(34279030u)) goto L20;
                    if (Recomp.TakePendingResume(34279036u)) goto L21;
                    if (Recomp.TakePendingResume(34279042u)) goto L22;
                    if (Recomp.TakePendingResume(34279050u)) goto L23;
                }
                // Charges the first block's fetch cost up front. Once Cycles has reached
                // NextEvent, the scheduler gets a chance to run pending events; this check is made
                // only here at entry, not between the later blocks.
                Scheduler.Cycles += CPUTiming.FetchCycles(34278784u, 2, true) + CPUTiming.FetchCycles(34278816u, 6, true);
                Recomp.NoteBlock(ctx, 34278812u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34278812u);
                }
                // Pushes R1–R7 and R14 as eight words from SP-32 upward. After the push, SP+0
                // holds the caller's R1, SP+4 its R2, SP+8 its R3 and SP+28 the return address.
                // All writes use _t1, and SP itself is lowered only afterwards.
                uint _t0 = ctx.R13;
                uint _t1 = (_t0 - 32);
                Memory.Write32(_t1, ctx.R1);
                Memory.Write32((_t1 + 4), ctx.R2);
                Memory.Write32((_t1 + 8), ctx.R3);
                Memory.Write32((_t1 + 12), ctx.R4);
                Memory.Write32((_t1 + 16), ctx.R5);
                Memory.Write32((_t1 + 20), ctx.R6);
                Memory.Write32((_t1 + 24), ctx.R7);
                Memory.Write32((_t1 + 28), ctx.R14);
                // Subtracts the saving CPUTiming reports for eight sequential word stores compared
                // with separate accesses. The pops below make the same kind of deduction with
                // false as the last argument.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 8, true);
                ctx.R13 = (_t0 - 32);
                // R0–R3 are overwritten by the calls below, so the caller's R1 is kept in R7 and
                // its R0 in R5. R7 becomes R3 for FUN_020A43E0, and R5 becomes R0 for
                // FUN_020A5DB0, FUN_020A5B64 and FUN_020A43E0.
                ctx.R7 = ctx.R1;
                ctx.R5 = ctx.R0;
                // Each ReadWordCycles followed by a constant assignment charges the read of a
                // literal word at the given address and puts the constant straight into the
                // register. Here R1 = 34646596 is the second argument of FUN_02057734.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279052u);
                ctx.R1 = 34646596u;
                // Adding 0 copies R7 into R0 and sets the flags the way a flag-setting move would.
                // N and Z follow the value, while C and V always come out false because the addend
                // is zero. The same pattern is used before most of the calls below.
                uint _alu_a = ctx.R7;
                uint _alu_b = 0u;
                uint _t2 = unchecked(_alu_a + _alu_b);
                ctx.N = (int)_t2 < 0;
                ctx.Z = _t2 == 0u;
                ctx.C = _t2 < _alu_a;
                ctx.V = (int)((_alu_a ^ _t2) & (_alu_b ^ _t2)) < 0;
                ctx.R0 = _t2;
                // Writes the caller's R2 to SP+4, the same slot the push already filled with that
                // value. L17 reads it back from here after R2 has been overwritten by several
                // calls.
                Memory.Write32((ctx.R13 + 4), ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(33912628u, true);
                // Every call site follows this pattern. R14 gets the return address with bit 0 set
                // (34278829 = 34278828 + 1), and PushActiveCall/PopActiveCall bracket the callee.
                // Afterwards, if an unwind is in progress and TryResumeAt does not claim this
                // address, the method returns at once and leaves ctx as the callee left it.
                ctx.R14 = 34278829u;
                Recomp.PushActiveCall(34278828u);
                Funcs.FUN_02057734(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278828u)) return;
                // R4 keeps FUN_02057734's result for the rest of the function. Zero jumps to L22,
                // which returns FUN_020A5B64's value without calling FUN_020577D8. R6 is preset to
                // 34278521, and still has that value when the halfword fallback at L16 reaches
                // L17.
                L0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278816u, 3, true);
                uint _t3 = ctx.R0;
                ctx.Z = _t3 == 0;
                ctx.R4 = _t3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279056u);
                ctx.R6 = 34278521u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34279042u, true);
                    goto L22;
                }
                // Calls FUN_02057784 with R0 = SP+10 (the upper half of the SP+8 word), R1 = 1, R2
                // = 2 and R3 = the nonzero R4.
                Scheduler.Cycles += CPUTiming.FetchCycles(34278816u, 7, true);
                ctx.R0 = (ctx.R13 + 8);
                ctx.R0 += 2;
                ctx.R1 = 1u;
                ctx.R2 = 2u;
                uint _alu_a2 = ctx.R4;
                uint _alu_b2 = 0u;
                uint _t4 = unchecked(_alu_a2 + _alu_b2);
                ctx.N = (int)_t4 < 0;
                ctx.Z = _t4 == 0u;
                ctx.C = _t4 < _alu_a2;
                ctx.V = (int)((_alu_a2 ^ _t4) & (_alu_b2 ^ _t4)) < 0;
                ctx.R3 = _t4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912708u, true);
                ctx.R14 = 34278849u;
                Recomp.PushActiveCall(34278848u);
                Funcs.FUN_02057784(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278848u)) return;
                L1:;
                // Unless FUN_02057784 returned exactly 2, the halfword at SP+10 is cleared to 0. A
                // cleared 0 matches none of 64250, 48111, 65279 or 65534, so it always ends at
                // L16. For example, a return of 1 stores 0, then the tests at L2 and L6 all fail
                // and control reaches L16.
                Scheduler.Cycles += CPUTiming.FetchCycles(34278848u, 2, true);
                uint _t6 = unchecked(ctx.R0 - 2u);
                ctx.Z = _t6 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34278858u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34278848u, 3, true);
                    ctx.R1 = 0u;
                    ctx.R0 = (ctx.R13 + 8);
                    Memory.Write16((ctx.R0 + 2), (ushort)(ctx.R1));
                }
                // Loads the halfword at SP+10 and compares it with the literal 64250. Only
                // equality stays on the FUN_020577A8/FUN_020A5DB0 path; every other value goes to
                // the comparison chain at L6, with R0 still holding the halfword.
                L2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278848u, 5, true);
                ctx.R0 = (ctx.R13 + 8);
                ctx.R0 = Loads.Halfword((ctx.R0 + 2));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279060u);
                ctx.R1 = 64250u;
                uint _t8 = unchecked(ctx.R0 - ctx.R1);
                ctx.Z = _t8 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34278904u, true);
                    goto L6;
                }
                // Calls FUN_020577A8 with R0 = R4, R1 = 0 and R2 = 2. The flag-setting move of 0
                // into R6 sets Z, clears N, and fixes this path's return value, because L5 returns
                // R6. The path therefore yields 0 unless FUN_020A5DB0's result is negative.
                Scheduler.Cycles += CPUTiming.FetchCycles(34278848u, 6, true);
                uint _alu_a3 = ctx.R4;
                uint _alu_b3 = 0u;
                uint _t9 = unchecked(_alu_a3 + _alu_b3);
                ctx.C = _t9 < _alu_a3;
                ctx.V = (int)((_alu_a3 ^ _t9) & (_alu_b3 ^ _t9)) < 0;
                ctx.R0 = _t9;
                ctx.R1 = 0u;
                ctx.R2 = 2u;
                uint _t10 = 0;
                ctx.N = (int)_t10 < 0;
                ctx.Z = _t10 == 0;
                ctx.R6 = _t10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912744u, true);
                ctx.R14 = 34278881u;
                Recomp.PushActiveCall(34278880u);
                Funcs.FUN_020577A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278880u)) return;
                // Calls FUN_020A5DB0 with R0 = the caller's original R0 (from R5), R1 = the
                // literal 34278773 and R2 = R4.
                L3:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278880u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279064u);
                ctx.R1 = 34278773u;
                ctx.R0 = ctx.R5;
                uint _alu_a5 = ctx.R4;
                uint _alu_b5 = 0u;
                uint _t13 = unchecked(_alu_a5 + _alu_b5);
                ctx.N = (int)_t13 < 0;
                ctx.Z = _t13 == 0u;
                ctx.C = _t13 < _alu_a5;
                ctx.V = (int)((_alu_a5 ^ _t13) & (_alu_b5 ^ _t13)) < 0;
                ctx.R2 = _t13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233776u, true);
                ctx.R14 = 34278891u;
                Recomp.PushActiveCall(34278890u);
                Funcs.FUN_020A5DB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278890u)) return;
                // Subtracting 0 leaves V clear, so N != V holds exactly when R0 is negative as a
                // signed 32-bit value. A negative result goes to L20 and returns -1; anything else
                // passes R4 to FUN_020577D8 and returns 0. For example, R0 = 0xFFFFFFFE has N set
                // and V clear, so it branches, while R0 = 0 does not.
                L4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278880u, 2, true);
                uint _alu_op_c = ctx.R0;
                uint _alu_b6 = 0u;
                uint _t18 = unchecked(_alu_op_c - _alu_b6);
                ctx.N = (int)_t18 < 0;
                ctx.V = (int)((_alu_op_c ^ _alu_b6) & (_alu_op_c ^ _t18)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34279030u, true);
                    goto L20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34278880u, 3, true);
                uint _alu_a7 = ctx.R4;
                uint _alu_b7 = 0u;
                uint _t19 = unchecked(_alu_a7 + _alu_b7);
                ctx.N = (int)_t19 < 0;
                ctx.Z = _t19 == 0u;
                ctx.C = _t19 < _alu_a7;
                ctx.V = (int)((_alu_a7 ^ _t19) & (_alu_b7 ^ _t19)) < 0;
                ctx.R0 = _t19;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912792u, true);
                ctx.R14 = 34278901u;
                Recomp.PushActiveCall(34278900u);
                Funcs.FUN_020577D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278900u)) return;
                // Epilogue for the 64250 path. R0 = R6, which is 0 here, is the return value, and
                // the extra cycle is charged ahead of the multi-word load. The eight frame words
                // are popped back into R1–R7 and the return address _t32, and SP rises by 32 to
                // its entry value.
                L5:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278880u, 2, true);
                Scheduler.Cycles += 1;
                uint _alu_a9 = ctx.R6;
                uint _alu_b9 = 0u;
                uint _t21 = unchecked(_alu_a9 + _alu_b9);
                ctx.N = (int)_t21 < 0;
                ctx.Z = _t21 == 0u;
                ctx.C = _t21 < _alu_a9;
                ctx.V = (int)((_alu_a9 ^ _t21) & (_alu_b9 ^ _t21)) < 0;
                ctx.R0 = _t21;
                uint _t22 = ctx.R13;
                uint _t23 = _t22;
                ctx.R1 = Memory.Read32(_t23);
                ctx.R2 = Memory.Read32((_t23 + 4));
                ctx.R3 = Memory.Read32((_t23 + 8));
                ctx.R4 = Memory.Read32((_t23 + 12));
                ctx.R5 = Memory.Read32((_t23 + 16));
                ctx.R6 = Memory.Read32((_t23 + 20));
                ctx.R7 = Memory.Read32((_t23 + 24));
                uint _t32 = Memory.Read32((_t23 + 28));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t23, 8, false);
                ctx.R13 = (_t22 + 32);
                // JumpCycles is told whether bit 0 of the popped address is set, so the refill
                // cost follows the state the target runs in.
                Scheduler.Cycles += CPUTiming.JumpCycles(_t32, (_t32 & 1) != 0u);
                uint _t29;
                // A popped address other than the caller's return address is treated as a jump
                // target. If it equals one of this function's labels, execution continues there by
                // goto. Any other address from 34278814 up to 34279099 (the 286-byte window)
                // throws JumpError. Addresses below 34278814 wrap around in the unsigned
                // subtraction and count as outside. An outside address runs through IndirectJump,
                // then TailJump with the R14 saved beforehand and retMask.
                if ((_t32 & ~1u) != retMask) {
                    uint _cmp0 = (_t32 & ~1u);
                    // The range tests on _cmp0 only split the label cases into smaller switches.
                    // Each default branch applies the same window check and indirect-jump
                    // handling.
                    if (_cmp0 <= 34278962u) {
                    switch (_cmp0) {
                    default:
                        if ((_t32 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34278902u, _t32);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t32);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278858u:
                        goto L2;
                    case 34278904u:
                        goto L6;
                    case 34278926u:
                        goto L7;
                    case 34278930u:
                        goto L8;
                    case 34278962u:
                        goto L12;
                    }
                    }
                    else if (_cmp0 <= 34278990u) {
                    switch (_cmp0) {
                    default:
                        if ((_t32 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34278902u, _t32);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t32);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278986u:
                        goto L15;
                    case 34278990u:
                        goto L16;
                    }
                    }
                    else {
                    switch (_cmp0) {
                    default:
                        if ((_t32 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34278902u, _t32);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t32);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34279000u:
                        goto L17;
                    case 34279030u:
                        goto L20;
                    case 34279042u:
                        goto L22;
                    }
                    }
                }
                // Sets the Thumb state bit (CPSR bit 5) from bit 0 of the return address before
                // returning to the caller.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t32 & 1u) << 5), 255);
                return;
                // On the normal path R0 still holds the halfword that was not 64250. 48111 goes to
                // L8, and 65279 goes to L7. R1 + 255 = 65534 sets R6 = 34278713 and joins L17. Any
                // other value, including the 0 stored at L1, goes to L16.
                L6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278880u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279068u);
                ctx.R1 = 48111u;
                uint _t33 = unchecked(ctx.R0 - ctx.R1);
                ctx.Z = _t33 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34278930u, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34278880u, 1, true) + CPUTiming.FetchCycles(34278912u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279072u);
                ctx.R1 = 65279u;
                uint _t34 = unchecked(ctx.R0 - ctx.R1);
                ctx.Z = _t34 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34278926u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34278912u, 3, true);
                    // Adding 255 turns 65279 into 65534, so the second comparison tests for 65534
                    // using the same R1.
                    ctx.R1 += 255;
                    uint _t35 = unchecked(ctx.R0 - ctx.R1);
                    ctx.Z = _t35 == 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34278990u, true);
                        goto L16;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34278912u, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34279076u);
                    ctx.R6 = 34278713u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34279000u, true);
                    goto L17;
                }
                // Branch for halfword 65279. R6 = 34278673 becomes R1 for FUN_020A43E0 at L17.
                L7:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278912u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279080u);
                ctx.R6 = 34278673u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34279000u, true);
                goto L17;
                // Branch for halfword 48111. Calls FUN_02057784 again, this time with R0 = SP+8,
                // R1 = 1, R2 = 1 and R3 = R4; a nonzero result goes to L12, which examines the
                // byte at SP+8.
                L8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278912u, 6, true);
                ctx.R0 = (ctx.R13 + 8);
                ctx.R1 = 1u;
                ctx.R2 = 1u;
                uint _alu_a12 = ctx.R4;
                uint _alu_b12 = 0u;
                uint _t45 = unchecked(_alu_a12 + _alu_b12);
                ctx.N = (int)_t45 < 0;
                ctx.Z = _t45 == 0u;
                ctx.C = _t45 < _alu_a12;
                ctx.V = (int)((_alu_a12 ^ _t45) & (_alu_b12 ^ _t45)) < 0;
                ctx.R3 = _t45;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912708u, true);
                ctx.R14 = 34278943u;
                Recomp.PushActiveCall(34278942u);
                Funcs.FUN_02057784(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278942u)) return;
                // A zero result ends the function. R4 is passed to FUN_020577D8, then FUN_020A5B64
                // is called with R0 = R5 and R1 = 34646599. Its R0 is returned unchanged by the
                // epilogue at L11.
                L9:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278912u, 1, true) + CPUTiming.FetchCycles(34278944u, 1, true);
                uint _t47 = ctx.R0;
                ctx.Z = _t47 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34278962u, true);
                    goto L12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34278944u, 3, true);
                uint _alu_a15 = ctx.R4;
                uint _alu_b15 = 0u;
                uint _t49 = unchecked(_alu_a15 + _alu_b15);
                ctx.N = (int)_t49 < 0;
                ctx.Z = _t49 == 0u;
                ctx.C = _t49 < _alu_a15;
                ctx.V = (int)((_alu_a15 ^ _t49) & (_alu_b15 ^ _t49)) < 0;
                ctx.R0 = _t49;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912792u, true);
                ctx.R14 = 34278953u;
                Recomp.PushActiveCall(34278952u);
                Funcs.FUN_020577D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278952u)) return;
                L10:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278944u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279084u);
                ctx.R1 = 34646599u;
                uint _alu_ae = ctx.R5;
                uint _alu_b16 = 0u;
                uint _t50 = unchecked(_alu_ae + _alu_b16);
                ctx.N = (int)_t50 < 0;
                ctx.Z = _t50 == 0u;
                ctx.C = _t50 < _alu_ae;
                ctx.V = (int)((_alu_ae ^ _t50) & (_alu_b16 ^ _t50)) < 0;
                ctx.R0 = _t50;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
                ctx.R14 = 34278961u;
                Recomp.PushActiveCall(34278960u);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278960u)) return;
                // Pops the frame without touching R0, so the caller receives FUN_020A5B64's
                // result. The jump routing is the same as after L5; only the location passed to
                // JumpError differs.
                L11:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278944u, 1, true);
                Scheduler.Cycles += 1;
                uint _t52 = ctx.R13;
                uint _t53 = _t52;
                ctx.R1 = Memory.Read32(_t53);
                ctx.R2 = Memory.Read32((_t53 + 4));
                ctx.R3 = Memory.Read32((_t53 + 8));
                ctx.R4 = Memory.Read32((_t53 + 12));
                ctx.R5 = Memory.Read32((_t53 + 16));
                ctx.R6 = Memory.Read32((_t53 + 20));
                ctx.R7 = Memory.Read32((_t53 + 24));
                uint _t57 = Memory.Read32((_t53 + 28));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t53, 8, false);
                ctx.R13 = (_t52 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(_t57, (_t57 & 1) != 0u);
                if ((_t57 & ~1u) != retMask) {
                    uint _cmp4 = (_t57 & ~1u);
                    if (_cmp4 <= 34278962u) {
                    switch (_cmp4) {
                    default:
                        if ((_t57 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34278960u, _t57);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t57);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278858u:
                        goto L2;
                    case 34278904u:
                        goto L6;
                    case 34278926u:
                        goto L7;
                    case 34278930u:
                        goto L8;
                    case 34278962u:
                        goto L12;
                    }
                    }
                    else if (_cmp4 <= 34278990u) {
                    switch (_cmp4) {
                    default:
                        if ((_t57 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34278960u, _t57);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t57);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278986u:
                        goto L15;
                    case 34278990u:
                        goto L16;
                    }
                    }
                    else {
                    switch (_cmp4) {
                    default:
                        if ((_t57 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34278960u, _t57);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t57);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34279000u:
                        goto L17;
                    case 34279030u:
                        goto L20;
                    case 34279042u:
                        goto L22;
                    }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t57 & 1u) << 5), 255);
                return;
                // Reads the byte at SP+8, which the second FUN_02057784 call was given as its
                // buffer. 191 goes to L15 and on to FUN_020A43E0. Any other byte passes R4 to
                // FUN_020577D8 and returns FUN_020A5B64's result for the literal 34646608.
                L12:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278944u, 4, true);
                ctx.R0 = (ctx.R13 + 8);
                ctx.R0 = Memory.Read8(ctx.R0);
                uint _t59 = unchecked(ctx.R0 - 191u);
                ctx.Z = _t59 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34278986u, true);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34278944u, 3, true);
                uint _alu_b18 = ctx.R4;
                uint _alu_a19 = _alu_b18;
                uint _alu_b19 = 0u;
                uint _t60 = unchecked(_alu_a19 + _alu_b19);
                ctx.N = (int)_t60 < 0;
                ctx.Z = _t60 == 0u;
                ctx.C = _t60 < _alu_a19;
                ctx.V = (int)((_alu_a19 ^ _t60) & (_alu_b19 ^ _t60)) < 0;
                ctx.R0 = _t60;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912792u, true);
                ctx.R14 = 34278977u;
                Recomp.PushActiveCall(34278976u);
                Funcs.FUN_020577D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278976u)) return;
                L13:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278976u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279088u);
                ctx.R1 = 34646608u;
                uint _alu_be = ctx.R5;
                uint _alu_b20 = 0u;
                uint _t61 = unchecked(_alu_be + _alu_b20);
                ctx.N = (int)_t61 < 0;
                ctx.Z = _t61 == 0u;
                ctx.C = _t61 < _alu_be;
                ctx.V = (int)((_alu_be ^ _t61) & (_alu_b20 ^ _t61)) < 0;
                ctx.R0 = _t61;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
                ctx.R14 = 34278985u;
                Recomp.PushActiveCall(34278984u);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278984u)) return;
                // Another exit that returns FUN_020A5B64's R0 as the function's result, after
                // restoring R1–R7 and SP from the frame.
                L14:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278976u, 1, true);
                Scheduler.Cycles += 1;
                uint _t63 = ctx.R13;
                uint _t64 = _t63;
                ctx.R1 = Memory.Read32(_t64);
                ctx.R2 = Memory.Read32((_t64 + 4));
                ctx.R3 = Memory.Read32((_t64 + 8));
                ctx.R4 = Memory.Read32((_t64 + 12));
                ctx.R5 = Memory.Read32((_t64 + 16));
                ctx.R6 = Memory.Read32((_t64 + 20));
                ctx.R7 = Memory.Read32((_t64 + 24));
                uint _t68 = Memory.Read32((_t64 + 28));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t64, 8, false);
                ctx.R13 = (_t63 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(_t68, (_t68 & 1) != 0u);
                if ((_t68 & ~1u) != retMask) {
                    uint _cmp7 = (_t68 & ~1u);
                    if (_cmp7 <= 34278962u) {
                    switch (_cmp7) {
                    default:
                        if ((_t68 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34278984u, _t68);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t68);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278858u:
                        goto L2;
                    case 34278904u:
                        goto L6;
                    case 34278926u:
                        goto L7;
                    case 34278930u:
                        goto L8;
                    case 34278962u:
                        goto L12;
                    }
                    }
                    else if (_cmp7 <= 34278990u) {
                    switch (_cmp7) {
                    default:
                        if ((_t68 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34278984u, _t68);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t68);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278986u:
                        goto L15;
                    case 34278990u:
                        goto L16;
                    }
                    }
                    else {
                    switch (_cmp7) {
                    default:
                        if ((_t68 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34278984u, _t68);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t68);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34279000u:
                        goto L17;
                    case 34279030u:
                        goto L20;
                    case 34279042u:
                        goto L22;
                    }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t68 & 1u) << 5), 255);
                return;
                // Branch for byte 191. R6 = 34278561 is the R1 that FUN_020A43E0 receives at L17.
                L15:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278976u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279092u);
                ctx.R6 = 34278561u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34279000u, true);
                goto L17;
                // Fallback for a halfword matched by none of the tests. Calls FUN_020577A8 with R0
                // = R4, R1 = 0 and R2 = 2, the same arguments as the 64250 path. It then falls
                // into L17 with R6 still at 34278521 from L0.
                L16:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278976u, 5, true);
                uint _alu_b22 = ctx.R4;
                uint _alu_a23 = _alu_b22;
                uint _alu_b23 = 0u;
                uint _t69 = unchecked(_alu_a23 + _alu_b23);
                ctx.C = _t69 < _alu_a23;
                ctx.V = (int)((_alu_a23 ^ _t69) & (_alu_b23 ^ _t69)) < 0;
                ctx.R0 = _t69;
                ctx.R1 = 0u;
                uint _t71 = 2u;
                ctx.N = (int)_t71 < 0;
                ctx.Z = _t71 == 0;
                ctx.R2 = _t71;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912744u, true);
                ctx.R14 = 34279001u;
                Recomp.PushActiveCall(34279000u);
                Funcs.FUN_020577A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279000u)) return;
                // Shared FUN_020A43E0 call for every halfword branch except 64250. R0 = the
                // caller's R0 (R5), R1 = the R6 chosen above, R2 = R4 and R3 = the caller's R1
                // (R7). The caller's R2, read back from SP+4, is written to the word at SP as a
                // stack argument. Because that slot is later popped into R1, R1 after return holds
                // the caller's R2.
                L17:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34278976u, 4, true) + CPUTiming.FetchCycles(34279008u, 4, true);
                uint _t72 = Loads.Word(ctx.R13 + 4u);
                ctx.R0 = _t72;
                ctx.R1 = ctx.R6;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R4;
                uint _alu_b25 = ctx.R7;
                uint _alu_a26 = _alu_b25;
                uint _alu_b26 = 0u;
                uint _t73 = unchecked(_alu_a26 + _alu_b26);
                ctx.N = (int)_t73 < 0;
                ctx.Z = _t73 == 0u;
                ctx.C = _t73 < _alu_a26;
                ctx.V = (int)((_alu_a26 ^ _t73) & (_alu_b26 ^ _t73)) < 0;
                ctx.R3 = _t73;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227168u, true);
                ctx.R14 = 34279017u;
                Recomp.PushActiveCall(34279016u);
                Funcs.FUN_020A43E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279016u)) return;
                // As at L4, a negative R0 from FUN_020A43E0 goes to L20 and returns -1. Otherwise
                // R4 is passed to FUN_020577D8 and the function returns 0.
                L18:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34279008u, 2, true);
                uint _alu_op_j = ctx.R0;
                uint _alu_b27 = 0u;
                uint _t76 = unchecked(_alu_op_j - _alu_b27);
                ctx.N = (int)_t76 < 0;
                ctx.V = (int)((_alu_op_j ^ _alu_b27) & (_alu_op_j ^ _t76)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34279030u, true);
                    goto L20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34279008u, 3, true);
                uint _alu_a29 = ctx.R4;
                uint _alu_b29 = 0u;
                uint _t77 = unchecked(_alu_a29 + _alu_b29);
                ctx.N = (int)_t77 < 0;
                ctx.Z = _t77 == 0u;
                ctx.C = _t77 < _alu_a29;
                ctx.V = (int)((_alu_a29 ^ _t77) & (_alu_b29 ^ _t77)) < 0;
                ctx.R0 = _t77;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912792u, true);
                ctx.R14 = 34279027u;
                Recomp.PushActiveCall(34279026u);
                Funcs.FUN_020577D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279026u)) return;
                // Return value 0. The flag-setting move sets Z and clears N before the frame is
                // popped.
                L19:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34279008u, 2, true);
                Scheduler.Cycles += 1;
                uint _t80 = 0u;
                ctx.N = (int)_t80 < 0;
                ctx.Z = _t80 == 0;
                ctx.R0 = _t80;
                uint _t81 = ctx.R13;
                uint _t82 = _t81;
                ctx.R1 = Memory.Read32(_t82);
                ctx.R2 = Memory.Read32((_t82 + 4));
                ctx.R3 = Memory.Read32((_t82 + 8));
                ctx.R4 = Memory.Read32((_t82 + 12));
                ctx.R5 = Memory.Read32((_t82 + 16));
                ctx.R6 = Memory.Read32((_t82 + 20));
                ctx.R7 = Memory.Read32((_t82 + 24));
                uint _t86 = Memory.Read32((_t82 + 28));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t82, 8, false);
                ctx.R13 = (_t81 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(_t86, (_t86 & 1) != 0u);
                if ((_t86 & ~1u) != retMask) {
                    uint _cmp10 = (_t86 & ~1u);
                    if (_cmp10 <= 34278962u) {
                    switch (_cmp10) {
                    default:
                        if ((_t86 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279028u, _t86);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t86);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278858u:
                        goto L2;
                    case 34278904u:
                        goto L6;
                    case 34278926u:
                        goto L7;
                    case 34278930u:
                        goto L8;
                    case 34278962u:
                        goto L12;
                    }
                    }
                    else if (_cmp10 <= 34278990u) {
                    switch (_cmp10) {
                    default:
                        if ((_t86 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279028u, _t86);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t86);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278986u:
                        goto L15;
                    case 34278990u:
                        goto L16;
                    }
                    }
                    else {
                    switch (_cmp10) {
                    default:
                        if ((_t86 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279028u, _t86);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t86);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34279000u:
                        goto L17;
                    case 34279030u:
                        goto L20;
                    case 34279042u:
                        goto L22;
                    }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t86 & 1u) << 5), 255);
                return;
                // Exit for a negative result, shared by L4 and L18. R4 is passed to FUN_020577D8
                // first, and -1 is built afterwards so the call cannot overwrite it.
                L20:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34279008u, 3, true);
                uint _alu_a31 = ctx.R4;
                uint _alu_b31 = 0u;
                uint _t87 = unchecked(_alu_a31 + _alu_b31);
                ctx.N = (int)_t87 < 0;
                ctx.Z = _t87 == 0u;
                ctx.C = _t87 < _alu_a31;
                ctx.V = (int)((_alu_a31 ^ _t87) & (_alu_b31 ^ _t87)) < 0;
                ctx.R0 = _t87;
                Scheduler.Cycles += CPUTiming.JumpCycles(33912792u, true);
                ctx.R14 = 34279037u;
                Recomp.PushActiveCall(34279036u);
                Funcs.FUN_020577D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279036u)) return;
                // R0 = ~0 = 0xFFFFFFFF, which is -1 as a signed value. N is set and Z clear, and
                // this is what the caller receives.
                L21:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34279008u, 2, true) + CPUTiming.FetchCycles(34279040u, 1, true);
                Scheduler.Cycles += 1;
                ctx.R0 = 0u;
                uint _t89 = ~ctx.R0;
                ctx.N = (int)_t89 < 0;
                ctx.Z = _t89 == 0;
                ctx.R0 = _t89;
                uint _t90 = ctx.R13;
                uint _t91 = _t90;
                ctx.R1 = Memory.Read32(_t91);
                ctx.R2 = Memory.Read32((_t91 + 4));
                ctx.R3 = Memory.Read32((_t91 + 8));
                ctx.R4 = Memory.Read32((_t91 + 12));
                ctx.R5 = Memory.Read32((_t91 + 16));
                ctx.R6 = Memory.Read32((_t91 + 20));
                ctx.R7 = Memory.Read32((_t91 + 24));
                uint _t95 = Memory.Read32((_t91 + 28));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t91, 8, false);
                ctx.R13 = (_t90 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(_t95, (_t95 & 1) != 0u);
                if ((_t95 & ~1u) != retMask) {
                    uint _cmp13 = (_t95 & ~1u);
                    if (_cmp13 <= 34278962u) {
                    switch (_cmp13) {
                    default:
                        if ((_t95 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279040u, _t95);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t95);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278858u:
                        goto L2;
                    case 34278904u:
                        goto L6;
                    case 34278926u:
                        goto L7;
                    case 34278930u:
                        goto L8;
                    case 34278962u:
                        goto L12;
                    }
                    }
                    else if (_cmp13 <= 34278990u) {
                    switch (_cmp13) {
                    default:
                        if ((_t95 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279040u, _t95);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t95);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34278986u:
                        goto L15;
                    case 34278990u:
                        goto L16;
                    }
                    }
                    else {
                    switch (_cmp13) {
                    default:
                        if ((_t95 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279040u, _t95);
                        }
                        _t29 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t95);
                        Recomp.TailJump(ctx, _t29, retMask);
                        break;
                    case 34279000u:
                        goto L17;
                    case 34279030u:
                        goto L20;
                    case 34279042u:
                        goto L22;
                    }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t95 & 1u) << 5), 255);
                return;
                // Reached when FUN_02057734 returned 0. No call to FUN_020577D8 is made on this
                // path. FUN_020A5B64 is called with the caller's original R0 and the literal
                // 34646629, and its result is returned.
                L22:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34279040u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279096u);
                ctx.R1 = 34646629u;
                uint _alu_ak = ctx.R5;
                uint _alu_b32 = 0u;
                uint _t96 = unchecked(_alu_ak + _alu_b32);
                ctx.N = (int)_t96 < 0;
                ctx.Z = _t96 == 0u;
                ctx.C = _t96 < _alu_ak;
                ctx.V = (int)((_alu_ak ^ _t96) & (_alu_b32 ^ _t96)) < 0;
                ctx.R0 = _t96;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
                ctx.R14 = 34279051u;
                Recomp.PushActiveCall(34279050u);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279050u)) return;
                // Last epilogue. Its routing splits the low address group one level further than
                // the other epilogues, but sends the same addresses to the same labels and applies
                // the same window check.
                L23:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34279040u, 1, true);
                Scheduler.Cycles += 1;
                uint _t98 = ctx.R13;
                uint _t99 = _t98;
                ctx.R1 = Memory.Read32(_t99);
                ctx.R2 = Memory.Read32((_t99 + 4));
                ctx.R3 = Memory.Read32((_t99 + 8));
                ctx.R4 = Memory.Read32((_t99 + 12));
                ctx.R5 = Memory.Read32((_t99 + 16));
                ctx.R6 = Memory.Read32((_t99 + 20));
                ctx.R7 = Memory.Read32((_t99 + 24));
                uint _t103 = Memory.Read32((_t99 + 28));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t99, 8, false);
                ctx.R13 = (_t98 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(_t103, (_t103 & 1) != 0u);
                if ((_t103 & ~1u) != retMask) {
                    uint _cmp16 = (_t103 & ~1u);
                    if (_cmp16 <= 34278962u) {
                    if (_cmp16 <= 34278904u) {
                    switch (_cmp16) {
                    default:
                        if ((_t103 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279050u, _t103);
                        }
                        uint _t104 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t103);
                        Recomp.TailJump(ctx, _t104, retMask);
                        break;
                    case 34278858u:
                        goto L2;
                    case 34278904u:
                        goto L6;
                    }
                    }
                    else {
                    switch (_cmp16) {
                    default:
                        if ((_t103 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279050u, _t103);
                        }
                        uint _t104 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t103);
                        Recomp.TailJump(ctx, _t104, retMask);
                        break;
                    case 34278926u:
                        goto L7;
                    case 34278930u:
                        goto L8;
                    case 34278962u:
                        goto L12;
                    }
                    }
                    }
                    else if (_cmp16 <= 34278990u) {
                    switch (_cmp16) {
                    default:
                        if ((_t103 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279050u, _t103);
                        }
                        uint _t104 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t103);
                        Recomp.TailJump(ctx, _t104, retMask);
                        break;
                    case 34278986u:
                        goto L15;
                    case 34278990u:
                        goto L16;
                    }
                    }
                    else {
                    switch (_cmp16) {
                    default:
                        if ((_t103 & ~1u) - 34278814u < 286u) {
                            throw Recomp.JumpError("FUN_020B0D9C", 34279050u, _t103);
                        }
                        uint _t104 = ctx.R14;
                        Recomp.IndirectJump(ctx, _t103);
                        Recomp.TailJump(ctx, _t104, retMask);
                        break;
                    case 34279000u:
                        goto L17;
                    case 34279030u:
                        goto L20;
                    case 34279042u:
                        goto L22;
                    }
                    }
                }
                // Restores the Thumb bit from the popped address. Reaching the end of the method
                // returns to the caller, so no explicit return follows.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t103 & 1u) << 5), 255);
            }
        }
    }
}
