/*
 * Six ARM9 routines in two repeated shapes. FUN_020752EC, FUN_0207532C and FUN_0207536C take a
 * structure address in R0 and a value in R1. Each stores one constant in the structure's first
 * word and calls FUN_0202DFB8 on the address plus four. It then overwrites that word with a second
 * constant, stores 0xFFFFFFFF at offset 0xA4 and R1 at 0xA8, and returns the address.
 * FUN_0207531C, FUN_0207535C and FUN_0207539C call FUN_0202E040 on R0 plus four and return the
 * original R0. Each charges cycles, can start at its resume point or stop early when unwinding,
 * and checks the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// R0 is the structure base and R1 the value kept at base+0xA8. On return R0 holds the
            /// same base, with N and Z taken from it, and R3 to R5 are reloaded from the words
            /// pushed at entry.
            /// </summary>
            public static void FUN_020752EC(RecompContext ctx) {
                Recomp.NoteEntry(0x020752EC);
                // The caller's return address is captured here, with its Thumb bit cleared,
                // because R14 is replaced by 0x020752FD before the call. The epilogue compares the
                // popped address with this value to decide whether a plain C# return is enough.
                var ret = ctx.R14 & 0xFFFFFFFE;
                // If a resume is pending for 0x020752FC, the address just after the call,
                // TakePendingResume accepts it and the prologue and call are skipped. The
                // continuation then uses R4 and R5 as they already are, since the lines that set
                // them do not run.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020752FC)) {
                    Cycles += CPUTiming.FetchCycles(0x020752E0, 0x00000008, true);
                    Recomp.NoteBlock(ctx, 0x020752EC);
                    // Fetch cycles are added before this test, so an event that falls due within
                    // this block is handled before any of its stores run.
                    if (Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x020752EC);
                    }
                    // Pushes R3, R4, R5 and R14 as a descending block: R3 goes to the lowest
                    // address and R14 to the highest. For SP 0x02380000, R3 lands at 0x0237FFF0
                    // and R14 at 0x0237FFFC, and the epilogue reads them back in the same order.
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0 - 16;
                    Write32(__sp_1, ctx.R3);
                    Write32(__sp_1 + 4, ctx.R4);
                    Write32(__sp_1 + 8, ctx.R5);
                    Write32(__sp_1 + 12, ctx.R14);
                    // The four-word store is charged as one block: whatever SequentialSaving
                    // returns for four words at __sp_1 is taken off Cycles.
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 4, true);
                    // SP is lowered only after the stores, which address the block through __sp_1.
                    ctx.R13 = __sp_0 - 16;
                    // R5 keeps the base and R4 the R1 argument across the call, because R0 and R1
                    // are reused for its argument. Both registers were pushed above, so the caller
                    // gets its own values back at the end.
                    ctx.R5 = ctx.R0;
                    // Charges a word read at 0x02075314 for the load that yields the constant
                    // placed in R0.
                    Cycles += CPUTiming.ReadWordCycles(0x02075314);
                    ctx.R0 = 0x02104750;
                    ctx.R4 = ctx.R1;
                    // The first word holds 0x02104750 while FUN_0202DFB8 runs. After the call the
                    // continuation replaces it with 0x02104740.
                    Write32(ctx.R5 + 0, ctx.R0);
                    {
                        // Flag-setting add that passes base+4 as the call's argument. For base
                        // 0xFFFFFFFC the sum wraps to 0, which sets Z and C and clears N and V.
                        var __op_0_op1 = ctx.R5;
                        var __op_0_op2 = 0x00000004u;
                        var __op_0_result = __op_0_op1 + __op_0_op2;
                        ctx.N = (int)__op_0_result < 0;
                        ctx.Z = __op_0_result == 0;
                        // An unsigned wrap shows up as a result smaller than the first operand.
                        ctx.C = __op_0_result < __op_0_op1;
                        // V is set only when both operands share a sign bit and the result's
                        // differs. For example, 0x7FFFFFFC + 4 gives 0x80000000, which sets V and
                        // N but not C.
                        ctx.V = ((~(__op_0_op1 ^ __op_0_op2) & (__op_0_op1 ^ __op_0_result)) & 0x80000000) != 0;
                        ctx.R0 = __op_0_result;
                    }
                    Cycles += CPUTiming.JumpCycles(0x0202DFB8, true);
                    // This is the resume site 0x020752FC with bit 0 set, marking a return into
                    // Thumb state.
                    ctx.R14 = 0x020752FD;
                    // PushActiveCall and PopActiveCall bracket the call with 0x020752FC as the
                    // active return site.
                    Recomp.PushActiveCall(0x020752FC);
                    Funcs.FUN_0202DFB8(ctx);
                    Recomp.PopActiveCall();
                    // When unwinding is in progress and TryResumeAt does not accept this site, the
                    // routine returns at once. It skips the continuation and the pop, leaving R13
                    // lowered by 16.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020752FC)) {
                        return;
                    }
                }
                // The continuation is reached either by falling through after the call or directly
                // through a taken resume, and it charges the fetch cost of the rest of the
                // routine.
                Cycles += 1L + CPUTiming.FetchCycles(0x020752E0, 0x00000002, true) + CPUTiming.FetchCycles(0x02075300, 0x0000000A, true);
                // R1 becomes ~0, which is 0xFFFFFFFF, and that value is stored at base+0xA4.
                ctx.R1 = 0;
                ctx.R0 = ctx.R5;
                ctx.R1 = ~(ctx.R1);
                ctx.R0 = ctx.R0 + 0xA4;
                Write32(ctx.R0, ctx.R1);
                Cycles += CPUTiming.ReadWordCycles(0x02075318);
                // Charges the literal read at 0x02075318, then overwrites the base word set before
                // the call.
                ctx.R0 = 0x02104740;
                Write32(ctx.R5 + 0, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xA8;
                // R4 still holds the caller's R1, so that argument ends up at base+0xA8.
                Write32(ctx.R0, ctx.R4);
                {
                    // Adding zero with flags returns the base in R0 and takes N and Z from it, so
                    // Z is set for a zero base. C and V always end up clear, because adding zero
                    // cannot wrap or overflow.
                    var __op_0_op1 = ctx.R5;
                    var __op_0_op2 = 0x00000000u;
                    var __op_0_result = __op_0_op1 + __op_0_op2;
                    ctx.N = (int)__op_0_result < 0;
                    ctx.Z = __op_0_result == 0;
                    ctx.C = __op_0_result < __op_0_op1;
                    ctx.V = ((~(__op_0_op1 ^ __op_0_op2) & (__op_0_op1 ^ __op_0_result)) & 0x80000000) != 0;
                    ctx.R0 = __op_0_result;
                }
                {
                    // Reads the four pushed words back into R3, R4, R5 and the return target, then
                    // raises SP by 16 to undo the prologue.
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0;
                    ctx.R3 = Read32(__sp_1 + 0);
                    ctx.R4 = Read32(__sp_1 + 4);
                    ctx.R5 = Read32(__sp_1 + 8);
                    var __sp_3 = Read32(__sp_1 + 12);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 4, false);
                    ctx.R13 = __sp_0 + 16;
                    // The target's bit 0 tells JumpCycles whether the return lands in Thumb code.
                    Cycles += CPUTiming.JumpCycles(__sp_3, (__sp_3 & 1) != 0);
                    // In the usual case the popped address equals ret, so the routine only updates
                    // CPSR and returns in C#.
                    if ((__sp_3 & 0xFFFFFFFE) != ret) {
                        // The unsigned subtraction turns a single comparison into a range test
                        // covering 0x020752EE to 0x0207531B. For example, 0x02075300 gives 0x12,
                        // which is below 46 and throws, while the entry 0x020752EC wraps to
                        // 0xFFFFFFFE and does not.
                        if ((__sp_3 & 0xFFFFFFFE) - 0x020752EEu < 46u) {
                            throw Recomp.JumpError("FUN_020752EC", 0x02075312, __sp_3);
                        }
                        // R14 is read before IndirectJump runs, so TailJump receives the value it
                        // held at the pop, along with ret.
                        var __lr_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, __sp_3);
                        Recomp.TailJump(ctx, __lr_0, ret);
                    }
                    // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, so
                    // execution continues in the instruction set that bit selects.
                    ctx.WriteCPSR((ctx.CPSR & ~0b00100000u) | (((__sp_3 & 1) << 5)), 0b11111111);
                }
            }
            /// <summary>
            /// On entry R0 is the base; it is returned unchanged in R0, with N and Z taken from it,
            /// and R4 is restored from the stack.
            /// </summary>
            public static void FUN_0207531C(RecompContext ctx) {
                Recomp.NoteEntry(0x0207531C);
                // As in FUN_020752EC, ret is captured before R14 is replaced by 0x02075327.
                var ret = ctx.R14 & 0xFFFFFFFE;
                // 0x02075326 is the address right after the call to FUN_0202E040. A pending resume
                // there skips straight to the continuation, which then relies on R4 already
                // holding the base.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02075326)) {
                    Cycles += CPUTiming.FetchCycles(0x02075300, 0x00000002, true) + CPUTiming.FetchCycles(0x02075320, 0x00000003, true);
                    Recomp.NoteBlock(ctx, 0x0207531C);
                    if (Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x0207531C);
                    }
                    // Two-word push: R4 goes to SP-8 and the return address to SP-4, and the
                    // epilogue pops them in that order.
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0 - 8;
                    Write32(__sp_1, ctx.R4);
                    Write32(__sp_1 + 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 2, true);
                    ctx.R13 = __sp_0 - 8;
                    // R4 carries the base across the call, because R0 is overwritten with the
                    // argument.
                    ctx.R4 = ctx.R0;
                    {
                        // FUN_0202E040 receives base+4 in R0; the flags follow the same add rules
                        // as in FUN_020752EC.
                        var __op_1_op1 = ctx.R4;
                        var __op_1_op2 = 0x00000004u;
                        var __op_1_result = __op_1_op1 + __op_1_op2;
                        ctx.N = (int)__op_1_result < 0;
                        ctx.Z = __op_1_result == 0;
                        ctx.C = __op_1_result < __op_1_op1;
                        ctx.V = ((~(__op_1_op1 ^ __op_1_op2) & (__op_1_op1 ^ __op_1_result)) & 0x80000000) != 0;
                        ctx.R0 = __op_1_result;
                    }
                    Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                    ctx.R14 = 0x02075327;
                    Recomp.PushActiveCall(0x02075326);
                    Funcs.FUN_0202E040(ctx);
                    Recomp.PopActiveCall();
                    // An unwinding exit that this site does not accept returns here, with R13
                    // still 8 lower than on entry.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075326)) {
                        return;
                    }
                }
                Cycles += 1L + CPUTiming.FetchCycles(0x02075320, 0x00000002, true);
                {
                    // R0 = R4 + 0 returns the base; C and V come out clear and Z is set only for a
                    // zero base.
                    var __op_0_op1 = ctx.R4;
                    var __op_0_op2 = 0x00000000u;
                    var __op_0_result = __op_0_op1 + __op_0_op2;
                    ctx.N = (int)__op_0_result < 0;
                    ctx.Z = __op_0_result == 0;
                    ctx.C = __op_0_result < __op_0_op1;
                    ctx.V = ((~(__op_0_op1 ^ __op_0_op2) & (__op_0_op1 ^ __op_0_result)) & 0x80000000) != 0;
                    ctx.R0 = __op_0_result;
                }
                {
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0;
                    // The pop mirrors the push: R4 is read from the lower word and the return
                    // target from the one above, then SP goes back up by 8.
                    ctx.R4 = Read32(__sp_1 + 0);
                    var __sp_3 = Read32(__sp_1 + 4);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 2, false);
                    ctx.R13 = __sp_0 + 8;
                    Cycles += CPUTiming.JumpCycles(__sp_3, (__sp_3 & 1) != 0);
                    if ((__sp_3 & 0xFFFFFFFE) != ret) {
                        // The range covers 0x0207531E to 0x02075329. For example, 0x02075328 gives
                        // 10 and throws, while the next routine's entry at 0x0207532C gives 14 and
                        // does not.
                        if ((__sp_3 & 0xFFFFFFFE) - 0x0207531Eu < 12u) {
                            throw Recomp.JumpError("FUN_0207531C", 0x02075328, __sp_3);
                        }
                        // Any other target is reached by IndirectJump, followed by TailJump with
                        // the R14 read beforehand and ret.
                        var __lr_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, __sp_3);
                        Recomp.TailJump(ctx, __lr_0, ret);
                    }
                    // Restores the Thumb state bit from bit 0 of the return address, as in
                    // FUN_020752EC.
                    ctx.WriteCPSR((ctx.CPSR & ~0b00100000u) | (((__sp_3 & 1) << 5)), 0b11111111);
                }
            }
            /// <summary>
            /// Same steps as FUN_020752EC, but with 0x021047C0 in the base word during the call and
            /// 0x021046F0-free constant 0x02104710 after it; the resume site is 0x0207533C.
            /// </summary>
            public static void FUN_0207532C(RecompContext ctx) {
                Recomp.NoteEntry(0x0207532C);
                var ret = ctx.R14 & 0xFFFFFFFE;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0207533C)) {
                    Cycles += CPUTiming.FetchCycles(0x02075320, 0x00000008, true);
                    Recomp.NoteBlock(ctx, 0x0207532C);
                    if (Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x0207532C);
                    }
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0 - 16;
                    Write32(__sp_1, ctx.R3);
                    Write32(__sp_1 + 4, ctx.R4);
                    Write32(__sp_1 + 8, ctx.R5);
                    Write32(__sp_1 + 12, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 4, true);
                    ctx.R13 = __sp_0 - 16;
                    ctx.R5 = ctx.R0;
                    // Charges the literal read at 0x02075354 behind the 0x021047C0 constant.
                    Cycles += CPUTiming.ReadWordCycles(0x02075354);
                    ctx.R0 = 0x021047C0;
                    ctx.R4 = ctx.R1;
                    Write32(ctx.R5 + 0, ctx.R0);
                    {
                        var __op_0_op1 = ctx.R5;
                        var __op_0_op2 = 0x00000004u;
                        var __op_0_result = __op_0_op1 + __op_0_op2;
                        ctx.N = (int)__op_0_result < 0;
                        ctx.Z = __op_0_result == 0;
                        ctx.C = __op_0_result < __op_0_op1;
                        ctx.V = ((~(__op_0_op1 ^ __op_0_op2) & (__op_0_op1 ^ __op_0_result)) & 0x80000000) != 0;
                        ctx.R0 = __op_0_result;
                    }
                    Cycles += CPUTiming.JumpCycles(0x0202DFB8, true);
                    ctx.R14 = 0x0207533D;
                    Recomp.PushActiveCall(0x0207533C);
                    Funcs.FUN_0202DFB8(ctx);
                    Recomp.PopActiveCall();
                    // Unwinding past 0x0207533C without a resume leaves the 16-byte frame in place
                    // and skips every store after the call.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207533C)) {
                        return;
                    }
                }
                Cycles += 1L + CPUTiming.FetchCycles(0x02075320, 0x00000002, true) + CPUTiming.FetchCycles(0x02075340, 0x0000000A, true);
                ctx.R1 = 0;
                ctx.R0 = ctx.R5;
                ctx.R1 = ~(ctx.R1);
                ctx.R0 = ctx.R0 + 0xA4;
                Write32(ctx.R0, ctx.R1);
                // The second literal read is at 0x02075358; its constant replaces the base word
                // written before the call.
                Cycles += CPUTiming.ReadWordCycles(0x02075358);
                ctx.R0 = 0x02104710;
                Write32(ctx.R5 + 0, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xA8;
                Write32(ctx.R0, ctx.R4);
                {
                    var __op_0_op1 = ctx.R5;
                    var __op_0_op2 = 0x00000000u;
                    var __op_0_result = __op_0_op1 + __op_0_op2;
                    ctx.N = (int)__op_0_result < 0;
                    ctx.Z = __op_0_result == 0;
                    ctx.C = __op_0_result < __op_0_op1;
                    ctx.V = ((~(__op_0_op1 ^ __op_0_op2) & (__op_0_op1 ^ __op_0_result)) & 0x80000000) != 0;
                    ctx.R0 = __op_0_result;
                }
                {
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0;
                    ctx.R3 = Read32(__sp_1 + 0);
                    ctx.R4 = Read32(__sp_1 + 4);
                    ctx.R5 = Read32(__sp_1 + 8);
                    var __sp_3 = Read32(__sp_1 + 12);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 4, false);
                    ctx.R13 = __sp_0 + 16;
                    Cycles += CPUTiming.JumpCycles(__sp_3, (__sp_3 & 1) != 0);
                    if ((__sp_3 & 0xFFFFFFFE) != ret) {
                        // Throws for targets from 0x0207532E to 0x0207535B. For example,
                        // 0x02075352 gives 0x24 = 36, which is below 46.
                        if ((__sp_3 & 0xFFFFFFFE) - 0x0207532Eu < 46u) {
                            throw Recomp.JumpError("FUN_0207532C", 0x02075352, __sp_3);
                        }
                        var __lr_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, __sp_3);
                        Recomp.TailJump(ctx, __lr_0, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0b00100000u) | (((__sp_3 & 1) << 5)), 0b11111111);
                }
            }
            /// <summary>
            /// Same shape as FUN_0207531C, with its resume site at 0x02075366 and a return address
            /// of 0x02075367 passed to FUN_0202E040.
            /// </summary>
            public static void FUN_0207535C(RecompContext ctx) {
                Recomp.NoteEntry(0x0207535C);
                var ret = ctx.R14 & 0xFFFFFFFE;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02075366)) {
                    Cycles += CPUTiming.FetchCycles(0x02075340, 0x00000002, true) + CPUTiming.FetchCycles(0x02075360, 0x00000003, true);
                    Recomp.NoteBlock(ctx, 0x0207535C);
                    if (Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x0207535C);
                    }
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0 - 8;
                    Write32(__sp_1, ctx.R4);
                    Write32(__sp_1 + 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 2, true);
                    ctx.R13 = __sp_0 - 8;
                    // The base is parked in R4 before R0 becomes base+4 for the call.
                    ctx.R4 = ctx.R0;
                    {
                        var __op_1_op1 = ctx.R4;
                        var __op_1_op2 = 0x00000004u;
                        var __op_1_result = __op_1_op1 + __op_1_op2;
                        ctx.N = (int)__op_1_result < 0;
                        ctx.Z = __op_1_result == 0;
                        ctx.C = __op_1_result < __op_1_op1;
                        ctx.V = ((~(__op_1_op1 ^ __op_1_op2) & (__op_1_op1 ^ __op_1_result)) & 0x80000000) != 0;
                        ctx.R0 = __op_1_result;
                    }
                    Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                    ctx.R14 = 0x02075367;
                    Recomp.PushActiveCall(0x02075366);
                    Funcs.FUN_0202E040(ctx);
                    Recomp.PopActiveCall();
                    // Without an accepted resume at 0x02075366, R4 and R13 stay as set before the
                    // call.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075366)) {
                        return;
                    }
                }
                Cycles += 1L + CPUTiming.FetchCycles(0x02075360, 0x00000002, true);
                {
                    // The base comes back in R0, and the zero add leaves C and V clear.
                    var __op_0_op1 = ctx.R4;
                    var __op_0_op2 = 0x00000000u;
                    var __op_0_result = __op_0_op1 + __op_0_op2;
                    ctx.N = (int)__op_0_result < 0;
                    ctx.Z = __op_0_result == 0;
                    ctx.C = __op_0_result < __op_0_op1;
                    ctx.V = ((~(__op_0_op1 ^ __op_0_op2) & (__op_0_op1 ^ __op_0_result)) & 0x80000000) != 0;
                    ctx.R0 = __op_0_result;
                }
                {
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0;
                    ctx.R4 = Read32(__sp_1 + 0);
                    var __sp_3 = Read32(__sp_1 + 4);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 2, false);
                    ctx.R13 = __sp_0 + 8;
                    Cycles += CPUTiming.JumpCycles(__sp_3, (__sp_3 & 1) != 0);
                    if ((__sp_3 & 0xFFFFFFFE) != ret) {
                        // Throws for targets from 0x0207535E to 0x02075369. The entry 0x0207535C
                        // itself wraps to 0xFFFFFFFE and so does not throw.
                        if ((__sp_3 & 0xFFFFFFFE) - 0x0207535Eu < 12u) {
                            throw Recomp.JumpError("FUN_0207535C", 0x02075368, __sp_3);
                        }
                        var __lr_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, __sp_3);
                        Recomp.TailJump(ctx, __lr_0, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0b00100000u) | (((__sp_3 & 1) << 5)), 0b11111111);
                }
            }
            /// <summary>
            /// Same steps as FUN_020752EC, with 0x02104730 in the base word during the call and
            /// 0x021046F0 after it; the resume site is 0x0207537C.
            /// </summary>
            public static void FUN_0207536C(RecompContext ctx) {
                Recomp.NoteEntry(0x0207536C);
                var ret = ctx.R14 & 0xFFFFFFFE;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0207537C)) {
                    Cycles += CPUTiming.FetchCycles(0x02075360, 0x00000008, true);
                    Recomp.NoteBlock(ctx, 0x0207536C);
                    if (Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x0207536C);
                    }
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0 - 16;
                    Write32(__sp_1, ctx.R3);
                    Write32(__sp_1 + 4, ctx.R4);
                    Write32(__sp_1 + 8, ctx.R5);
                    Write32(__sp_1 + 12, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 4, true);
                    ctx.R13 = __sp_0 - 16;
                    ctx.R5 = ctx.R0;
                    // The literal behind 0x02104730 is charged as a read at 0x02075394.
                    Cycles += CPUTiming.ReadWordCycles(0x02075394);
                    ctx.R0 = 0x02104730;
                    ctx.R4 = ctx.R1;
                    Write32(ctx.R5 + 0, ctx.R0);
                    {
                        var __op_0_op1 = ctx.R5;
                        var __op_0_op2 = 0x00000004u;
                        var __op_0_result = __op_0_op1 + __op_0_op2;
                        ctx.N = (int)__op_0_result < 0;
                        ctx.Z = __op_0_result == 0;
                        ctx.C = __op_0_result < __op_0_op1;
                        ctx.V = ((~(__op_0_op1 ^ __op_0_op2) & (__op_0_op1 ^ __op_0_result)) & 0x80000000) != 0;
                        ctx.R0 = __op_0_result;
                    }
                    Cycles += CPUTiming.JumpCycles(0x0202DFB8, true);
                    ctx.R14 = 0x0207537D;
                    Recomp.PushActiveCall(0x0207537C);
                    Funcs.FUN_0202DFB8(ctx);
                    Recomp.PopActiveCall();
                    // An unaccepted unwind at 0x0207537C returns before 0xFFFFFFFF, the second
                    // constant and R1 are stored.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207537C)) {
                        return;
                    }
                }
                Cycles += 1L + CPUTiming.FetchCycles(0x02075360, 0x00000002, true) + CPUTiming.FetchCycles(0x02075380, 0x0000000A, true);
                ctx.R1 = 0;
                ctx.R0 = ctx.R5;
                ctx.R1 = ~(ctx.R1);
                ctx.R0 = ctx.R0 + 0xA4;
                Write32(ctx.R0, ctx.R1);
                // The literal behind 0x021046F0 is charged as a read at 0x02075398.
                Cycles += CPUTiming.ReadWordCycles(0x02075398);
                ctx.R0 = 0x021046F0;
                Write32(ctx.R5 + 0, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xA8;
                // R4 holds the caller's R1 here, whether the routine ran through the call or
                // resumed after it.
                Write32(ctx.R0, ctx.R4);
                {
                    var __op_0_op1 = ctx.R5;
                    var __op_0_op2 = 0x00000000u;
                    var __op_0_result = __op_0_op1 + __op_0_op2;
                    ctx.N = (int)__op_0_result < 0;
                    ctx.Z = __op_0_result == 0;
                    ctx.C = __op_0_result < __op_0_op1;
                    ctx.V = ((~(__op_0_op1 ^ __op_0_op2) & (__op_0_op1 ^ __op_0_result)) & 0x80000000) != 0;
                    ctx.R0 = __op_0_result;
                }
                {
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0;
                    ctx.R3 = Read32(__sp_1 + 0);
                    ctx.R4 = Read32(__sp_1 + 4);
                    ctx.R5 = Read32(__sp_1 + 8);
                    var __sp_3 = Read32(__sp_1 + 12);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 4, false);
                    ctx.R13 = __sp_0 + 16;
                    Cycles += CPUTiming.JumpCycles(__sp_3, (__sp_3 & 1) != 0);
                    if ((__sp_3 & 0xFFFFFFFE) != ret) {
                        // Throws for targets from 0x0207536E to 0x0207539B. The next routine's
                        // entry, 0x0207539C, gives 46 and so passes through to IndirectJump.
                        if ((__sp_3 & 0xFFFFFFFE) - 0x0207536Eu < 46u) {
                            throw Recomp.JumpError("FUN_0207536C", 0x02075392, __sp_3);
                        }
                        var __lr_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, __sp_3);
                        Recomp.TailJump(ctx, __lr_0, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0b00100000u) | (((__sp_3 & 1) << 5)), 0b11111111);
                }
            }
            /// <summary>
            /// Same shape as FUN_0207531C, with its resume site at 0x020753A6.
            /// </summary>
            public static void FUN_0207539C(RecompContext ctx) {
                Recomp.NoteEntry(0x0207539C);
                var ret = ctx.R14 & 0xFFFFFFFE;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020753A6)) {
                    Cycles += CPUTiming.FetchCycles(0x02075380, 0x00000002, true) + CPUTiming.FetchCycles(0x020753A0, 0x00000003, true);
                    Recomp.NoteBlock(ctx, 0x0207539C);
                    if (Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x0207539C);
                    }
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0 - 8;
                    Write32(__sp_1, ctx.R4);
                    Write32(__sp_1 + 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 2, true);
                    ctx.R13 = __sp_0 - 8;
                    // The base in R4 survives the call, and the continuation returns it.
                    ctx.R4 = ctx.R0;
                    {
                        var __op_1_op1 = ctx.R4;
                        var __op_1_op2 = 0x00000004u;
                        var __op_1_result = __op_1_op1 + __op_1_op2;
                        ctx.N = (int)__op_1_result < 0;
                        ctx.Z = __op_1_result == 0;
                        ctx.C = __op_1_result < __op_1_op1;
                        ctx.V = ((~(__op_1_op1 ^ __op_1_op2) & (__op_1_op1 ^ __op_1_result)) & 0x80000000) != 0;
                        ctx.R0 = __op_1_result;
                    }
                    Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                    ctx.R14 = 0x020753A7;
                    Recomp.PushActiveCall(0x020753A6);
                    Funcs.FUN_0202E040(ctx);
                    Recomp.PopActiveCall();
                    // An unaccepted unwind leaves the 8-byte frame pushed and R0 as FUN_0202E040
                    // left it.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020753A6)) {
                        return;
                    }
                }
                Cycles += 1L + CPUTiming.FetchCycles(0x020753A0, 0x00000002, true);
                {
                    // Zero add: R0 is the base, N and Z come from it, and C and V are clear.
                    var __op_0_op1 = ctx.R4;
                    var __op_0_op2 = 0x00000000u;
                    var __op_0_result = __op_0_op1 + __op_0_op2;
                    ctx.N = (int)__op_0_result < 0;
                    ctx.Z = __op_0_result == 0;
                    ctx.C = __op_0_result < __op_0_op1;
                    ctx.V = ((~(__op_0_op1 ^ __op_0_op2) & (__op_0_op1 ^ __op_0_result)) & 0x80000000) != 0;
                    ctx.R0 = __op_0_result;
                }
                {
                    var __sp_0 = ctx.R13;
                    var __sp_1 = __sp_0;
                    ctx.R4 = Read32(__sp_1 + 0);
                    var __sp_3 = Read32(__sp_1 + 4);
                    Cycles -= CPUTiming.SequentialSaving(__sp_1, 2, false);
                    ctx.R13 = __sp_0 + 8;
                    Cycles += CPUTiming.JumpCycles(__sp_3, (__sp_3 & 1) != 0);
                    if ((__sp_3 & 0xFFFFFFFE) != ret) {
                        // Throws for targets from 0x0207539E to 0x020753A9. For example,
                        // 0x020753A8 gives 10, which is below 12.
                        if ((__sp_3 & 0xFFFFFFFE) - 0x0207539Eu < 12u) {
                            throw Recomp.JumpError("FUN_0207539C", 0x020753A8, __sp_3);
                        }
                        var __lr_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, __sp_3);
                        // The R14 read before IndirectJump and the caller's ret are passed to
                        // TailJump.
                        Recomp.TailJump(ctx, __lr_0, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0b00100000u) | (((__sp_3 & 1) << 5)), 0b11111111);
                }
            }
        }
    }
}
