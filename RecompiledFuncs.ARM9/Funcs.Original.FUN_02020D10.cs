/*
 * Runs a recompiled Thumb routine against the emulated ARM9 state in ctx. It calls FUN_020206A4 to
 * get a pointer, fetches a value through FUN_02020F30 or FUN_02020918 depending on bit 1 of the
 * incoming R1, then walks four halfword slots stored at that pointer plus 4. For each slot that is
 * not 0xFFFF it looks the slot up with FUN_020206F0 and hands it to FUN_02020DE8, and may follow
 * with FUN_020211E4 and FUN_02005CE0. R0 ends as 4, 8, 5 or 9 on early exits, as any nonzero
 * FUN_02020DE8 result, or as 0 after optionally storing R4 through the caller's stack argument.
 * Guest registers live in ctx, guest stack in Memory, and cycle costs go to Scheduler.Cycles;
 * labelled addresses let a pending resume or a mismatched popped return address re-enter the body.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Guest arguments arrive in R0–R3, plus one word on the caller's stack that is read back
        /// at sp+0x30 once the frame is built; the result goes back in R0.
        /// </summary>
        public static void FUN_02020D10(RecompContext ctx) {
            Recomp.NoteEntry(0x2020d10);
            // The return address with its Thumb bit cleared; every epilogue compares the popped PC
            // against it to choose between a plain return and an internal dispatch.
            uint returnTarget = ctx.R14 & ~1u;
            // A pending resume skips the prologue and jumps straight to the matching label, either
            // just after a call or at a branch target, so the guest frame must already be on the
            // emulated stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2020d1e)) goto afterCall_020206A4;
                if (Recomp.TakePendingResume(0x2020d2a)) goto L_2020d2a;
                if (Recomp.TakePendingResume(0x2020d3e)) goto afterCall_02020F30;
                if (Recomp.TakePendingResume(0x2020d48)) goto L_2020d48;
                if (Recomp.TakePendingResume(0x2020d50)) goto afterCall_02020918;
                if (Recomp.TakePendingResume(0x2020d52)) goto L_2020d52;
                if (Recomp.TakePendingResume(0x2020d5c)) goto L_2020d5c;
                if (Recomp.TakePendingResume(0x2020d70)) goto afterCall_020206F0;
                if (Recomp.TakePendingResume(0x2020d7a)) goto L_2020d7a;
                if (Recomp.TakePendingResume(0x2020d8c)) goto afterCall_02020DE8;
                if (Recomp.TakePendingResume(0x2020db2)) goto afterCall_020211E4;
                if (Recomp.TakePendingResume(0x2020dbc)) goto L_2020dbc;
                if (Recomp.TakePendingResume(0x2020dce)) goto L_2020dce;
                if (Recomp.TakePendingResume(0x2020ddc)) goto L_2020ddc;
                if (Recomp.TakePendingResume(0x2020dde)) goto L_2020dde;
            }
            // The first block is charged, noted and allowed to run due scheduler events before any
            // guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d00, 7, true);
            Recomp.NoteBlock(ctx, 0x2020d10);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2020d10);
            {
                // PUSH {R4-R7, LR}: five words, 0x14 bytes, written upward from the lowered SP,
                // e.g. SP 0x027E3000 stores R4 at 0x027E2FEC and LR at 0x027E2FFC; the
                // sequential-access saving is then taken back off the cycle count.
                var initialSp = ctx.R13;
                var addr = initialSp - 0x14u;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 0x4u, ctx.R5);
                Memory.Write32(addr + 0x8u, ctx.R6);
                Memory.Write32(addr + 0xcu, ctx.R7);
                Memory.Write32(addr + 0x10u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
                ctx.R13 = initialSp - 0x14u;
            }
            // The 0x1C-byte frame holds: sp+0 outgoing stack argument, sp+4 incoming R1, sp+8
            // incoming R3, sp+0xC current slot address, sp+0x10 the R1 & 4 flag, sp+0x14 the
            // FUN_020206A4 result, and sp+0x18 a local word whose address is passed out.
            ctx.R13 -= 0x1cu;
            // The incoming R1 is kept as a flag word: bit 1 picks the fetch path, bit 2 gates
            // FUN_020211E4, and the whole value is passed again as R1 to FUN_02020DE8.
            Memory.Write32(ctx.R13 + 0x4u, ctx.R1);
            {
                // ADDS R7=R2+0
                var rawOp1 = ctx.R2;
                // Adding zero leaves the result equal to the operand, so the carry test result <
                // rawOp1 and the overflow expression both come out false; only N and Z depend on
                // R2.
                var rawOp2 = 0x0u;
                var result = rawOp1 + rawOp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rawOp1;
                ctx.V = (int)((rawOp1 ^ result) & (rawOp2 ^ result)) < 0;
                ctx.R7 = result;
            }
            // The incoming R3 is reused later as R2 for FUN_02020F30 and as R3 for FUN_02020DE8.
            Memory.Write32(ctx.R13 + 0x8u, ctx.R3);
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20206a4, true);
                // LR gets the address after the call with bit 0 set to mark a Thumb return; if the
                // callee starts an unwind that cannot resume at this call site, the method returns
                // at once and leaves the guest frame in place.
                ctx.R14 = 0x2020d1f;
                Recomp.PushActiveCall(0x2020d1e);
                Funcs.FUN_020206A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020d1e)) return;
            }
        // Resume point after FUN_020206A4; its R0 result is saved at sp+0x14 because every later
        // step reads the pointer from there.
        afterCall_020206A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d00, 1, true) + CPUTiming.FetchCycles(0x2020d20, 2, true);
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            {
                // CMP R0,0
                var rawOp1 = ctx.R0;
                var rawOp2 = 0x0u;
                var result = rawOp1 - rawOp2;
                ctx.Z = result == 0;
                ctx.C = rawOp1 >= rawOp2;
                ctx.V = (int)((rawOp1 ^ rawOp2) & (rawOp1 ^ result)) < 0;
            }
            // A zero result from FUN_020206A4 ends the routine with R0 = 4; a nonzero one
            // continues at L_2020d2a.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020d2a, true);
                goto L_2020d2a;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2020d20, 3, true);
            // The local frame is released before the pop so SP points at the saved R4 again.
            ctx.R13 += 0x1cu;
            {
                // MOV R0,4
                var value = 0x4u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            {
                // POP {R4-R7, PC} restores the callee-saved registers and takes the saved LR as
                // the branch target.
                var sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 0x4u);
                ctx.R6 = Memory.Read32(sp + 0x8u);
                ctx.R7 = Memory.Read32(sp + 0xcu);
                var popValue = Memory.Read32(sp + 0x10u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = sp + 0x14u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popValue, (popValue & 1) != 0);
                // A popped address that differs from the entry LR is first matched against this
                // routine's own labels.
                if ((popValue & ~1u) != returnTarget) {
                    var target = popValue & ~1u;
                    switch (target) {
                        case 0x2020d2a: goto L_2020d2a;
                        case 0x2020d48: goto L_2020d48;
                        case 0x2020d52: goto L_2020d52;
                        case 0x2020d5c: goto L_2020d5c;
                        case 0x2020d7a: goto L_2020d7a;
                        case 0x2020dbc: goto L_2020dbc;
                        case 0x2020dce: goto L_2020dce;
                        case 0x2020ddc: goto L_2020ddc;
                        case 0x2020dde: goto L_2020dde;
                        default: break;
                    }
                    // Unsigned subtraction limits the error to [0x2020D12, 0x2020DE8): for
                    // 0x2020D40 the offset 0x2E is below 0xD6, so it throws. An address below
                    // 0x2020D12 wraps to a huge value and goes on to IndirectJump instead.
                    if ((popValue & ~1u) - 0x02020D12u < 0xD6u) throw Recomp.JumpError("FUN_02020D10", 0x2020d28, popValue);
                    var tailLR = ctx.R14;
                    Recomp.IndirectJump(ctx, popValue);
                    // After the indirect jump runs, TailJump gets the LR value from before that
                    // jump along with this routine's return target.
                    Recomp.TailJump(ctx, tailLR, returnTarget);
                }
                // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address before handing
                // control back.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popValue & 1u) << 5), 0xFF);
                return;
            }
        L_2020d2a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d20, 4, true);
            // Bit 1 of the saved R1 picks the fetch path, e.g. R1 = 6 gives 6 & 2 = 2, Z clear, so
            // FUN_02020F30 is used; R1 = 4 gives 0 and branches to FUN_02020918.
            ctx.R0 = Word(ctx.R13 + 0x4u);
            ctx.R1 = 0x2u;
            {
                // TST R0,R1
                var rawOp1 = ctx.R0;
                var rawOp2 = ctx.R1;
                var result = rawOp1 & rawOp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020d48, true);
                goto L_2020d48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d20, 6, true);
            ctx.R0 = Word(ctx.R13 + 0x14u);
            ctx.R2 = Word(ctx.R13 + 0x8u);
            // FUN_02020F30 receives the first word at the saved pointer in R0, the incoming R2
            // (held in R7) in R1, and the incoming R3 in R2.
            ctx.R0 = Word(ctx.R0);
            {
                // ADDS R1=R7+0
                var rawOp1 = ctx.R7;
                var rawOp2 = 0x0u;
                var result = rawOp1 + rawOp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rawOp1;
                ctx.V = (int)((rawOp1 ^ result) & (rawOp2 ^ result)) < 0;
                ctx.R1 = result;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020f30, true);
                ctx.R14 = 0x2020d3f;
                Recomp.PushActiveCall(0x2020d3e);
                Funcs.FUN_02020F30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020d3e)) return;
            }
        afterCall_02020F30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d20, 1, true) + CPUTiming.FetchCycles(0x2020d40, 1, true);
            {
                // ADDS R4=R0+0
                var rawOp1 = ctx.R0;
                var rawOp2 = 0x0u;
                var result = rawOp1 + rawOp2;
                ctx.Z = result == 0;
                ctx.C = result < rawOp1;
                ctx.V = (int)((rawOp1 ^ result) & (rawOp2 ^ result)) < 0;
                ctx.R4 = result;
            }
            // A nonzero result is kept in R4 and the routine moves on to the slot loop; zero
            // returns 8.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020d52, true);
                goto L_2020d52;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2020d40, 3, true);
            ctx.R13 += 0x1cu;
            {
                // MOV R0,8
                var value = 0x8u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            {
                var sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 0x4u);
                ctx.R6 = Memory.Read32(sp + 0x8u);
                ctx.R7 = Memory.Read32(sp + 0xcu);
                var popValue = Memory.Read32(sp + 0x10u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = sp + 0x14u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popValue, (popValue & 1) != 0);
                if ((popValue & ~1u) != returnTarget) {
                    var target = popValue & ~1u;
                    switch (target) {
                        case 0x2020d2a: goto L_2020d2a;
                        case 0x2020d48: goto L_2020d48;
                        case 0x2020d52: goto L_2020d52;
                        case 0x2020d5c: goto L_2020d5c;
                        case 0x2020d7a: goto L_2020d7a;
                        case 0x2020dbc: goto L_2020dbc;
                        case 0x2020dce: goto L_2020dce;
                        case 0x2020ddc: goto L_2020ddc;
                        case 0x2020dde: goto L_2020dde;
                        default: break;
                    }
                    if ((popValue & ~1u) - 0x02020D12u < 0xD6u) throw Recomp.JumpError("FUN_02020D10", 0x2020d46, popValue);
                    var tailLR = ctx.R14;
                    Recomp.IndirectJump(ctx, popValue);
                    Recomp.TailJump(ctx, tailLR, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popValue & 1u) << 5), 0xFF);
                return;
            }
        L_2020d48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d40, 4, true);
            // The bit-1-clear path passes the same first word to FUN_02020918 and keeps its result
            // in R4 without a zero check; a zero R4 only makes L_2020dbc skip FUN_02005CE0.
            ctx.R0 = Word(ctx.R13 + 0x14u);
            ctx.R0 = Word(ctx.R0);
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020918, true);
                ctx.R14 = 0x2020d51;
                Recomp.PushActiveCall(0x2020d50);
                Funcs.FUN_02020918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020d50)) return;
            }
        afterCall_02020918:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d40, 1, true);
            ctx.R4 = ctx.R0;
        L_2020d52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d40, 5, true);
            // sp+0x10 stores R1 & 4, e.g. R1 = 6 gives 4 and R1 = 2 gives 0; R5 starts the slot
            // index at 0.
            ctx.R0 = Word(ctx.R13 + 0x4u);
            ctx.R1 = 0x4u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R5 = 0u;
            Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
        L_2020d5c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d40, 2, true) + CPUTiming.FetchCycles(0x2020d60, 6, true);
            // The loop head has its own event check, so scheduled events can run between
            // iterations.
            Recomp.NoteBlock(ctx, 0x2020d5c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2020d5c);
            ctx.R0 = Word(ctx.R13 + 0x14u);
            // The slot address is pointer + 4 + R5*2, e.g. R5 = 3 reads the halfword at pointer +
            // 0xA; the base-plus-index address is saved at sp+0xC so the slot can be reread after
            // the next call.
            ctx.R1 = ctx.R5 << 1;
            ctx.R0 += ctx.R1;
            Memory.Write32(ctx.R13 + 0xcu, ctx.R0);
            ctx.R0 = Halfword(ctx.R0 + 0x4u);
            // The 0xFFFF comparison value comes from a literal-pool word, which is charged as a
            // word read.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2020de4);
            ctx.R1 = 0xffffu;
            {
                // CMP R0,R1
                var rawOp1 = ctx.R0;
                var rawOp2 = ctx.R1;
                var result = rawOp1 - rawOp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rawOp1 >= rawOp2;
                ctx.V = (int)((rawOp1 ^ rawOp2) & (rawOp1 ^ result)) < 0;
            }
            // A slot holding 0xFFFF is skipped straight to the index increment.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020dce, true);
                goto L_2020dce;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d60, 2, true);
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20206f0, true);
                ctx.R14 = 0x2020d71;
                Recomp.PushActiveCall(0x2020d70);
                // FUN_020206F0 takes the slot halfword in R0; its result in R6 is later
                // dereferenced, and zero returns 5.
                Funcs.FUN_020206F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020d70)) return;
            }
        afterCall_020206F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d60, 2, true);
            {
                // ADDS R6=R0+0
                var rawOp1 = ctx.R0;
                var rawOp2 = 0x0u;
                var result = rawOp1 + rawOp2;
                ctx.Z = result == 0;
                ctx.C = result < rawOp1;
                ctx.V = (int)((rawOp1 ^ result) & (rawOp2 ^ result)) < 0;
                ctx.R6 = result;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020d7a, true);
                goto L_2020d7a;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2020d60, 3, true);
            ctx.R13 += 0x1cu;
            {
                // MOV R0,5
                var value = 0x5u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            {
                var sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 0x4u);
                ctx.R6 = Memory.Read32(sp + 0x8u);
                ctx.R7 = Memory.Read32(sp + 0xcu);
                var popValue = Memory.Read32(sp + 0x10u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = sp + 0x14u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popValue, (popValue & 1) != 0);
                if ((popValue & ~1u) != returnTarget) {
                    var target = popValue & ~1u;
                    switch (target) {
                        case 0x2020d2a: goto L_2020d2a;
                        case 0x2020d48: goto L_2020d48;
                        case 0x2020d52: goto L_2020d52;
                        case 0x2020d5c: goto L_2020d5c;
                        case 0x2020d7a: goto L_2020d7a;
                        case 0x2020dbc: goto L_2020dbc;
                        case 0x2020dce: goto L_2020dce;
                        case 0x2020ddc: goto L_2020ddc;
                        case 0x2020dde: goto L_2020dde;
                        default: break;
                    }
                    if ((popValue & ~1u) - 0x02020D12u < 0xD6u) throw Recomp.JumpError("FUN_02020D10", 0x2020d78, popValue);
                    var tailLR = ctx.R14;
                    Recomp.IndirectJump(ctx, popValue);
                    Recomp.TailJump(ctx, tailLR, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popValue & 1u) << 5), 0xFF);
                return;
            }
        L_2020d7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d60, 3, true) + CPUTiming.FetchCycles(0x2020d80, 6, true);
            // The fifth argument at sp+0 is the address of the local at sp+0x18. R0 is the slot
            // halfword reread through sp+0xC, R1 the incoming R1, R2 the incoming R2 and R3 the
            // incoming R3.
            ctx.R0 = ctx.R13 + 0x18u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0xcu);
            ctx.R1 = Word(ctx.R13 + 0x4u);
            ctx.R0 = Halfword(ctx.R0 + 0x4u);
            ctx.R3 = Word(ctx.R13 + 0x8u);
            {
                // ADDS R2=R7+0
                var rawOp1 = ctx.R7;
                var rawOp2 = 0x0u;
                var result = rawOp1 + rawOp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rawOp1;
                ctx.V = (int)((rawOp1 ^ result) & (rawOp2 ^ result)) < 0;
                ctx.R2 = result;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020de8, true);
                ctx.R14 = 0x2020d8d;
                Recomp.PushActiveCall(0x2020d8c);
                Funcs.FUN_02020DE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020d8c)) return;
            }
        afterCall_02020DE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d80, 2, true);
            {
                // CMP R0,0
                var rawOp1 = ctx.R0;
                var rawOp2 = 0x0u;
                var result = rawOp1 - rawOp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rawOp1 >= rawOp2;
                ctx.V = (int)((rawOp1 ^ rawOp2) & (rawOp1 ^ result)) < 0;
            }
            // A nonzero result jumps to L_2020dde, which skips MOVS R0,0, so that value is
            // returned unchanged.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020dde, true);
                goto L_2020dde;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d80, 5, true);
            ctx.R0 = Word(ctx.R6);
            // This tests bit 24 of the word at R6, e.g. 0x01001234 >> 24 = 1 sets the bit; when it
            // is clear, FUN_020211E4 is skipped.
            ctx.R1 = ctx.R0 >> 24;
            ctx.R0 = 0x1u;
            {
                // TST R0,R1
                var result = ctx.R0 & ctx.R1;
                ctx.Z = result == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020dbc, true);
                goto L_2020dbc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020d80, 3, true);
            // FUN_020211E4 also needs the R1 & 4 flag saved at sp+0x10 to be nonzero.
            ctx.R0 = Word(ctx.R13 + 0x10u);
            {
                var value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020dbc, true);
                goto L_2020dbc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020da0, 9, true);
            // The stack argument becomes the incoming R2. R0 is the local from sp+0x18, R1 the
            // fetched R4, R2 the slot index, and R3 the low 24 bits of the word at R6, e.g.
            // 0x01001234 << 8 = 0x00123400, then >> 8 = 0x00001234.
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R3 = Word(ctx.R6);
            ctx.R0 = Word(ctx.R13 + 0x18u);
            ctx.R3 = ctx.R3 << 8;
            ctx.R1 = ctx.R4;
            {
                // ADDS R2=R5+0
                var rawOp1 = ctx.R5;
                var rawOp2 = 0x0u;
                var result = rawOp1 + rawOp2;
                ctx.V = (int)((rawOp1 ^ result) & (rawOp2 ^ result)) < 0;
                ctx.R2 = result;
            }
            {
                // LSRS R3=R3>>8
                var rawOp1 = ctx.R3;
                var result = rawOp1 >> 8;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                // The carry takes bit 7 of the value before the shift, which is the last bit
                // shifted out by a right shift of 8.
                ctx.C = (rawOp1 & 0x80u) != 0u;
                ctx.R3 = result;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20211e4, true);
                ctx.R14 = 0x2020db3;
                Recomp.PushActiveCall(0x2020db2);
                Funcs.FUN_020211E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020db2)) return;
            }
        afterCall_020211E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020da0, 2, true);
            {
                // CMP R0,0
                var rawOp1 = ctx.R0;
                var rawOp2 = 0x0u;
                var result = rawOp1 - rawOp2;
                ctx.Z = result == 0;
                ctx.C = rawOp1 >= rawOp2;
                ctx.V = (int)((rawOp1 ^ rawOp2) & (rawOp1 ^ result)) < 0;
            }
            // Zero from FUN_020211E4 returns 9; nonzero goes on to L_2020dbc.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020dbc, true);
                goto L_2020dbc;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2020da0, 3, true);
            ctx.R13 += 0x1cu;
            {
                // MOV R0,9
                var value = 0x9u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            {
                var sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 0x4u);
                ctx.R6 = Memory.Read32(sp + 0x8u);
                ctx.R7 = Memory.Read32(sp + 0xcu);
                var popValue = Memory.Read32(sp + 0x10u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = sp + 0x14u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popValue, (popValue & 1) != 0);
                if ((popValue & ~1u) != returnTarget) {
                    var target = popValue & ~1u;
                    switch (target) {
                        case 0x2020d2a: goto L_2020d2a;
                        case 0x2020d48: goto L_2020d48;
                        case 0x2020d52: goto L_2020d52;
                        case 0x2020d5c: goto L_2020d5c;
                        case 0x2020d7a: goto L_2020d7a;
                        case 0x2020dbc: goto L_2020dbc;
                        case 0x2020dce: goto L_2020dce;
                        case 0x2020ddc: goto L_2020ddc;
                        case 0x2020dde: goto L_2020dde;
                        default: break;
                    }
                    if ((popValue & ~1u) - 0x02020D12u < 0xD6u) throw Recomp.JumpError("FUN_02020D10", 0x2020dba, popValue);
                    var tailLR = ctx.R14;
                    Recomp.IndirectJump(ctx, popValue);
                    Recomp.TailJump(ctx, tailLR, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popValue & 1u) << 5), 0xFF);
                return;
            }
        L_2020dbc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020da0, 2, true);
            {
                // FUN_02005CE0 runs only when both R4 and the local at sp+0x18 are nonzero, with
                // R0 = R4, R1 = slot index and R2 = the local's value.
                var value = ctx.R4;
                ctx.Z = value == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020dce, true);
                goto L_2020dce;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020dc0, 3, true);
                ctx.R2 = Word(ctx.R13 + 0x18u);
                {
                    var value = ctx.R2;
                    ctx.Z = value == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020dce, true);
                    goto L_2020dce;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020dc0, 4, true);
                    ctx.R0 = ctx.R4;
                    {
                        // ADDS R1=R5+0
                        var rawOp1 = ctx.R5;
                        var rawOp2 = 0x0u;
                        var result = rawOp1 + rawOp2;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < rawOp1;
                        ctx.V = (int)((rawOp1 ^ result) & (rawOp2 ^ result)) < 0;
                        ctx.R1 = result;
                    }
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2005ce0, true);
                        ctx.R14 = 0x2020dcf;
                        Recomp.PushActiveCall(0x2020dce);
                        Funcs.FUN_02005CE0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020dce)) return;
                    }
                }
            }
        L_2020dce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020dc0, 3, true);
            // R5 counts slots and the loop repeats while R5 < 4. N != V is the signed less-than
            // test, so indexes 0 to 3 are visited: at R5 = 3, the increment gives 4, 4 - 4 = 0
            // leaves N and V both false, and the loop ends.
            ctx.R5 += 0x1u;
            {
                // CMP R5,4
                var rawOp1 = ctx.R5;
                var rawOp2 = 0x4u;
                var result = rawOp1 - rawOp2;
                ctx.N = (int)result < 0;
                ctx.V = (int)((rawOp1 ^ rawOp2) & (rawOp1 ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020d5c, true);
                goto L_2020d5c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020dc0, 3, true);
            // sp+0x30 lies past the 0x1C frame and the 0x14 of saved registers, so it is the
            // caller's stack argument; when it is nonzero, R4 is written through it.
            ctx.R0 = Word(ctx.R13 + 0x30u);
            {
                // CMP R0,0
                var rawOp1 = ctx.R0;
                var rawOp2 = 0x0u;
                var result = rawOp1 - rawOp2;
                ctx.Z = result == 0;
                ctx.C = rawOp1 >= rawOp2;
                ctx.V = (int)((rawOp1 ^ rawOp2) & (rawOp1 ^ result)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020ddc, true);
                goto L_2020ddc;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020dc0, 1, true);
                Memory.Write32(ctx.R0, ctx.R4);
            }
        L_2020ddc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020dc0, 1, true);
            {
                // MOVS R0,0
                var value = 0x0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
        // Shared exit, reached with R0 = 0 from L_2020ddc or with the nonzero FUN_02020DE8 result.
        L_2020dde:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2020dc0, 1, true) + CPUTiming.FetchCycles(0x2020de0, 1, true);
            ctx.R13 += 0x1cu;
            {
                var sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 0x4u);
                ctx.R6 = Memory.Read32(sp + 0x8u);
                ctx.R7 = Memory.Read32(sp + 0xcu);
                var popValue = Memory.Read32(sp + 0x10u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = sp + 0x14u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popValue, (popValue & 1) != 0);
                if ((popValue & ~1u) != returnTarget) {
                    var target = popValue & ~1u;
                    switch (target) {
                        case 0x2020d2a: goto L_2020d2a;
                        case 0x2020d48: goto L_2020d48;
                        case 0x2020d52: goto L_2020d52;
                        case 0x2020d5c: goto L_2020d5c;
                        case 0x2020d7a: goto L_2020d7a;
                        case 0x2020dbc: goto L_2020dbc;
                        case 0x2020dce: goto L_2020dce;
                        case 0x2020ddc: goto L_2020ddc;
                        case 0x2020dde: goto L_2020dde;
                        default: break;
                    }
                    if ((popValue & ~1u) - 0x02020D12u < 0xD6u) throw Recomp.JumpError("FUN_02020D10", 0x2020de0, popValue);
                    var tailLR = ctx.R14;
                    Recomp.IndirectJump(ctx, popValue);
                    Recomp.TailJump(ctx, tailLR, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popValue & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
