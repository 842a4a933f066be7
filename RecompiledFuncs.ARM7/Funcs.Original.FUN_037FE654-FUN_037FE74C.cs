/*
 * Runs a group of recompiled ARM7 routines, each emulating one guest function against a shared
 * RecompContext register file, the global Scheduler cycle counter and guest Memory. FUN_037FE654
 * performs a fixed setup sequence, calling FUN_037FE698 once for each index 0 to 3. FUN_037FE6B0
 * and FUN_037FE6F4 end in loops that call FUN_037FCB34 and never reach a return. FUN_037FE700
 * waits on a per-index status word before calling its two helpers. The remaining short methods
 * only load a branch target from a literal word and jump there. Every guest call records its
 * return address with PushActiveCall, so an unwind can re-enter a method through its resume index
 * and continue at the matching label.
 */
#nullable enable
#pragma warning disable CS0162
using System;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Emulates a setup routine. It saves R4 and the link value, calls FUN_037FBD88 with R0
            /// = 0x40000 and FUN_037FBE48 with all bits set, then calls FUN_037FE698 with R0 = 0,
            /// 1, 2 and 3 in turn. Afterwards it calls FUN_037FE6A4, then FUN_037FBEC0 with R0 =
            /// 0x10, then FUN_03804FDC. Finally it restores R4 and returns through the popped link
            /// value.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_037FE654(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FE654);
                // Caller's return address with bit 0 cleared; the epilogue compares the popped
                // link value against it to tell an ordinary return from a redirected jump,
                // whatever the Thumb state.
                uint ret = ctx.R14 & ~1u;
                // Guarded prologue index for resuming at the faulting address.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x037FE660)) goto L_037FE660; if (Recomp.TakePendingResume(0x037FE668)) goto L_037FE668; if (Recomp.TakePendingResume(0x037FE66C)) goto L_037FE66C; if (Recomp.TakePendingResume(0x037FE674)) goto L_037FE674; if (Recomp.TakePendingResume(0x037FE684)) goto L_037FE684; if (Recomp.TakePendingResume(0x037FE68C)) goto L_037FE68C; if (Recomp.TakePendingResume(0x037FE690)) goto L_037FE690; }
                // The first block's cost is charged up front. When the running total reaches
                // Scheduler.NextEvent, pending events are handled before the block body runs;
                // every block in this file repeats this check.
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 0x037FE654);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE654);
                // push {r4, r14}
                {
                    // Emulated push: R4 goes to the lower word and the link value above it, and SP
                    // drops by 8 only after both stores. SequentialSaving credits back cycles for
                    // the multi-word transfer.
                    uint _sp = ctx.R13;
                    uint _addr = _sp - 8u;
                    Memory.Write32(_addr + 0u, ctx.R4);
                    Memory.Write32(_addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                    ctx.R13 = _sp - 8u;
                }
                // mov r0, #0x40000
                ctx.R0 = 0x40000u;
                // bl 0x037fbd88 (FUN_037FBD88)
                Scheduler.Cycles += 4;
                // Each guest call sets R14 to the address after the call and brackets the callee
                // with PushActiveCall/PopActiveCall, so an unwind can tell where this frame
                // stopped.
                ctx.R14 = 0x037FE660u; Recomp.PushActiveCall(0x037FE660u); Funcs.FUN_037FBD88(ctx); Recomp.PopActiveCall();
                // While an unwind is in progress, TryResumeAt decides whether this frame continues
                // at the following label. If it returns false, the method returns at once and the
                // unwind passes on to the caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE660u)) return;
                L_037FE660:
                Scheduler.Cycles += 4;
                // mvn r0, #0x0
                ctx.R0 = ~0u;
                // bl 0x037fbe48 (FUN_037FBE48)
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE668u; Recomp.PushActiveCall(0x037FE668u); Funcs.FUN_037FBE48(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE668u)) return;
                L_037FE668:
                Scheduler.Cycles += 2;
                // mov r4, #0x0
                ctx.R4 = 0u;
            // Loop head, also reachable from the resume index. R4 is the counter, starting at 0,
            // and each pass hands it to FUN_037FE698 in R0.
            L_037FE66C:
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037FE66C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE66C);
                // mov r0, r4
                ctx.R0 = ctx.R4;
                // bl 0x037fe698 (FUN_037FE698)
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE674u; Recomp.PushActiveCall(0x037FE674u); Funcs.FUN_037FE698(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE674u)) return;
                L_037FE674:
                Scheduler.Cycles += 6;
                // add r4, #0x1
                ctx.R4 = ctx.R4 + 1u;
                // cmp r4, #0x4
                {
                    // Unsigned compare of the incremented counter with 4: C is set once R4 >= 4,
                    // and blo loops while C is clear. Trace: after the pass with R0 = 3, R4
                    // becomes 4, C is set and the loop exits, giving exactly four calls.
                    uint _lhs = ctx.R4;
                    uint _rhs = 0x4u;
                    uint _result = _lhs - _rhs;
                    ctx.N = (int)(_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _result)) >> 31) != 0;
                }
                // blo 0x037fe66c
                if (!ctx.C)
                {
                    Scheduler.Cycles += 4;
                    goto L_037FE66C;
                }
                // Cost of the untaken branch; execution falls through to the calls that follow the
                // loop.
                Scheduler.Cycles += 2;
                // bl 0x037fe6a4 (FUN_037FE6A4)
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE684u; Recomp.PushActiveCall(0x037FE684u); Funcs.FUN_037FE6A4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE684u)) return;
                L_037FE684:
                Scheduler.Cycles += 4;
                // mov r0, #0x10
                ctx.R0 = 0x10u;
                // bl 0x037fbec0 (FUN_037FBEC0)
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE68Cu; Recomp.PushActiveCall(0x037FE68Cu); Funcs.FUN_037FBEC0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE68Cu)) return;
                L_037FE68C:
                Scheduler.Cycles += 2;
                // bl 0x03804fdc (FUN_03804FDC)
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE690u; Recomp.PushActiveCall(0x037FE690u); Funcs.FUN_03804FDC(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE690u)) return;
                L_037FE690:
                Scheduler.Cycles += 6;
                // pop {r4, r14}
                {
                    // Emulated pop restores R4 and loads the saved link value into R14. SP rises
                    // by 8, balancing the prologue push.
                    uint _sp = ctx.R13;
                    ctx.R4 = Memory.Read32(_sp + 0u);
                    ctx.R14 = Memory.Read32(_sp + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2);
                    ctx.R13 = _sp + 8u;
                }
                // The popped link value is the jump target. If it equals ret, this is an ordinary
                // return. If it is the loop head, execution jumps back there. Any other address
                // inside this body raises a JumpError. Anything else is dispatched with
                // IndirectJump, then TailJump with the saved link value and ret. CPSR bit 5, the
                // Thumb state bit, is then set from bit 0 of R14.
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != ret)
                {
                    if ((target & ~1u) == 0x037FE66Cu) goto L_037FE66C;
                    if ((target & ~1u) >= 0x037FE656u && (target & ~1u) <= 0x037FE697u) throw Recomp.JumpError("FUN_037FE654", 0x037FE694u, target);
                    uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, _saveLR, ret);
                }
                // bx r14
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            /// <summary>
            /// Branch veneer. It loads a 32-bit target from the literal word at 0x037FE6A0 into R12
            /// and jumps there, leaving R0 to R3 and the stack as the caller set them. For example,
            /// FUN_037FE654's loop index arrives at the target still in R0.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_037FE698(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FE698);
                uint ret = ctx.R14 & ~1u;
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 0x037FE698);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE698);
                // Bit 0 of the loaded target is passed to JumpCycles as the destination's Thumb
                // flag.
                ctx.R12 = Loads.Word(0x037FE6A0u);
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R12, (ctx.R12 & 1) != 0);
                // If the target equals this call's return address, nothing further runs. A target
                // within the veneer's own bytes raises a JumpError. Any other target is executed
                // through IndirectJump and TailJump, then the Thumb bit is taken from R14.
                if ((ctx.R12 & ~1u) != ret)
                {
                    if ((ctx.R12 & ~1u) >= 0x037FE69Au && (ctx.R12 & ~1u) <= 0x037FE69Fu) throw Recomp.JumpError("FUN_037FE698", 0x037FE69Cu, ctx.R12);
                    uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, ctx.R12); Recomp.TailJump(ctx, _saveLR, ret);
                }
                // bx r12
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            /// <summary>
            /// Same veneer shape, jumping through the literal word at 0x037FE6AC. FUN_037FE654
            /// calls it once, after its four-pass loop.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_037FE6A4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FE6A4);
                uint ret = ctx.R14 & ~1u;
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 0x037FE6A4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE6A4);
                // R12 is the only register written before the jump; the checks below mirror
                // FUN_037FE698.
                ctx.R12 = Loads.Word(0x037FE6ACu);
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R12, (ctx.R12 & 1) != 0);
                if ((ctx.R12 & ~1u) != ret)
                {
                    if ((ctx.R12 & ~1u) >= 0x037FE6A6u && (ctx.R12 & ~1u) <= 0x037FE6ABu) throw Recomp.JumpError("FUN_037FE6A4", 0x037FE6A8u, ctx.R12);
                    uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, ctx.R12); Recomp.TailJump(ctx, _saveLR, ret);
                }
                // bx r12
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            /// <summary>
            /// Emulates a routine with no return path. It saves R3 and the link value and runs a
            /// one-time initialisation guarded by a word whose address comes from the literal at
            /// 0x037FE6E4. It then calls FUN_037FE584 and afterwards calls FUN_037FCB34 forever. No
            /// ret is captured, and the method leaves only through the unwind return after a call.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_037FE6B0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FE6B0);
                // Guarded prologue index for resuming at the faulting address.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x037FE6D4)) goto L_037FE6D4; if (Recomp.TakePendingResume(0x037FE6D8)) goto L_037FE6D8; if (Recomp.TakePendingResume(0x037FE6DC)) goto L_037FE6DC; if (Recomp.TakePendingResume(0x037FE6E0)) goto L_037FE6E0; }
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x037FE6B0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE6B0);
                // push {r3, r14}
                {
                    uint _sp = ctx.R13;
                    uint _addr = _sp - 8u;
                    Memory.Write32(_addr + 0u, ctx.R3);
                    Memory.Write32(_addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                    ctx.R13 = _sp - 8u;
                }
                // R1 holds the guard word's address, taken from the literal pool; R0 then reads
                // the guard word itself.
                ctx.R1 = Loads.Word(0x037FE6E4u);
                // ldr r0, [r1, #0x0]
                ctx.R0 = Loads.Word(ctx.R1 + 0u);
                // cmp r0, #0x0
                {
                    // Compare with zero: Z is set only when the guard is 0. A nonzero guard
                    // branches straight to the FUN_037FE584 call, skipping the initialisation.
                    uint _lhs = ctx.R0;
                    uint _rhs = 0x0u;
                    uint _result = _lhs - _rhs;
                    ctx.N = (int)(_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _result)) >> 31) != 0;
                }
                // bne 0x037fe6d8
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto L_037FE6D8;
                }
                // First-time path: the guard is set to 1 before FUN_037FE6E8 is called with R0 =
                // 0, so any later entry with the guard still set takes the skip branch.
                Scheduler.Cycles += 8;
                // mov r2, #0x1
                ctx.R2 = 0x1u;
                // mov r0, #0x0
                ctx.R0 = 0x0u;
                // str r2, [r1, #0x0]
                Memory.Write32(ctx.R1 + 0u, ctx.R2);
                // bl 0x037fe6e8 (FUN_037FE6E8)
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE6D4u; Recomp.PushActiveCall(0x037FE6D4u); Funcs.FUN_037FE6E8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE6D4u)) return;
                L_037FE6D4:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
            L_037FE6D8:
                Scheduler.Cycles += 2;
                // bl 0x037fe584 (FUN_037FE584)
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE6DCu; Recomp.PushActiveCall(0x037FE6DCu); Funcs.FUN_037FE584(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE6DCu)) return;
                L_037FE6DC:
                Scheduler.Cycles += 2;
                // Endless loop: each pass re-notes the block, checks for due events and calls
                // FUN_037FCB34, so scheduled events keep being handled while the guest loops.
                Recomp.NoteBlock(ctx, 0x037FE6DC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE6DC);
                // bl 0x037fcb34 (FUN_037FCB34)
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE6E0u; Recomp.PushActiveCall(0x037FE6E0u); Funcs.FUN_037FCB34(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE6E0u)) return;
                L_037FE6E0:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                // Unconditional back edge. The only exit is the unwind return after the call
                // above.
                goto L_037FE6DC;
            }
            /// <summary>
            /// Veneer jumping through the literal word at 0x037FE6F0; FUN_037FE6B0's first-time
            /// path calls it with R0 = 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_037FE6E8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FE6E8);
                uint ret = ctx.R14 & ~1u;
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 0x037FE6E8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE6E8);
                // Same target checks as the other veneers: an ordinary return ends here, addresses
                // inside the veneer raise a JumpError, and anything else goes through IndirectJump
                // and TailJump.
                ctx.R12 = Loads.Word(0x037FE6F0u);
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R12, (ctx.R12 & 1) != 0);
                if ((ctx.R12 & ~1u) != ret)
                {
                    if ((ctx.R12 & ~1u) >= 0x037FE6EAu && (ctx.R12 & ~1u) <= 0x037FE6EFu) throw Recomp.JumpError("FUN_037FE6E8", 0x037FE6ECu, ctx.R12);
                    uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, ctx.R12); Recomp.TailJump(ctx, _saveLR, ret);
                }
                // bx r12
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            /// <summary>
            /// Saves R3 and the link value, then calls FUN_037FCB34 in an endless loop. Like
            /// FUN_037FE6B0, it has no return path and leaves only through an unwind return after
            /// the call.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_037FE6F4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FE6F4);
                // Guarded prologue index for resuming at the faulting address.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x037FE6F8)) goto L_037FE6F8; if (Recomp.TakePendingResume(0x037FE6FC)) goto L_037FE6FC; }
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x037FE6F4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE6F4);
                // push {r3, r14}
                {
                    uint _sp = ctx.R13;
                    uint _addr = _sp - 8u;
                    Memory.Write32(_addr + 0u, ctx.R3);
                    Memory.Write32(_addr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                    ctx.R13 = _sp - 8u;
                }
            L_037FE6F8:
                Scheduler.Cycles += 2;
                // NoteBlock and the event check run on every pass, so the loop keeps yielding to
                // the scheduler.
                Recomp.NoteBlock(ctx, 0x037FE6F8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE6F8);
                // bl 0x037fcb34 (FUN_037FCB34)
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE6FCu; Recomp.PushActiveCall(0x037FE6FCu); Funcs.FUN_037FCB34(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE6FCu)) return;
                L_037FE6FC:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto L_037FE6F8;
            }
            /// <summary>
            /// Takes an index in R0 and keeps it in R4 across calls. It calls FUN_037FE740, then
            /// busy-waits until bit 31 of the word at a table base plus index * 12 is clear. Only
            /// for index 0 does it write a 12-byte entry at a second base. It then calls
            /// FUN_037FE74C and returns through the saved link value.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_037FE700(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FE700);
                uint ret = ctx.R14 & ~1u;
                // Guarded prologue index for resuming at the faulting address.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x037FE708)) goto L_037FE708; if (Recomp.TakePendingResume(0x037FE712)) goto L_037FE712; if (Recomp.TakePendingResume(0x037FE72A)) goto L_037FE72A; if (Recomp.TakePendingResume(0x037FE72E)) goto L_037FE72E; }
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x037FE700);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE700);
                // push {r3-r5, r14}
                {
                    uint _sp = ctx.R13;
                    uint _addr = _sp - 16u;
                    Memory.Write32(_addr + 0u, ctx.R3);
                    Memory.Write32(_addr + 4u, ctx.R4);
                    Memory.Write32(_addr + 8u, ctx.R5);
                    Memory.Write32(_addr + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4);
                    ctx.R13 = _sp - 16u;
                }
                // add r4, r0, #0x0
                {
                    // Copies R0 into R4 with an add of zero, which also sets the flags. C and V
                    // always end clear, while N and Z follow the value. The tst and cmp below set
                    // the flags again before any of them are tested.
                    uint _lhs = ctx.R0;
                    uint _rhs = 0x0u;
                    uint _result = _lhs + _rhs;
                    ctx.N = (int)(_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < _lhs;
                    ctx.V = (((_lhs ^ _result) & (_rhs ^ _result)) >> 31) != 0;
                    ctx.R4 = _result;
                }
                // bl 0x037fe740 (FUN_037FE740)
                Scheduler.Cycles += 4;
                // R14 gets the return address with bit 0 set, the ARM interworking mark for a
                // Thumb caller. The active-call stack and resume check use the even address
                // 0x037FE708.
                ctx.R14 = 0x037FE709u; Recomp.PushActiveCall(0x037FE708u); Funcs.FUN_037FE740(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE708u)) return;
                L_037FE708:
                Scheduler.Cycles += 12;
                // mov r1, #0xc
                ctx.R1 = 0xCu;
                // mov r2, #0x2
                ctx.R2 = 0x2u;
                // R3 is the table base from the literal pool. R1 becomes the byte offset index *
                // 12, and R2 the mask 2 << 30 = 0x80000000. Example: index 2 gives offset 24, so
                // the word polled is at base + 24.
                ctx.R3 = Loads.Word(0x037FE734u);
                // mul r1, r4
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                ctx.R1 = unchecked(ctx.R4 * ctx.R1);
                // lsl r2, r2, #30
                ctx.R2 = (ctx.R2 << 30);
            L_037FE712:
                Scheduler.Cycles += 8;
                // Poll loop: the word is re-read every pass, and the loop repeats while bit 31 is
                // set. The per-pass event check lets scheduled events run while waiting.
                Recomp.NoteBlock(ctx, 0x037FE712);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE712);
                // ldr r5, [r1, r3]
                ctx.R5 = Loads.Word(ctx.R1 + ctx.R3);
                // tst r5, r2
                {
                    uint _v = ctx.R5 & ctx.R2;
                    ctx.Z = _v == 0;
                }
                // bne 0x037fe712
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto L_037FE712;
                }
                Scheduler.Cycles += 4;
                // cmp r4, #0x0
                {
                    // Index 0 alone takes the else branch below. Any other index goes directly to
                    // the FUN_037FE74C call.
                    uint _lhs = ctx.R4;
                    uint _rhs = 0x0u;
                    uint _result = _lhs - _rhs;
                    ctx.N = (int)(_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _result)) >> 31) != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 18;
                    // R2 becomes the second base (from the literal at 0x037FE738) plus index * 12,
                    // which for index 0 is the base itself. The add updates only C and V, and the
                    // mov of zero updates only N and Z.
                    ctx.R2 = Loads.Word(0x037FE738u);
                    // add r2, r1, r2
                    {
                        uint _lhs = ctx.R1;
                        uint _rhs = ctx.R2;
                        uint _result = _lhs + _rhs;
                        ctx.C = _result < _lhs;
                        ctx.V = (((_lhs ^ _result) & (_rhs ^ _result)) >> 31) != 0;
                        ctx.R2 = _result;
                    }
                    // mov r1, #0x0
                    {
                        uint _v = 0x0u;
                        ctx.N = (int)(_v) < 0;
                        ctx.Z = _v == 0;
                        ctx.R1 = _v;
                    }
                    // str r1, [r2, #0x0]
                    Memory.Write32(ctx.R2 + 0u, ctx.R1);
                    // str r1, [r2, #0x4]
                    Memory.Write32(ctx.R2 + 4u, ctx.R1);
                    ctx.R1 = Loads.Word(0x037FE73Cu);
                    // str r1, [r2, #0x8]
                    Memory.Write32(ctx.R2 + 8u, ctx.R1);
                }
            L_037FE72A:
                Scheduler.Cycles += 4;
                // bl 0x037fe74c (FUN_037FE74C)
                Scheduler.Cycles += 4;
                // As with the first call, R14 carries the odd return address, while resume
                // bookkeeping uses 0x037FE72E.
                ctx.R14 = 0x037FE72Fu; Recomp.PushActiveCall(0x037FE72Eu); Funcs.FUN_037FE74C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FE72Eu)) return;
                L_037FE72E:
                Scheduler.Cycles += 10;
                // pop {r3-r5}
                {
                    // Pops R3 to R5, then pops the saved link value into R3. The first R3 value
                    // read is overwritten immediately, so only R4 and R5 are restored. The link
                    // value returns through R3, and SP ends 16 higher, balancing the prologue.
                    uint _sp = ctx.R13;
                    ctx.R3 = Memory.Read32(_sp + 0u);
                    ctx.R4 = Memory.Read32(_sp + 4u);
                    ctx.R5 = Memory.Read32(_sp + 8u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 3);
                    ctx.R13 = _sp + 12u;
                }
                // pop {r3}
                {
                    uint _sp = ctx.R13;
                    ctx.R3 = Memory.Read32(_sp + 0u);
                    ctx.R13 = _sp + 4u;
                }
                // R3 is the jump target. The poll loop head and the FUN_037FE74C call site are
                // accepted in-function targets. Other addresses in this body raise a JumpError,
                // and a target that is neither ret nor local goes through IndirectJump and
                // TailJump. The Thumb bit then comes from bit 0 of the target.
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != ret)
                {
                    if ((target & ~1u) == 0x037FE712u) goto L_037FE712;
                    if ((target & ~1u) == 0x037FE72Au) goto L_037FE72A;
                    if ((target & ~1u) >= 0x037FE702u && (target & ~1u) <= 0x037FE733u) throw Recomp.JumpError("FUN_037FE700", 0x037FE732u, target);
                    uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, _saveLR, ret);
                }
                // bx r3
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (target & 0x1u) << 5, 0xFF);
            }
            /// <summary>
            /// Branch stub jumping through the literal word at 0x037FE748. A pending resume at
            /// 0x037FE744 skips the entry accounting and enters the loop directly.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_037FE740(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FE740);
                uint ret = ctx.R14 & ~1u;
                // Guarded prologue index for resuming at the faulting address.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FE744))
                {
                    Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x037FE740);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE740);
                    Scheduler.Cycles += 4;
                }
                while (true)
                {
                    Scheduler.Cycles += 4;
                    uint target = Loads.Word(0x037FE748u);
                    // JumpCycles is told the destination is not Thumb, regardless of the target's
                    // bit 0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, false);
                    if ((target & ~1u) != ret)
                    {
                        // A target equal to the stub's own jump site reloads the literal and jumps
                        // again, which is why this is a loop. A target matching ret breaks out.
                        // Other addresses in the stub's range raise a JumpError, and the rest go
                        // through IndirectJump and TailJump.
                        if ((target & ~1u) == 0x037FE744u) continue;
                        if ((target & ~1u) >= 0x037FE742u && (target & ~1u) <= 0x037FE747u) throw Recomp.JumpError("FUN_037FE740", 0x037FE744u, target);
                        uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, _saveLR, ret);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            /// <summary>
            /// Same stub shape, jumping through the literal word at 0x037FE754; FUN_037FE700 calls
            /// it as its last step.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_037FE74C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FE74C);
                uint ret = ctx.R14 & ~1u;
                // Guarded prologue index for resuming at the faulting address.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FE750))
                {
                    Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x037FE74C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE74C);
                    Scheduler.Cycles += 4;
                }
                while (true)
                {
                    Scheduler.Cycles += 4;
                    uint target = Loads.Word(0x037FE754u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, false);
                    if ((target & ~1u) != ret)
                    {
                        // Self-targeting jumps re-run the load, and a return to ret breaks out, as
                        // in FUN_037FE740.
                        if ((target & ~1u) == 0x037FE750u) continue;
                        if ((target & ~1u) >= 0x037FE74Eu && (target & ~1u) <= 0x037FE753u) throw Recomp.JumpError("FUN_037FE74C", 0x037FE750u, target);
                        uint _saveLR = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, _saveLR, ret);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
        }
    }
}
#pragma warning restore
#nullable restore
