/*
 * Four ARM9 Thumb routines run against a RecompContext register file and Memory, charging fetch,
 * load and branch cycles to Scheduler.Cycles and calling Recomp.HandleEvents at block starts once
 * the count reaches Scheduler.NextEvent. FUN_0207140C takes an object pointer in R0 and writes a
 * fixed word at offset 0. It sets up the part at +0x10 through FUN_02071440 and the part at +0x20
 * through FUN_020339D8, then zeroes +4, the four slots at +0x38..+0x44 and +0x0C. FUN_02071460
 * works on the same layout: it passes each nonzero slot to FUN_02071588, +0x10 to FUN_020BE6D0 and
 * FUN_02072BE8, a nonzero +0x0C word to FUN_02071560 and +0x20 to FUN_02023118, clearing the slots
 * and +0x0C as it goes. Every call is wrapped in PushActiveCall/PopActiveCall; while Recomp is
 * unwinding, a method returns at once unless TryResumeAt claims that return point, and a later
 * entry with a pending resume jumps straight to the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Needs R0 pointing at an object with at least 0x48 writable bytes, because the slot
            /// loop writes up to offset 0x44, and 8 free bytes below R13 for the saved R4 and LR.
            /// </summary>
            public static void FUN_0207140C(RecompContext ctx) {
                Recomp.NoteEntry(0x0207140C);
                // The return address with its Thumb bit cleared; the epilogue compares the popped
                // LR against it to choose between a plain return and an indirect jump.
                var next = ctx.R14 & ~1U;
                // 0x0207141C and 0x02071424 are the points just after the two calls, and
                // 0x0207142A is the loop head; resuming skips the prologue, so the frame pushed
                // earlier and R4 must still hold their values.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0207141C)) goto L_0207141C;
                    if (Recomp.TakePendingResume(0x02071424)) goto L_02071424;
                    if (Recomp.TakePendingResume(0x0207142A)) goto L_0207142A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071400, 8, true);
                Recomp.NoteBlock(ctx, 0x0207140C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207140C);
                var temp_r13 = ctx.R13;
                var sp = temp_r13 - 8U;
                // R4 goes to sp and LR to sp+4, and R13 drops only after both stores; the epilogue
                // reads them back from the same offsets.
                Memory.Write32(sp, ctx.R4);
                Memory.Write32(sp + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                ctx.R13 = temp_r13 - 0x8U;
                // R4 keeps the object pointer across both calls because R0 is reused for each
                // argument.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207143C);
                // ReadWordCycles charges the literal-pool read; the constant becomes the object's
                // first word, the same value FUN_02071460 writes there.
                ctx.R0 = 0x02102198;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = ctx.R4;
                uint __original_r10_3 = ctx.R0;
                uint __original_r9_3 = 0x10;
                // R0 = object + 0x10 with full flags; for R4 = 0x7FFFFFF8 the result 0x80000008
                // sets N and V, and C is set only if the sum wraps past 0xFFFFFFFF.
                uint __result_3 = unchecked(__original_r10_3 + __original_r9_3);
                ctx.N = (int)(__result_3) < 0;
                ctx.Z = __result_3 == 0;
                ctx.C = __result_3 < __original_r10_3;
                ctx.V = (int)((__original_r10_3 ^ __result_3) & (__original_r9_3 ^ __result_3)) < 0;
                ctx.R0 = __result_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02071440, true);
                // Bit 0 marks the return as Thumb; the callee strips it to form its own next and
                // compares its popped LR against it.
                ctx.R14 = 0x0207141D;
                Recomp.PushActiveCall(0x0207141C);
                Funcs.FUN_02071440(ctx);
                Recomp.PopActiveCall();
                // During unwinding the frame is not popped here; the method returns with R13 still
                // lowered by 8.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207141C)) return;
                L_0207141C: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071400, 2, true) + CPUTiming.FetchCycles(0x02071420, 2, true);
                    // R0 = object + 0x20 is the argument for FUN_020339D8.
                    ctx.R0 = ctx.R4;
                    uint __original_r10_4 = ctx.R0;
                    uint __original_r9_4 = 0x20;
                    uint __result_4 = unchecked(__original_r10_4 + __original_r9_4);
                    ctx.N = (int)(__result_4) < 0;
                    ctx.Z = __result_4 == 0;
                    ctx.C = __result_4 < __original_r10_4;
                    ctx.V = (int)((__original_r10_4 ^ __result_4) & (__original_r9_4 ^ __result_4)) < 0;
                    ctx.R0 = __result_4;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020339D8, true);
                ctx.R14 = 0x02071425;
                Recomp.PushActiveCall(0x02071424);
                Funcs.FUN_020339D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02071424)) return;
                L_02071424: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071420, 3, true);
                    // R2 is both the slot index and the zero that is stored. It is written to +4
                    // and copied into R1, which fills every slot and then +0x0C.
                    ctx.R2 = 0;
                    Memory.Write32(ctx.R4 + 4, ctx.R2);
                    ctx.R1 = ctx.R2;
                }
                L_0207142A:
                uint lr_2;
                // Stores R1 at object + 0x38 + R2*4 for R2 = 0..3: R2 = 3 writes +0x44 and becomes
                // 4, which ends the loop.
                while (true) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071420, 6, true);
                    Recomp.NoteBlock(ctx, 0x0207142A);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207142A);
                    ctx.R0 = ctx.R2 << 2;
                    ctx.R0 = ctx.R4 + ctx.R0;
                    ctx.R2 = ctx.R2 + 1U;
                    Memory.Write32(ctx.R0 + 0x38, ctx.R1);
                    uint __original_r10_5 = ctx.R2;
                    uint __original_r9_5 = 0x04;
                    // Only C is written. Unsigned R2 >= 4 sets it, so the loop repeats while R2 is
                    // 0, 1, 2 or 3 after the increment.
                    ctx.C = __original_r10_5 >= __original_r9_5;
                    if (!ctx.C) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207142A, true);
                        continue;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02071420, 3, true);
                    Memory.Write32(ctx.R4 + 0x0C, ctx.R1);
                    // Adding 0 copies R4 into R0, so C and V always clear while N and Z follow the
                    // pointer; the caller gets the object back in R0.
                    uint __original_r10_6 = ctx.R4;
                    uint __original_r9_6 = 0x00;
                    uint __result_6 = unchecked(__original_r10_6 + __original_r9_6);
                    ctx.N = (int)(__result_6) < 0;
                    ctx.Z = __result_6 == 0;
                    ctx.C = __result_6 < __original_r10_6;
                    ctx.V = (int)((__original_r10_6 ^ __result_6) & (__original_r9_6 ^ __result_6)) < 0;
                    ctx.R0 = __result_6;
                    var temp_r13_2 = ctx.R13;
                    var sp_2 = temp_r13_2;
                    // Restores R4 and LR from the offsets the prologue used, then releases the 8
                    // bytes.
                    ctx.R4 = Memory.Read32(sp_2);
                    lr_2 = Memory.Read32(sp_2 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2, 2, false);
                    ctx.R13 = temp_r13_2 + 0x8U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr_2, (lr_2 & 1) != 0);
                    var __dest_2 = lr_2 & ~1U;
                    if (__dest_2 == next) { } else {
                        // A popped address equal to the loop head re-enters the loop with the
                        // current registers instead of returning.
                        if (__dest_2 == 0x0207142A) continue;
                        // The unsigned subtraction wraps addresses below 0x0207140E to huge
                        // values, so only 0x0207140E..0x0207143F, inside this routine past its
                        // entry, raise JumpError.
                        if (__dest_2 - 0x0207140EU < 50) throw Recomp.JumpError("FUN_0207140C", 0x0207143A, lr_2);
                        // Any other target runs through IndirectJump, then TailJump receives the
                        // saved R14 and this method's next.
                        var __jump_target_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, lr_2);
                        Recomp.TailJump(ctx, __jump_target_2, next);
                    }
                    break;
                }
                // On return, the Thumb state bit (CPSR bit 5) follows bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((lr_2 & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// A leaf with no stack use and no calls; it needs 16 writable bytes at R0 and leaves
            /// R0 unchanged.
            /// </summary>
            public static void FUN_02071440(RecompContext ctx) {
                Recomp.NoteEntry(0x02071440);
                var next = ctx.R14 & ~1U;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071440, 7, true);
                Recomp.NoteBlock(ctx, 0x02071440);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02071440);
                // Only N and Z are written: N clear, Z set. C and V keep the caller's values.
                uint __result_5 = 0;
                ctx.N = (int)(__result_5) < 0;
                ctx.Z = __result_5 == 0;
                ctx.R1 = __result_5;
                // Offsets 12, 8 and 4 are zeroed, then the literal-pool constant goes to offset 0.
                Memory.Write32(ctx.R0 + 12, ctx.R1);
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02071450);
                ctx.R1 = 0x021020C0;
                Memory.Write32(ctx.R0, ctx.R1);
                var __dest_7 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__dest_7, (__dest_7 & 1) != 0);
                // Nothing was pushed, so R14 is the return target; a target in
                // 0x02071442..0x02071453 raises JumpError.
                if ((__dest_7 & ~1U) == next) { } else {
                    if ((__dest_7 & ~1U) - 0x02071442U < 18) throw Recomp.JumpError("FUN_02071440", 0x0207144C, __dest_7);
                    var __jump_target_7 = ctx.R14;
                    Recomp.IndirectJump(ctx, __dest_7);
                    Recomp.TailJump(ctx, __jump_target_7, next);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R4 and LR, calls FUN_02072BE8 with R0 as it came in, and returns that pointer
            /// in R0.
            /// </summary>
            public static void FUN_02071454(RecompContext ctx) {
                Recomp.NoteEntry(0x02071454);
                var next = ctx.R14 & ~1U;
                // With a single resume point, one test decides it: a fresh entry runs the prologue
                // and the call, while a pending resume at 0x0207145C skips both and uses the frame
                // already on the stack.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0207145C)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071440, 4, true);
                    Recomp.NoteBlock(ctx, 0x02071454);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02071454);
                    var temp_r13 = ctx.R13;
                    var sp = temp_r13 - 8U;
                    Memory.Write32(sp, ctx.R4);
                    Memory.Write32(sp + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                    ctx.R13 = temp_r13 - 0x8U;
                    uint __original_r10_5 = ctx.R0;
                    uint __original_r9_5 = 0x00;
                    // Adding 0 copies R0 into R4 with C and V cleared; R4 holds the pointer across
                    // the call.
                    uint __result_8 = unchecked(__original_r10_5 + __original_r9_5);
                    ctx.N = (int)(__result_8) < 0;
                    ctx.Z = __result_8 == 0;
                    ctx.C = __result_8 < __original_r10_5;
                    ctx.V = (int)((__original_r10_5 ^ __result_8) & (__original_r9_5 ^ __result_8)) < 0;
                    ctx.R4 = __result_8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02072BE8, true);
                    ctx.R14 = 0x0207145D;
                    Recomp.PushActiveCall(0x0207145C);
                    Funcs.FUN_02072BE8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207145C)) return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02071440, 2, true);
                uint __original_r10_6 = ctx.R4;
                uint __original_r9_6 = 0x00;
                // R0 = R4 gives the caller its pointer back, which depends on FUN_02072BE8 leaving
                // R4 as it found it.
                uint __result_9 = unchecked(__original_r10_6 + __original_r9_6);
                ctx.N = (int)(__result_9) < 0;
                ctx.Z = __result_9 == 0;
                ctx.C = __result_9 < __original_r10_6;
                ctx.V = (int)((__original_r10_6 ^ __result_9) & (__original_r9_6 ^ __result_9)) < 0;
                ctx.R0 = __result_9;
                var temp_r13_2 = ctx.R13;
                var sp_2 = temp_r13_2;
                ctx.R4 = Memory.Read32(sp_2);
                uint lr_2 = Memory.Read32(sp_2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2, 2, false);
                ctx.R13 = temp_r13_2 + 0x8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_2, (lr_2 & 1) != 0);
                var __dest = lr_2 & ~1U;
                if (__dest == next) { } else {
                    // Only 0x02071456..0x0207145F count as a jump into this routine's own body.
                    if (__dest - 0x02071456U < 10) throw Recomp.JumpError("FUN_02071454", 0x0207145E, lr_2);
                    var __jump_target_10 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_2);
                    Recomp.TailJump(ctx, __jump_target_10, next);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((lr_2 & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// Needs R0 pointing at an object laid out as FUN_0207140C leaves it, and 24 free bytes
            /// below R13.
            /// </summary>
            public static void FUN_02071460(RecompContext ctx) {
                Recomp.NoteEntry(0x02071460);
                var next = ctx.R14 & ~1U;
                // These labels are the points after each of the five calls plus the loop head, the
                // loop increment and the target that skips the +0x0C branch.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0207146C)) goto L_0207146C;
                    if (Recomp.TakePendingResume(0x0207147A)) goto L_0207147A;
                    if (Recomp.TakePendingResume(0x0207147E)) goto L_0207147E;
                    if (Recomp.TakePendingResume(0x0207148C)) goto L_0207148C;
                    if (Recomp.TakePendingResume(0x02071496)) goto L_02071496;
                    if (Recomp.TakePendingResume(0x0207149A)) goto L_0207149A;
                    if (Recomp.TakePendingResume(0x020714A2)) goto L_020714A2;
                    if (Recomp.TakePendingResume(0x020714AA)) goto L_020714AA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071460, 6, true);
                Recomp.NoteBlock(ctx, 0x02071460);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02071460);
                var temp_r13_3 = ctx.R13;
                // R3..R7 and LR fill sp..sp+20, and the epilogue restores them in the same order.
                var sp_3 = temp_r13_3 - 24U;
                Memory.Write32(sp_3, ctx.R3);
                Memory.Write32(sp_3 + 4, ctx.R4);
                Memory.Write32(sp_3 + 8, ctx.R5);
                Memory.Write32(sp_3 + 12, ctx.R6);
                Memory.Write32(sp_3 + 16, ctx.R7);
                Memory.Write32(sp_3 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_3, 6, true);
                ctx.R13 = temp_r13_3 - 0x18U;
                // For the whole method R5 holds the object pointer; R4 is the slot index and R7
                // the zero written back into each used slot.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020714B0);
                ctx.R0 = 0x02102198;
                ctx.R4 = 0;
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R7 = ctx.R4;
                L_0207146C: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071460, 5, true);
                    Recomp.NoteBlock(ctx, 0x0207146C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207146C);
                    // R6 keeps the byte offset so the store after the call uses the same slot. For
                    // R4 = 2, R6 = 8 and the slot read is object + 0x40.
                    ctx.R6 = ctx.R4 << 2;
                    uint __original_r10_7 = ctx.R5;
                    uint __original_r9_7 = ctx.R6;
                    uint __result_13 = unchecked(__original_r10_7 + __original_r9_7);
                    ctx.R0 = __result_13;
                    ctx.R0 = Loads.Word(ctx.R0 + 0x38);
                    uint __original_r10_8 = ctx.R0;
                    uint __original_r9_8 = 0x00;
                    // Comparing with 0 always sets C and clears V; Z alone decides whether the
                    // slot is empty.
                    uint __result_14 = unchecked(__original_r10_8 - __original_r9_8);
                    ctx.N = (int)(__result_14) < 0;
                    ctx.Z = __result_14 == 0;
                    ctx.C = __original_r10_8 >= __original_r9_8;
                    ctx.V = (int)((__original_r10_8 ^ __original_r9_8) & (__original_r10_8 ^ __result_14)) < 0;
                    // An empty slot skips both FUN_02071588 and the clearing store.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207147E, true);
                        goto L_0207147E;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071460, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02071588, true);
                ctx.R14 = 0x0207147B;
                Recomp.PushActiveCall(0x0207147A);
                // R0 holds the slot's nonzero value as the argument.
                Funcs.FUN_02071588(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207147A)) return;
                L_0207147A: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071460, 2, true);
                    // The address is rebuilt from R5 + R6 because the call consumed R0; this
                    // depends on the callee leaving R5, R6 and R7 intact.
                    ctx.R0 = ctx.R5 + ctx.R6;
                    Memory.Write32(ctx.R0 + 0x38, ctx.R7);
                }
                L_0207147E: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071460, 1, true) + CPUTiming.FetchCycles(0x02071480, 2, true);
                    var __original_r10_9 = ctx.R4;
                    uint __original_r9_9 = 0x01U;
                    // The increment sets no flags; the unsigned compare that follows exits once R4
                    // reaches 4.
                    uint __result_15 = unchecked(__original_r10_9 + __original_r9_9);
                    ctx.R4 = __result_15;
                    uint __original_r10_10 = ctx.R4;
                    uint __original_r9_10 = 0x04;
                    unchecked { ctx.C = __original_r10_10 >= __original_r9_10; }
                    if (!ctx.C) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207146C, true);
                        goto L_0207146C;
                    }
                }
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071480, 4, true);
                    // R0 = object + 0x10 is the argument for FUN_020BE6D0.
                    ctx.R0 = ctx.R5;
                    uint __original_r10_15 = ctx.R0;
                    uint __original_r9_15 = 0x10;
                    uint __result_21 = unchecked(__original_r10_15 + __original_r9_15);
                    ctx.N = (int)(__result_21) < 0;
                    ctx.Z = __result_21 == 0;
                    ctx.C = __result_21 < __original_r10_15;
                    ctx.V = (int)((__original_r10_15 ^ __result_21) & (__original_r9_15 ^ __result_21)) < 0;
                    ctx.R0 = __result_21;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE6D0, true);
                ctx.R14 = 0x0207148D;
                Recomp.PushActiveCall(0x0207148C);
                Funcs.FUN_020BE6D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207148C)) return;
                L_0207148C: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071480, 3, true);
                    // A zero word at +0x0C skips both FUN_02071560 and the clearing store.
                    ctx.R0 = Loads.Word(ctx.R5 + 0x0C);
                    uint __original_r10_11 = ctx.R0;
                    uint __original_r9_11 = 0x00;
                    uint __result_16 = unchecked(__original_r10_11 - __original_r9_11);
                    ctx.N = (int)(__result_16) < 0;
                    ctx.Z = __result_16 == 0;
                    ctx.C = __original_r10_11 >= __original_r9_11;
                    ctx.V = (int)((__original_r10_11 ^ __original_r9_11) & (__original_r10_11 ^ __result_16)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207149A, true);
                        goto L_0207149A;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071480, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02071560, true);
                ctx.R14 = 0x02071497;
                Recomp.PushActiveCall(0x02071496);
                // R0 still holds the nonzero +0x0C value as the argument.
                Funcs.FUN_02071560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02071496)) return;
                L_02071496: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071480, 2, true);
                    // Once FUN_02071560 returns, +0x0C is zeroed.
                    ctx.R0 = 0;
                    Memory.Write32(ctx.R5 + 0x0C, ctx.R0);
                }
                L_0207149A: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071480, 3, true) + CPUTiming.FetchCycles(0x020714A0, 1, true);
                    // R0 = object + 0x20 is the argument for FUN_02023118.
                    ctx.R0 = ctx.R5;
                    uint __original_r10_12 = ctx.R0;
                    uint __original_r9_12 = 0x20;
                    uint __result_18 = unchecked(__original_r10_12 + __original_r9_12);
                    ctx.N = (int)(__result_18) < 0;
                    ctx.Z = __result_18 == 0;
                    ctx.C = __result_18 < __original_r10_12;
                    ctx.V = (int)((__original_r10_12 ^ __result_18) & (__original_r9_12 ^ __result_18)) < 0;
                    ctx.R0 = __result_18;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023118, true);
                ctx.R14 = 0x020714A3;
                Recomp.PushActiveCall(0x020714A2);
                Funcs.FUN_02023118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020714A2)) return;
                L_020714A2: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020714A0, 4, true);
                    // R0 = object + 0x10 is the argument for FUN_02072BE8.
                    ctx.R0 = ctx.R5;
                    uint __original_r10_13 = ctx.R0;
                    uint __original_r9_13 = 0x10;
                    uint __result_19 = unchecked(__original_r10_13 + __original_r9_13);
                    ctx.N = (int)(__result_19) < 0;
                    ctx.Z = __result_19 == 0;
                    ctx.C = __result_19 < __original_r10_13;
                    ctx.V = (int)((__original_r10_13 ^ __result_19) & (__original_r9_13 ^ __result_19)) < 0;
                    ctx.R0 = __result_19;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072BE8, true);
                ctx.R14 = 0x020714AB;
                Recomp.PushActiveCall(0x020714AA);
                Funcs.FUN_02072BE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020714AA)) return;
                uint lr_4;
                L_020714AA: {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020714A0, 2, true);
                    // Adding 0 returns the object pointer from R5 with C and V cleared.
                    uint __original_r10_14 = ctx.R5;
                    uint __original_r9_14 = 0x00;
                    uint __result_20 = unchecked(__original_r10_14 + __original_r9_14);
                    ctx.N = (int)(__result_20) < 0;
                    ctx.Z = __result_20 == 0;
                    ctx.C = __result_20 < __original_r10_14;
                    ctx.V = (int)((__original_r10_14 ^ __result_20) & (__original_r9_14 ^ __result_20)) < 0;
                    ctx.R0 = __result_20;
                    var temp_r13_4 = ctx.R13;
                    var sp_4 = temp_r13_4;
                    // The saved registers are reloaded from the offsets they were pushed to, and
                    // R13 is raised by 24 afterwards.
                    ctx.R3 = Memory.Read32(sp_4);
                    ctx.R4 = Memory.Read32(sp_4 + 4);
                    ctx.R5 = Memory.Read32(sp_4 + 8);
                    ctx.R6 = Memory.Read32(sp_4 + 12);
                    ctx.R7 = Memory.Read32(sp_4 + 16);
                    lr_4 = Memory.Read32(sp_4 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_4, 6, false);
                    ctx.R13 = temp_r13_4 + 0x18U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr_4, (lr_4 & 1) != 0);
                    var __dest_4 = lr_4 & ~1U;
                    if (__dest_4 == next) { } else {
                        // A popped address equal to one of these internal labels continues there
                        // with the just-restored registers.
                        switch (__dest_4) {
                            case 0x0207146C: goto L_0207146C;
                            case 0x0207147E: goto L_0207147E;
                            case 0x0207149A: goto L_0207149A;
                        }
                        // 0x02071462 + 82 gives 0x020714B4, so only 0x02071462..0x020714B3 raise
                        // JumpError; lower addresses wrap to huge unsigned values and pass through
                        // to IndirectJump.
                        if (__dest_4 - 0x02071462U < 82) throw Recomp.JumpError("FUN_02071460", 0x020714AC, lr_4);
                        var __jump_target_17 = ctx.R14;
                        Recomp.IndirectJump(ctx, lr_4);
                        Recomp.TailJump(ctx, __jump_target_17, next);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((lr_4 & 1U) << 5), 0xFF);
            }
        }
    }
}
