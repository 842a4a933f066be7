/*
 * Two ARM routines run step by step on a RecompContext: registers, flags and the stack pointer
 * live in ctx, memory goes through Memory and Word, and Scheduler.Cycles is charged for every
 * fetch, pool load, jump and stack transfer. Both read the word 28 bytes past the constant base
 * 36156608 and branch on its value. The first maps a status from FUN_0200BD98 to 1 or 0. The
 * second stores 3 and possibly 10 into that same word around a call to FUN_0200B470. Each saves R3
 * and the return address on entry and pops them on every exit. Each marks resume points so Recomp
 * can re-enter the body after an unwind.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // UINT FUN_020d8018(void)
            public static void FUN_020D8018(RecompContext ctx) {
                // Shared by all exits: the word popped into the PC slot. Every exit sets it before
                // its routing checks, and its bit 0 later decides the CPSR state bit.
                uint _popped;
                // Caller's return address with bit 0 cleared, captured before anything runs. A
                // popped address equal to it is an ordinary return to the C# caller; any other
                // popped value is routed as a jump instead.
                var ___ctx_start = ctx.R14 & ~1u;
                #pragma warning disable CS0162
                // Records entry at this routine's own start address. The same value is passed to
                // NoteBlock and HandleEvents for the first block.
                Recomp.NoteEntry((uint)34439192);
                // When an unwind is being replayed, the first resume address that Recomp claims
                // jumps straight to its label and skips the prologue, so SP is not lowered a
                // second time. Each address is either a branch target or the point just after a
                // BL. If none matches, execution falls through to a normal start.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34439208u)) {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(34439216u)) {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(34439224u)) {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(34439232u)) {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(34439236u)) {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(34439244u)) {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(34439248u)) {
                        goto L6;
                    }
                }
                // PUSH { registerList=0x4008 }
                Scheduler.Cycles += CPUTiming.FetchCycles(34439168u, 4, true) + CPUTiming.FetchCycles(34439200u, 2, true);
                // Events are serviced only here, at block start, once the accumulated cycle count
                // reaches the next scheduled event. The prologue's fetch cost is added first so
                // that it counts toward that threshold.
                Recomp.NoteBlock(ctx, (uint)34439192); // block 34439192
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34439192u);
                }
                // R3 goes to SP-8 and the return address to SP-4, the order the POPs read back. SP
                // is lowered only after both writes, and SequentialSaving reduces the charge for
                // the two-word run.
                Memory.Write32(ctx.R13 - 8 + 0, ctx.R3); // PUSH
                Memory.Write32(ctx.R13 - 8 + 4, ctx.R14); // PUSH
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
                ctx.R13 = ctx.R13 - 8;

                // MOV r1, r0
                ctx.R1 = ctx.R0;
                // LDR r0, [PTR_DAT_020d8054]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34439252u);
                // The literal-pool word is folded into a constant. Only the cycle cost of reading
                // it is charged; no memory read happens for the pointer itself.
                ctx.R0 = 36156608u;
                // LDR r0, [r0, #0x1c]
                ctx.R0 = Word(ctx.R0 + 28);
                // CMP r0, #0x3
                {
                    // CMP is done as a subtraction. N takes the sign of the result, Z is set on
                    // equality, C is set when there is no borrow (a >= b unsigned), and V is set
                    // when a and b differ in sign and the result's sign differs from a. Example
                    // a=2: the result is 0xFFFFFFFF, so N is set and Z, C and V are clear.
                    uint a = ctx.R0;
                    uint b = 3;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // BNE LAB_020d8028
                if (!ctx.Z) {
                    // A field value other than 3 takes the call path at L0. A value of exactly 3
                    // returns 0 without calling anything.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34439208u, true);
                    goto L0;
                }
                // MOV r0, #0x0
                {
                    // This MOV updates flags: N and Z follow the new value, while C and V keep
                    // what the CMP left.
                    uint tmp = 0;
                    ctx.N = (int)tmp < 0;
                    ctx.Z = tmp == 0;
                    ctx.R0 = tmp;
                }
                // POP { registerList=0x4008 }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34439200u, 2, true);
                {
                    // Every exit has this epilogue shape. R3 comes back from [SP] and the saved
                    // return address from [SP+4], then SP rises by 8. Jump cycles are charged with
                    // bit 0 of the popped word as the target's state.
                    uint _sp = ctx.R13;
                    uint _addr = _sp;
                    ctx.R3 = Memory.Read32(_addr); // POP
                    _popped = Memory.Read32(_addr + 4); // POP
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                    ctx.R13 = _sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1) != 0);

                    // Popping the entry return address is a plain return. It skips the label
                    // switch and only sets the state bit before leaving the method.
                    if ((_popped & ~1u) == ___ctx_start)
                        goto _finish0;
                    // A popped address that lands on one of this routine's branch labels continues
                    // in place instead of leaving the method.
                    switch (_popped & ~1u) {
                    case 34439208: goto L0;
                    case 34439224: goto L2;
                    case 34439236: goto L4;
                    case 34439248: goto L6;
                    }
                    // Any other address inside this routine's span has no label to land on. It
                    // throws a JumpError naming the routine, a per-exit location value and the
                    // popped word.
                    if ((_popped & ~1u) >= 0x020d801a && (_popped & ~1u) <= 0x020d805f) {
                        throw Recomp.JumpError("FUN_020D8018", (uint)(uint)34439206, _popped);
                    }
                    // Addresses outside the routine go through IndirectJump. TailJump then
                    // receives R14 as it stood before that jump, together with the entry return
                    // address.
                    uint sub_return_addr = ctx.R14;
                    Recomp.IndirectJump(ctx, _popped);
                    Recomp.TailJump(ctx, sub_return_addr, ___ctx_start);
                }
                _finish0:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_popped & 1u) << 5), 0xFF);
                return;
            L0:
                // LDR r0, [PTR_FUN_020d8058]
                Scheduler.Cycles += CPUTiming.FetchCycles(34439200u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34439256u);
                // R0 and R2 get pool constants, and R1 still holds the caller's R0 copied at
                // entry, so FUN_0200BD98 receives all three.
                ctx.R0 = 36162144u;
                // LDR r2, [DAT_020d805c]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34439260u);
                ctx.R2 = 36157568u;
                // BL FUN_0200bd98
                Scheduler.Cycles += CPUTiming.JumpCycles(33602968u, true);
                // The link value is the resume point L1 with bit 0 set, so a return inside the
                // callee comes back in Thumb state to the instruction after the BL.
                ctx.R14 = 34439217u;
                // The call is bracketed by PushActiveCall and PopActiveCall on the same resume
                // address. If an unwind is in progress afterwards and TryResumeAt does not claim
                // this point, the method returns at once and leaves SP lowered, with R3 and the
                // saved words still on the stack.
                Recomp.PushActiveCall((uint)34439216);
                Funcs.FUN_0200BD98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34439216)) {
                    return;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34439200u, 2, true);
                // CMP r0, #0x7
                {
                    // A status of 7 from FUN_0200BD98 returns 1. Any other status goes on to L2.
                    uint a = ctx.R0;
                    uint b = 7;
                    uint result = a - b;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // BNE LAB_020d8038
                if (!ctx.Z) {
                    // R0 still holds the status on arrival at L2, so the next CMP tests the same
                    // value.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34439224u, true);
                    goto L2;
                }
                // MOV r0, #0x1
                {
                    uint tmp = 1;
                    ctx.N = (int)tmp < 0;
                    ctx.Z = tmp == 0;
                    ctx.R0 = tmp;
                }
                // POP { registerList=0x4008 }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34439200u, 2, true);
                {
                    uint _sp = ctx.R13;
                    uint _addr = _sp;
                    ctx.R3 = Memory.Read32(_addr); // POP
                    _popped = Memory.Read32(_addr + 4); // POP
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                    ctx.R13 = _sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1) != 0);

                    if ((_popped & ~1u) == ___ctx_start)
                        goto _finish1;
                    switch (_popped & ~1u) {
                    case 34439208: goto L0;
                    case 34439224: goto L2;
                    case 34439236: goto L4;
                    case 34439248: goto L6;
                    }
                    if ((_popped & ~1u) >= 0x020d801a && (_popped & ~1u) <= 0x020d805f) {
                        throw Recomp.JumpError("FUN_020D8018", (uint)(uint)34439222, _popped);
                    }
                    uint sub_return_addr = ctx.R14;
                    Recomp.IndirectJump(ctx, _popped);
                    Recomp.TailJump(ctx, sub_return_addr, ___ctx_start);
                }
                _finish1:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_popped & 1u) << 5), 0xFF);
                return;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34439200u, 2, true);
                // CMP r0, #0x5
                {
                    // A status of 5 calls FUN_020D71AC and then returns 0. Other statuses go on to
                    // L4.
                    uint a = ctx.R0;
                    uint b = 5;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // BNE LAB_020d8044
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34439236u, true);
                    goto L4;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34439200u, 2, true);
                }
                // BL FUN_020d71ac
                Scheduler.Cycles += CPUTiming.JumpCycles(34435500u, true);
                // Same call protocol as above, with L3 as the resume point. R0 still holds the
                // status of 5 when FUN_020D71AC is entered.
                ctx.R14 = 34439233u;
                Recomp.PushActiveCall((uint)34439232);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34439232)) {
                    return;
                }
            L3:
                // MOV r0, #0x0
                {
                    // R0 is overwritten after FUN_020D71AC returns, so that call's result never
                    // reaches this routine's caller.
                    uint tmp = 0;
                    ctx.N = (int)tmp < 0;
                    ctx.Z = tmp == 0;
                    ctx.R0 = tmp;
                }
                // POP { registerList=0x4008 }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34439232u, 2, true);
                {
                    uint _sp = ctx.R13;
                    uint _addr = _sp;
                    ctx.R3 = Memory.Read32(_addr); // POP
                    _popped = Memory.Read32(_addr + 4); // POP
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                    ctx.R13 = _sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1) != 0);

                    if ((_popped & ~1u) == ___ctx_start)
                        goto _finish3;
                    switch (_popped & ~1u) {
                    case 34439208: goto L0;
                    case 34439224: goto L2;
                    case 34439236: goto L4;
                    case 34439248: goto L6;
                    }
                    if ((_popped & ~1u) >= 0x020d801a && (_popped & ~1u) <= 0x020d805f) {
                        throw Recomp.JumpError("FUN_020D8018", (uint)(uint)34439234, _popped);
                    }
                    uint sub_return_addr = ctx.R14;
                    Recomp.IndirectJump(ctx, _popped);
                    Recomp.TailJump(ctx, sub_return_addr, ___ctx_start);
                }
                _finish3:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_popped & 1u) << 5), 0xFF);
                return;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34439232u, 2, true);
                // CMP r0, #0x0
                {
                    // A status of 0 returns 1 through L6. Any other status that reached here calls
                    // FUN_020D71AC and returns 0. Traced: 7 gives 1, 0 gives 1, 5 gives 0 after
                    // the call, and 9 gives 0 after the call.
                    uint a = ctx.R0;
                    uint b = 0;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // BEQ LAB_020d8050
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34439248u, true);
                    goto L6;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34439232u, 2, true);
                }
                // BL FUN_020d71ac
                Scheduler.Cycles += CPUTiming.JumpCycles(34435500u, true);
                // Resume point L5 with bit 0 set. R0 holds the nonzero status when FUN_020D71AC is
                // entered.
                ctx.R14 = 34439245u;
                Recomp.PushActiveCall((uint)34439244);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34439244)) {
                    return;
                }
            L5:
                // MOV r0, #0x0
                {
                    uint tmp = 0;
                    ctx.N = (int)tmp < 0;
                    ctx.Z = tmp == 0;
                    ctx.R0 = tmp;
                }
                // POP { registerList=0x4008 }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34439232u, 2, true);
                {
                    uint _sp = ctx.R13;
                    uint _addr = _sp;
                    ctx.R3 = Memory.Read32(_addr); // POP
                    _popped = Memory.Read32(_addr + 4); // POP
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                    ctx.R13 = _sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1) != 0);

                    if ((_popped & ~1u) == ___ctx_start)
                        goto _finish5;
                    switch (_popped & ~1u) {
                    case 34439208: goto L0;
                    case 34439224: goto L2;
                    case 34439236: goto L4;
                    case 34439248: goto L6;
                    }
                    if ((_popped & ~1u) >= 0x020d801a && (_popped & ~1u) <= 0x020d805f) {
                        throw Recomp.JumpError("FUN_020D8018", (uint)(uint)34439246, _popped);
                    }
                    uint sub_return_addr = ctx.R14;
                    Recomp.IndirectJump(ctx, _popped);
                    Recomp.TailJump(ctx, sub_return_addr, ___ctx_start);
                }
                _finish5:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_popped & 1u) << 5), 0xFF);
                return;
            L6:
                do {
                    // MOV r0, #0x1
                    {
                        // The do/while wraps only this final exit. On a normal return it leaves
                        // through return; a popped address of L6 would run the loop body again.
                        uint tmp = 1;
                        ctx.N = (int)tmp < 0;
                        ctx.Z = tmp == 0;
                        ctx.R0 = tmp;
                    }
                    // POP { registerList=0x4008 }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34439232u, 2, true);
                    {
                        uint _sp = ctx.R13;
                        uint _addr = _sp;
                        ctx.R3 = Memory.Read32(_addr); // POP
                        _popped = Memory.Read32(_addr + 4); // POP
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                        ctx.R13 = _sp + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1) != 0);

                        if ((_popped & ~1u) == ___ctx_start)
                            goto _finish6;
                        switch (_popped & ~1u) {
                        case 34439208: goto L0;
                        case 34439224: goto L2;
                        case 34439236: goto L4;
                        case 34439248: goto L6;
                        }
                        if ((_popped & ~1u) >= 0x020d801a && (_popped & ~1u) <= 0x020d805f) {
                            throw Recomp.JumpError("FUN_020D8018", (uint)(uint)34439250, _popped);
                        }
                        uint sub_return_addr = ctx.R14;
                        Recomp.IndirectJump(ctx, _popped);
                        Recomp.TailJump(ctx, sub_return_addr, ___ctx_start);
                    }
                    _finish6:
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_popped & 1u) << 5), 0xFF);
                    return;
                } while (true);
                #pragma warning restore CS0162
            }
            // UINT FUN_020d8060(void)
            public static void FUN_020D8060(RecompContext ctx) {
                // Entry return address with bit 0 cleared. A later POP that yields it is treated
                // as the normal return to the C# caller.
                var ___ctx_start = ctx.R14 & ~1u;
                #pragma warning disable CS0162
                Recomp.NoteEntry((uint)34439264);
                // Resume points cover the spots after the BLs and the branch targets L4, L5 and
                // L6. The first one claimed skips the prologue and the field test.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34439280u)) {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(34439288u)) {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(34439300u)) {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(34439308u)) {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(34439312u)) {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(34439314u)) {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(34439324u)) {
                        goto L6;
                    }
                }
                // PUSH { registerList=0x4008 }
                Scheduler.Cycles += CPUTiming.FetchCycles(34439264u, 5, true);
                // The whole entry fetch cost is charged before the event check, so a pending event
                // is handled before any stack write.
                Recomp.NoteBlock(ctx, (uint)34439264); // block 34439264
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34439264u);
                }
                // R3 and the return address are saved as in FUN_020D8018: an 8-byte frame with the
                // return address at the higher word.
                Memory.Write32(ctx.R13 - 8 + 0, ctx.R3); // PUSH
                Memory.Write32(ctx.R13 - 8 + 4, ctx.R14); // PUSH
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
                ctx.R13 = ctx.R13 - 8;

                // LDR r0, [PTR_DAT_020d80a0]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34439328u);
                ctx.R0 = 36156608u;
                // LDR r0, [r0, #0x1c]
                ctx.R0 = Word(ctx.R0 + 28);
                // CMP r0, #0x5
                {
                    // Only a field value of 5 runs FUN_0200BD64 and the check on its result. Every
                    // other value skips to L1, where the field is set to 3.
                    uint a = ctx.R0;
                    uint b = 5;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // BNE LAB_020d8078
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34439288u, true);
                    goto L1;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34439264u, 3, true);
                }
                // LDR r0, [PTR_FUN_020d80a4]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34439332u);
                // R0 gets the same pool constant that FUN_020D8018 hands to FUN_0200BD98. R1 to R3
                // reach FUN_0200BD64 as the caller left them.
                ctx.R0 = 36162144u;
                // BL FUN_0200bd64
                Scheduler.Cycles += CPUTiming.JumpCycles(33602916u, true);
                ctx.R14 = 34439281u;
                Recomp.PushActiveCall((uint)34439280);
                Funcs.FUN_0200BD64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34439280)) {
                    return;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34439264u, 2, true);
                // CMP r0, #0x0
                {
                    // A zero result from FUN_0200BD64 skips FUN_020D71AC, and a nonzero result
                    // calls it first. Both cases reach L1 without a goto, because the branch
                    // target is the next label.
                    uint a = ctx.R0;
                    uint b = 0;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // BEQ LAB_020d8078
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34439288u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34439264u, 2, true);
                    // BL FUN_020d71ac
                    Scheduler.Cycles += CPUTiming.JumpCycles(34435500u, true);
                    // Resume point L1 with bit 0 set, so the callee returns to the field reload.
                    ctx.R14 = 34439289u;
                    Recomp.PushActiveCall((uint)34439288);
                    Funcs.FUN_020D71AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34439288)) {
                        return;
                    }
                }
            L1:
                // LDR r0, [PTR_DAT_020d80a0]
                Scheduler.Cycles += CPUTiming.FetchCycles(34439264u, 4, true) + CPUTiming.FetchCycles(34439296u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34439328u);
                // R0 is reloaded because the calls above may have changed it. Every path not cut
                // short by an unwind stores 3 into the field at +28 here.
                ctx.R0 = 36156608u;
                // MOV r1, #0x3
                {
                    uint tmp = 3;
                    ctx.N = (int)tmp < 0;
                    ctx.Z = tmp == 0;
                    ctx.R1 = tmp;
                }
                // STR r1, [r0, #0x1c]
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                // LDR r0, [PTR_DAT_020d80a8]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34439336u);
                // R1 still holds 3 from the store, so FUN_0200B470 receives this constant in R0
                // and 3 in R1.
                ctx.R0 = 34438153u;
                // BL FUN_0200b470
                Scheduler.Cycles += CPUTiming.JumpCycles(33600624u, true);
                ctx.R14 = 34439301u;
                Recomp.PushActiveCall((uint)34439300);
                Funcs.FUN_0200B470(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34439300)) {
                    return;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34439296u, 2, true);
                // CMP r0, #0x2
                {
                    // A result of 2 from FUN_0200B470 sets R0 to 1 at L4. Any other result calls
                    // FUN_020D71AC and sets R0 to 0 at L3. Both paths meet at L5.
                    uint a = ctx.R0;
                    uint b = 2;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // BEQ LAB_020d8090
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34439312u, true);
                    goto L4;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34439296u, 2, true);
                }
                // BL FUN_020d71ac
                Scheduler.Cycles += CPUTiming.JumpCycles(34435500u, true);
                ctx.R14 = 34439309u;
                Recomp.PushActiveCall((uint)34439308);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34439308)) {
                    return;
                }
            L3:
                // MOV r0, #0x0
                Scheduler.Cycles += CPUTiming.FetchCycles(34439296u, 2, true);
                // These MOVs leave N and Z alone; L5 sets the flags anew with its CMP.
                ctx.R0 = 0;
                // B LAB_020d8092
                Scheduler.Cycles += CPUTiming.JumpCycles(34439314u, true);
                goto L5;
            L4:
                // MOV r0, #0x1
                Scheduler.Cycles += CPUTiming.FetchCycles(34439296u, 1, true);
                ctx.R0 = 1;
            L5:
                // CMP r0, #0x0
                Scheduler.Cycles += CPUTiming.FetchCycles(34439296u, 2, true);
                {
                    // A nonzero R0 exits at once and leaves the field at 3. Zero stores 10 before
                    // exiting. Traced: if FUN_0200B470 returns 4, FUN_020D71AC runs, R0 becomes 0
                    // and the field ends at 10; if it returns 2, the field stays 3 and R0 is 1.
                    uint a = ctx.R0;
                    uint b = 0;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // BNE LAB_020d809c
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34439324u, true);
                    goto L6;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34439296u, 3, true);
                }
                // LDR r0, [PTR_DAT_020d80a0]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34439328u);
                // After this store R0 still holds the base constant, and that is the value left in
                // R0 at the L6 exit on this path.
                ctx.R0 = 36156608u;
                // MOV r1, #0xa
                {
                    uint tmp = 10;
                    ctx.N = (int)tmp < 0;
                    ctx.Z = tmp == 0;
                    ctx.R1 = tmp;
                }
                // STR r1, [r0, #0x1c]
                Memory.Write32(ctx.R0 + 28, ctx.R1);
            L6:
                do {
                    // The POP's fetch and the extra internal cycle are charged before the stack
                    // read.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34439296u, 1, true);
                    // POP { registerList=0x4008 }
                    uint _popped;
                    {
                        // R3 and the saved return address come back from the 8-byte frame, and SP
                        // is restored to its value at entry.
                        uint _sp = ctx.R13;
                        uint _addr = _sp;
                        ctx.R3 = Memory.Read32(_addr); // POP
                        _popped = Memory.Read32(_addr + 4); // POP
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                        ctx.R13 = _sp + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1) != 0);

                        // The normal return: the popped address equals the entry return address.
                        if ((_popped & ~1u) == ___ctx_start)
                            goto _finish6;
                        // The labels differ from FUN_020D8018's because these are this routine's
                        // own branch targets. A popped address landing on one of them continues in
                        // place.
                        switch (_popped & ~1u) {
                        case 34439288: goto L1;
                        case 34439312: goto L4;
                        case 34439314: goto L5;
                        case 34439324: goto L6;
                        }
                        // Addresses inside this routine's span that match no label cannot be
                        // resumed and throw a JumpError naming this routine.
                        if ((_popped & ~1u) >= 0x020d8062 && (_popped & ~1u) <= 0x020d80ab) {
                            throw Recomp.JumpError("FUN_020D8060", (uint)(uint)34439324, _popped);
                        }
                        // Addresses outside the span go through IndirectJump, then TailJump with
                        // R14 as it stood before that jump.
                        uint sub_return_addr = ctx.R14;
                        Recomp.IndirectJump(ctx, _popped);
                        Recomp.TailJump(ctx, sub_return_addr, ___ctx_start);
                    }
                    _finish6:
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_popped & 1u) << 5), 0xFF);
                    return;
                } while (true);
                #pragma warning restore CS0162
            }
        }
    }
}
