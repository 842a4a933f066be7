/*
 * Runs three ARM9 Thumb routines at fixed guest addresses against a shared RecompContext, keeping
 * registers, flags, guest memory and the scheduler's cycle count in step with what the guest code
 * does. Each routine follows the same frame: note entry, jump to a pending resume label if one
 * matches, charge cycles and service due events, push registers, do its work through calls to
 * other routines, then pop and return. Every call is bracketed by PushActiveCall/PopActiveCall,
 * and when unwinding cannot resume at that call's return point the routine returns at once. On
 * exit the popped return address is compared with the caller's R14 to choose between a plain
 * return and an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Copies the argument in R0 into R4, calls FUN_020C4FE8, and returns in R0 whatever R4
            /// holds after that call. With R4 callee-saved, that is the entry R0.
            /// </summary>
            public static void FUN_020C7418(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C7418u);
                // The caller's return address with the Thumb bit cleared. At exit the popped
                // return address is compared against it to tell a normal return from a diverted
                // one.
                uint __nUsrEnd = ctx.R14 & ~1u;
                // A pending resume at 0x020C7420, the point just after the call, skips the push
                // and the call. Execution then goes straight to the epilogue, which pops the frame
                // already on the guest stack.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020C7420u)) {
                    // Fetch cycles are charged before the event check, so an event that falls due
                    // within this block runs before any guest memory is touched.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7400u, 4, true);
                    Recomp.NoteBlock(ctx, 0x020C7418u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C7418u);
                    // Pushes R4 then R14. R4 goes to SP-8 and R14 to SP-4, and only then is SP
                    // lowered by 8. The pop below reads them back in the same order.
                    uint __nBase = ctx.R13;
                    uint __nAddr = __nBase - 8u;
                    Memory.Write32(__nAddr + 0u, ctx.R4);
                    Memory.Write32(__nAddr + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__nAddr, 2, true);
                    ctx.R13 = __nBase - 8u;
                    // Moves R0 into R4 as an add of zero. Because x+0 equals x, C and V always
                    // come out false. N and Z follow the value: for example, 0x80000000 gives N=1
                    // and Z=0.
                    uint __l0 = ctx.R0;
                    uint __r0 = 0u;
                    uint __a0 = __l0 + __r0;
                    ctx.N = (int)__a0 < 0; ctx.Z = __a0 == 0;
                    ctx.C = __a0 < __l0;
                    ctx.V = (int)((__l0 ^ __a0) & (__r0 ^ __a0)) < 0;
                    ctx.R4 = __a0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8u, true);
                    // The return point is stored with bit 0 set so the callee comes back in Thumb
                    // state.
                    ctx.R14 = 0x020C7421u;
                    Recomp.PushActiveCall(0x020C7420u);
                    FUN_020C4FE8(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, control stays here only if 0x020C7420 is the resume target.
                    // Otherwise the routine returns, leaving the frame on the guest stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7420u)) return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7420u, 2, true);
                uint __l1 = ctx.R4;
                uint __r1 = 0u;
                uint __a1 = __l1 + __r1;
                ctx.N = (int)__a1 < 0; ctx.Z = __a1 == 0;
                ctx.C = __a1 < __l1;
                ctx.V = (int)((__l1 ^ __a1) & (__r1 ^ __a1)) < 0;
                // R4 is copied back into R0 as the return value, with flags set the same way as on
                // entry.
                ctx.R0 = __a1;
                // Pops R4 and the return address from the frame pushed at entry and raises SP by
                // 8. The return address stays in a local until the checks below decide where it
                // goes.
                uint __nBase0 = ctx.R13;
                uint __nAddr0 = __nBase0;
                ctx.R4 = Memory.Read32(__nAddr0 + 0u);
                var __n4 = Memory.Read32(__nAddr0 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__nAddr0, 2, false);
                ctx.R13 = __nBase0 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)__n4, ( __n4 & 1u) != 0);
                // The Thumb bit is ignored in the comparison. A return to exactly the caller's
                // address falls through to the CPSR update and ends the method normally.
                if ((__n4 & ~1u) != __nUsrEnd) {
                    // Unsigned wrap limits the error to targets from 0x020C741A to 0x020C7423,
                    // which lie inside this routine. For example, 0x020C7400 - 0x020C741A wraps to
                    // a huge value and passes. 0x020C741E gives 4 and throws.
                    if ((__n4 & ~1u) - 0x020C741Au <= 9u) {
                        throw Recomp.JumpError("FUN_020C7418", 0x020C7422u, __n4);
                    }
                    // R14 is read before IndirectJump runs, and TailJump gets that value along
                    // with the caller's return address.
                    uint __retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)__n4);
                    Recomp.TailJump(ctx, __retAddr, __nUsrEnd);
                }
                // Sets the Thumb bit (bit 5) from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__n4 & 1u) << 5), 0xFFu);
            }

            /// <summary>
            /// Same frame as FUN_020C7418, but with two calls in a row. It saves R0 in R4, calls
            /// FUN_020C4FE8, passes R4 as R0 to FUN_0205799C, and returns R4 in R0.
            /// </summary>
            public static void FUN_020C7424(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C7424u);
                uint __nUsrEnd = ctx.R14 & ~1u;
                // Each call has its own resume label, so a resume after the second call skips both
                // calls.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020C742Cu)) goto L_020c742c;
                    if (Recomp.TakePendingResume(0x020C7432u)) goto L_020c7432;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7420u, 4, true);
                Recomp.NoteBlock(ctx, 0x020C7424u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C7424u);
                uint __nBase = ctx.R13;
                uint __nAddr = __nBase - 8u;
                Memory.Write32(__nAddr + 0u, ctx.R4);
                Memory.Write32(__nAddr + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__nAddr, 2, true);
                ctx.R13 = __nBase - 8u;
                uint __l2 = ctx.R0;
                uint __r2 = 0u;
                uint __a2 = __l2 + __r2;
                ctx.N = (int)__a2 < 0; ctx.Z = __a2 == 0;
                ctx.C = __a2 < __l2;
                ctx.V = (int)((__l2 ^ __a2) & (__r2 ^ __a2)) < 0;
                // R4 keeps the argument across both calls. It is the value handed to the second
                // callee and returned.
                ctx.R4 = __a2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8u, true);
                ctx.R14 = 0x020C742Du;
                Recomp.PushActiveCall(0x020C742Cu);
                FUN_020C4FE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C742Cu)) return;
// Resume point after the first call. R4 is read from the context here, so a resumed run uses
// whatever R4 holds at that moment.
L_020c742c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7420u, 3, true);
                uint __l3 = ctx.R4;
                uint __r3 = 0u;
                uint __a3 = __l3 + __r3;
                ctx.N = (int)__a3 < 0; ctx.Z = __a3 == 0;
                ctx.C = __a3 < __l3;
                ctx.V = (int)((__l3 ^ __a3) & (__r3 ^ __a3)) < 0;
                // R0 is loaded from R4 again, since the first callee's result in R0 is not used.
                ctx.R0 = __a3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x020C7433u;
                Recomp.PushActiveCall(0x020C7432u);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7432u)) return;
// Resume point after the second call. Its result in R0 is overwritten with R4 before the return.
L_020c7432:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7420u, 2, true);
                uint __l4 = ctx.R4;
                uint __r4 = 0u;
                uint __a4 = __l4 + __r4;
                ctx.N = (int)__a4 < 0; ctx.Z = __a4 == 0;
                ctx.C = __a4 < __l4;
                ctx.V = (int)((__l4 ^ __a4) & (__r4 ^ __a4)) < 0;
                ctx.R0 = __a4;
                uint __nBase0 = ctx.R13;
                uint __nAddr0 = __nBase0;
                ctx.R4 = Memory.Read32(__nAddr0 + 0u);
                var __n5 = Memory.Read32(__nAddr0 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__nAddr0, 2, false);
                ctx.R13 = __nBase0 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)__n5, ( __n5 & 1u) != 0);
                if ((__n5 & ~1u) != __nUsrEnd) {
                    // Throws for targets from 0x020C7426 to 0x020C7435, the span of this routine's
                    // body. Any other mismatched target goes through IndirectJump.
                    if ((__n5 & ~1u) - 0x020C7426u <= 15u) {
                        throw Recomp.JumpError("FUN_020C7424", 0x020C7434u, __n5);
                    }
                    uint __retAddr0 = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)__n5);
                    Recomp.TailJump(ctx, __retAddr0, __nUsrEnd);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__n5 & 1u) << 5), 0xFFu);
            }

            /// <summary>
            /// Works on an object passed in R0 and kept in R5. If the word at +0x84 is non-zero, it
            /// passes the pointer at +0x68 to FUN_020936EC, clears that pointer, sets the byte at
            /// +0x64 to 1 and returns 0. Otherwise it calls FUN_020C4A70 and returns 1 when that
            /// result is zero. For a non-zero result it may loop over a zero-terminated byte list
            /// at 0x021A756C, then does the same clear-and-flag exit, returning 0.
            /// </summary>
            public static void FUN_020C7438(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C7438u);
                uint __nUsrEnd = ctx.R14 & ~1u;
                // Twelve resume points: each return point after a call, plus the targets of the
                // internal branches and of the return-address dispatch below.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020C744Cu)) goto L_020c744c;
                    if (Recomp.TakePendingResume(0x020C7458u)) goto L_020c7458;
                    if (Recomp.TakePendingResume(0x020C745Cu)) goto L_020c745c;
                    if (Recomp.TakePendingResume(0x020C7478u)) goto L_020c7478;
                    if (Recomp.TakePendingResume(0x020C747Eu)) goto L_020c747e;
                    if (Recomp.TakePendingResume(0x020C748Au)) goto L_020c748a;
                    if (Recomp.TakePendingResume(0x020C7496u)) goto L_020c7496;
                    if (Recomp.TakePendingResume(0x020C749Cu)) goto L_020c749c;
                    if (Recomp.TakePendingResume(0x020C749Eu)) goto L_020c749e;
                    if (Recomp.TakePendingResume(0x020C74A4u)) goto L_020c74a4;
                    if (Recomp.TakePendingResume(0x020C74AAu)) goto L_020c74aa;
                    if (Recomp.TakePendingResume(0x020C74B6u)) goto L_020c74b6;
                }
                // The frame and entry block span two fetch regions, so both are charged before the
                // event check.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7420u, 4, true) + CPUTiming.FetchCycles(0x020C7440u, 3, true);
                Recomp.NoteBlock(ctx, 0x020C7438u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C7438u);
                // Pushes R3 through R7 and R14, 24 bytes, with R3 at the lowest address. The three
                // exits below pop the same six words in the same order.
                uint __nBase = ctx.R13;
                uint __nAddr = __nBase - 24u;
                Memory.Write32(__nAddr + 0u, ctx.R3);
                Memory.Write32(__nAddr + 4u, ctx.R4);
                Memory.Write32(__nAddr + 8u, ctx.R5);
                Memory.Write32(__nAddr + 12u, ctx.R6);
                Memory.Write32(__nAddr + 16u, ctx.R7);
                Memory.Write32(__nAddr + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__nAddr, 6, true);
                ctx.R13 = __nBase - 24u;
                // R5 holds the object pointer for the rest of the routine. R0 is left untouched,
                // so the 0x020C7458 path still sees the entry argument.
                ctx.R5 = ctx.R0;
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 0x00000084u;
                ctx.R1 = Loads.Word(ctx.R1);
                uint __l5 = ctx.R1;
                uint __r5 = 0u;
                uint __d0 = __l5 - __r5;
                ctx.N = (int)__d0 < 0; ctx.Z = __d0 == 0;
                ctx.C = __l5 >= __r5;
                ctx.V = (int)((__l5 ^ __r5) & (__l5 ^ __d0)) < 0;
                // A zero word at +0x84 skips the first cleanup and goes to the FUN_020C4A70 check.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7458u, true);
                    goto L_020c7458;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7440u, 3, true);
                // The pointer stored at +0x68 is the argument to FUN_020936EC, before the field is
                // cleared.
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000068u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ECu, true);
                ctx.R14 = 0x020C744Du;
                Recomp.PushActiveCall(0x020C744Cu);
                FUN_020936EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C744Cu)) return;
L_020c744c:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7440u, 6, true);
                // R0 is zeroed both to clear the +0x68 field and as this path's return value,
                // since nothing changes it before the pop.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R5 + 0x00000068u, ctx.R0);
                ctx.R1 = 1u;
                // R5 is advanced by 0x64 so the byte store lands at object+0x64. The flags from
                // this add are not read before the pop, and R5 is restored by the pop.
                uint __Rn_0 = ctx.R5;
                uint __Operand2_0 = 0x00000064u;
                uint __add_result_0 = __Rn_0 + __Operand2_0;
                ctx.N = (int)__add_result_0 < 0; ctx.Z = __add_result_0 == 0;
                ctx.C = __add_result_0 < __Rn_0;
                ctx.V = (int)((__Rn_0 ^ __add_result_0) & (__Operand2_0 ^ __add_result_0)) < 0;
                ctx.R5 = __add_result_0;
                Memory.Write8(ctx.R5, (byte)ctx.R1);
                // Pops the six saved words and raises SP by 24.
                uint __nBase0 = ctx.R13;
                uint __nAddr0 = __nBase0;
                ctx.R3 = Memory.Read32(__nAddr0 + 0u);
                ctx.R4 = Memory.Read32(__nAddr0 + 4u);
                ctx.R5 = Memory.Read32(__nAddr0 + 8u);
                ctx.R6 = Memory.Read32(__nAddr0 + 12u);
                ctx.R7 = Memory.Read32(__nAddr0 + 16u);
                var __n6 = Memory.Read32(__nAddr0 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__nAddr0, 6, false);
                ctx.R13 = __nBase0 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)__n6, ( __n6 & 1u) != 0);
                if ((__n6 & ~1u) != __nUsrEnd) {
                    // A popped address that matches one of this routine's labels continues at that
                    // label inside the method, not through an indirect jump.
                    switch ((__n6 & ~1u)) {
                    case 0x020C7458u:
                        goto L_020c7458;
                    case 0x020C747Eu:
                        goto L_020c747e;
                    case 0x020C749Cu:
                        goto L_020c749c;
                    case 0x020C749Eu:
                        goto L_020c749e;
                    case 0x020C74A4u:
                        goto L_020c74a4;
                    case 0x020C74B6u:
                        goto L_020c74b6;
                    default:
                        // Other targets from 0x020C743A to 0x020C74BF, inside the routine but not
                        // on a label, throw. Targets outside that span are handed to IndirectJump.
                        if ((__n6 & ~1u) - 0x020C743Au <= 133u) {
                            throw Recomp.JumpError("FUN_020C7438", 0x020C7456u, __n6);
                        }
                        break;
                    }
                    uint __retAddr0 = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)__n6);
                    Recomp.TailJump(ctx, __retAddr0, __nUsrEnd);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__n6 & 1u) << 5), 0xFFu);
                return;
// R0 here is still the entry argument, so FUN_020C4A70 receives the object pointer.
L_020c7458:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7440u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4A70u, true);
                ctx.R14 = 0x020C745Du;
                Recomp.PushActiveCall(0x020C745Cu);
                FUN_020C4A70(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C745Cu)) return;
L_020c745c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7440u, 2, true);
                // A zero result from FUN_020C4A70 goes to 0x020C74B6, which returns 1.
                uint __l6 = ctx.R0;
                uint __r6 = 0u;
                uint __d1 = __l6 - __r6;
                ctx.Z = __d1 == 0;
                ctx.C = __l6 >= __r6;
                ctx.V = (int)((__l6 ^ __r6) & (__l6 ^ __d1)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C74B6u, true);
                    goto L_020c74b6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7460u, 5, true);
                // A non-zero word at +0x80 skips the list loop and goes straight to the cleanup at
                // 0x020C74A4.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x00000080u;
                ctx.R0 = Loads.Word(ctx.R0);
                uint __l7 = ctx.R0;
                uint __r7 = 0u;
                uint __d2 = __l7 - __r7;
                ctx.N = (int)__d2 < 0; ctx.Z = __d2 == 0;
                ctx.C = __l7 >= __r7;
                ctx.V = (int)((__l7 ^ __r7) & (__l7 ^ __d2)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C74A4u, true);
                    goto L_020c74a4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7460u, 7, true);
                // FUN_02098F24 gets the +0x68 pointer with R1 to R3 zeroed. R4 is also zeroed here
                // and serves as the loop index afterward.
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000068u);
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                ctx.R3 = 0u;
                uint __set_0 = 0u;
                ctx.N = (int)__set_0 < 0; ctx.Z = __set_0 == 0;
                ctx.R4 = __set_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098F24u, true);
                ctx.R14 = 0x020C7479u;
                Recomp.PushActiveCall(0x020C7478u);
                FUN_02098F24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7478u)) return;
L_020c7478:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7460u, 3, true);
                // R7 takes R4 after the call, and the loop passes it to FUN_02092380. R6 gets the
                // list base, which is read from the literal word at 0x020C74BC, hence the
                // ReadWordCycles charge.
                ctx.R7 = ctx.R4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C74BCu);
                ctx.R6 = 0x021A756Cu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C749Eu, true);
                goto L_020c749e;
// Loop body. Events are serviced here on each pass, so a long list does not hold back due events.
L_020c747e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7460u, 1, true) + CPUTiming.FetchCycles(0x020C7480u, 5, true);
                Recomp.NoteBlock(ctx, 0x020C747Eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C747Eu);
                // Stores the current list byte from R1 at offset 7 of the object the +0x68 pointer
                // refers to, then reads it back as R0 for FUN_02098988.
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000068u);
                Memory.Write8(ctx.R0 + 7u, (byte)ctx.R1);
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000068u);
                ctx.R0 = Memory.Read8(ctx.R0 + 7u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
                ctx.R14 = 0x020C748Bu;
                Recomp.PushActiveCall(0x020C748Au);
                FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C748Au)) return;
L_020c748a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7480u, 2, true);
                uint __l8 = ctx.R0;
                // Only Z is set. A zero result skips the two calls below and just advances the
                // index.
                ctx.Z = __l8 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C749Cu, true);
                    goto L_020c749c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7480u, 4, true);
                // FUN_02092380 gets R7 in R0 and the +0x68 pointer in R1.
                ctx.R1 = Loads.Word(ctx.R5 + 0x00000068u);
                uint __l9 = ctx.R7;
                uint __r8 = 0u;
                uint __a5 = __l9 + __r8;
                ctx.N = (int)__a5 < 0; ctx.Z = __a5 == 0;
                ctx.C = __a5 < __l9;
                ctx.V = (int)((__l9 ^ __a5) & (__r8 ^ __a5)) < 0;
                ctx.R0 = __a5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02092380u, true);
                ctx.R14 = 0x020C7497u;
                Recomp.PushActiveCall(0x020C7496u);
                FUN_02092380(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7496u)) return;
L_020c7496:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7480u, 3, true);
                // The +0x68 pointer is reloaded from the object, not kept from the earlier load,
                // before the call to FUN_020A2284.
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000068u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2284u, true);
                ctx.R14 = 0x020C749Du;
                Recomp.PushActiveCall(0x020C749Cu);
                FUN_020A2284(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C749Cu)) return;
L_020c749c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7480u, 1, true);
                // Advances the index into the byte list.
                ctx.R4 = ctx.R4 + 0x00000001u;
L_020c749e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7480u, 1, true) + CPUTiming.FetchCycles(0x020C74A0u, 2, true);
                // The loop test reads the byte at R6+R4 and runs the body while it is non-zero.
                // For example, with list bytes 5, 9, 0 the body runs for R4=0 and R4=1, then falls
                // through with R4=2.
                ctx.R1 = Memory.Read8(ctx.R6 + ctx.R4);
                uint __l10 = ctx.R1;
                uint __r9 = 0u;
                uint __d3 = __l10 - __r9;
                ctx.N = (int)__d3 < 0; ctx.Z = __d3 == 0;
                ctx.C = __l10 >= __r9;
                ctx.V = (int)((__l10 ^ __r9) & (__l10 ^ __d3)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C747Eu, true);
                    goto L_020c747e;
                }
// Cleanup after the loop, and the target for a non-zero +0x80 word. It repeats the first path's
// release of +0x68 and sets the byte at +0x64.
L_020c74a4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C74A0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000068u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ECu, true);
                ctx.R14 = 0x020C74ABu;
                Recomp.PushActiveCall(0x020C74AAu);
                FUN_020936EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C74AAu)) return;
L_020c74aa:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C74A0u, 6, true);
                // R0 is zeroed both to clear +0x68 and to return 0.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R5 + 0x00000068u, ctx.R0);
                ctx.R1 = 1u;
                uint __Rn_1 = ctx.R5;
                uint __Operand2_1 = 0x00000064u;
                uint __add_result_1 = __Rn_1 + __Operand2_1;
                ctx.N = (int)__add_result_1 < 0; ctx.Z = __add_result_1 == 0;
                ctx.C = __add_result_1 < __Rn_1;
                ctx.V = (int)((__Rn_1 ^ __add_result_1) & (__Operand2_1 ^ __add_result_1)) < 0;
                ctx.R5 = __add_result_1;
                Memory.Write8(ctx.R5, (byte)ctx.R1);
                uint __nBase1 = ctx.R13;
                uint __nAddr1 = __nBase1;
                ctx.R3 = Memory.Read32(__nAddr1 + 0u);
                ctx.R4 = Memory.Read32(__nAddr1 + 4u);
                ctx.R5 = Memory.Read32(__nAddr1 + 8u);
                ctx.R6 = Memory.Read32(__nAddr1 + 12u);
                ctx.R7 = Memory.Read32(__nAddr1 + 16u);
                var __n7 = Memory.Read32(__nAddr1 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__nAddr1, 6, false);
                ctx.R13 = __nBase1 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)__n7, ( __n7 & 1u) != 0);
                // Same return-address dispatch as the first exit, with its own error address.
                if ((__n7 & ~1u) != __nUsrEnd) {
                    switch ((__n7 & ~1u)) {
                    case 0x020C7458u:
                        goto L_020c7458;
                    case 0x020C747Eu:
                        goto L_020c747e;
                    case 0x020C749Cu:
                        goto L_020c749c;
                    case 0x020C749Eu:
                        goto L_020c749e;
                    case 0x020C74A4u:
                        goto L_020c74a4;
                    case 0x020C74B6u:
                        goto L_020c74b6;
                    default:
                        if ((__n7 & ~1u) - 0x020C743Au <= 133u) {
                            throw Recomp.JumpError("FUN_020C7438", 0x020C74B4u, __n7);
                        }
                        break;
                    }
                    uint __retAddr1 = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)__n7);
                    Recomp.TailJump(ctx, __retAddr1, __nUsrEnd);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__n7 & 1u) << 5), 0xFFu);
                return;
L_020c74b6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C74A0u, 2, true);
                // Returns 1 through the same six-word pop. This path is reached only when
                // FUN_020C4A70 returned zero.
                uint __set_1 = 1u;
                ctx.N = (int)__set_1 < 0; ctx.Z = __set_1 == 0;
                ctx.R0 = __set_1;
                uint __nBase2 = ctx.R13;
                uint __nAddr2 = __nBase2;
                ctx.R3 = Memory.Read32(__nAddr2 + 0u);
                ctx.R4 = Memory.Read32(__nAddr2 + 4u);
                ctx.R5 = Memory.Read32(__nAddr2 + 8u);
                ctx.R6 = Memory.Read32(__nAddr2 + 12u);
                ctx.R7 = Memory.Read32(__nAddr2 + 16u);
                var __n8 = Memory.Read32(__nAddr2 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__nAddr2, 6, false);
                ctx.R13 = __nBase2 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)__n8, ( __n8 & 1u) != 0);
                // Same return-address dispatch as the other two exits.
                if ((__n8 & ~1u) != __nUsrEnd) {
                    switch ((__n8 & ~1u)) {
                    case 0x020C7458u:
                        goto L_020c7458;
                    case 0x020C747Eu:
                        goto L_020c747e;
                    case 0x020C749Cu:
                        goto L_020c749c;
                    case 0x020C749Eu:
                        goto L_020c749e;
                    case 0x020C74A4u:
                        goto L_020c74a4;
                    case 0x020C74B6u:
                        goto L_020c74b6;
                    default:
                        if ((__n8 & ~1u) - 0x020C743Au <= 133u) {
                            throw Recomp.JumpError("FUN_020C7438", 0x020C74B8u, __n8);
                        }
                        break;
                    }
                    uint __retAddr2 = ctx.R14;
                    Recomp.IndirectJump(ctx, (uint)__n8);
                    Recomp.TailJump(ctx, __retAddr2, __nUsrEnd);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__n8 & 1u) << 5), 0xFFu);
            }
        }
    }
}
