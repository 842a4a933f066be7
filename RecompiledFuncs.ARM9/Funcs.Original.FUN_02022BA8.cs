/*
 * Runs a guest routine on the shared register context. R0 and R1 are used as base addresses and R2
 * as a flag, and R4–R6 and the link value are saved on the emulated stack. If bit 14 of the
 * halfword at R1+4 is set and R2 is zero, it returns at once. Otherwise a nonzero word at R0+0xE0
 * leads to a single FUN_02029B08 call. A zero word there leads to calls to FUN_0202D958,
 * FUN_0202DE7C and FUN_0202DE24 on R0+0x18, and FUN_0202DE7C's result then goes to FUN_02029B08.
 * Each call site has a following label, so a pending resume can re-enter right after it, and both
 * exits pop the saved registers and check the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            ///     Recompiled function for FUN_02022BA8
            /// </summary>
            public static void FUN_02022BA8(RecompContext ctx) {
                Recomp.NoteEntry(0x2022BA8);
                // The Thumb bit is cleared so that savedLr can be compared with the popped return
                // address, whose low bit is masked off the same way at both exits.
                uint savedLr = ctx.R14 & ~1u;
                // When a resume is pending, control jumps straight to the label matching the
                // stored address and skips the prologue, because the registers and stack frame
                // already hold the state from before the unwind.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2022BBA)) goto L0;
                    if (Recomp.TakePendingResume(0x2022BBC)) goto L1;
                    if (Recomp.TakePendingResume(0x2022BC4)) goto L2;
                    if (Recomp.TakePendingResume(0x2022BD8)) goto L3;
                    if (Recomp.TakePendingResume(0x2022BDA)) goto L4;
                    if (Recomp.TakePendingResume(0x2022BE8)) goto L5;
                    if (Recomp.TakePendingResume(0x2022BF4)) goto L6;
                    if (Recomp.TakePendingResume(0x2022BFE)) goto L7;
                    if (Recomp.TakePendingResume(0x2022C0A)) goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BA0, 7, true);
                Recomp.NoteBlock(ctx, 0x2022BA8);
                // Due scheduler events are handled before any guest work in this block, so their
                // effects are seen by the code that follows.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2022BA8);
                {
                    uint sp = ctx.R13;
                    // The four words go to SP-0x10 upward (R4, R5, R6, LR), the order both exits
                    // read them back in.
                    uint sp_1 = sp - 0x10;
                    Memory.Write32(sp_1, ctx.R4);
                    Memory.Write32(sp_1 + 4, ctx.R5);
                    Memory.Write32(sp_1 + 8, ctx.R6);
                    Memory.Write32(sp_1 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 4, true);
                    // SP is lowered only after all four stores, so the frame is fully written
                    // before it becomes live.
                    ctx.R13 = sp - 0x10;
                }
                // The first two arguments are moved into callee-saved registers because R0 and R1
                // are reused as scratch and as outgoing arguments for the calls below.
                ctx.R4 = ctx.R1;
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R4 + 0x4u); /* LDRH r0, [r4, #0x4] */
                // Shifting left by 17 and then right by 31 isolates bit 14 of the halfword: 0x4000
                // becomes 0x80000000 and then 1, while 0x8000 drops out entirely and gives 0.
                ctx.R0 = ctx.R0 << 0x11; /* LSL r0, r0, #0x11 */
                {
                    uint __tmp = ctx.R0 >> 31;
                    ctx.Z = __tmp == 0;
                    ctx.R0 = __tmp;
                } /* LSRS r0, r0, #0x1f */
                // Both branches leave R0 as exactly 0 or 1 before reaching the compare at L1.
                if (ctx.Z) { /* BEQ .L02022BBA */
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2022BBA, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BA0, 2, true);
                    ctx.R0 = 1; /* MOVS r0, #0x1 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2022BBC, true);
                    goto L1;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BA0, 1, true);
                ctx.R0 = 0; /* MOVS r0, #0x0 */
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BA0, 2, true);
                {
                    uint __val = ctx.R0;
                    ctx.Z = __val == 0;
                } /* CMP r0, #0x0 */
                // A zero bit goes straight on to the word test at L2. A set bit leads to a test of
                // the third argument, R2.
                if (ctx.Z) { /* BEQ .L02022BC4 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2022BC4, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BC0, 2, true);
                    {
                        uint __lhs = ctx.R2;
                        uint __rhs = 0;
                        uint __res = __lhs - __rhs;
                        ctx.N = (int)__res < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __lhs >= __rhs;
                        ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0;
                    } /* CMP r2, #0x0 */
                    // Set bit plus zero R2 is the early exit: L8 restores the registers and
                    // returns without making any call.
                    if (ctx.Z) { /* BEQ .L02022C0A */
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2022C0A, true);
                        goto L8;
                    }
                }
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BC0, 5, true);
                ctx.R0 = ctx.R5; /* MOV r0, r5 */
                ctx.R0 += (uint)0xE0; /* ADD r0, r0, #0xe0 */
                // The word at the first argument's address +0xE0 selects the path: zero goes to
                // the three-call sequence at L4, and nonzero goes to a single FUN_02029B08 call.
                ctx.R1 = Loads.Word(ctx.R0); /* LDR r1, [r0] */
                {
                    uint __val = ctx.R1;
                    ctx.Z = __val == 0;
                } /* CMP r1, #0x0 */
                if (ctx.Z) { /* BEQ .L02022BDA */
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2022BDA, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BC0, 5, true);
                {
                    // This copies R4 (the second argument) into R0, so FUN_02029B08 gets R0=R4,
                    // R1=the word just loaded, R2=0, R3=0.
                    uint __lhs = ctx.R4;
                    uint __rhs = 0;
                    uint __res = __lhs + __rhs;
                    ctx.C = __res < __lhs;
                    ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                    ctx.R0 = __res;
                } /* ADD r0, r4, #0x0 */
                ctx.R2 = 0; /* MOV r2, #0x0 */
                {
                    uint __val = 0;
                    ctx.N = (int)__val < 0;
                    ctx.Z = __val == 0;
                    ctx.R3 = __val;
                } /* MOV r3, #0x0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029B08, true);
                // The return address is the resume point plus 1, with the Thumb bit set, so the
                // callee's return goes back into Thumb state.
                ctx.R14 = 0x2022BD9; /* LDR r14, =0x02022bd9 */
                // The active-call entry stays pushed while the callee runs and is popped straight
                // after it returns, so the pushes and pops stay balanced.
                Recomp.PushActiveCall(0x2022BD8);
                Funcs.FUN_02029B08(ctx);
                Recomp.PopActiveCall();
                // During an unwind, execution continues here only if TryResumeAt accepts this
                // address; otherwise the method returns at once, leaving the frame on the emulated
                // stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2022BD8)) return;
                L3:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2022BC0, 1, true);
                {
                    uint sp = ctx.R13;
                    uint addr = sp + 0x0;
                    ctx.R4 = Memory.Read32(addr);
                    ctx.R5 = Memory.Read32(addr + 4);
                    ctx.R6 = Memory.Read32(addr + 8);
                    uint restoredLr = Memory.Read32(addr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = sp + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(restoredLr, (restoredLr & 1u) != 0);
                    // A popped address that differs from the entry link value means the stack slot
                    // was changed. It is then sent to a known label here, rejected with JumpError
                    // if it lies elsewhere inside this routine's range, or followed as an indirect
                    // jump outside it.
                    if ((restoredLr & ~1u) != savedLr) {
                        uint target = restoredLr & ~1u;
                        switch (target) {
                            case 0x2022BBA: goto L0;
                            case 0x2022BBC: goto L1;
                            case 0x2022BC4: goto L2;
                            case 0x2022BDA: goto L4;
                            case 0x2022C0A: goto L8;
                            default:
                                if (target >= 0x2022BAA && target <= 0x2022C0B) throw Recomp.JumpError("FUN_02022BA8", 0x2022BD8, restoredLr);
                                // R14 is captured before IndirectJump so that TailJump gets the
                                // link value as it stood at the jump, together with the entry
                                // value.
                                uint __restoredLrReturn = ctx.R14;
                                Recomp.IndirectJump(ctx, restoredLr);
                                Recomp.TailJump(ctx, __restoredLrReturn, savedLr); /* BX lr */
                                break;
                        }
                    }
                    // CPSR bit 5 (Thumb state) is copied from the popped address's low bit, as BX
                    // does, and the other bits are kept.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u <<  5)) | ((restoredLr & 1u) << 5), 0xff);; /* BX lr */
                    return;
                }
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BC0, 3, true) + CPUTiming.FetchCycles(0x2022BE0, 4, true);
                ctx.R1 = ctx.R5; /* MOV r1, r5 */
                ctx.R1 += (uint)0xE8; /* ADD r1, r1, #0xe8 */
                ctx.R0 = ctx.R5; /* MOV r0, r5 */
                // The load goes through R1 after R0 was already set from R5, so the base in R0 is
                // not affected.
                ctx.R1 = Loads.Word(ctx.R1); /* LDR r1, [r1] */
                {
                    uint __lhs = ctx.R0;
                    uint __rhs = 0x18;
                    uint __res = __lhs + __rhs;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __res < __lhs;
                    ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                    ctx.R0 = __res;
                } /* ADD r0, r0, #0x18 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202D958, true);
                ctx.R14 = 0x2022BE9; /* LDR r14, =0x02022be9 */
                Recomp.PushActiveCall(0x2022BE8);
                Funcs.FUN_0202D958(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2022BE8)) return;
                // After FUN_0202D958 returns, R0 is rebuilt from R5 because the callee may have
                // changed it.
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BE0, 6, true);
                ctx.R0 = ctx.R5; /* MOV r0, r5 */
                ctx.R1 = 0; /* MOV r1, #0x0 */
                {
                    uint __lhs = ctx.R0;
                    uint __rhs = 0x18;
                    uint __res = __lhs + __rhs;
                    ctx.C = __res < __lhs;
                    ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                    ctx.R0 = __res;
                } /* ADD r0, r0, #0x18 */
                {
                    // MVNS of 0 gives R1=0xFFFFFFFF, with N set and Z clear, as the second
                    // argument to FUN_0202DE7C.
                    uint __val = ~ctx.R1;
                    ctx.N = (int)__val < 0;
                    ctx.Z = __val == 0;
                    ctx.R1 = __val;
                } /* MVNS r1, r1 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202DE7C, true);
                ctx.R14 = 0x2022BF5; /* LDR r14, =0x02022bf5 */
                Recomp.PushActiveCall(0x2022BF4);
                Funcs.FUN_0202DE7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2022BF4)) return;
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BE0, 5, true);
                // R5 now holds the first argument+0x18, which FUN_0202DE24 receives as R0.
                ctx.R5 += (uint)0x18; /* ADD r5, r5, #0x18 */
                // FUN_0202DE7C's result is kept in callee-saved R6, so it survives the
                // FUN_0202DE24 call and becomes R1 of the last call.
                ctx.R6 = ctx.R0; /* MOV r6, r0 */
                {
                    uint __lhs = ctx.R5;
                    uint __rhs = 0;
                    uint __res = __lhs + __rhs;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __res < __lhs;
                    ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                    ctx.R0 = __res;
                } /* ADD r0, r5, #0x0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202DE24, true);
                ctx.R14 = 0x2022BFF; /* LDR r14, =0x02022bff */
                Recomp.PushActiveCall(0x2022BFE);
                Funcs.FUN_0202DE24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2022BFE)) return;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2022BE0, 1, true) + CPUTiming.FetchCycles(0x2022C00, 5, true);
                // The last call is FUN_02029B08 with R0=second argument, R1=the saved FUN_0202DE7C
                // result, R2=1 and R3=0, unlike the R2=0 form on the other path.
                ctx.R0 = ctx.R4; /* MOV r0, r4 */
                {
                    uint __lhs = ctx.R6;
                    uint __rhs = 0;
                    uint __res = __lhs + __rhs;
                    ctx.C = __res < __lhs;
                    ctx.V = (int)((__lhs ^ __res) & (__rhs ^ __res)) < 0;
                    ctx.R1 = __res;
                } /* ADD r1, r6, #0x0 */
                ctx.R2 = 1; /* MOV r2, #0x1 */
                {
                    uint __val = 0;
                    ctx.N = (int)__val < 0;
                    ctx.Z = __val == 0;
                    ctx.R3 = __val;
                } /* MOV r3, #0x0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029B08, true);
                ctx.R14 = 0x2022C0B; /* LDR r14, =0x02022c0b */
                Recomp.PushActiveCall(0x2022C0A);
                Funcs.FUN_02029B08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2022C0A)) return;
                // L8 is reached both from the early exit and after the final call, so it is the
                // common epilogue for the set-bit/zero-R2 case and the three-call path.
                L8:
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2022C00, 1, true);
                    {
                        uint sp = ctx.R13;
                        uint addr = sp + 0x0;
                        ctx.R4 = Memory.Read32(addr);
                        ctx.R5 = Memory.Read32(addr + 4);
                        ctx.R6 = Memory.Read32(addr + 8);
                        uint restoredLr = Memory.Read32(addr + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                        ctx.R13 = sp + 0x10;
                        Scheduler.Cycles += CPUTiming.JumpCycles(restoredLr, (restoredLr & 1u) != 0);
                        // As at the other exit, a changed return slot is redirected to a label,
                        // rejected with JumpError inside this routine's range, or passed to
                        // IndirectJump and TailJump; only the address reported to JumpError
                        // differs.
                        if ((restoredLr & ~1u) != savedLr) {
                            uint target = restoredLr & ~1u;
                            switch (target) {
                                case 0x2022BBA: goto L0;
                                case 0x2022BBC: goto L1;
                                case 0x2022BC4: goto L2;
                                case 0x2022BDA: goto L4;
                                case 0x2022C0A: goto L8;
                                default:
                                    if (target >= 0x2022BAA && target <= 0x2022C0B) throw Recomp.JumpError("FUN_02022BA8", 0x2022C0A, restoredLr);
                                    uint __restoredLrReturn = ctx.R14;
                                    Recomp.IndirectJump(ctx, restoredLr);
                                    Recomp.TailJump(ctx, __restoredLrReturn, savedLr); /* BX lr */
                                    break;
                            }
                        }
                        // Execution arrives here after a matching return address, or after the
                        // default case's break, so the Thumb bit is set from the popped address
                        // before the method returns.
                        ctx.WriteCPSR((ctx.CPSR & ~(1u <<  5)) | ((restoredLr & 1u) << 5), 0xff);; /* BX lr */
                        return;
                    }
                } while (false);
            }
        }
    }
}
