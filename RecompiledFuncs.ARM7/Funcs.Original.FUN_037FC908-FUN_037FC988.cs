/*
 * Translated ARM7 routines that walk and update chains of records in emulated memory. Each method
 * replays a run of guest instructions against the shared RecompContext registers and flags,
 * charges NTRModern.ARM7.Scheduler.Cycles, and services due events once a block's cost is added.
 * FUN_037FC908 and static_1_037FC8DC form a loop: while the word at R6 is nonzero, the record it
 * names is rewritten and control re-enters FUN_037FC908 as a nested call. FUN_037FC96C and
 * static_1_037FC968 search a chain linked through offset 0x4C for a record whose word at 0x48
 * equals 1, and FUN_037FC988 with static_1_037FC9AC start a similar walk. Around outside calls, a
 * pending resume naming a return address makes a method skip straight to the code after that call.
 */
namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// Loop body for FUN_037FC908, entered with R2 holding the nonzero word just read from R6.
        /// The word at R2+0x64 replaces the word at R6. If that new value is nonzero, R4 goes into
        /// its +0x60 field; if it is zero, R4 goes into R6+4 and R2+0x5C instead. Then R0 and R4
        /// are written into R2's fields at 0x48, 0x5C, 0x64 and 0x60, and control continues at
        /// FUN_037FC908 to test R6 again.
        /// </summary>
        public static void static_1_037FC8DC(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC8DC);
            // A pending resume at 0x037FC8F8 is consumed here, and the conditional stores are
            // skipped so execution goes straight to the four trailing stores.
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x037FC8F8)) {
                NTRModern.ARM7.Scheduler.Cycles += 0x02;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC8DC);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC8DC);
                }
                // Z is the flag left by the caller's compare. FUN_037FC908 only branches here with
                // Z clear, so from that path the else branch runs and the skip costs only its 4
                // cycles.
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 0x04;
                } else {
                    NTRModern.ARM7.Scheduler.Cycles += 0x0E;
                    // 037FC8e0 ldr r1, [r2, #0x64]
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R2 + 100);
                    // 037FC8e4 str r1, [r6]
                    NTRModern.ARM7.Memory.Write32(ctx.R6, ctx.R1);
                    // 037FC8e8 cmp r1, #0x0
                    {
                        // Flags follow ARM's CMP as a subtraction, so C means no borrow. For R1 =
                        // 0: result 0, so Z=1, C=1 (0 >= 0), N=0, V=0. For R1 = 0x80000000: Z=0,
                        // N=1, C=1, V=0 because the operands share a sign with the result.
                        var _subA = ctx.R1;
                        var _subB = 0x00000000u;
                        var _subR = _subA - _subB;
                        ctx.N = (int)_subR < 0;
                        ctx.Z = _subR == 0;
                        ctx.C = _subA >= _subB;
                        ctx.V = (int)((_subA ^ _subB) & (_subA ^ _subR)) < 0;
                    }
                    // 037FC8ec strne r4, [r1, #0x60]
                    if (!ctx.Z) {
                        // Only one of the two paths stores R4: into the new value's +0x60 field
                        // when it is nonzero, or into R6+4 and R2+0x5C when it is zero. The Z
                        // tests must follow the compare directly because no instruction between
                        // them changes the flags.
                        NTRModern.ARM7.Memory.Write32(ctx.R1 + 96, ctx.R4);
                    }
                    // 037FC8f0 streq r4, [r6, #0x4]
                    if (ctx.Z) {
                        NTRModern.ARM7.Memory.Write32(ctx.R6 + 4, ctx.R4);
                    }
                    // 037FC8f4 streq r4, [r2, #0x5c]
                    if (ctx.Z) {
                        NTRModern.ARM7.Memory.Write32(ctx.R2 + 92, ctx.R4);
                    }
                }
            }
            // Reached both after the conditional block and on a resume at 0x037FC8F8. R2 still
            // names the record read from R6 before the word at R6 was replaced, so these stores
            // change that record and not the new value.
            NTRModern.ARM7.Scheduler.Cycles += 0x08;
            // 037FC8f8 str r0, [r2, #0x48]
            NTRModern.ARM7.Memory.Write32(ctx.R2 + 72, ctx.R0);
            // 037FC8fc str r4, [r2, #0x5c]
            NTRModern.ARM7.Memory.Write32(ctx.R2 + 92, ctx.R4);
            // 037FC900 str r4, [r2, #0x64]
            NTRModern.ARM7.Memory.Write32(ctx.R2 + 100, ctx.R4);
            // 037FC904 str r4, [r2, #0x60]
            NTRModern.ARM7.Memory.Write32(ctx.R2 + 96, ctx.R4);
            // Each pass of the loop nests one more C# call. FUN_037FC908 calls here and this calls
            // FUN_037FC908 back, so the stack depth grows with the number of records handled
            // before the word at R6 reads zero.
            Funcs.FUN_037FC908(ctx);
        }
        /// <summary>
        /// Repeats until the word at R6 is zero, handing each nonzero value to static_1_037FC8DC.
        /// It then stores R4 into both words at R6 and R6+4, calls FUN_037FC430, and calls
        /// FUN_037FE598 with R5 as R0. Finally it pops R4, R5, R6 and R14 from the stack and
        /// returns through R14.
        /// </summary>
        public static void FUN_037FC908(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC908);
            // Return address the caller put in R14, with the Thumb bit cleared. At the final bx
            // r14, a target equal to this means a plain C# return; any other target is dispatched
            // instead.
            var __exec_begin = ctx.R14 & ~1u;
            var __resume_at = 0u;
            // At most one resume point is consumed, tried in address order. __resume_at stays 0
            // for a normal entry, and the checks below use it to skip every block up to the
            // matching call.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FC920)) __resume_at = 0x037FC920u;
                else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FC928)) __resume_at = 0x037FC928u;
            }
            if (__resume_at == 0u) {
                NTRModern.ARM7.Scheduler.Cycles += 0x08;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC908);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC908);
                }
                // 037fc908 ldr r2, [r6]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R6);
                // 037fc90c cmp r2, #0x0
                {
                    var _subA = ctx.R2;
                    var _subB = 0x00000000u;
                    var _subR = _subA - _subB;
                    ctx.N = (int)_subR < 0;
                    ctx.Z = _subR == 0;
                    ctx.C = _subA >= _subB;
                    ctx.V = (int)((_subA ^ _subB) & (_subA ^ _subR)) < 0;
                }
                // 037fc910 bne #0x37fc8dc
                if (!ctx.Z) {
                    // Taken branch into the loop body. The saved R14 and __exec_begin go to
                    // TailJump once the nested chain has returned, so the result of the whole
                    // chain is settled there and this method then stops.
                    NTRModern.ARM7.Scheduler.Cycles += 0x04;
                    var __tail_return = ctx.R14;
                    Funcs.static_1_037FC8DC(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin);
                    return;
                }
                // Reached only when the word read from R6 is zero, so the loop has nothing left
                // and both words of the pair at R6 get R4.
                NTRModern.ARM7.Scheduler.Cycles += 0x06;
                // 037fc914 str r4, [r6, #0x4]
                NTRModern.ARM7.Memory.Write32(ctx.R6 + 4, ctx.R4);
                // 037fc918 str r4, [r6]
                NTRModern.ARM7.Memory.Write32(ctx.R6, ctx.R4);
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                // R14 gets the guest return address the bl would set, and PushActiveCall records
                // it so an unwind can later resume here. PushActiveCall and PopActiveCall must
                // stay paired around the call.
                ctx.R14 = 0x037FC920;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FC920);
                Funcs.FUN_037FC430(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // When the callee started an unwind, TryResumeAt decides whether it stops at this
                // return address. On false the method returns at once, leaving the frame and
                // registers as they are.
                if (LibRecomp.ARM7.Recomp.IsUnwinding) {
                    if (!LibRecomp.ARM7.Recomp.TryResumeAt(0x037FC920)) return;
                }
            }
            // This runs on a normal pass and on a resume at 0x037FC920. Only a resume at
            // 0x037FC928 skips it, since that point lies after the FUN_037FE598 call.
            if (__resume_at != 0x037FC928u) {
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                // 037fc920 mov r0, r5
                ctx.R0 = ctx.R5;
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                ctx.R14 = 0x037FC928;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FC928);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) {
                    if (!LibRecomp.ARM7.Recomp.TryResumeAt(0x037FC928)) return;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 0x06;
            // Restores R4, R5, R6 and R14 from four consecutive words at R13, lowest address
            // first, then moves R13 up by 16. This matches a frame stored in that order and size.
            uint __fr_sp = ctx.R13;
            uint __fr_addr = __fr_sp;
            ctx.R4 = NTRModern.ARM7.Memory.Read32(__fr_addr);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(__fr_addr + 4u);
            ctx.R6 = NTRModern.ARM7.Memory.Read32(__fr_addr + 8u);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(__fr_addr + 12u);
            // The 4-word transfer is charged in the block's fixed cycle count, then reduced by the
            // sequential-access saving that CPUTiming reports for that address.
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(__fr_addr, 4);
            ctx.R13 = __fr_sp + 16;
            // 037FC92C bx r14
            {
                uint __jt_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__jt_target, (__jt_target & 1u) != 0);
                // A return to anywhere other than the entry's caller cannot be an ordinary C#
                // return. If it lands inside this method's own range, JumpError is thrown;
                // otherwise IndirectJump runs the target and TailJump settles the original return.
                if ((__jt_target & ~1u) != __exec_begin) {
                    // Range is from just past the entry up to the end of the routine. For example,
                    // a target of 0x037FC920 throws, while 0x037FC908 itself or 0x037FC930 does
                    // not.
                    if ((__jt_target & ~1u) >= 0x037FC90Au && (__jt_target & ~1u) < 0x037FC930u) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FC908", 0x037FC92C, __jt_target);
                    }
                    var __tail_return = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, __jt_target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address. A target
                // of 0x037FC001 leaves Thumb on and 0x037FC000 leaves it off, matching how bx
                // selects the instruction set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Separate entry at 0x037FC920 covering the tail of FUN_037FC908: it calls FUN_037FE598
        /// with R5 as R0, restores R4, R5, R6 and R14 from the stack, and returns through R14. Only
        /// a resume at 0x037FC928 is checked, because this is the sole call site it contains.
        /// </summary>
        public static void static_1_037FC920(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC920);
            var __exec_begin_1 = ctx.R14 & ~1u;
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x037FC928)) {
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC920);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC920);
                }
                // 037FC920 mov r0, r5
                ctx.R0 = ctx.R5;
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                ctx.R14 = 0x037FC928;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FC928);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) {
                    if (!LibRecomp.ARM7.Recomp.TryResumeAt(0x037FC928)) return;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 0x06;
            uint __fr_sp_1 = ctx.R13;
            uint __fr_addr_1 = __fr_sp_1;
            ctx.R4 = NTRModern.ARM7.Memory.Read32(__fr_addr_1);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(__fr_addr_1 + 4u);
            ctx.R6 = NTRModern.ARM7.Memory.Read32(__fr_addr_1 + 8u);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(__fr_addr_1 + 12u);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(__fr_addr_1, 4);
            ctx.R13 = __fr_sp_1 + 16;
            // 037FC92C bx r14
            {
                uint __jt_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__jt_target, (__jt_target & 1u) != 0);
                if ((__jt_target & ~1u) != __exec_begin_1) {
                    // The range starts at 0x037FC922, so this entry's own address does not count
                    // as an internal jump, while 0x037FC928 does.
                    if ((__jt_target & ~1u) >= 0x037FC922u && (__jt_target & ~1u) < 0x037FC930u) {
                        throw LibRecomp.ARM7.Recomp.JumpError("static_1_037FC920", 0x037FC92C, __jt_target);
                    }
                    var __tail_return = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, __jt_target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin_1);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
        }
        /// <summary>
        /// Pushes R3, R4, R5 and R14, then keeps the argument R0 in R5. It calls FUN_037FE584,
        /// keeps that result in R4, and writes 1 into the word at R5+0x48. It then calls
        /// FUN_037FC430 and passes the kept result back as R0 to FUN_037FE598 before popping the
        /// frame and returning.
        /// </summary>
        public static void FUN_037FC930(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC930);
            var __exec_begin = ctx.R14 & ~1u;
            var __resume_at = 0u;
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FC93C)) __resume_at = 0x037FC93Cu;
                else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FC94C)) __resume_at = 0x037FC94Cu;
                else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FC954)) __resume_at = 0x037FC954u;
            }
            if (__resume_at == 0u) {
                NTRModern.ARM7.Scheduler.Cycles += 0x06;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC930);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC930);
                }
                // Stores R3, R4, R5 and R14 at R13-16 upward, in register order, before lowering
                // R13. The pops at the end read the same layout, so both sides must change
                // together.
                uint __il_sp = ctx.R13;
                uint __il_addr_1 = __il_sp - 16u;
                NTRModern.ARM7.Memory.Write32(__il_addr_1, ctx.R3);
                NTRModern.ARM7.Memory.Write32(__il_addr_1 + 4u, ctx.R4);
                NTRModern.ARM7.Memory.Write32(__il_addr_1 + 8u, ctx.R5);
                NTRModern.ARM7.Memory.Write32(__il_addr_1 + 12u, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(__il_addr_1, 4);
                ctx.R13 = __il_sp - 16;
                // R5 is callee-saved across the calls below, so the record pointer stays valid
                // after FUN_037FE584 and FUN_037FC430 return.
                ctx.R5 = ctx.R0;
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                ctx.R14 = 0x037FC93C;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FC93C);
                Funcs.FUN_037FE584(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) {
                    if (!LibRecomp.ARM7.Recomp.TryResumeAt(0x037FC93C)) return;
                }
            }
            // Example: on a resume at 0x037FC93C the first block is skipped and this block runs
            // from the instruction after FUN_037FE584 returned. On a resume at 0x037FC94C both
            // this and the first block are skipped.
            if (__resume_at == 0u || __resume_at == 0x037FC93Cu) {
                NTRModern.ARM7.Scheduler.Cycles += 0x08;
                ctx.R1 = 0x00000001u;
                // The value returned by FUN_037FE584 is held in R4 because FUN_037FC430 may
                // overwrite R0, and it is needed again as the argument to FUN_037FE598.
                ctx.R4 = ctx.R0;
                // 037FC944 str r1, [r5, #0x48]
                NTRModern.ARM7.Memory.Write32(ctx.R5 + 72, ctx.R1);
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                ctx.R14 = 0x037FC94C;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FC94C);
                Funcs.FUN_037FC430(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) {
                    if (!LibRecomp.ARM7.Recomp.TryResumeAt(0x037FC94C)) return;
                }
            }
            // Runs unless resuming at 0x037FC954, which is the point after FUN_037FE598 returns.
            // In that case only the frame pop and the return remain.
            if (__resume_at != 0x037FC954u) {
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                // 037fc94c mov r0, r4
                ctx.R0 = ctx.R4;
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                ctx.R14 = 0x037FC954;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FC954);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) {
                    if (!LibRecomp.ARM7.Recomp.TryResumeAt(0x037FC954)) return;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 0x06;
            uint __cp_sp = ctx.R13;
            uint __cp_addr = __cp_sp;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(__cp_addr);
            ctx.R4 = NTRModern.ARM7.Memory.Read32(__cp_addr + 4u);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(__cp_addr + 8u);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(__cp_addr + 12u);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(__cp_addr, 4);
            ctx.R13 = __cp_sp + 16;
            // 037FC958 bx r14
            {
                uint __jt_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__jt_target, (__jt_target & 1u) != 0);
                if ((__jt_target & ~1u) != __exec_begin) {
                    // Same check as the other returns, covering the addresses from just past
                    // 0x037FC930 up to 0x037FC95C.
                    if ((__jt_target & ~1u) >= 0x037FC932u && (__jt_target & ~1u) < 0x037FC95Cu) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FC930", 0x037FC958, __jt_target);
                    }
                    var __tail_return = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, __jt_target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
        }
        /// <summary>
        /// Entry at 0x037FC94C for the tail of FUN_037FC930. It passes R4 as R0 to FUN_037FE598,
        /// pops R3, R4, R5 and R14, and returns. It relies on R4 and the stack frame being set as
        /// FUN_037FC930 leaves them.
        /// </summary>
        public static void FUN_037FC94C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC94C);
            var __exec_begin_2 = ctx.R14 & ~1u;
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x037FC954)) {
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC94C);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC94C);
                }
                // 037FC94C mov r0, r4
                ctx.R0 = ctx.R4;
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                ctx.R14 = 0x037FC954;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FC954);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) {
                    if (!LibRecomp.ARM7.Recomp.TryResumeAt(0x037FC954)) return;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 0x06;
            uint __cp_sp_1 = ctx.R13;
            uint __cp_addr_1 = __cp_sp_1;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(__cp_addr_1);
            ctx.R4 = NTRModern.ARM7.Memory.Read32(__cp_addr_1 + 4u);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(__cp_addr_1 + 8u);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(__cp_addr_1 + 12u);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(__cp_addr_1, 4);
            ctx.R13 = __cp_sp_1 + 16;
            // 037FC958 bx r14
            {
                uint __jt_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__jt_target, (__jt_target & 1u) != 0);
                if ((__jt_target & ~1u) != __exec_begin_2) {
                    if ((__jt_target & ~1u) >= 0x037FC94Eu && (__jt_target & ~1u) < 0x037FC95Cu) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FC94C", 0x037FC958, __jt_target);
                    }
                    var __tail_return = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, __jt_target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin_2);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
        }
        /// <summary>
        /// Loads the pointer word stored at 0x037FC984 and reads the word at offset 0x24 from it.
        /// It then continues into FUN_037FC96C, so the chain search starts from that word.
        /// </summary>
        public static void FUN_037FC95C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC95C);
            var __exec_begin = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x0A;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC95C);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC95C);
            }
            // 037fc95c ldr r0, [#0x37fc984]
            // 037fc960 ldr r0, [r0, #0x24]
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FC984u);
            // The first load reads a literal word at a fixed address, and only this second load
            // goes through the pointer it contains.
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 36);
            NTRModern.ARM7.Scheduler.Cycles += 0x04;
            // The result, in R0, comes from the search in FUN_037FC96C. TailJump receives the
            // return address saved here along with the one seen on entry.
            var __tail_return = ctx.R14;
            Funcs.FUN_037FC96C(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin);
        }
        /// <summary>
        /// Advances R0 along the chain by loading the word at R0+0x4C, then retests in
        /// FUN_037FC96C. It is only reached from FUN_037FC96C's bne, and its direct call adds
        /// another nested C# frame for every record stepped over.
        /// </summary>
        public static void static_1_037FC968(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC968);
            NTRModern.ARM7.Scheduler.Cycles += 0x04;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC968);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC968);
            }
            // 037FC968 ldr r0, [r0, #0x4c]
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 76);
            // 037FC96C cmp r0, #0x0
            Funcs.FUN_037FC96C(ctx);
        }
        /// <summary>
        /// Chain search. If R0 is 0 it returns with R0 = 0. If the word at R0+0x48 equals 1 it
        /// returns with R0 still pointing at that record. Otherwise it steps through
        /// static_1_037FC968 to the record at R0+0x4C. Example: with A+0x48 = 0, A+0x4C = B and
        /// B+0x48 = 1, the search returns B.
        /// </summary>
        public static void FUN_037FC96C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC96C);
            var __exec_begin = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x04;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC96C);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC96C);
            }
            // 037fc96c cmp r0, #0x0
            {
                var _subA = ctx.R0;
                var _subB = 0x00000000u;
                var _subR = _subA - _subB;
                ctx.N = (int)_subR < 0;
                ctx.Z = _subR == 0;
                ctx.C = _subA >= _subB;
                ctx.V = (int)((_subA ^ _subB) & (_subA ^ _subR)) < 0;
            }
            // 037FC970 bxeq r14
            if (ctx.Z) {
                {
                    // Early return for an empty or exhausted chain, with R0 left as 0 for the
                    // caller.
                    uint __jt_target = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__jt_target, (__jt_target & 1u) != 0);
                    if ((__jt_target & ~1u) != __exec_begin) {
                        if ((__jt_target & ~1u) >= 0x037FC96Eu && (__jt_target & ~1u) < 0x037FC988u) {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FC96C", 0x037FC970, __jt_target);
                        }
                        var __tail_return = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, __jt_target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                }
                return;
            }
            // R0 is known to be nonzero here, so reading its 0x48 field goes through a real record
            // pointer.
            NTRModern.ARM7.Scheduler.Cycles += 0x08;
            // 037fc974 ldr r1, [r0, #0x48]
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 72);
            // 037FC978 cmp r1, #0x1
            {
                // For R1 = 0 the subtraction gives 0xFFFFFFFF: N=1, Z=0, C=0 because a borrow
                // occurred. For R1 = 1 it gives Z=1, which ends the search.
                var _subA = ctx.R1;
                var _subB = 0x00000001u;
                var _subR = _subA - _subB;
                ctx.N = (int)_subR < 0;
                ctx.Z = _subR == 0;
                ctx.C = _subA >= _subB;
                ctx.V = (int)((_subA ^ _subB) & (_subA ^ _subR)) < 0;
            }
            // 037FC97C bne #0x37fc968
            if (!ctx.Z) {
                // Any value other than 1 in the 0x48 field, including 0 or 2, continues the walk
                // through the 0x4C link.
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                var __tail_return = ctx.R14;
                Funcs.static_1_037FC968(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin);
                return;
            }
            // Match found: R0 is returned unchanged as the record whose 0x48 word is 1.
            NTRModern.ARM7.Scheduler.Cycles += 0x02;
            // 037FC980 bx r14
            {
                uint __jt_target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__jt_target, (__jt_target & 1u) != 0);
                if ((__jt_target & ~1u) != __exec_begin) {
                    if ((__jt_target & ~1u) >= 0x037FC96Eu && (__jt_target & ~1u) < 0x037FC988u) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FC96C", 0x037FC980, __jt_target);
                    }
                    var __tail_return = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, __jt_target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
        }
        /// <summary>
        /// Pushes R4–R8 and R14, then saves the arguments R0 in R7 and R1 in R6. It reads the word
        /// at offset 0x24 of the pointer stored at 0x037FCA2C into R8, sets R4 to 0, and calls
        /// FUN_037FE584, keeping the result in R5. It then continues at FUN_037FC9B4, which begins
        /// with a test of R8 against zero.
        /// </summary>
        public static void FUN_037FC988(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC988);
            var __exec_begin = ctx.R14 & ~1u;
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x037FC9A4)) {
                NTRModern.ARM7.Scheduler.Cycles += 0x12;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC988);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC988);
                }
                // Six words are stored, R4 through R8 and then R14, from R13-24 upward, and R13
                // drops by 24. The sequential saving is computed for 6 words to match.
                uint __il_sp_1 = ctx.R13;
                uint __il_addr_2 = __il_sp_1 - 24u;
                NTRModern.ARM7.Memory.Write32(__il_addr_2, ctx.R4);
                NTRModern.ARM7.Memory.Write32(__il_addr_2 + 4u, ctx.R5);
                NTRModern.ARM7.Memory.Write32(__il_addr_2 + 8u, ctx.R6);
                NTRModern.ARM7.Memory.Write32(__il_addr_2 + 12u, ctx.R7);
                NTRModern.ARM7.Memory.Write32(__il_addr_2 + 16u, ctx.R8);
                NTRModern.ARM7.Memory.Write32(__il_addr_2 + 20u, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(__il_addr_2, 6);
                ctx.R13 = __il_sp_1 - 24;
                // R2 gets the pointer word at the fixed address 0x037FCA2C, and the 0x24 field
                // read through it becomes the first record in R8.
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FCA2Cu);
                ctx.R7 = ctx.R0;
                ctx.R8 = LibRecomp.ARM7.Loads.Word(ctx.R2 + 36);
                ctx.R6 = ctx.R1;
                // R4 starts at 0 and, in static_1_037FC9AC, takes the old R8 before each step. R4
                // therefore lags one record behind R8 and is 0 while R8 is the first record.
                ctx.R4 = 0u;
                NTRModern.ARM7.Scheduler.Cycles += 0x04;
                ctx.R14 = 0x037FC9A4;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FC9A4);
                Funcs.FUN_037FE584(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) {
                    if (!LibRecomp.ARM7.Recomp.TryResumeAt(0x037FC9A4)) return;
                }
            }
            // 037fc9a4 mov r5, r0
            NTRModern.ARM7.Scheduler.Cycles += 0x04;
            // A resume at 0x037FC9A4 lands here with R0 holding FUN_037FE584's result, so the copy
            // into R5 runs on both paths.
            ctx.R5 = ctx.R0;
            NTRModern.ARM7.Scheduler.Cycles += 0x04;
            var __tail_return = ctx.R14;
            Funcs.FUN_037FC9B4(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, __tail_return, __exec_begin);
        }
        /// <summary>
        /// One step of FUN_037FC988's walk: the current record in R8 moves into R4, and R8 follows
        /// its 0x4C link. Control then goes back to FUN_037FC9B4, which tests the new R8.
        /// </summary>
        public static void static_1_037FC9AC(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FC9AC);
            NTRModern.ARM7.Scheduler.Cycles += 0x06;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FC9AC);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FC9AC);
            }
            // 037FC9AC mov r4, r8
            ctx.R4 = ctx.R8;
            // 037FC9B0 ldr r8, [r8, #0x4c]
            ctx.R8 = LibRecomp.ARM7.Loads.Word(ctx.R8 + 76);
            // 037FC9B4 cmp r8, #0x0
            Funcs.FUN_037FC9B4(ctx);
        }
    }
}
