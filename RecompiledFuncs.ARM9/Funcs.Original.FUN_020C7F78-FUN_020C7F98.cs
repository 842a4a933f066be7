/*
 * Three Thumb routines, each run against a shared RecompContext that holds registers and flags,
 * with the stack kept in Memory and cycle counts in Scheduler. The first two save R4 and LR, keep
 * their R0 argument in R4 across one or two calls, and hand that argument back in R0. The third
 * takes an object pointer in R0. Depending on the word at +0x84, it either clears +0x68 after
 * passing it to FUN_020936EC, or calls FUN_020C7A7C and may walk a zero-terminated byte list at
 * 0x21A756C, setting bits in a 64-bit mask at +0x70. Each call site records a resume address, so a
 * callee that unwinds can re-enter the routine part-way through the pending-resume checks at its
 * top. Every exit pops the saved return address and checks it against func, the caller's LR,
 * before returning.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Calls FUN_020C4FE8 with the incoming R0 and returns that same value in R0, leaving
            /// R4 as it was on entry.
            /// </summary>
            public static void FUN_020C7F78(RecompContext ctx) {
                Recomp.NoteEntry(0x20C7F78);
                // func is the caller's LR with the Thumb bit cleared; the exit compares the popped
                // return address against it to tell a plain return from a redirected one.
                uint func = ctx.R14 & ~1u;

                // When a resume is pending for 0x20C7F80, the prologue and call are skipped and
                // the stack frame and R4 from the earlier run are used. The || short-circuits, so
                // TakePendingResume is only consulted when a resume is pending.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20C7F80)) {
                    // 0x020c7f78 (PROC)
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7F60, 4, true);
                    Recomp.NoteBlock(ctx, 0x20C7F78);
                    // This is the only event check in this routine, and it runs before the push.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C7F78);
                    // PUSH {R4, LR}: R4 goes to R13-8 and LR to R13-4, lowest register at the
                    // lowest address, so the pop at the exit reads them back from the same slots
                    // in the same order.
                    uint _mailbox_0 = ctx.R13, _mailbox_1 = ctx.R13 - 8;
                    Memory.Write32(_mailbox_1, ctx.R4);
                    Memory.Write32(_mailbox_1 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_mailbox_1, 2, true);
                    // R13 drops only after both stores, leaving the saved R4 as the new stack top.
                    ctx.R13 = ctx.R13 - 8;
                    // 8 MEM_SAVE → optimized into memory.write32
                    uint _lop_0 = ctx.R0, _lop_1 = 0, _lop_2 = _lop_0 + _lop_1;
                    // Flags follow a flag-setting copy of R0 into R4 (adding zero): N and Z
                    // reflect the value, while C and V always come out clear because adding 0 can
                    // neither carry nor overflow.
                    ctx.N = (int)_lop_2 < 0; ctx.Z = _lop_2 == 0; ctx.C = _lop_2 < _lop_0;
                    ctx.V = (int)((_lop_0 ^ _lop_2) & (_lop_1 ^ _lop_2)) < 0;
                    // R4 keeps the argument so it can be put back in R0 after the call; R4's own
                    // entry value is restored from the stack at the exit.
                    ctx.R4 = _lop_2;
                    // LR gets 0x20C7F81, the address after the call with bit 0 set to mark a Thumb
                    // return; the Push/PopActiveCall pair records 0x20C7F80 while the callee runs.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C4FE8, true); ctx.R14 = 0x20C7F81;
                    Recomp.PushActiveCall(0x20C7F80);
                    Funcs.FUN_020C4FE8(ctx);
                    Recomp.PopActiveCall();
                    // If the callee is unwinding and this routine cannot resume at 0x20C7F80, it
                    // returns at once, with R13 still 8 below its entry value.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C7F80)) return;
                }
                // 0x020c7f80 (PROC)
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C7F80, 2, true);
                {
                    // R0 = R4 makes the argument the return value, with the same flag rules as the
                    // copy before the call.
                    uint _lin_0 = ctx.R4, _lin_1 = 0, _lin_2 = _lin_0 + _lin_1;
                    ctx.N = (int)_lin_2 < 0; ctx.Z = _lin_2 == 0; ctx.C = _lin_2 < _lin_0;
                    ctx.V = (int)((_lin_0 ^ _lin_2) & (_lin_1 ^ _lin_2)) < 0;
                    ctx.R0 = _lin_2; // 293 optimize_linear inline
                }
                // 76 MEM_POP → optimized into memory.read32
                {
                    // POP {R4, PC}: R4 comes from the lower slot and the return address from the
                    // one above it, then R13 goes back up by 8.
                    uint _pop_adr = ctx.R13; // 15 optimize_add inline
                    ctx.R4 = Memory.Read32(_pop_adr);
                    uint _pop_raw1 = Memory.Read32(_pop_adr + 4);
                    // The two-word read gets the same SequentialSaving deduction as the two-word
                    // push.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_adr, 2, false);
                    ctx.R13 = ctx.R13 + 8;
                    // Bit 0 of the popped address is passed as the Thumb flag for the branch
                    // target.
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_raw1, (_pop_raw1 & 1) != 0);
                    // A popped address equal to func is the plain return, so the method just
                    // finishes. Any other target is checked and then entered through IndirectJump,
                    // followed by TailJump with the LR held at that point and func.
                    if ((_pop_raw1 & ~1u) != func) { // 76 inline
                        // The unsigned difference is below 10 only for targets from 0x20C7F7A to
                        // 0x20C7F83. Addresses below the base wrap to large values, so one compare
                        // covers both ends. For example, 0x20C7F7C gives 2 and throws, while
                        // 0x20C7F70 gives 0xFFFFFFF6 and is jumped to.
                        if ((_pop_raw1 & ~1u) - (0x20C7F7A) < 10) throw Recomp.JumpError("FUN_020C7F78", 0x20C7F82, _pop_raw1);
                        // LR is captured before IndirectJump, so TailJump receives the value from
                        // before the jump.
                        uint _old_r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, _pop_raw1);
                        Recomp.TailJump(ctx, _old_r14, func);
                    }
                    // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return
                    // address.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_raw1 & 1u) << 5, 0xFF);
                }
                // bx_setpc 14
            }
            /// <summary>
            /// Uses the same frame as FUN_020C7F78, but the argument held in R4 is passed first to
            /// FUN_020C4FE8 and then to FUN_0205799C, and is returned in R0 at the end.
            /// </summary>
            public static void FUN_020C7F84(RecompContext ctx) {
                Recomp.NoteEntry(0x20C7F84);
                uint func = ctx.R14 & ~1u;
                // Each call site has its own resume label, tried in order. If a resume is pending
                // but neither address matches, the routine runs from the start.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20C7F8C)) goto l_0x20c7f8c;
                    if (Recomp.TakePendingResume(0x20C7F92)) goto l_0x20c7f92;
                }

                // 0x020c7f84 (PROC)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7F80, 4, true);
                // Only the entry block notes itself and checks for due events; the labels below
                // continue without a check.
                Recomp.NoteBlock(ctx, 0x20C7F84);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C7F84);
                {
                    uint _mailbox_0 = ctx.R13, _mailbox_1 = ctx.R13 - 8;
                    Memory.Write32(_mailbox_1, ctx.R4);
                    Memory.Write32(_mailbox_1 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_mailbox_1, 2, true);
                    ctx.R13 = ctx.R13 - 8;
                }
                {
                    // R0 is copied into R4 with flags set; adding zero leaves C and V clear.
                    uint _lop_0 = ctx.R0, _lop_1 = 0, _lop_2 = _lop_0 + _lop_1;
                    ctx.N = (int)_lop_2 < 0; ctx.Z = _lop_2 == 0; ctx.C = _lop_2 < _lop_0;
                    ctx.V = (int)((_lop_0 ^ _lop_2) & (_lop_1 ^ _lop_2)) < 0;
                    ctx.R4 = _lop_2;
                    // The Thumb return address 0x20C7F8D marks the first resume point.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C4FE8, true); ctx.R14 = 0x20C7F8D;
                    Recomp.PushActiveCall(0x20C7F8C);
                    Funcs.FUN_020C4FE8(ctx);
                    Recomp.PopActiveCall();
                    // When the callee unwinds and no resume here is possible, the method leaves
                    // with the two-word frame still pushed.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C7F8C)) return;
                }
            // This is the resume point after the first call. R0 is refilled from R4, so the second
            // callee gets the same argument whatever the first one left in R0.
            l_0x20c7f8c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7F80, 3, true);
                {
                    uint _lin_0 = ctx.R4, _lin_1 = 0, _lin_2 = _lin_0 + _lin_1;
                    ctx.N = (int)_lin_2 < 0; ctx.Z = _lin_2 == 0; ctx.C = _lin_2 < _lin_0;
                    ctx.V = (int)((_lin_0 ^ _lin_2) & (_lin_1 ^ _lin_2)) < 0;
                    ctx.R0 = _lin_2; // 293 optimize_linear inline
                }
                // LR 0x20C7F93 and active call 0x20C7F92 mark the second call's return point.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true); ctx.R14 = 0x20C7F93;
                Recomp.PushActiveCall(0x20C7F92);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C7F92)) return;
            // Both the straight path and a resumed run arrive here with the argument in R4, and it
            // becomes the return value.
            l_0x20c7f92:
                // 0x020c7f92 (PROC)
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C7F80, 2, true);
                {
                    uint _lin_0 = ctx.R4, _lin_1 = 0, _lin_2 = _lin_0 + _lin_1;
                    ctx.N = (int)_lin_2 < 0; ctx.Z = _lin_2 == 0; ctx.C = _lin_2 < _lin_0;
                    ctx.V = (int)((_lin_0 ^ _lin_2) & (_lin_1 ^ _lin_2)) < 0;
                    ctx.R0 = _lin_2; // 293 optimize_linear inline
                }
                // 76 MEM_POP → optimized into memory.read32
                {
                    // This exit pops R4 and the return address the same way FUN_020C7F78 does.
                    uint _pop_adr = ctx.R13; // 15 optimize_add inline
                    ctx.R4 = Memory.Read32(_pop_adr);
                    uint _pop_raw1 = Memory.Read32(_pop_adr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_adr, 2, false);
                    ctx.R13 = ctx.R13 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_raw1, (_pop_raw1 & 1) != 0);
                    if ((_pop_raw1 & ~1u) != func) { // 76 inline
                        // This range check covers 0x20C7F86 to 0x20C7F95. For example, a popped
                        // 0x20C7F8D clears to 0x20C7F8C, gives a difference of 6, and throws.
                        if ((_pop_raw1 & ~1u) - (0x20C7F86) < 16) throw Recomp.JumpError("FUN_020C7F84", 0x20C7F94, _pop_raw1);
                        uint _old_r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, _pop_raw1);
                        Recomp.TailJump(ctx, _old_r14, func);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_raw1 & 1u) << 5, 0xFF);
                }
                // bx_setpc 14
            }
            /// <summary>
            /// R5 holds the object pointer for the whole body, and R6 holds the return value on
            /// every path through 0x20C803E.
            /// </summary>
            public static void FUN_020C7F98(RecompContext ctx) {
                Recomp.NoteEntry(0x20C7F98);
                uint func = ctx.R14 & ~1u;
                // There are twelve resume targets: six are the return points of the calls below,
                // and the rest are branch targets inside the routine. A match jumps straight in,
                // using the frame and registers from the earlier run.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20C7FAC)) goto l_0x20c7fac;
                    if (Recomp.TakePendingResume(0x20C7FB8)) goto l_0x20c7fb8;
                    if (Recomp.TakePendingResume(0x20C7FBC)) goto l_0x20c7fbc;
                    if (Recomp.TakePendingResume(0x20C7FEA)) goto l_0x20c7fea;
                    if (Recomp.TakePendingResume(0x20C7FEE)) goto l_0x20c7fee;
                    if (Recomp.TakePendingResume(0x20C8002)) goto l_0x20c8002;
                    if (Recomp.TakePendingResume(0x20C800A)) goto l_0x20c800a;
                    if (Recomp.TakePendingResume(0x20C8022)) goto l_0x20c8022;
                    if (Recomp.TakePendingResume(0x20C802E)) goto l_0x20c802e;
                    if (Recomp.TakePendingResume(0x20C8034)) goto l_0x20c8034;
                    if (Recomp.TakePendingResume(0x20C8036)) goto l_0x20c8036;
                    if (Recomp.TakePendingResume(0x20C803E)) goto l_0x20c803e;
                }

                // 0x020c7f98 (PROC)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7F80, 4, true)
                    + CPUTiming.FetchCycles(0x20C7FA0, 3, true);
                Recomp.NoteBlock(ctx, 0x20C7F98);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C7F98);
                {
                    // PUSH {R3-R7, LR}: six words go from R13-24 upward, R3 lowest and the return
                    // address at R13-4. Both exits pop the same six slots in the same order.
                    uint _mailbox_0 = ctx.R13, _mailbox_1 = ctx.R13 - 24;
                    Memory.Write32(_mailbox_1, ctx.R3);
                    Memory.Write32(_mailbox_1 + 4, ctx.R4);
                    Memory.Write32(_mailbox_1 + 8, ctx.R5);
                    Memory.Write32(_mailbox_1 + 12, ctx.R6);
                    Memory.Write32(_mailbox_1 + 16, ctx.R7);
                    Memory.Write32(_mailbox_1 + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_mailbox_1, 6, true);
                    ctx.R13 = ctx.R13 - 24;
                }
                // The entry R0 moves to R5 so it survives the calls; R1 is a scratch copy used to
                // form the +0x84 field address.
                ctx.R5 = ctx.R0; // 5 optimize_mov
                ctx.R1 = ctx.R5; // 5 optimize_mov
                // 2 ADD → optimized into imm_32
                ctx.R1 = ctx.R1 + 0x84;
                // The word at object+0x84 decides the path: zero goes to 0x20C7FB8, and any other
                // value takes the +0x68 path right below.
                ctx.R1 = Word(ctx.R1); // 188 optimize_ldr_var_off
                {
                    uint _lhs = ctx.R1; const uint rhs = 0u;
                    uint _cmp = _lhs - rhs;
                    ctx.N = (int)_cmp < 0; ctx.Z = _cmp == 0;
                    // Comparing with 0 always leaves C set and V clear, so only Z decides the
                    // branch.
                    ctx.C = _lhs >= rhs; ctx.V = (int)((_lhs ^ rhs) & (_lhs ^ _cmp)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20C7FB8, true); goto l_0x20c7fb8; // 15 inline
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7FA0, 3, true);
                // On the nonzero +0x84 path, the word at object+0x68 is passed to FUN_020936EC.
                ctx.R0 = Word(ctx.R5 + 0x68);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20936EC, true); ctx.R14 = 0x20C7FAD;
                Recomp.PushActiveCall(0x20C7FAC);
                Funcs.FUN_020936EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C7FAC)) return;
            l_0x20c7fac:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C7FA0, 6, true);
                // After the call, +0x68 is set to 0 and the byte at object+0x64 to 1. R0 stays 0
                // and is the return value on this path.
                ctx.R0 = 0;
                Memory.Write32(ctx.R5 + 0x68, ctx.R0); // 239 optimize_str_imm
                ctx.R1 = 1;
                {
                    // R5 is moved up by 0x64 with flags set only to address the byte store; the
                    // pop right after restores the object pointer.
                    uint _add_0 = ctx.R5, _add_1 = 0x00000064u, _add_2 = _add_0 + _add_1;
                    ctx.N = (int)_add_2 < 0; ctx.Z = _add_2 == 0; ctx.C = _add_2 < _add_0;
                    ctx.V = (int)((_add_0 ^ _add_2) & (_add_1 ^ _add_2)) < 0;
                    ctx.R5 = _add_2;
                }
                Memory.Write8(ctx.R5, (byte)ctx.R1); // 72 optimize_strb_reg
                // 76 MEM_POP → optimized into memory.read32
                {
                    // POP {R3-R7, PC}: the registers come back from the six slots saved at entry,
                    // and R13 rises by 24.
                    uint _pop_adr = ctx.R13; // 15 optimize_add inline
                    ctx.R3 = Memory.Read32(_pop_adr);
                    ctx.R4 = Memory.Read32(_pop_adr + 4);
                    ctx.R5 = Memory.Read32(_pop_adr + 8);
                    ctx.R6 = Memory.Read32(_pop_adr + 12);
                    ctx.R7 = Memory.Read32(_pop_adr + 16);
                    uint _pop_raw1 = Memory.Read32(_pop_adr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_adr, 6, false);
                    ctx.R13 = ctx.R13 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_raw1, (_pop_raw1 & 1) != 0);
                    // Unlike the first two routines, a popped target that is one of this routine's
                    // own labels is followed with a goto, so execution continues inside this
                    // method.
                    if ((_pop_raw1 & ~1u) != func) { // 76 inline
                        switch (_pop_raw1 & ~1u) {
                            case 0x20C7FB8: goto l_0x20c7fb8;
                            case 0x20C7FEE: goto l_0x20c7fee;
                            case 0x20C8002: goto l_0x20c8002;
                            case 0x20C800A: goto l_0x20c800a;
                            case 0x20C8034: goto l_0x20c8034;
                            case 0x20C8036: goto l_0x20c8036;
                            case 0x20C803E: goto l_0x20c803e;
                            default:
                                // Any other target from 0x20C7F9A up to 0x20C8047 lies inside this
                                // routine and is raised as a JumpError. For example, 0x20C7FA0
                                // gives 6 and throws, while 0x20C8048 gives exactly 174 and is
                                // jumped to.
                                if ((_pop_raw1 & ~1u) - (0x20C7F9A) < 174) throw Recomp.JumpError("FUN_020C7F98", 0x20C7FB6, _pop_raw1);
                                uint _old_r14 = ctx.R14;
                                Recomp.IndirectJump(ctx, _pop_raw1);
                                Recomp.TailJump(ctx, _old_r14, func);
                                break;
                        }
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_raw1 & 1u) << 5, 0xFF);
                    // Returning here keeps the nonzero +0x84 path from running on into 0x20C7FB8.
                    return;
                }
            l_0x20c7fb8:
                // 0x020c7fb8 (PROC)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7FA0, 2, true);
                // On the zero +0x84 path, FUN_020C7A7C is called with R0 still holding the object
                // pointer and R1 holding the zero just loaded.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C7A7C, true); ctx.R14 = 0x20C7FBD;
                Recomp.PushActiveCall(0x20C7FBC);
                Funcs.FUN_020C7A7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C7FBC)) return;
            l_0x20c7fbc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7FA0, 2, true)
                    + CPUTiming.FetchCycles(0x20C7FC0, 4, true);
                // The callee's result is saved in R6; it is handed back in R0 at 0x20C803E
                // whichever way the checks below go.
                ctx.R6 = ctx.R0;
                ctx.R0 = ctx.R5; // 5 optimize_mov
                // 2 ADD → optimized into imm_32
                ctx.R0 = ctx.R0 + 0xBC;
                ctx.R0 = Word(ctx.R0); // 188 optimize_ldr_var_off
                // The list walk runs only when +0xBC is zero, the words at +0xB0 and +0xAC are
                // equal, and +0x68 is nonzero. Failing any one of these checks goes straight to
                // the exit.
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C803E, true); goto l_0x20c803e; // 15 inline
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7FC0, 8, true);
                ctx.R0 = ctx.R5; // 5 optimize_mov
                // 2 ADD → optimized into imm_32
                ctx.R0 = ctx.R0 + 0xB0; // 15 optimize_add inline
                ctx.R1 = Word(ctx.R0); // 188 optimize_ldr_var_off
                ctx.R0 = ctx.R5; // 5 optimize_mov
                // 2 ADD → optimized into imm_32
                ctx.R0 = ctx.R0 + 0xAC; // 15 optimize_add inline
                ctx.R0 = Word(ctx.R0); // 188 optimize_ldr_var_off
                {
                    // Only equality matters here, so only Z is computed from R1 - R0.
                    uint _sub_0 = ctx.R1, _sub_n = ctx.R0, _sub_r = _sub_0 - _sub_n;
                    ctx.Z = _sub_r == 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20C803E, true); goto l_0x20c803e; // 215 inline
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7FC0, 3, true);
                // The +0x68 word loaded here stays in R0 as the argument to FUN_02098F24 if the
                // zero test passes.
                ctx.R0 = Word(ctx.R5 + 0x68); // 188 optimize_ldr_var_off
                {
                    uint _lhs = ctx.R0; const uint rhs = 0u;
                    uint _cmp = _lhs - rhs;
                    ctx.Z = _cmp == 0;
                    ctx.C = _lhs >= rhs; ctx.V = (int)((_lhs ^ rhs) & (_lhs ^ _cmp)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20C803E, true); goto l_0x20c803e;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7FC0, 1, true)
                    + CPUTiming.FetchCycles(0x20C7FE0, 5, true);
                // FUN_02098F24 gets zero in R1 to R3. R4 is zeroed with flags set and becomes the
                // list index once the call returns.
                ctx.R1 = 0;
                ctx.R2 = 0;
                ctx.R3 = 0;
                {
                    const uint _lir_0 = 0;
                    ctx.N = (int)_lir_0 < 0; ctx.Z = _lir_0 == 0; ctx.R4 = _lir_0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2098F24, true); ctx.R14 = 0x20C7FEB;
                Recomp.PushActiveCall(0x20C7FEA);
                Funcs.FUN_02098F24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C7FEA)) return;
            l_0x20c7fea:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7FE0, 2, true);
                // R7 = 1 is the bit seed shifted for values below 32. The walk starts at its test
                // in 0x20C8036, so a list whose first byte is zero runs no body.
                ctx.R7 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8036, true); goto l_0x20c8036;
            l_0x20c7fee:
                // 0x020c7fee (PROC)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C7FE0, 6, true);
                // As the loop head, 0x20C7FEE notes its block and checks for due events on every
                // pass.
                Recomp.NoteBlock(ctx, 0x20C7FEE);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C7FEE);
                ctx.R0 = Word(ctx.R5 + 0x68); // 188 optimize_ldr_var_off
                // The current list byte in R1 is stored at offset 7 of the object that +0x68
                // points to, then read back from there, so later steps use the stored byte.
                Memory.Write8(ctx.R0 + 7, (byte)ctx.R1);
                ctx.R0 = Word(ctx.R5 + 0x68); // 188 optimize_ldr_var_off
                ctx.R1 = Memory.Read8(ctx.R0 + 7);
                {
                    uint _arm_b = ctx.R1;
                    const uint _arm_c = 32u;
                    // Values of 32 and above set C and go to 0x20C8002; lower values build their
                    // bit in the else branch.
                    ctx.C = _arm_b >= _arm_c;
                }
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8002, true);
                }
                else {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C7FE0, 3, true)
                        + CPUTiming.FetchCycles(0x20C8000, 1, true);
                    // R3 = R7 << value, and R0 = 0 selects the first mask word. For example, byte
                    // 5 gives R3 = 0x20 and word offset 0.
                    uint _lslo = ctx.R7, _lslr = 0, _lslch = _lslo + _lslr;
                    ctx.C = _lslch < _lslo;
                    ctx.R3 = _lslch;
                    ctx.R3 = LSL(ctx.R3, ctx.R1 & 0xFF);
                    ctx.R0 = 0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C800A, true); goto l_0x20c800a;
                }
            l_0x20c8002:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C8000, 4, true);
                {
                    // Values of 32 and above are lowered by 32 and select the second mask word
                    // with R0 = 1. For example, byte 37 gives R1 = 5, R3 = 0x20 and R0 = 1. C is
                    // always set here because R1 >= 32 on this path.
                    uint _sbc_0 = ctx.R1, _sbc_1 = 0x20u, _sbc_r = _sbc_0 - _sbc_1;
                    ctx.C = _sbc_0 >= _sbc_1; // 422 optimize_sbc_c_in, bounds nonneg, ex carry_flag
                    ctx.R1 = _sbc_r;
                }
                ctx.R3 = 1;
                ctx.R3 = LSL(ctx.R3, ctx.R1 & 0xFF);
                ctx.R0 = 1;
            l_0x20c800a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8000, 6, true);
                {
                    const uint _lsx_0 = 2;
                    // R0 becomes a byte offset of 0 or 4, so R2 + 0x70 addresses object+0x70 or
                    // object+0x74; the two words act as one 64-bit set indexed by the byte value.
                    ctx.R0 = ctx.R0 << (int)_lsx_0;
                }
                ctx.R2 = ctx.R5 + ctx.R0;
                ctx.R0 = Word(ctx.R2 + 0x70); // 188 optimize_ldr_var_off
                ctx.R1 = ctx.R3;
                {
                    // R1 takes a flag-setting copy of the new bit; adding zero leaves C and V
                    // clear.
                    uint _add_0 = ctx.R1, _add_1 = 0u, _add_2 = _add_0 + _add_1;
                    ctx.C = _add_2 < _add_0;
                    ctx.V = (int)((_add_0 ^ _add_2) & (_add_1 ^ _add_2)) < 0;
                    ctx.R1 = _add_2;
                }
                {
                    // If the bit is already in the set, the helper calls are skipped and only R4
                    // advances.
                    uint _and_0 = ctx.R1, _and_1 = ctx.R0, _and_2 = _and_0 & _and_1;
                    ctx.Z = _and_2 == 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8034, true); goto l_0x20c8034;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8000, 5, true)
                    + CPUTiming.FetchCycles(0x20C8020, 1, true);
                {
                    // Otherwise the bit is added and the word is written back before the helpers
                    // run, so a later repeat of the same byte is skipped.
                    uint _orr_0 = ctx.R0, _orr_1 = ctx.R3, _orr_2 = _orr_0 | _orr_1;
                    ctx.N = (int)_orr_2 < 0; ctx.Z = _orr_2 == 0;
                    ctx.R0 = _orr_2;
                }
                Memory.Write32(ctx.R2 + 0x70, ctx.R0); // 239 optimize_str_imm
                ctx.R0 = Word(ctx.R5 + 0x68); // 188 optimize_ldr_var_off
                // FUN_02098988 gets the byte stored at offset 7. A zero result skips the next two
                // calls.
                ctx.R0 = Memory.Read8(ctx.R0 + 7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2098988, true); ctx.R14 = 0x20C8023;
                Recomp.PushActiveCall(0x20C8022);
                Funcs.FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8022)) return;
            l_0x20c8022:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8020, 2, true);
                {
                    uint _lhs = ctx.R0; const uint rhs = 0u;
                    uint _cmp = _lhs - rhs;
                    ctx.Z = _cmp == 0; ctx.C = _lhs >= rhs;
                    ctx.V = (int)((_lhs ^ rhs) & (_lhs ^ _cmp)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8034, true); goto l_0x20c8034; // 215 inline
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8020, 4, true);
                // FUN_02092380 receives R0 = 0 and the +0x68 word in R1.
                ctx.R1 = Word(ctx.R5 + 0x68); // 188 optimize_ldr_var_off
                {
                    const uint _lir_0 = 0;
                    ctx.N = (int)_lir_0 < 0; ctx.Z = _lir_0 == 0; ctx.R0 = _lir_0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2092380, true); ctx.R14 = 0x20C802F;
                Recomp.PushActiveCall(0x20C802E);
                Funcs.FUN_02092380(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C802E)) return;
            l_0x20c802e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8020, 3, true);
                // FUN_020A2284 then receives the +0x68 word in R0.
                ctx.R0 = Word(ctx.R5 + 0x68); // 188 optimize_ldr_var_off
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A2284, true); ctx.R14 = 0x20C8035;
                Recomp.PushActiveCall(0x20C8034);
                Funcs.FUN_020A2284(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8034)) return;
            l_0x20c8034:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8020, 1, true);
                // Both the skip path and the path through the helpers advance R4 to the next list
                // byte.
                ctx.R4 = ctx.R4 + 1;
            l_0x20c8036:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8020, 4, true)
                    + CPUTiming.ReadWordCycles(0x20C8044);
                ctx.R0 = 0x21A756C;
                // R4 indexes the byte list at 0x21A756C. A nonzero byte loops back to 0x20C7FEE
                // with that byte in R1, and a zero ends the walk.
                ctx.R1 = Memory.Read8(ctx.R0 + ctx.R4); // 117 optimize_ldrb_adr_var
                ctx.Z = ctx.R1 == 0; // 215 optimize_flags
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C7FEE, true); goto l_0x20c7fee;
                }
            l_0x20c803e:
                // 0x020c803e (PROC)
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C8020, 1, true)
                    + CPUTiming.FetchCycles(0x20C8040, 1, true);
                {
                    // R6, the result of FUN_020C7A7C, is copied to R0 as the return value, with
                    // flags set as a copy that adds zero.
                    uint _lin_0 = ctx.R6, _lin_1 = 0, _lin_2 = _lin_0 + _lin_1;
                    ctx.N = (int)_lin_2 < 0; ctx.Z = _lin_2 == 0; ctx.C = _lin_2 < _lin_0;
                    ctx.V = (int)((_lin_0 ^ _lin_2) & (_lin_1 ^ _lin_2)) < 0;
                    ctx.R0 = _lin_2; // 293 optimize_linear inline
                }
                // 76 MEM_POP → optimized into memory.read32
                {
                    uint _pop_adr = ctx.R13; // 15 optimize_add inline
                    ctx.R3 = Memory.Read32(_pop_adr);
                    ctx.R4 = Memory.Read32(_pop_adr + 4);
                    ctx.R5 = Memory.Read32(_pop_adr + 8);
                    ctx.R6 = Memory.Read32(_pop_adr + 12);
                    ctx.R7 = Memory.Read32(_pop_adr + 16);
                    uint _pop_raw1 = Memory.Read32(_pop_adr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_adr, 6, false);
                    ctx.R13 = ctx.R13 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pop_raw1, (_pop_raw1 & 1) != 0);
                    // This exit checks the popped address exactly as the first one does; only the
                    // address given to JumpError differs.
                    if ((_pop_raw1 & ~1u) != func) { // 76 inline
                        switch (_pop_raw1 & ~1u) {
                            case 0x20C7FB8: goto l_0x20c7fb8;
                            case 0x20C7FEE: goto l_0x20c7fee;
                            case 0x20C8002: goto l_0x20c8002;
                            case 0x20C800A: goto l_0x20c800a;
                            case 0x20C8034: goto l_0x20c8034;
                            case 0x20C8036: goto l_0x20c8036;
                            case 0x20C803E: goto l_0x20c803e;
                            default:
                                if ((_pop_raw1 & ~1u) - (0x20C7F9A) < 174) throw Recomp.JumpError("FUN_020C7F98", 0x20C8040, _pop_raw1);
                                uint _old_r14 = ctx.R14;
                                Recomp.IndirectJump(ctx, _pop_raw1);
                                Recomp.TailJump(ctx, _old_r14, func);
                                break;
                        }
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_raw1 & 1u) << 5, 0xFF);
                }
                // bx_setpc 14
            }
        }
    }
}
