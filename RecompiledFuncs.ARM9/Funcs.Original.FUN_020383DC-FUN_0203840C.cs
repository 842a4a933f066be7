/*
 * Two emulated ARM9 routines run on a shared RecompContext, passing values through its registers,
 * its N/Z/C/V flags and emulated memory, and add each instruction's cost to the scheduler's cycle
 * counter. FUN_020383DC passes the words at offsets 0 and 8 of the object in R0 through
 * FUN_0200DFC0 and sets R0 to a code from 0 to 3 based on how the two results compare.
 * FUN_0203840C passes its argument through FUN_020A532C and FUN_02032D04, then sets or clears one
 * bit in up to three table entries. Both save the registers they change and the return address on
 * the emulated stack first and restore them last, and both can be entered mid-body at resume
 * labels when a pending resume or an unwind targets them. At exit the popped return address picks
 * the path: a match with the caller's link register returns, a labelled address inside the routine
 * jumps back into it, an unlabelled one inside it throws a JumpError, and any other address
 * becomes an indirect jump.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Let a = FUN_0200DFC0(word at +8) and b = FUN_0200DFC0(word at +0). The routine returns 3
        /// when b &gt; a and the word at +0 is positive, 1 when b &gt; a otherwise, 0 when b &lt;=
        /// a and the word at +8 is positive, and 2 otherwise; every comparison is signed. Example:
        /// 5 at +0 and 7 at +8, with b = 10 and a = 4, gives 10 &gt; 4 and 5 &gt; 0, so the result
        /// is 3.
        /// </summary>
        public static void FUN_020383DC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020383DCu);
            // Caller's return address with bit 0 cleared. Each exit compares the popped return
            // address against it to tell a normal return from a jump elsewhere.
            var __sm_retThumb = ctx.R14 & ~1u;
            // __sm_enter: skip re-running work at or below the function's resume point on tailcall re-entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // Each probe checks one call site or branch target. A match jumps straight to that
                // label, skipping the prologue and the push, so the frame already on the stack is
                // reused.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020383E8u)) goto __resume_020383E8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020383F2u)) goto __resume_020383F2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02038400u)) goto __resume_02038400;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02038408u)) goto __resume_02038408;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02_03_83_C0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020383E0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020383DCu);
            // Once the cycle count reaches the next scheduled event, pending events are handled
            // here at the block boundary, before any emulated memory is touched.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020383DCu);
            // Pushes R4, R5, R6 and R14 as four words from SP-16 upward, lowest register at the
            // lowest address, in the same order the epilogues read them back. SequentialSaving
            // then takes back cycles for the burst access.
            var __sm_base = ctx.R13;
            var __storeTotal = __sm_base - 16u;
            NTRModern.ARM9.Memory.Write32(__storeTotal, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__storeTotal + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(__storeTotal + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(__storeTotal + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__storeTotal, 4, true);
            // SP is lowered only after the writes, so the stores use the base captured before the
            // push.
            ctx.R13 = __sm_base - 16u;
            ctx.R4 = ctx.R0;
            ctx.R5 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 0x00000008u));
            // Adding zero copies the word at +8 into R0 as the call argument and sets N and Z from
            // it; with a zero addend C and V always come out false.
            var __add_lhs = ctx.R5;
            var __add_rhs = 0x00000000u;
            var __add_sum = __add_lhs + __add_rhs;
            ctx.N = (int)__add_sum < 0;
            ctx.Z = __add_sum == 0;
            ctx.C = __add_sum < __add_lhs;
            ctx.V = (int)((__add_lhs ^ __add_sum) & (__add_rhs ^ __add_sum)) < 0;
            ctx.R0 = __add_sum;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200DFC0u, true);
            // Return address for the call, with bit 0 set; PushActiveCall records the same address
            // without that bit so an unwind can name this call site.
            ctx.R14 = 0x020383E9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020383E8);
            Funcs.FUN_0200DFC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started an unwind that does not resolve at this call site, this frame
            // returns at once. If it resolves here, execution falls through to the label below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020383E8u))
                return;
            __resume_020383E8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020383E0u, 5, true);
            // R4 still holds the object pointer from entry; it is replaced by the word at offset
            // 0, which is both the second call's argument and the operand of the later sign test.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // Keeps the first call's result, a, in R6 because the second call overwrites R0.
            ctx.R6 = ctx.R0;
            var __add_lhs_2 = ctx.R4;
            var __add_rhs_2 = 0x00000000u;
            var __add_sum_2 = __add_lhs_2 + __add_rhs_2;
            ctx.N = (int)__add_sum_2 < 0;
            ctx.Z = __add_sum_2 == 0;
            ctx.C = __add_sum_2 < __add_lhs_2;
            ctx.V = (int)((__add_lhs_2 ^ __add_sum_2) & (__add_rhs_2 ^ __add_sum_2)) < 0;
            ctx.R0 = __add_sum_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200DFC0u, true);
            ctx.R14 = 0x020383F3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020383F2);
            Funcs.FUN_0200DFC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020383F2u))
                return;
            __resume_020383F2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020383E0u, 2, true);
            // Compares b with a. Z || N != V is the signed less-or-equal test, so b <= a goes to
            // 0x02038400 and b > a stays here. Example: b = -1 and a = 2 give a difference of -3
            // with N true and V false, so b <= a.
            var __sub_lhs_2 = ctx.R0;
            var __sub_rhs_2 = ctx.R6;
            var __sub_diff_2 = __sub_lhs_2 - __sub_rhs_2;
            ctx.N = (int)__sub_diff_2 < 0;
            ctx.Z = __sub_diff_2 == 0;
            ctx.V = (int)((__sub_lhs_2 ^ __sub_rhs_2) & (__sub_lhs_2 ^ __sub_diff_2)) < 0;
            if (ctx.Z || (ctx.N != ctx.V)) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02038400u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020383E0u, 3, true);
                // R0 is preset to 3 so the signed greater-than branch below can return it
                // unchanged through the shared epilogue at 0x02038408.
                ctx.R0 = 0x00000003u;
                var __sub_lhs_4 = ctx.R4;
                var __sub_rhs_4 = 0x00000000u;
                var __sub_diff_4 = __sub_lhs_4 - __sub_rhs_4;
                ctx.N = (int)__sub_diff_4 < 0;
                ctx.Z = __sub_diff_4 == 0;
                ctx.C = __sub_lhs_4 >= __sub_rhs_4;
                ctx.V = (int)((__sub_lhs_4 ^ __sub_rhs_4) & (__sub_lhs_4 ^ __sub_diff_4)) < 0;
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02038408u, true);
                    goto __resume_02038408;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020383E0u, 2, true);
                // Reached when b > a but the word at offset 0 is zero or negative; this block
                // returns 1 through its own copy of the epilogue.
                ctx.R0 = 0x00000001u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                // Pops R4–R6 and the return address from the same four slots the prologue filled.
                var __sm_loadBase = ctx.R13;
                var __sm_loadAddr = __sm_loadBase;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__sm_loadAddr);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(__sm_loadAddr + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(__sm_loadAddr + 8u);
                var __sm_retLoad = NTRModern.ARM9.Memory.Read32(__sm_loadAddr + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sm_loadAddr, 4, false);
                ctx.R13 = __sm_loadBase + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__sm_retLoad, (__sm_retLoad & 1u) != 0);
                // Bit 5 of CPSR is the Thumb bit. It is taken from bit 0 of the popped value.
                if ((__sm_retLoad & ~1u) == __sm_retThumb) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__sm_retLoad & 1u) << 5), 0xff); return; }
                // A popped address that lands on one of this routine's labels jumps back into the
                // routine instead of returning.
                switch (__sm_retLoad & ~1u) {
                    case 0x02038400u: goto __resume_02038400;
                    case 0x02038408u: goto __resume_02038408;
                    default:
                        // The unsigned subtraction makes this a range test for 0x020383DE through
                        // 0x02038409. Addresses below the start wrap to large values and fall
                        // through to the indirect jump. Example: 0x020383F0 - 0x020383DE = 0x12 <
                        // 0x2C, so it throws.
                        if ((__sm_retLoad & ~1u) - 0x020383DEu < 0x2Cu)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020383DC", 0x020383FEu, __sm_retLoad);
                        {
                            // Any other target runs as an indirect jump. TailJump then receives
                            // the link register read before that jump and the caller's return
                            // address.
                            var __ret_lr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __sm_retLoad);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __ret_lr, __sm_retThumb);
                        }
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__sm_retLoad & 1u) << 5), 0xff);
                return;
            }
            // Reached when b <= a. Returns 0 if the word at offset 8 (held in R5) is signed
            // positive, and 2 otherwise.
            __resume_02038400:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038400u, 3, true);
            ctx.R0 = 0x00000000u;
            var __sub_lhs = ctx.R5;
            var __sub_rhs = 0x00000000u;
            var __sub_diff = __sub_lhs - __sub_rhs;
            ctx.N = (int)__sub_diff < 0;
            ctx.Z = __sub_diff == 0;
            ctx.C = __sub_lhs >= __sub_rhs;
            ctx.V = (int)((__sub_lhs ^ __sub_rhs) & (__sub_lhs ^ __sub_diff)) < 0;
            if (!ctx.Z && (ctx.N == ctx.V)) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02038408u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038400u, 1, true);
                ctx.R0 = 0x00000002u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
            }
            // Shared epilogue; R0 already holds the return code when control arrives here.
            __resume_02038408:;
            // Collapsed stack group: run each `add sp, N` in its own iteration so
            // intra-group jump-back targets keep their per-SP memory view.
            uint __pop_16_pc;
            // Each pass pops one 16-byte frame. A popped 0x02038408 repeats the pass with SP 16
            // bytes higher, and 0x02038400 leaves the loop to redo the b <= a tail.
            do {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038400u, 1, true);
                var __pop_16_base = ctx.R13;
                var __pop_16_addr = __pop_16_base;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__pop_16_addr);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(__pop_16_addr + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(__pop_16_addr + 8u);
                __pop_16_pc = NTRModern.ARM9.Memory.Read32(__pop_16_addr + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__pop_16_addr, 4, false);
                ctx.R13 = __pop_16_base + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__pop_16_pc, (__pop_16_pc & 1u) != 0);
                if ((__pop_16_pc & ~1u) == __sm_retThumb) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pop_16_pc & 1u) << 5), 0xff); return; }
                if ((__pop_16_pc & ~1u) == 0x02038400u) goto __resume_02038400;
            } while ((__pop_16_pc & ~1u) == 0x02038408u);
            // Same in-routine range test as the inline epilogue, applied to addresses the loop did
            // not match.
            if ((__pop_16_pc & ~1u) - 0x020383DEu < 0x2Cu) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020383DC", 0x02038408u, __pop_16_pc);
            var __ret_lr_2 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __pop_16_pc);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __ret_lr_2, __sm_retThumb);
            // Bit 0 of the popped address sets CPSR bit 5 after the indirect path has run.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pop_16_pc & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Passes R0 to FUN_020A532C, then builds a 16-byte stack block {result, argument, result,
        /// argument} and calls FUN_02032D04 with the block's address and 0. A nonzero answer makes
        /// a flag 1, otherwise 0. For each index 1, 2 and 3 whose signed byte at 0x0219F7F4 + index
        /// is not negative, bit 3 of the halfword at 0x0219C9AC + index * 320 + 0x24 is set to the
        /// flag. Returns 0 on the normal exit.
        /// </summary>
        public static void FUN_0203840C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0203840Cu);
            // Caller's return address with bit 0 cleared; it is compared against the popped return
            // address at exit.
            var __sm_retThumb = ctx.R14 & ~1u;
            // __sm_enter: skip re-running work at or below the function's resume point on tailcall re-entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // Six resume points: the two call sites and four branch targets, including the
                // loop head 0x02038438 and the loop tail 0x0203845E.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02038416u)) goto __resume_02038416;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203842Au)) goto __resume_0203842A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02038430u)) goto __resume_02038430;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02038438u)) goto __resume_02038438;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02038446u)) goto __resume_02038446;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203845Eu)) goto __resume_0203845E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038400u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203840Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203840Cu);
            // Pushes R3–R7 and R14 (24 bytes), then lowers SP 16 more for the local block; the
            // epilogue releases the block first and pops the registers second.
            var __sm_base = ctx.R13;
            var __storeTotal = __sm_base - 24u;
            NTRModern.ARM9.Memory.Write32(__storeTotal, ctx.R3);
            NTRModern.ARM9.Memory.Write32(__storeTotal + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__storeTotal + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(__storeTotal + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(__storeTotal + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(__storeTotal + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__storeTotal, 6, true);
            ctx.R13 = __sm_base - 24u;
            ctx.R13 = ctx.R13 - 16u;
            // Keeps the argument in R4, because the first call replaces R0 with its result.
            var __add_lhs = ctx.R0;
            var __add_rhs = 0x00000000u;
            var __add_sum = __add_lhs + __add_rhs;
            ctx.N = (int)__add_sum < 0;
            ctx.Z = __add_sum == 0;
            ctx.C = __add_sum < __add_lhs;
            ctx.V = (int)((__add_lhs ^ __add_sum) & (__add_rhs ^ __add_sum)) < 0;
            ctx.R4 = __add_sum;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A532Cu, true);
            ctx.R14 = 0x02038417u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02038416u);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02038416u))
                return;
            __resume_02038416:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038400u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038420u, 5, true);
            // R1 takes SP before the local stores so it can become the second call's pointer
            // argument in R0.
            ctx.R1 = ctx.R13;
            // Fills the block's even words with the first call's result. Example: result 0x10 and
            // argument 0x20 give the words 0x10, 0x20, 0x10, 0x20.
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 0x00000008u), ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            var __add_lhs_2 = ctx.R1;
            var __add_rhs_2 = 0x00000000u;
            var __add_sum_2 = __add_lhs_2 + __add_rhs_2;
            ctx.C = __add_sum_2 < __add_lhs_2;
            ctx.V = (int)((__add_lhs_2 ^ __add_sum_2) & (__add_rhs_2 ^ __add_sum_2)) < 0;
            ctx.R0 = __add_sum_2;
            ctx.R1 = 0x00000000u;
            // Fills the block's odd words with the argument, which must be read from R4 before R4
            // is cleared.
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 0x0000000Cu), ctx.R4);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 0x00000004u), ctx.R4);
            // R4 becomes the flag. It stays 0 unless the second call returns nonzero.
            var __mov_or_x = 0x00000000u;
            ctx.N = (int)__mov_or_x < 0;
            ctx.Z = __mov_or_x == 0;
            ctx.R4 = __mov_or_x;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x0203842Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0203842Au);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203842Au))
                return;
            __resume_0203842A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038420u, 2, true);
            // Only Z is needed for the branch; a nonzero R0 sets the flag in R4 to 1.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02038430u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038420u, 1, true);
                ctx.R4 = 0x00000001u;
            }
            __resume_02038430:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038420u, 4, true);
            // Both table bases are charged as literal word reads. R6 is the loop index starting at
            // 1, and R0 = 8 is the mask used to clear bit 3.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203846Cu);
            ctx.R2 = 0x0219C9ACu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02038470u);
            ctx.R5 = 0x0219F7F4u;
            ctx.R6 = 0x00000001u;
            ctx.R0 = 0x00000008u;
            // Loop head. Every pass notes a block and checks for due events, so events can be
            // handled between iterations.
            __resume_02038438:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038420u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02038438u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02038438u);
            // Sign-extends the byte at 0x0219F7F4 + index; a negative byte (0x80–0xFF) skips this
            // index without a write. With a zero right operand V is false, so N != V reduces to N.
            ctx.R1 = (uint)(int)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R6);
            var __sub_lhs_3 = ctx.R1;
            var __sub_rhs_3 = 0x00000000u;
            var __sub_diff_3 = __sub_lhs_3 - __sub_rhs_3;
            ctx.N = (int)__sub_diff_3 < 0;
            ctx.V = (int)((__sub_lhs_3 ^ __sub_rhs_3) & (__sub_lhs_3 ^ __sub_diff_3)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203845Eu, true);
                goto __resume_0203845E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038420u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038440u, 2, true);
            // R7 is 1 when the flag in R4 is nonzero, and 0 otherwise.
            ctx.R7 = 0x00000001u;
            ctx.Z = ctx.R4 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02038446u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038440u, 1, true);
                ctx.R7 = 0x00000000u;
            }
            __resume_02038446:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038440u, 12, true);
            // Computes the entry offset index * 320 as ((index << 2) + index) << 6. Example: index
            // 2 gives (8 + 2) << 6 = 640, so R3 = 0x0219C9AC + 640 = 0x0219CC2C.
            ctx.R1 = ctx.R6 << 2;
            ctx.R1 = ctx.R6 + ctx.R1;
            ctx.R1 = ctx.R1 << 6;
            ctx.R3 = ctx.R2 + ctx.R1;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R3 + 0x00000024u));
            // The first shift pair keeps the low 16 bits; << 31 then >> 28 moves bit 0 to bit 3,
            // so R7 becomes 8 when set and 0 otherwise.
            ctx.R7 = ctx.R7 << 16;
            ctx.R7 = ctx.R7 >> 16;
            ctx.R7 = ctx.R7 << 31;
            // Clears bit 3 with the mask in R0 and ORs in R7, leaving the other bits of the
            // halfword at +0x24 unchanged. Example: 0x00F5 with R7 = 8 becomes 0x00FD.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R7 = ctx.R7 >> 28;
            ctx.R1 = ctx.R1 | ctx.R7;
            NTRModern.ARM9.Memory.Write16((ctx.R3 + 0x00000024u), (ushort)ctx.R1);
            __resume_0203845E:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038440u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038460u, 2, true);
            // Increments the index and loops while it is below 4 (signed), so indexes 1, 2 and 3
            // are processed and index 0 never is.
            ctx.R6 = ctx.R6 + 0x00000001u;
            var __sub_lhs_6 = ctx.R6;
            var __sub_rhs_6 = 0x00000004u;
            var __sub_diff_6 = __sub_lhs_6 - __sub_rhs_6;
            ctx.N = (int)__sub_diff_6 < 0;
            ctx.C = __sub_lhs_6 >= __sub_rhs_6;
            ctx.V = (int)((__sub_lhs_6 ^ __sub_rhs_6) & (__sub_lhs_6 ^ __sub_diff_6)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02038438u, true);
                goto __resume_02038438;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02038460u, 3, true);
            // Sets R0 to 0 as the return value, drops the 16-byte local block, then pops the six
            // saved words.
            var __mov_or_x_4 = 0x00000000u;
            ctx.N = (int)__mov_or_x_4 < 0;
            ctx.Z = __mov_or_x_4 == 0;
            ctx.R0 = __mov_or_x_4;
            ctx.R13 = ctx.R13 + 0x00000010u;
            var __sm_loadBase = ctx.R13;
            var __sm_loadAddr = __sm_loadBase;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__sm_loadAddr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__sm_loadAddr + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__sm_loadAddr + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(__sm_loadAddr + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(__sm_loadAddr + 16u);
            // The sixth slot holds the saved R14, which serves as the return address.
            var __sm_retLoad = NTRModern.ARM9.Memory.Read32(__sm_loadAddr + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sm_loadAddr, 6, false);
            ctx.R13 = __sm_loadBase + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__sm_retLoad, (__sm_retLoad & 1u) != 0);
            if ((__sm_retLoad & ~1u) == __sm_retThumb) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__sm_retLoad & 1u) << 5), 0xff); return; }
            // A popped address equal to one of these labels resumes work inside the routine,
            // including the loop head and loop tail.
            switch (__sm_retLoad & ~1u) {
                case 0x02038430u: goto __resume_02038430;
                case 0x02038438u: goto __resume_02038438;
                case 0x02038446u: goto __resume_02038446;
                case 0x0203845Eu: goto __resume_0203845E;
                default:
                    // Range test for 0x0203840E through 0x02038473; an unlabelled address inside
                    // it throws. Example: 0x02038420 - 0x0203840E = 0x12 < 0x66.
                    if ((__sm_retLoad & ~1u) - 0x0203840Eu < 0x66u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203840C", 0x02038468u, __sm_retLoad);
                    {
                        var __ret_lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __sm_retLoad);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __ret_lr, __sm_retThumb);
                    }
                    break;
            }
            // Bit 0 of the popped address sets CPSR bit 5 after the indirect path has run.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__sm_retLoad & 1u) << 5), 0xff);
        }
    }
}
