/*
 * Six routines that run Thumb code on the emulated ARM9 through a shared RecompContext, emulated
 * memory and the global cycle counter. Each charges fetch and jump cycles, runs due scheduler
 * events at block starts, and keeps the ARM register and stack conventions: callee-saved registers
 * and the return address are spilled below R13 and reloaded before returning. Direct calls are
 * bracketed by PushActiveCall/PopActiveCall, and a pending resume lets a routine re-enter just
 * after a call without redoing its prologue. On return, each routine compares the target it took
 * with its caller's return address: an internal target loops back, other targets in its own range
 * throw, and foreign ones are jumped to indirectly.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Sets up an 8-byte local block holding the incoming R1 and R2 and stores its address at
        /// R0+0x10. It then calls FUN_02006618 with R1=0xE and R2=1, drops the block, restores R3
        /// and returns to the stacked address; R0 is left as the callee returned it.
        /// </summary>
        public static void FUN_02006E64(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02006e64);
            // Keeps the caller's return address with the Thumb bit cleared. Return paths compare
            // the popped target against it to tell a plain return from a redirected one.
            uint save_entry_thumb = ctx.R14 & ~1U;
            // A pending resume at 0x02006e78 means execution is re-entering after the call. The
            // stack frame already exists in emulated memory, so the prologue and the call are
            // skipped.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x02006e78U)) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006e60, 10, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02006e64);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02006e64);
                // The pair is stored below the old SP. Example: with R13=0x1000, R3 goes to
                // 0x0FF8, R14 to 0x0FFC, and SP becomes 0x0FF8. SequentialSaving refunds the
                // cheaper cycles of the second, sequential access.
                uint spill_base_0 = ctx.R13;
                uint spill_addr_0 = spill_base_0 - 8;
                Write32(spill_addr_0, ctx.R3);
                Write32(spill_addr_0 + 4, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_addr_0, 2, true);
                ctx.R13 = spill_base_0 - 8;
                // Reserves 8 more bytes, 0x0FF0..0x0FF7 in the example. Their address goes to
                // R0+0x10, so the callee can reach the stored R1 and R2 through the structure R0
                // points to.
                ctx.R13 -= 8;
                ctx.R3 = ctx.R13;
                Write32(ctx.R0 + 0x10, ctx.R3);
                Write32(ctx.R13, ctx.R1);
                Write32(ctx.R13 + 4, ctx.R2);
                // Arguments for the callee. Only N and Z are updated from the constant 1, leaving
                // C and V as they were.
                ctx.R1 = 0xe;
                uint tmp32_89 = 1;
                ctx.N = (int)tmp32_89 < 0;
                ctx.Z = tmp32_89 == 0;
                ctx.R2 = 1;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006618, true);
                // The return address carries bit 0 set, which marks Thumb state for the return.
                ctx.R14 = 0x02006e79;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006e78);
                Funcs.FUN_02006618(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee is unwinding and this address cannot take over as the resume
                // point, the unwinding goes on to this routine's caller, leaving the frame in
                // memory.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006e78)) return;
            }
            // Discards the local block (0x0FF0 back to 0x0FF8 in the example), then reloads R3 and
            // the return address and restores SP to 0x1000.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006e60, 2, true) + 1;
            ctx.R13 += 8;
            uint load_base_0 = ctx.R13;
            uint load_addr_0 = load_base_0;
            ctx.R3 = Read32(load_addr_0);
            uint tmp32_102 = Read32(load_addr_0 + 4);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(load_addr_0, 2, false);
            ctx.R13 = load_base_0 + 8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp32_102, (tmp32_102 & 1) != 0);
            // The return target can differ from the caller's return address if the stacked word
            // was overwritten. Since the local block's address was handed out through R0+0x10, a
            // write through it can change nearby stack words.
            if ((tmp32_102 & ~1U) != save_entry_thumb) {
                // A target inside this routine's own body, 0x02006e66..0x02006e7b, is not an entry
                // point and cannot be continued from here, so it raises a jump error.
                if (((tmp32_102 & ~1U)) >= (0x02006e66) && ((tmp32_102 & ~1U)) < (0x02006e7c)) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02006E64", 0x02006e7a, tmp32_102);
                }
                uint save_cur_ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp32_102);
                LibRecomp.ARM9.Recomp.TailJump(ctx, save_cur_ret, save_entry_thumb);
            }
            // On a normal return, CPSR bit 0x20 (T) is set from bit 0 of the return address, so the
            // caller continues in the state its return address marks.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp32_102 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Spills R3-R5 and the return address, keeps R0 in R5 across the call, and stores an
        /// 8-byte local block's address at R0+0x10. It then calls FUN_02006618 with R1=0 and R2=1.
        /// R0 ends as 0xFFFFFFFF only when the call returns 0 and the word at R5+0x14 equals 6.
        /// Otherwise R0 is the word at SP+4, which is the entry R2 unless it was changed through
        /// the stored pointer.
        /// </summary>
        public static void FUN_02006E7C(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02006e7c);
            uint save_entry_thumb = ctx.R14 & ~1U;
            // Four resume points are supported. Each skips the prologue and continues at the
            // matching label, relying on R4, R5 and the stack already being set up.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006e94U)) goto resume_helper_f30_r0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006e9aU)) goto resume_helper_f31_r1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006ea2U)) goto check_state_b;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006ea4U)) goto check_state_c;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006e60, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006e80, 10, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02006e7c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02006e7c);
            uint spill_base_0 = ctx.R13;
            uint spill_addr_0 = spill_base_0 - 16;
            Write32(spill_addr_0, ctx.R3);
            Write32(spill_addr_0 + 4, ctx.R4);
            Write32(spill_addr_0 + 8, ctx.R5);
            Write32(spill_addr_0 + 12, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_addr_0, 4, true);
            ctx.R13 = spill_base_0 - 16;
            ctx.R13 -= 8;
            // Adding zero always leaves C and V cleared. R5 takes a copy of R0 because R0 is
            // replaced by the callee's result.
            uint tmp32_135 = ctx.R0;
            uint tmp32_136 = 0;
            uint tmp32_137 = tmp32_135 + tmp32_136;
            ctx.C = tmp32_137 < tmp32_135;
            ctx.V = (int)((tmp32_135 ^ tmp32_137) & (tmp32_136 ^ tmp32_137)) < 0;
            ctx.R5 = ctx.R0;
            ctx.R3 = ctx.R13;
            // The local block sits 8 bytes below the four spilled registers. R1 goes to SP and R2
            // to SP+4, and SP+4 is read back later as a possible result.
            Write32(ctx.R5 + 0x10, ctx.R3);
            Write32(ctx.R13, ctx.R1);
            Write32(ctx.R13 + 4, ctx.R2);
            ctx.R1 = 0;
            ctx.R2 = 1;
            uint tmp32_151 = 1;
            ctx.N = (int)tmp32_151 < 0;
            ctx.Z = tmp32_151 == 0;
            // R4 is set to 1 before the call, and the later R2=R4-2 step depends on its value.
            ctx.R4 = 1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006618, true);
            ctx.R14 = 0x02006e95;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02006e94);
            Funcs.FUN_02006618(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006e94)) return;
            resume_helper_f30_r0: ;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006e80, 2, true);
            uint tmp32_176 = ctx.R0;
            ctx.Z = tmp32_176 == 0;
            // A zero result leads to the check at R5+0x14. Any other result takes the stored-R2
            // path.
            if (ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006e9a, true);
            } else {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006e80, 1, true) + LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006ea2, true);
                goto check_state_b;
            }
            resume_helper_f31_r1: ;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006e80, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ea0, 1, true);
            // With R4 still 1, R2 becomes 1-2 = 0xFFFFFFFF. It is kept as the result only if the
            // loaded word equals 6; otherwise the stored word replaces it.
            ctx.R0 = Word(ctx.R5 + 0x14);
            ctx.R2 = ctx.R4 - 2;
            uint tmp32_185 = ctx.R0 - 6;
            ctx.Z = tmp32_185 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006ea4, true);
                goto check_state_c;
            }
            check_state_b: ;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ea0, 1, true);
            // Reads the local slot that held the incoming R2.
            ctx.R2 = Word(ctx.R13 + 4);
            check_state_c: ;
            uint tmp32_222;
            while (true) {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ea0, 3, true);
                uint tmp32_205 = ctx.R2;
                uint tmp32_206 = 0;
                uint tmp32_207 = tmp32_205 + tmp32_206;
                // Adding zero sets N and Z from the result and clears C and V.
                ctx.N = (int)tmp32_207 < 0;
                ctx.Z = tmp32_207 == 0;
                ctx.C = tmp32_207 < tmp32_205;
                ctx.V = (int)((tmp32_205 ^ tmp32_207) & (tmp32_206 ^ tmp32_207)) < 0;
                // The result goes to R0. SP then skips the 8-byte local block and the four spilled
                // words are reloaded.
                ctx.R0 = ctx.R2;
                ctx.R13 += 8;
                uint load_base_0 = ctx.R13;
                uint load_addr_0 = load_base_0;
                ctx.R3 = Read32(load_addr_0);
                ctx.R4 = Read32(load_addr_0 + 4);
                ctx.R5 = Read32(load_addr_0 + 8);
                tmp32_222 = Read32(load_addr_0 + 12);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(load_addr_0, 4, false);
                ctx.R13 = load_base_0 + 16;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp32_222, (tmp32_222 & 1) != 0);
                // A plain return ends the routine. A popped target equal to one of the three
                // internal labels re-runs that part of the body. Any other target leaves the loop.
                if ((tmp32_222 & ~1U) == save_entry_thumb) goto resume_done_f34_r14_sc2;
                if (((tmp32_222 & ~1U)) == 0x02006e9a) goto resume_helper_f31_r1;
                if (((tmp32_222 & ~1U)) == 0x02006ea2) goto check_state_b;
                if (((tmp32_222 & ~1U)) == 0x02006ea4) continue;
                break;
            }
            // A single unsigned compare covers both bounds, because targets below 0x02006e7e wrap
            // to large values. Example: 0x02006e90 - 0x02006e7e = 0x12, which is below 0x2c and
            // throws; 0x02006e70 wraps and does not.
            if ((tmp32_222 & ~1U) - 0x02006e7e < 0x2c) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02006E7C", 0x02006ea8, tmp32_222);
            }
            uint save_cur_ret_0 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp32_222);
            // On this path the last target taken decides the CPSR T bit set below, unless TailJump
            // stops the routine first.
            LibRecomp.ARM9.Recomp.TailJump(ctx, save_cur_ret_0, save_entry_thumb);
            resume_done_f34_r14_sc2: ;
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp32_222 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Forwards to the Thumb code at 0x02006dfc with all registers unchanged, so that code
        /// returns directly to this routine's caller.
        /// </summary>
        public static void FUN_02006EAC(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02006eac);
            uint save_entry_thumb = ctx.R14 & ~1U;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ea0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02006eac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02006eac);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02006eb0);
            // Bit 0 of the constant selects Thumb state for the jump. Only the cleared address is
            // compared against the caller's return.
            ctx.R3 = 0x02006dfd;
            uint tmp32_243 = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp32_243, (tmp32_243 & 1) != 0);
            if ((tmp32_243 & ~1U) != save_entry_thumb) {
                if (((tmp32_243 & ~1U)) >= (0x02006eae) && ((tmp32_243 & ~1U)) < (0x02006eb4)) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02006EAC", 0x02006eae, tmp32_243);
                }
                uint save_cur_ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp32_243);
                LibRecomp.ARM9.Recomp.TailJump(ctx, save_cur_ret, save_entry_thumb);
            }
            // Reached only when the forward target equals the caller's return address. T is then
            // taken from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Same forwarding as FUN_02006EAC, but to the Thumb code at 0x02006e30.
        /// </summary>
        public static void FUN_02006EB4(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02006eb4);
            uint save_entry_thumb = ctx.R14 & ~1U;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ea0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02006eb4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02006eb4);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02006eb8);
            ctx.R3 = 0x02006e31;
            uint tmp32_265 = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp32_265, (tmp32_265 & 1) != 0);
            if ((tmp32_265 & ~1U) != save_entry_thumb) {
                if (((tmp32_265 & ~1U)) >= (0x02006eb6) && ((tmp32_265 & ~1U)) < (0x02006ebc)) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02006EB4", 0x02006eb6, tmp32_265);
                }
                uint save_cur_ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp32_265);
                LibRecomp.ARM9.Recomp.TailJump(ctx, save_cur_ret, save_entry_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Same forwarding as FUN_02006EAC, but to the Thumb code at 0x02006744.
        /// </summary>
        public static void FUN_02006EBC(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02006ebc);
            uint save_entry_thumb = ctx.R14 & ~1U;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ea0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02006ebc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02006ebc);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02006ec0);
            ctx.R3 = 0x02006745;
            uint tmp32_287 = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp32_287, (tmp32_287 & 1) != 0);
            if ((tmp32_287 & ~1U) != save_entry_thumb) {
                if (((tmp32_287 & ~1U)) >= (0x02006ebe) && ((tmp32_287 & ~1U)) < (0x02006ec4)) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02006EBC", 0x02006ebe, tmp32_287);
                }
                uint save_cur_ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp32_287);
                LibRecomp.ARM9.Recomp.TailJump(ctx, save_cur_ret, save_entry_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_02004A24 and fills a block at 0x2115bfc from its result. If the result equals
        /// 2, the words at +4 and +12 get 0xFFFFFFFF; otherwise they get 0. In both cases +8 and
        /// +16 get 0, +20 gets 0x20e2154 and +24 gets 0x40. It then calls FUN_020066F0 with
        /// R0=0x20f9ec4 and R1=3 and stores that call's result at +0.
        /// </summary>
        public static void FUN_02006EC4(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02006ec4);
            uint save_entry_thumb = ctx.R14 & ~1U;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006ecaU)) goto resume_helper_f36_r0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006edeU)) goto resume_helper_f37_r1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006ee8U)) goto check_state_b_0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006efcU)) goto resume_helper_f39_r2_sc1;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ec0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02006ec4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02006ec4);
            uint spill_base_0 = ctx.R13;
            uint spill_addr_0 = spill_base_0 - 8;
            Write32(spill_addr_0, ctx.R4);
            Write32(spill_addr_0 + 4, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_addr_0, 2, true);
            ctx.R13 = spill_base_0 - 8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004a24, true);
            ctx.R14 = 0x02006ecb;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02006eca);
            Funcs.FUN_02004A24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006eca)) return;
            resume_helper_f36_r0: ;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ec0, 2, true);
            // Compares R0 with 2. C is set for unsigned R0 >= 2 and V for signed overflow, but
            // only Z picks the branch.
            uint tmp32_307 = ctx.R0;
            uint tmp32_308 = 2;
            uint tmp32_309 = tmp32_307 - tmp32_308;
            ctx.Z = tmp32_309 == 0;
            ctx.C = tmp32_307 >= tmp32_308;
            ctx.V = (int)((tmp32_307 ^ tmp32_308) & (tmp32_307 ^ tmp32_309)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006ede, true);
                goto resume_helper_f37_r1;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ec0, 8, true);
            // Inverting zero gives 0xFFFFFFFF. That value is written to +4 and +12, while R1
            // writes 0 to +8.
            ctx.R2 = 0;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02006f00);
            ctx.R0 = 0x2115bfc;
            ctx.R2 = ~ctx.R2;
            Write32(ctx.R0 + 4, ctx.R2);
            ctx.R1 = 0;
            Write32(ctx.R0 + 8, ctx.R1);
            Write32(ctx.R0 + 12, ctx.R2);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006ee8, true);
            goto check_state_b_0;
            resume_helper_f37_r1: ;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ec0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ee0, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02006f00);
            // When the result is not 2, the same three words are cleared instead.
            ctx.R0 = 0x2115bfc;
            ctx.R1 = 0;
            Write32(ctx.R0 + 4, ctx.R1);
            Write32(ctx.R0 + 8, ctx.R1);
            Write32(ctx.R0 + 12, ctx.R1);
            check_state_b_0: ;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ee0, 10, true);
            // R1 is 0 on both paths, so +16 is always cleared before the constants are written.
            Write32(ctx.R0 + 16, ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02006f04);
            ctx.R0 = 0x20e2154;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02006f00);
            // R4 keeps the block address across the next call, so the result can be stored at
            // offset 0 afterwards.
            ctx.R4 = 0x2115bfc;
            ctx.R1 = 3;
            Write32(ctx.R4 + 20, ctx.R0);
            uint tmp32_404 = 0x40;
            ctx.N = (int)tmp32_404 < 0;
            ctx.Z = tmp32_404 == 0;
            ctx.R0 = 0x40;
            Write32(ctx.R4 + 24, ctx.R0);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02006f08);
            ctx.R0 = 0x20f9ec4;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020066f0, true);
            ctx.R14 = 0x02006efd;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02006efc);
            Funcs.FUN_020066F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006efc)) return;
            resume_helper_f39_r2_sc1: ;
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006ee0, 2, true);
            // The result of FUN_020066F0 goes to the first word of the block. R4 is then reloaded
            // from the stack and the return address is popped.
            Write32(ctx.R4, ctx.R0);
            uint load_base_0 = ctx.R13;
            uint load_addr_0 = load_base_0;
            ctx.R4 = Read32(load_addr_0);
            uint tmp32_399 = Read32(load_addr_0 + 4);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(load_addr_0, 2, false);
            ctx.R13 = load_base_0 + 8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp32_399, (tmp32_399 & 1) != 0);
            if ((tmp32_399 & ~1U) == save_entry_thumb) goto resume_done_f41_r14_sc3;
            if (((tmp32_399 & ~1U)) == 0x02006ede) goto resume_helper_f37_r1;
            if (((tmp32_399 & ~1U)) == 0x02006ee8) goto check_state_b_0;
            // Targets from 0x02006ec6 up to 0x02006f0b, apart from the two internal labels handled
            // above, raise a jump error.
            if ((tmp32_399 & ~1U) - 0x02006ec6 < 0x46) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02006EC4", 0x02006efe, tmp32_399);
            }
            uint save_cur_ret = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp32_399);
            LibRecomp.ARM9.Recomp.TailJump(ctx, save_cur_ret, save_entry_thumb);
            resume_done_f41_r14_sc3: ;
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp32_399 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Reads the word at R0+0x1c and tests its bit 24. If the bit is set, R0 becomes the low 24
        /// bits of that word; if clear, R0 becomes the word at R0+8. In both cases the routine
        /// returns through R14 without touching the stack.
        /// </summary>
        public static void FUN_02006F0C(RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02006f0c);
            uint save_entry_thumb = ctx.R14 & ~1U;
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x02006f1cU)) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f00, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02006f0c);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02006f0c);
                ctx.R2 = Word(ctx.R0 + 0x1c);
                ctx.R1 = 1;
                // Shifting right by 24 moves bit 24 into bit 0 of R3, and ANDing with 1 isolates
                // it. Example: 0x01ABCDEF gives R3=0x01 and the bit is set; 0x02ABCDEF gives 0x02
                // and the bit is clear.
                uint tmp32_425 = ctx.R2 >> 24;
                ctx.C = (ctx.R2 & 0x800000) != 0;
                ctx.R3 = ctx.R2 >> 24;
                uint tmp32_426 = ctx.R1 & ctx.R3;
                ctx.N = (int)tmp32_426 < 0;
                ctx.Z = tmp32_426 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006f1c, true);
                } else {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f00, 3, true);
                    // Shifting left then right by 8 clears the top byte. Example: 0x01ABCDEF
                    // becomes 0x00ABCDEF.
                    ctx.R0 = ctx.R2 << 8;
                    uint tmp32_431 = ctx.R0 >> 8;
                    ctx.N = (int)tmp32_431 < 0;
                    ctx.Z = tmp32_431 == 0;
                    ctx.C = (ctx.R0 & 0x80) != 0;
                    ctx.R0 = ctx.R0 >> 8;
                    uint tmp32_432 = ctx.R14;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp32_432, (tmp32_432 & 1) != 0);
                    if ((tmp32_432 & ~1U) != save_entry_thumb) {
                        // A return address of 0x02006f1c is the label of the other branch, so
                        // control continues there and loads the word at R0+8 from the masked
                        // value.
                        if (((tmp32_432 & ~1U)) == 0x02006f1c) goto check_state_d_3;
                        if ((tmp32_432 & ~1U) - 0x02006f0e < 0x12) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02006F0C", 0x02006f1a, tmp32_432);
                        }
                        uint save_cur_ret = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp32_432);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, save_cur_ret, save_entry_thumb);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
            }
            check_state_d_3: ;
            while (true) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f00, 2, true);
                // On the bit-clear path, R0 still holds the pointer passed in, so this reads its
                // field at +8.
                ctx.R0 = Word(ctx.R0 + 8);
                uint tmp32_449 = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp32_449, (tmp32_449 & 1) != 0);
                if ((tmp32_449 & ~1U) != save_entry_thumb) {
                    // If R14 is this routine's own label, the load repeats on the new R0. This
                    // walks one word at +8 per pass for as long as R14 stays 0x02006f1c.
                    if (((tmp32_449 & ~1U)) == 0x02006f1c) continue;
                    if ((tmp32_449 & ~1U) - 0x02006f0e < 0x12) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02006F0C", 0x02006f1e, tmp32_449);
                    }
                    uint save_cur_ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp32_449);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, save_cur_ret, save_entry_thumb);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
        }

    }
}
