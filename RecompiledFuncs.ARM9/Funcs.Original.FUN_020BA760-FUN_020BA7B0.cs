/*
 * Four emulated Thumb routines share one shape: each pushes registers onto the guest stack at R13,
 * calls other routines with arguments in R0 and R1, then pops the saved registers and the return
 * address. Each call sets R14 to an odd return address so the callee returns in Thumb state. Each
 * call is wrapped in PushActiveCall and PopActiveCall with the matching resume address. If
 * Recomp.IsUnwinding is set after a call, the routine either continues at the label after that
 * call or returns at once. On a later entry with a pending resume, the checks at the top jump
 * straight to that label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Keeps R0 in R4. Only when R1 equals 0x23 does it call FUN_020D08BC, then FUN_020B9EE8
        /// with the kept R0, then FUN_020261C4 with R0 set to 0x02195b58. For any other R1 it goes
        /// straight to the epilogue at L_020ba778.
        /// </summary>
        public static void FUN_020BA760(RecompContext ctx) {
            Recomp.NoteEntry(0x020ba760);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped address against it to tell a plain return from a jump elsewhere.
            uint _indirectTarget = ctx.R14 &~1u;
            // A taken resume skips the prologue, whose stack push was already done on the first
            // entry. It lands just after the call that was in progress.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020ba76c)) goto L_020ba76c;
                if (Recomp.TakePendingResume(0x020ba772)) goto L_020ba772;
                if (Recomp.TakePendingResume(0x020ba778)) goto L_020ba778;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba760, 4, true);
            Recomp.NoteBlock(ctx, 0x020ba760);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x020ba760);
            {
                // Pushes as a full descending stack: R4 goes to SP-8, R14 to SP-4, and SP drops by
                // 8. The epilogue pops the same two words in the same order, so the push and pop
                // must stay matched.
                uint addr = ctx.R13;
                Memory.Write32(addr - 8, ctx.R4);
                Memory.Write32(addr - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr - 8, 2, true);
                ctx.R13 = addr - 8;
            }
            ctx.R4 = ctx.R0;
            {
                // Compares R1 with 0x23 by subtraction. For R1 = 0x23 the result is 0, so Z is set
                // and the call path runs. For R1 = 0x10 the result wraps to 0xFFFFFFED, so N is
                // set and C and Z are clear, and control jumps to the epilogue.
                uint value = ctx.R1;
                uint result = value - 0x23u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (value >= 0x23u);
                ctx.V = (int)((value ^ 0x23u) & (value ^ result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ba778, true);
                goto L_020ba778;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba760, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d08bc, true);
            // R14 gets 0x020ba76c with bit 0 set, marking Thumb state. The label after the call is
            // that same address without the bit.
            ctx.R14 = 0x020ba76d;
            Recomp.PushActiveCall(0x020ba76c);
            FUN_020D08BC(ctx);
            Recomp.PopActiveCall();
            // When the callee is unwinding, TryResumeAt decides whether this frame continues at
            // L_020ba76c; otherwise the method returns with the stack still pushed.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba76c)) { return; } }
        L_020ba76c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba760, 3, true);
            {
                // Copies R4 into R0 as an add of zero. N and Z follow the value, while C and V
                // always come out clear because the result equals the input.
                uint value = ctx.R4;
                uint result = value + 0u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9ee8, true);
            ctx.R14 = 0x020ba773;
            Recomp.PushActiveCall(0x020ba772);
            FUN_020B9EE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba772)) { return; } }
        L_020ba772:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba760, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ba77c);
            // R0 gets the constant 0x02195b58, and the cycles charged are for reading it from the
            // literal word at 0x020ba77c.
            ctx.R0 = 0x02195b58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261c4, true);
            ctx.R14 = 0x020ba779;
            Recomp.PushActiveCall(0x020ba778);
            FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba778)) { return; } }
        L_020ba778:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ba760, 1, true);
            uint _popTarget;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr);
                uint result = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8;
                _popTarget = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(result, (result & 1) != 0);
                // A popped address equal to the entry R14 is a normal return. Otherwise,
                // 0x020ba778 loops back to the epilogue, and any other address inside this routine
                // raises JumpError. Anything else runs through IndirectJump, then TailJump back to
                // the saved R14.
                if ((result &~1u) != _indirectTarget) {
                    if ((result &~1u) == 0x020ba778) goto L_020ba778;
                    // The unsigned subtraction lets one test cover 0x020ba762 to 0x020ba77f. For
                    // example, 0x020ba770 gives 0xE, which is below 0x1E, so it throws; 0x020ba700
                    // wraps to 0xFFFFFF9E and falls through.
                    if ((result &~1u) - 0x020ba762 < 0x1e) throw Recomp.JumpError("FUN_020BA760", 0x020ba778, result);
                    uint _retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result);
                    Recomp.TailJump(ctx, _retAddr, _indirectTarget);
                }
            }
            // Copies bit 0 of the popped return address into CPSR bit 5 (the T bit) and leaves the
            // other bits as they were.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popTarget & 1) << 5), 255);
        }

        /// <summary>
        /// Stores the word 0x0210bbe8 at the address in R0, then calls FUN_020B9EE8 and
        /// FUN_020CF3B4 with that same address in R0. It returns the address in R0, and R4 carries
        /// it across both calls.
        /// </summary>
        public static void FUN_020BA780(RecompContext ctx) {
            Recomp.NoteEntry(0x020ba780);
            uint _indirectTarget = ctx.R14 &~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020ba78c)) goto L_020ba78c;
                if (Recomp.TakePendingResume(0x020ba792)) goto L_020ba792;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba780, 6, true);
            Recomp.NoteBlock(ctx, 0x020ba780);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x020ba780);
            {
                uint addr = ctx.R13;
                Memory.Write32(addr - 8, ctx.R4);
                Memory.Write32(addr - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr - 8, 2, true);
                ctx.R13 = addr - 8;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ba798);
            // This constant comes from the literal word at 0x020ba798 and is the value the store
            // below writes.
            ctx.R1 = 0x0210bbe8;
            {
                uint value = ctx.R0;
                uint result = value + 0u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R4 = result;
            }
            // Writes the constant as the first word at the address passed in. R0 is not changed,
            // so FUN_020B9EE8 receives the same address.
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9ee8, true);
            ctx.R14 = 0x020ba78d;
            Recomp.PushActiveCall(0x020ba78c);
            FUN_020B9EE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba78c)) { return; } }
        L_020ba78c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba780, 3, true);
            {
                uint value = ctx.R4;
                uint result = value + 0u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf3b4, true);
            ctx.R14 = 0x020ba793;
            Recomp.PushActiveCall(0x020ba792);
            FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba792)) { return; } }
        L_020ba792:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ba780, 2, true);
            {
                // Reloads R0 from R4 after the second call, so the caller gets back the address it
                // passed, not FUN_020CF3B4's R0.
                uint value = ctx.R4;
                uint result = value + 0u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R0 = result;
            }
            uint _popTarget;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr);
                uint result = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8;
                _popTarget = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(result, (result & 1) != 0);
                if ((result &~1u) != _indirectTarget) {
                    // Unlike FUN_020BA760, there is no loop-back case. Any popped address from
                    // 0x020ba782 to 0x020ba79b throws, and other mismatches go through
                    // IndirectJump and TailJump.
                    if ((result &~1u) - 0x020ba782 < 0x1a) throw Recomp.JumpError("FUN_020BA780", 0x020ba794, result);
                    uint _retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result);
                    Recomp.TailJump(ctx, _retAddr, _indirectTarget);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popTarget & 1) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_020CF3B4 and then FUN_0205799C, each with the R0 given on entry. R4 keeps that
        /// value across the calls and puts it back in R0 before returning.
        /// </summary>
        public static void FUN_020BA79C(RecompContext ctx) {
            Recomp.NoteEntry(0x020ba79c);
            uint _indirectTarget = ctx.R14 &~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020ba7a4)) goto L_020ba7a4;
                if (Recomp.TakePendingResume(0x020ba7aa)) goto L_020ba7aa;
            }
            // The fetch cost is split at 0x020ba7a0. Starting from 0x020ba79c, two halfword
            // instructions lie before that address and two after it, and each pair is charged
            // against its own base.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba780, 2, true) + CPUTiming.FetchCycles(0x020ba7a0, 2, true);
            Recomp.NoteBlock(ctx, 0x020ba79c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x020ba79c);
            {
                uint addr = ctx.R13;
                Memory.Write32(addr - 8, ctx.R4);
                Memory.Write32(addr - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr - 8, 2, true);
                ctx.R13 = addr - 8;
            }
            {
                uint value = ctx.R0;
                uint result = value + 0u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf3b4, true);
            ctx.R14 = 0x020ba7a5;
            Recomp.PushActiveCall(0x020ba7a4);
            FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba7a4)) { return; } }
        L_020ba7a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba7a0, 3, true);
            {
                uint value = ctx.R4;
                uint result = value + 0u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
            ctx.R14 = 0x020ba7ab;
            Recomp.PushActiveCall(0x020ba7aa);
            FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba7aa)) { return; } }
        L_020ba7aa:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ba7a0, 2, true);
            {
                uint value = ctx.R4;
                uint result = value + 0u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R0 = result;
            }
            uint _popTarget;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr);
                uint result = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8;
                _popTarget = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(result, (result & 1) != 0);
                if ((result &~1u) != _indirectTarget) {
                    if ((result &~1u) - 0x020ba79e < 0x10) throw Recomp.JumpError("FUN_020BA79C", 0x020ba7ac, result);
                    uint _retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result);
                    Recomp.TailJump(ctx, _retAddr, _indirectTarget);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popTarget & 1) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_020D08F4 with the entry R0 and 60, then FUN_020D0354 with the R0 that call
        /// left and a flag in R1. It then repeats the pair with 61 and a second flag. Each flag is
        /// 1 when a halfword read from a fixed address is nonzero and 0 when it is zero. R3, R4 and
        /// R5 are saved and restored around the body.
        /// </summary>
        public static void FUN_020BA7B0(RecompContext ctx) {
            Recomp.NoteEntry(0x020ba7b0);
            uint _indirectTarget = ctx.R14 &~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020ba7c0)) goto L_020ba7c0;
                if (Recomp.TakePendingResume(0x020ba7c8)) goto L_020ba7c8;
                if (Recomp.TakePendingResume(0x020ba7ce)) goto L_020ba7ce;
                if (Recomp.TakePendingResume(0x020ba7da)) goto L_020ba7da;
                if (Recomp.TakePendingResume(0x020ba7e2)) goto L_020ba7e2;
                if (Recomp.TakePendingResume(0x020ba7e8)) goto L_020ba7e8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba7a0, 7, true);
            Recomp.NoteBlock(ctx, 0x020ba7b0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 0x020ba7b0);
            {
                uint addr = ctx.R13;
                // Pushes four words, with R3 lowest at SP-16 and R14 highest at SP-4. The epilogue
                // pops them in the same order and takes the fourth word as the return address.
                Memory.Write32(addr - 16, ctx.R3);
                Memory.Write32(addr - 12, ctx.R4);
                Memory.Write32(addr - 8, ctx.R5);
                Memory.Write32(addr - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr - 16, 4, true);
                ctx.R13 = addr - 16;
            }
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ba7ec);
            // The constant 0x0219f908, read from the literal word at 0x020ba7ec, is used as an
            // address; the halfword stored there decides the first flag.
            ctx.R0 = 0x0219f908;
            // R5 starts at 1 and is cleared only when the halfword is zero. A read of 0x0004
            // leaves R5 = 1, and a read of 0x0000 sets R5 = 0.
            ctx.R5 = 1;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.Z = ((int)ctx.R0 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ba7c0, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba7a0, 1, true);
                ctx.R5 = 0;
            }
        L_020ba7c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba7c0, 4, true);
            {
                // Only C and V are set here, and both come out clear. N and Z come from the
                // constant loaded next, so 60 leaves both of them clear.
                uint value = ctx.R4;
                uint result = value + 0u;
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 60;
            ctx.N = ((int)ctx.R1 < 0);
            ctx.Z = (ctx.R1 == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d08f4, true);
            ctx.R14 = 0x020ba7c9;
            Recomp.PushActiveCall(0x020ba7c8);
            FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba7c8)) { return; } }
        L_020ba7c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba7c0, 3, true);
            {
                // R1 takes the flag in R5, but R0 is not reloaded, so FUN_020D0354 gets whatever
                // R0 FUN_020D08F4 left behind.
                uint value = ctx.R5;
                uint result = value + 0u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0354, true);
            ctx.R14 = 0x020ba7cf;
            Recomp.PushActiveCall(0x020ba7ce);
            FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba7ce)) { return; } }
        L_020ba7ce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba7c0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ba7f0);
            // The second flag uses the halfword at 0x0219f900, read from the literal word at
            // 0x020ba7f0. The steps that follow mirror the first pair, with 61 in place of 60.
            ctx.R0 = 0x0219f900;
            ctx.R5 = 1;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.Z = ((int)ctx.R0 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ba7da, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba7c0, 1, true);
                ctx.R5 = 0;
            }
        L_020ba7da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba7c0, 3, true) + CPUTiming.FetchCycles(0x020ba7e0, 1, true);
            {
                uint value = ctx.R4;
                uint result = value + 0u;
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 61;
            ctx.N = ((int)ctx.R1 < 0);
            ctx.Z = (ctx.R1 == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d08f4, true);
            ctx.R14 = 0x020ba7e3;
            Recomp.PushActiveCall(0x020ba7e2);
            FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba7e2)) { return; } }
        L_020ba7e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba7e0, 3, true);
            {
                uint value = ctx.R5;
                uint result = value + 0u;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = (int)((value ^ result) & result) < 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0354, true);
            ctx.R14 = 0x020ba7e9;
            Recomp.PushActiveCall(0x020ba7e8);
            FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020ba7e8)) { return; } }
        L_020ba7e8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ba7e0, 1, true);
            uint _popTarget;
            {
                uint addr = ctx.R13;
                // Restores R3, R4 and R5 from the first three words, reads the return address from
                // the fourth, and raises SP by 16.
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                uint result = Memory.Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 16;
                _popTarget = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(result, (result & 1) != 0);
                if ((result &~1u) != _indirectTarget) {
                    // 0x020ba7c0 and 0x020ba7da are labels inside this routine, so a popped
                    // address equal to either continues there. Any other address from 0x020ba7b2
                    // to 0x020ba7f3 throws.
                    switch (result &~1u) {
                    case 0x020ba7c0: goto L_020ba7c0;
                    case 0x020ba7da: goto L_020ba7da;
                    }
                    if ((result &~1u) - 0x020ba7b2 < 0x42) throw Recomp.JumpError("FUN_020BA7B0", 0x020ba7e8, result);
                    uint _retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result);
                    Recomp.TailJump(ctx, _retAddr, _indirectTarget);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popTarget & 1) << 5), 255);
        }
    }
}
