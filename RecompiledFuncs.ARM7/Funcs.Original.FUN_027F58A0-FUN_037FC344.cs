/*
 * Recompiled ARM7 routines that run against a shared RecompContext register file, emulated memory
 * and cycle scheduler. Two wrappers, FUN_027F58A0 and FUN_027F5910, push registers and read a
 * structure pointer from a literal word. Each wrapper brackets its work with FUN_027F58EC and
 * FUN_027F57F0 before it and FUN_027F5904 after it. FUN_027F58EC, FUN_027F58F8 and FUN_027F5904
 * are stubs that jump through a literal target. Every routine charges cycles and yields to
 * HandleEvents once Cycles reaches NextEvent, and most end by checking the popped return address
 * and setting the Thumb bit from its low bit. The wrappers record each call with
 * PushActiveCall/PopActiveCall, so an unwind can re-enter them at the label just after the
 * interrupted call.
 */
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using LibRecomp;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Pops R4, R5, R6 and the return address from a 16-byte frame at R13, then returns. It
            /// pushes nothing itself, so it expects code that ran before it to have left exactly
            /// that frame on the stack.
            /// </summary>
            public static void static_2_027F5894(RecompContext ctx)
            {
                NoteEntry(0x027F5894);
                // _ret is the return address with the Thumb bit cleared. The epilogue compares the
                // popped address against it to tell a plain return from a jump elsewhere.
                var _ret = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 10;
            L_027F5894:
                NoteBlock(ctx, 41900180u);
                // Yields to the scheduler before the block runs once the cycle counter has reached
                // the next event, passing the block address so event handling knows where
                // execution stands.
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x027F5894);
                { uint ctx_r13 = ctx.R13;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(ctx_r13);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 4);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 8);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 12);
                // The block cost was charged in full above, so the sequential-access saving for
                // the four-word transfer is subtracted afterwards.
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ctx_r13, 4); }
                ctx.R13 = ctx.R13 + 16u;
                { var target = ctx.R14; NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0); }
                // A popped address equal to _ret is an ordinary return and falls through to the
                // CPSR update. Any other address is dispatched as an indirect jump.
                if ((ctx.R14 & ~1u) != _ret) {
                    // Unsigned range check: subtracting the base wraps addresses below it to large
                    // values, so one compare catches only targets strictly inside this routine
                    // (0x027F5896 to 0x027F589B). Those have no entry point here, so they raise
                    // JumpError.
                    if ((((ctx.R14 & ~1u) - 0x027F5896u) <= 0x5u)) throw JumpError(nameof(static_2_027F5894), 0x027F5898u, ctx.R14);
                    var caller = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, caller, _ret);
                }

                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address, as ARM
                // interworking returns do. A return address ending in 1 selects Thumb and one
                // ending in 0 selects ARM.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R3-R7 and LR and keeps the arguments R0-R2 in R7, R6 and R5, then calls
            /// FUN_027F58F8 with them between a FUN_027F58EC/FUN_027F57F0 pair and a FUN_027F5904
            /// call. FUN_027F58EC and FUN_027F5904 each get the word at offset 788 of the structure
            /// whose address is read from the literal at 0x027F58E8. FUN_027F57F0 gets whatever
            /// FUN_027F58EC left in R0.
            /// </summary>
            public static void FUN_027F58A0(RecompContext ctx)
            {
                NoteEntry(0x027F58A0);
                var _ret = ctx.R14 & ~1u;
                // On re-entry after an unwind, jumps straight to the label after the interrupted
                // call and skips the prologue. Each label equals the return address written to R14
                // before that call, so the saved frame and registers are assumed already in place.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027F58C0u)) goto L_027F58C0;
                    if (TakePendingResume(0x027F58C4u)) goto L_027F58C4;
                    if (TakePendingResume(0x027F58D4u)) goto L_027F58D4;
                    if (TakePendingResume(0x027F58E0u)) goto L_027F58E0;
                }

                // The entry block's cost is charged only after the resume dispatch, so a resumed
                // run is not charged for the prologue again.
                NTRModern.ARM7.Scheduler.Cycles += 52;
            L_027F58A0:
                NoteBlock(ctx, 41900192u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x027F58A0);
                { uint ctx_r13 = ctx.R13 - 24;
                NTRModern.ARM7.Memory.Write32(ctx_r13, ctx.R3);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 4, ctx.R4);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 8, ctx.R5);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 12, ctx.R6);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 16, ctx.R7);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 20, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ctx_r13, 6); }
                ctx.R13 = ctx.R13 - 24u;
                // R4 holds the address of the structure pointer for the whole routine. The pointer
                // itself is loaded through R4 again after the calls rather than kept in a
                // register.
                ctx.R4 = LibRecomp.ARM7.Loads.Word(0x027F58E8u);
                // The arguments move into R7, R6 and R5, which the ARM calling convention keeps
                // across calls, because the calls below may overwrite R0-R3.
                ctx.R7 = ctx.R0;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                ctx.R6 = ctx.R1;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 788);
                ctx.R5 = ctx.R2;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                // R14 is set to the address of the label just past the call, so the callee's
                // return check sees it as its _ret. The same value is pushed for unwinding.
                ctx.R14 = 0x027F58C0u;
                PushActiveCall(0x027F58C0u);
                Funcs.FUN_027F58EC(ctx);
                PopActiveCall();
                // If an unwind is in progress and this frame is not where it resumes, returns at
                // once without running the rest.
                if (IsUnwinding && !TryResumeAt(0x027F58C0u)) return;
 L_027F58C0:
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F58C4u;
                PushActiveCall(0x027F58C4u);
                Funcs.FUN_027F57F0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F58C4u)) return;
 L_027F58C4:
                NTRModern.ARM7.Scheduler.Cycles += 16;
                // Restores the original three arguments for FUN_027F58F8.
                ctx.R0 = ctx.R7;
                ctx.R1 = ctx.R6;
                ctx.R2 = ctx.R5;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F58D4u;
                PushActiveCall(0x027F58D4u);
                Funcs.FUN_027F58F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F58D4u)) return;
 L_027F58D4:
                NTRModern.ARM7.Scheduler.Cycles += 16;
                // Reloads the structure pointer and its offset-788 word, because the previous
                // calls overwrote R0.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 788);
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F58E0u;
                PushActiveCall(0x027F58E0u);
                Funcs.FUN_027F5904(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F58E0u)) return;
 L_027F58E0:
                NTRModern.ARM7.Scheduler.Cycles += 10;
                { uint ctx_r13 = ctx.R13;
                // Pops the entry frame, so R3-R7 also come back with their entry values.
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx_r13);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 4);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 8);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 12);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 16);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 20);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ctx_r13, 6); }
                ctx.R13 = ctx.R13 + 24u;
                { var target = ctx.R14; NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0); }
                if ((ctx.R14 & ~1u) != _ret) {
                    // Targets from 0x027F58A2 through 0x027F58E7 lie inside this routine and raise
                    // JumpError. For example, 0x027F58C0 - 0x027F58A2 = 0x1E, which is at most
                    // 0x45, so it throws.
                    if ((((ctx.R14 & ~1u) - 0x027F58A2u) <= 0x45u)) throw JumpError(nameof(FUN_027F58A0), 0x027F58E4u, ctx.R14);
                    var caller = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, caller, _ret);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Loads a jump target from the literal word at 0x027F58F4 into R12 and jumps there
            /// without changing R14, so the target returns straight to this stub's caller with
            /// R0-R3 untouched. A target equal to the return address is treated as a plain return.
            /// </summary>
            public static void FUN_027F58EC(RecompContext ctx)
            {
                NoteEntry(0x027F58EC);
                var _ret = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 10;
            L_027F58EC:
                NoteBlock(ctx, 41900268u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x027F58EC);
                ctx.R12 = LibRecomp.ARM7.Loads.Word(0x027F58F4u);
                { var target = ctx.R12; NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0); }
                if ((ctx.R12 & ~1u) != _ret) {
                    if ((((ctx.R12 & ~1u) - 0x027F58EEu) <= 0x5u)) throw JumpError(nameof(FUN_027F58EC), 0x027F58F0u, ctx.R12);
                    // The caller passed on is the unchanged R14, not the jump target in R12.
                    var caller = ctx.R14;
                    IndirectJump(ctx, ctx.R12);
                    TailJump(ctx, caller, _ret);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Same stub shape as FUN_027F58EC, with its jump target read from the literal at
            /// 0x027F5900.
            /// </summary>
            public static void FUN_027F58F8(RecompContext ctx)
            {
                NoteEntry(0x027F58F8);
                var _ret = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 10;
            L_027F58F8:
                NoteBlock(ctx, 41900280u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x027F58F8);
                ctx.R12 = LibRecomp.ARM7.Loads.Word(0x027F5900u);
                { var target = ctx.R12; NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0); }
                if ((ctx.R12 & ~1u) != _ret) {
                    if ((((ctx.R12 & ~1u) - 0x027F58FAu) <= 0x5u)) throw JumpError(nameof(FUN_027F58F8), 0x027F58FCu, ctx.R12);
                    var caller = ctx.R14;
                    IndirectJump(ctx, ctx.R12);
                    TailJump(ctx, caller, _ret);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Same stub shape as FUN_027F58EC, with its jump target read from the literal at
            /// 0x027F590C.
            /// </summary>
            public static void FUN_027F5904(RecompContext ctx)
            {
                NoteEntry(0x027F5904);
                var _ret = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 10;
            L_027F5904:
                NoteBlock(ctx, 41900292u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x027F5904);
                ctx.R12 = LibRecomp.ARM7.Loads.Word(0x027F590Cu);
                { var target = ctx.R12; NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0); }
                if ((ctx.R12 & ~1u) != _ret) {
                    if ((((ctx.R12 & ~1u) - 0x027F5906u) <= 0x5u)) throw JumpError(nameof(FUN_027F5904), 0x027F5908u, ctx.R12);
                    var caller = ctx.R14;
                    IndirectJump(ctx, ctx.R12);
                    TailJump(ctx, caller, _ret);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Reads a word back from a stack slot whose address it passed to FUN_027F58F8, and
            /// accepts it only if it lies in 164..470. On acceptance it stores FUN_037F87C8's
            /// result at offset 792 of the structure and, if that result is non-zero, advances it
            /// by 12 and passes it with the value plus 2 to a second FUN_027F58F8 call. Returns 1
            /// in R0 on success, and 0 when the value is out of range or the result is zero.
            /// </summary>
            public static void FUN_027F5910(RecompContext ctx)
            {
                NoteEntry(0x027F5910);
                var _ret = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027F5924u)) goto L_027F5924;
                    if (TakePendingResume(0x027F5928u)) goto L_027F5928;
                    if (TakePendingResume(0x027F5944u)) goto L_027F5944;
                    if (TakePendingResume(0x027F5950u)) goto L_027F5950;
                    if (TakePendingResume(0x027F5968u)) goto L_027F5968;
                    if (TakePendingResume(0x027F5970u)) goto L_027F5970;
                    if (TakePendingResume(0x027F5984u)) goto L_027F5984;
                    if (TakePendingResume(0x027F59B4u)) goto L_027F59B4;
                    if (TakePendingResume(0x027F59B8u)) goto L_027F59B8;
                    if (TakePendingResume(0x027F59CCu)) goto L_027F59CC;
                    if (TakePendingResume(0x027F59D8u)) goto L_027F59D8;
                    if (TakePendingResume(0x027F59DCu)) goto L_027F59DC;
                }

                NTRModern.ARM7.Scheduler.Cycles += 40;
            L_027F5910:
                NoteBlock(ctx, 41900304u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x027F5910);
                { uint ctx_r13 = ctx.R13 - 24;
                NTRModern.ARM7.Memory.Write32(ctx_r13, ctx.R2);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 4, ctx.R3);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 8, ctx.R4);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 12, ctx.R5);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 16, ctx.R6);
                NTRModern.ARM7.Memory.Write32(ctx_r13 + 20, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ctx_r13, 6); }
                ctx.R13 = ctx.R13 - 24u;
                // R5 keeps the address of the structure pointer across every call below.
                ctx.R5 = LibRecomp.ARM7.Loads.Word(0x027F59E4u);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 788);
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F5924u;
                PushActiveCall(0x027F5924u);
                Funcs.FUN_027F58EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F5924u)) return;
 L_027F5924:
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F5928u;
                PushActiveCall(0x027F5928u);
                Funcs.FUN_027F57F0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F5928u)) return;
 L_027F5928:
                NTRModern.ARM7.Scheduler.Cycles += 42;
                // R4 = 0 later serves as the zero return value. R6 = 2 is the second argument here
                // and later the base of the 470 bound.
                ctx.R4 = 0;
                ctx.R6 = 2;
                // The local at [R13] is zeroed and its address passed in R2, with R0 = 44 and R1 =
                // 2. Whatever is in that slot after FUN_027F5904 is what gets range-checked.
                NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R4);
                ctx.R2 = ctx.R13;
                ctx.R1 = ctx.R6;
                ctx.R0 = 44;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F5944u;
                PushActiveCall(0x027F5944u);
                Funcs.FUN_027F58F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F5944u)) return;
 L_027F5944:
                NTRModern.ARM7.Scheduler.Cycles += 16;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 788);
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F5950u;
                PushActiveCall(0x027F5950u);
                Funcs.FUN_027F5904(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F5950u)) return;
 L_027F5950:
                NTRModern.ARM7.Scheduler.Cycles += 14;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13);
                { uint ctx_Rn = ctx.R1, ctx_Rm = 164, result = ctx_Rn - ctx_Rm; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = ctx_Rn >= ctx_Rm; ctx.V = (int)((ctx_Rn ^ ctx_Rm) & (ctx_Rn ^ result)) < 0; }
                // A value below 164 falls out of this if to L_027F5968 and returns 0.
                if (!ctx.C) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                } else {
                    NTRModern.ARM7.Scheduler.Cycles += 12;
                    // Upper bound 2 + 468 = 470. Carry clear or equal means R1 <= 470, which
                    // continues at L_027F5970, so 164..470 inclusive is accepted. For example, 300
                    // passes, while 471 falls through and returns 0.
                    ctx.R0 = ctx.R6 + 468;
                    { uint ctx_Rn = ctx.R1, ctx_Rm = ctx.R0, result = ctx_Rn - ctx_Rm; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = ctx_Rn >= ctx_Rm; ctx.V = (int)((ctx_Rn ^ ctx_Rm) & (ctx_Rn ^ result)) < 0; }
                    if (!ctx.C || ctx.Z) {
                        NTRModern.ARM7.Scheduler.Cycles += 22;
                        goto L_027F5970;
                    }
                }
 L_027F5968:
                NTRModern.ARM7.Scheduler.Cycles += 8;
                // Rejected value: return 0.
                ctx.R0 = 0;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto L_027F59DC;
 L_027F5970:
                NTRModern.ARM7.Scheduler.Cycles += 36;
                // The accepted value plus 2 is written back to the local and stays in R1 as
                // FUN_037F87C8's second argument. R0 points at offset 392 of the structure.
                ctx.R1 = ctx.R1 + 2;
                NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R1);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                ctx.R0 = ctx.R0 + 392;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027F5984u;
                PushActiveCall(0x027F5984u);
                Funcs.FUN_037F87C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F5984u)) return;
 L_027F5984:
                NTRModern.ARM7.Scheduler.Cycles += 48;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                // FUN_037F87C8's result is stored at offset 792 and read back through a fresh load
                // of the structure pointer before testing.
                NTRModern.ARM7.Memory.Write32(ctx.R1 + 792, ctx.R0);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 792);
                { uint ctx_Rn = ctx.R0, ctx_Rm = 0, result = ctx_Rn - ctx_Rm; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = ctx_Rn >= ctx_Rm; ctx.V = (int)((ctx_Rn ^ ctx_Rm) & (ctx_Rn ^ result)) < 0; }
                // A zero result returns 0 (taken from R4) and skips the second call sequence.
                if (ctx.Z) ctx.R0 = ctx.R4;
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto L_027F59DC;
                }
                NTRModern.ARM7.Scheduler.Cycles += 38;
                // A non-zero result is advanced by 12 and stored back at offset 792. For example,
                // 0x1000 becomes 0x100C.
                ctx.R0 = ctx.R0 + 12;
                NTRModern.ARM7.Memory.Write32(ctx.R1 + 792, ctx.R0);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 788);
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F59B4u;
                PushActiveCall(0x027F59B4u);
                // Same FUN_027F58EC/FUN_027F57F0 pair as at entry, again given the offset-788
                // word.
                Funcs.FUN_027F58EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F59B4u)) return;
 L_027F59B4:
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F59B8u;
                PushActiveCall(0x027F59B8u);
                Funcs.FUN_027F57F0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F59B8u)) return;
 L_027F59B8:
                NTRModern.ARM7.Scheduler.Cycles += 26;
                // Second FUN_027F58F8 call: R0 = 0x2A, R1 = the stored value plus 2, and R2 = the
                // adjusted word from offset 792.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R13);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 792);
                ctx.R0 = 0x2A;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F59CCu;
                PushActiveCall(0x027F59CCu);
                Funcs.FUN_027F58F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F59CCu)) return;
 L_027F59CC:
                NTRModern.ARM7.Scheduler.Cycles += 16;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 788);
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F59D8u;
                PushActiveCall(0x027F59D8u);
                Funcs.FUN_027F5904(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F59D8u)) return;
 L_027F59D8:
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // Success value.
                ctx.R0 = 1;
 L_027F59DC:
                NTRModern.ARM7.Scheduler.Cycles += 10;
                { uint ctx_r13 = ctx.R13;
                // Pops the entry frame. R2 comes back as the local word from [R13], not its entry
                // value.
                ctx.R2 = NTRModern.ARM7.Memory.Read32(ctx_r13);
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 4);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 8);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 12);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 16);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 20);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ctx_r13, 6); }
                ctx.R13 = ctx.R13 + 24u;
                { var target = ctx.R14; NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0); }
                if ((ctx.R14 & ~1u) != _ret) {
                    // A popped address equal to one of this routine's labels continues there
                    // instead of leaving.
                    switch (ctx.R14 & ~1u)
                    {
                        case 0x027F5968u: goto L_027F5968;
                        case 0x027F5970u: goto L_027F5970;
                        case 0x027F59DCu: goto L_027F59DC;
                    }
                    // Any other popped address from 0x027F5912 up to but not including 0x027F59E4
                    // raises JumpError.
                    if ((((ctx.R14 & ~1u) - 0x027F5912u) < 0xD2u)) throw JumpError(nameof(FUN_027F5910), 0x027F59E0u, ctx.R14);
                    var caller = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, caller, _ret);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Returns at once with R0 = 0 when R2 is 0, otherwise hands off to static_1_037FC310
            /// and then TailJump. The zero path pops R3 and LR from an 8-byte frame this routine
            /// did not push, so that frame must already be on the stack at entry.
            /// </summary>
            public static void FUN_037FC344(RecompContext ctx)
            {
                NoteEntry(0x037FC344);
                var _ret = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 4;
            L_037FC344:
                NoteBlock(ctx, 58704708u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x037FC344);
                { uint ctx_Rn = ctx.R2, ctx_Rm = 0, result = ctx_Rn - ctx_Rm; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = ctx_Rn >= ctx_Rm; ctx.V = (int)((ctx_Rn ^ ctx_Rm) & (ctx_Rn ^ result)) < 0; }
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    // R2 is 0 on this path, so R0 becomes 0.
                    ctx.R0 = ctx.R2;
                    { uint ctx_r13 = ctx.R13;
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx_r13);
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 4);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ctx_r13, 2); }
                    ctx.R13 = ctx.R13 + 8u;
                    { var target = ctx.R14; NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0); }
                    if ((ctx.R14 & ~1u) != _ret) {
                        // Targets from 0x037FC346 through 0x037FC357 lie inside this code and
                        // raise JumpError.
                        if ((((ctx.R14 & ~1u) - 0x037FC346u) <= 0x11u)) throw JumpError(nameof(FUN_037FC344), 0x037FC354u, ctx.R14);
                        var caller = ctx.R14;
                        IndirectJump(ctx, ctx.R14);
                        TailJump(ctx, caller, _ret);
                    }

                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // R14 is captured before the call, so TailJump gets the return address as it stood
                // when this path began.
                var return_37FC34C = ctx.R14;
                Funcs.static_1_037FC310(ctx);
                TailJump(ctx, return_37FC34C, _ret);
            }

            /// <summary>
            /// Returns R2 in R0 after popping R3 and LR from an 8-byte frame it did not push. This
            /// is the same epilogue as the zero path of FUN_037FC344.
            /// </summary>
            public static void static_1_037FC34C(RecompContext ctx)
            {
                NoteEntry(0x037FC34C);
                var _ret = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 8;
            L_037FC34C:
                NoteBlock(ctx, 58704716u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x037FC34C);
                ctx.R0 = ctx.R2;
                { uint ctx_r13 = ctx.R13;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx_r13);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(ctx_r13 + 4);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ctx_r13, 2); }
                ctx.R13 = ctx.R13 + 8u;
                { var target = ctx.R14; NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0); }
                if ((ctx.R14 & ~1u) != _ret) {
                    // Targets from 0x037FC34E through 0x037FC357 lie inside this code and raise
                    // JumpError.
                    if ((((ctx.R14 & ~1u) - 0x037FC34Eu) <= 0x9u)) throw JumpError(nameof(static_1_037FC34C), 0x037FC354u, ctx.R14);
                    var caller = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, caller, _ret);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
