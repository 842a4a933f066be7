/*
 * Three routines that run guest CPU code against a register context and emulated memory, all
 * working on one record addressed through R4 (or R0 in the last routine). The routines charge
 * cycles to Scheduler as they run and let due events run on entry. The first two push registers on
 * the emulated stack and bracket every nested call with active-call tracking, so an unwinding
 * callee can later be re-entered at the label just after that call. FUN_020D0D60 fills the
 * record's words at +32 to +48. FUN_020D0DDC clamps a count against +44 and advances +48.
 * FUN_020D0E00 returns +48 minus +40. Each routine ends by comparing its exit target with the
 * return address it was entered with.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes R0 and R1 from the caller, plus a record pointer in R2. It runs a fixed
            /// sequence of seven calls and passes the entry R0 (kept in R5) as R0 to every one.
            /// Between calls it builds the record: the low half of entry R1 goes to +32, the
            /// results that FUN_02006E7C writes into +36 and +40 are combined into +44 and +48, and
            /// +36 is then replaced with the masked high half of entry R1.
            /// </summary>
            public static void FUN_020D0D60(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020d0d60);
                // Return address is stored with bit 0 masked for comparison.
                uint _asPc = ctx.R14 & ~1u;
                // Hot-loop check: did we arrive mid-function after a scheduler-stall
                // return inside a previous iteration of the loop?
                if (Recomp.HasPendingResume)
                {
                    // Each address here is the return point of one of the seven calls. A matching
                    // pending resume jumps straight to that label, skipping the prologue. That is
                    // only sound because R13 and the saved stack frame still hold the state of the
                    // run that was interrupted.
                    if (Recomp.TakePendingResume(0x020d0d70)) goto resume_20d0d70;
                    if (Recomp.TakePendingResume(0x020d0d80)) goto resume_20d0d80;
                    if (Recomp.TakePendingResume(0x020d0d8a)) goto resume_20d0d8a;
                    if (Recomp.TakePendingResume(0x020d0d92)) goto resume_20d0d92;
                    if (Recomp.TakePendingResume(0x020d0dae)) goto resume_20d0dae;
                    if (Recomp.TakePendingResume(0x020d0dba)) goto resume_20d0dba;
                    if (Recomp.TakePendingResume(0x020d0dce)) goto resume_20d0dce;

                }
                // The event check runs once, at entry, after this block's fetch cycles are
                // charged. The calls below do their own checks.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0d60, 8, true); // @020d0d60 push {r1-r7, r14}
                Recomp.NoteBlock(ctx, 0x020d0d60);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020d0d60);
                // Pushes eight words (32 bytes) with R1 lowest and R14 highest. The slots at [sp]
                // and [sp+4] are reused later as locals.
                uint r13p_save_d00 = ctx.R13;
                uint sp_d00 = r13p_save_d00 - 32;
                Memory.Write32(sp_d00, ctx.R1);
                Memory.Write32(sp_d00 + 4, ctx.R2);
                Memory.Write32(sp_d00 + 8, ctx.R3);
                Memory.Write32(sp_d00 + 12, ctx.R4);
                Memory.Write32(sp_d00 + 16, ctx.R5);
                Memory.Write32(sp_d00 + 20, ctx.R6);
                Memory.Write32(sp_d00 + 24, ctx.R7);
                Memory.Write32(sp_d00 + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_d00, 8, true);
                ctx.R13 = r13p_save_d00 - 32;
                // R5 and R6 keep the entry R0 and R1 across all the calls. R5 is handed back in R0
                // before each call, and R6 is split into its 16-bit halves further down.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d0dd0);
                ctx.R0 = 0x02112a42;
                ctx.R1 = 3;
                // Adding zero acts as a flag-setting move. C and V always end up false, and N and
                // Z follow the value. For example, R2 = 0x80000000 gives N=1, Z=0, C=0, V=0.
                uint x_d08 = ctx.R2;
                uint y_d08 = 0u;
                uint sum_d08 = x_d08 + y_d08;
                ctx.N = (int)(sum_d08) < 0;
                ctx.Z = sum_d08 == 0;
                ctx.C = sum_d08 < x_d08;
                ctx.V = (int)((x_d08 ^ sum_d08) & (y_d08 ^ sum_d08)) < 0;
                ctx.R4 = sum_d08;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020066f0, true);
                // R14 is the return address with bit 0 set. PushActiveCall and TryResumeAt use the
                // same address with bit 0 clear, which matches the resume label below.
                ctx.R14 = 0x020d0d71;
                Recomp.PushActiveCall(0x020d0d70);
                FUN_020066F0(ctx);
                Recomp.PopActiveCall();
                // If the callee left the runtime unwinding, this frame returns at once, unless
                // TryResumeAt accepts this return point, in which case execution carries on at the
                // label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0d70)) return;
                resume_20d0d70:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0d60, 8, true); // str r0,[r13]
                // The result of FUN_020066F0 overwrites the stack slot that held the caller's R1.
                Memory.Write32(ctx.R13, ctx.R0);
                // Shifting left then right by 16 zero-extends the low half. For example, entry R1
                // = 0x80030012 gives R7 = 0x0012.
                ctx.R0 = ctx.R6 << 16;
                ctx.R7 = ctx.R0 >> 16;
                uint x_d10 = ctx.R5;
                uint y_d10 = 0u;
                uint sum_d10 = x_d10 + y_d10;
                ctx.N = (int)(sum_d10) < 0;
                ctx.Z = sum_d10 == 0;
                ctx.C = sum_d10 < x_d10;
                ctx.V = (int)((x_d10 ^ sum_d10) & (y_d10 ^ sum_d10)) < 0;
                ctx.R0 = sum_d10;
                Memory.Write32(ctx.R13 + 4, ctx.R7);
                // The same low half is written both to the local at [sp+4] and to the record at
                // R4+32.
                Memory.Write32(ctx.R4 + 32, ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006c5c, true);
                ctx.R14 = 0x020d0d81;
                Recomp.PushActiveCall(0x020d0d80);
                FUN_02006C5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0d80)) return;
                resume_20d0d80:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d0d80, 5, true);
                // R1 and R2 get the two locals (the FUN_020066F0 result and the low half), and R3
                // points at [sp+8], the saved R3 slot, for FUN_02006D5C.
                ctx.R3 = ctx.R13;
                uint r3p_save_da4 = ctx.R3;
                uint a_da4 = r3p_save_da4;
                ctx.R1 = Memory.Read32(a_da4);
                ctx.R2 = Memory.Read32(a_da4 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(a_da4, 2, false);
                ctx.R3 = (uint)(r3p_save_da4 + 8);
                uint x_dac = ctx.R5;
                uint y_dac = 0u;
                uint sum_dac = x_dac + y_dac;
                ctx.N = (int)(sum_dac) < 0;
                ctx.Z = sum_dac == 0;
                ctx.C = sum_dac < x_dac;
                ctx.V = (int)((x_dac ^ sum_dac) & (y_dac ^ sum_dac)) < 0;
                ctx.R0 = sum_dac;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006d5c, true);
                ctx.R14 = 0x020d0d8b;
                Recomp.PushActiveCall(0x020d0d8a);
                FUN_02006D5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0d8a)) return;
                resume_20d0d8a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0d80, 4, true);
                // FUN_020D09FC receives the entry R0 and the zero-extended low half of entry R1.
                ctx.R0 = ctx.R5;
                uint x_db4 = ctx.R7;
                uint y_db4 = 0u;
                uint sum_db4 = x_db4 + y_db4;
                ctx.N = (int)(sum_db4) < 0;
                ctx.Z = sum_db4 == 0;
                ctx.C = sum_db4 < x_db4;
                ctx.V = (int)((x_db4 ^ sum_db4) & (y_db4 ^ sum_db4)) < 0;
                ctx.R1 = sum_db4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d09fc, true);
                ctx.R14 = 0x020d0d93;
                Recomp.PushActiveCall(0x020d0d92);
                FUN_020D09FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0d92)) return;
                resume_20d0d92:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0d80, 7, true) + CPUTiming.FetchCycles(0x020d0da0, 7, true);
                // The high half of entry R1 is masked to 15 bits. For example, 0x80030012 gives
                // 0x8003 & 0x7fff = 3 in R6.
                ctx.R2 = ctx.R6 >> 16;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d0dd4);
                ctx.R0 = 0x7fff;
                ctx.R6 = ctx.R2;
                ctx.R6 = ctx.R6 & ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d0dd8);
                // R1 becomes the word stored at 0x02273cc8+8 plus R6*8. With R6 = 3 that is that
                // word plus 24, so consecutive R6 values step by 8 bytes.
                ctx.R0 = 0x02273cc8;
                ctx.R1 = 0;
                ctx.R2 = Loads.Word(ctx.R0 + 8);
                ctx.R0 = ctx.R6 << 3;
                ctx.R2 = ctx.R2 + ctx.R0;
                ctx.R1 = ctx.R1 + ctx.R2;
                uint x_dca = ctx.R5;
                uint y_dca = 0u;
                uint sum_dca = x_dca + y_dca;
                ctx.C = sum_dca < x_dca;
                ctx.V = (int)((x_dca ^ sum_dca) & (y_dca ^ sum_dca)) < 0;
                ctx.R0 = sum_dca;
                // C and V come from the adds that copied R5, while N and Z come from the following
                // move of 0. The later instruction sets only N and Z, so afterwards Z=1 and N=0.
                uint x_dcc = 0u;
                ctx.N = (int)(x_dcc) < 0;
                ctx.Z = x_dcc == 0;
                ctx.R2 = x_dcc;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006e64, true);
                ctx.R14 = 0x020d0daf;
                Recomp.PushActiveCall(0x020d0dae);
                FUN_02006E64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0dae)) return;
                resume_20d0dae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0da0, 6, true);
                // FUN_02006E7C gets the entry R0, a pointer to the record at +36, and the count 8.
                ctx.R1 = ctx.R4;
                ctx.R0 = ctx.R5;
                uint x_dd0 = ctx.R1;
                uint y_dd0 = 36u;
                uint sum_dd0 = x_dd0 + y_dd0;
                ctx.C = sum_dd0 < x_dd0;
                ctx.V = (int)((x_dd0 ^ sum_dd0) & (y_dd0 ^ sum_dd0)) < 0;
                ctx.R1 = sum_dd0;
                uint x_dd4 = 8u;
                ctx.N = (int)(x_dd4) < 0;
                ctx.Z = x_dd4 == 0;
                ctx.R2 = x_dd4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006e7c, true);
                ctx.R14 = 0x020d0dbb;
                Recomp.PushActiveCall(0x020d0dba);
                FUN_02006E7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0dba)) return;
                resume_20d0dba:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0da0, 3, true) + CPUTiming.FetchCycles(0x020d0dc0, 7, true);
                // These are the two words at +36 and +40 just after FUN_02006E7C ran on them. For
                // example, +36=0x100 and +40=0x20 store 0x120 at +44 and 0x20 at +48. Only after
                // both are read is +36 overwritten with the masked high half in R6.
                ctx.R1 = Loads.Word(ctx.R4 + 40);
                ctx.R0 = Loads.Word(ctx.R4 + 36);
                // For the second FUN_02006E64 call, R1 still holds the +40 word and R2 is 0.
                ctx.R2 = 0;
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R4 + 44, ctx.R0);
                uint x_dde = ctx.R5;
                uint y_dde = 0u;
                uint sum_dde = x_dde + y_dde;
                ctx.N = (int)(sum_dde) < 0;
                ctx.Z = sum_dde == 0;
                ctx.C = sum_dde < x_dde;
                ctx.V = (int)((x_dde ^ sum_dde) & (y_dde ^ sum_dde)) < 0;
                ctx.R0 = sum_dde;
                Memory.Write32(ctx.R4 + 48, ctx.R1);
                Memory.Write32(ctx.R4 + 36, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006e64, true);
                ctx.R14 = 0x020d0dcf;
                Recomp.PushActiveCall(0x020d0dce);
                FUN_02006E64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0dce)) return;
                resume_20d0dce:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d0dc0, 1, true);
                // The pop reloads R1 and R2 from the slots reused as locals, so on return they
                // hold those locals rather than the values pushed on entry.
                uint r13p_pop_de8 = ctx.R13;
                uint ap_de8 = r13p_pop_de8;
                ctx.R1 = Memory.Read32(ap_de8);
                ctx.R2 = Memory.Read32(ap_de8 + 4);
                ctx.R3 = Memory.Read32(ap_de8 + 8);
                ctx.R4 = Memory.Read32(ap_de8 + 12);
                ctx.R5 = Memory.Read32(ap_de8 + 16);
                ctx.R6 = Memory.Read32(ap_de8 + 20);
                ctx.R7 = Memory.Read32(ap_de8 + 24);
                uint t_de8 = Memory.Read32(ap_de8 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ap_de8, 8, false);
                ctx.R13 = (uint)(r13p_pop_de8 + 32);
                // The popped word is the exit target. Bit 0 picks the cycle cost here, and below
                // it sets CPSR bit 5, the Thumb state bit.
                Scheduler.Cycles += CPUTiming.JumpCycles(t_de8, (t_de8 & 1u) != 0);
                if ((t_de8 & ~1u) != _asPc)
                {
                    // Subtracting the start and comparing unsigned catches only targets inside
                    // this function's body. For example, a target of 0x020d0d60 wraps to
                    // 0xFFFFFFFE and is treated as a foreign jump, not an error.
                    if ((t_de8 & ~1u) - (0x020d0d62u & ~1u) < 0x7au)
                        throw Recomp.JumpError("FUN_020D0D60", 0x020d0dce, t_de8);
                    // Non-loop jump - indirect trampoline + convergence check.
                    uint caller_back = ctx.R14;
                    Recomp.IndirectJump(ctx, t_de8);
                    Recomp.TailJump(ctx, caller_back, _asPc);
                }
                // No convergence - implicit return.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t_de8 & 1u) << 5), 0xff);
            }

            /// <summary>
            /// Expects a record pointer in R3 and a count in R2, and passes the caller's R0 and R1
            /// through to FUN_02006E7C. It clamps the count so that +48 plus the count does not
            /// exceed +44 unsigned, then adds the value FUN_02006E7C returns in R0 to +48. A
            /// non-positive count skips all of this and returns 0.
            /// </summary>
            public static void FUN_020D0DDC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020d0ddc);
                uint _asPc = ctx.R14 & ~1u;
                // Hot-loop check: did we arrive mid-function after a scheduler-stall
                // return inside a previous iteration of the loop?
                if (Recomp.HasPendingResume)
                {
                    // Three re-entry points: the start of the clamp, the call setup, and the point
                    // after the call. The exit switch also reaches the first two.
                    if (Recomp.TakePendingResume(0x020d0de8)) goto resume_20d0de8;
                    if (Recomp.TakePendingResume(0x020d0df4)) goto resume_20d0df4;
                    if (Recomp.TakePendingResume(0x020d0df8)) goto resume_20d0df8;

                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0dc0, 2, true) + CPUTiming.FetchCycles(0x020d0de0, 2, true);
                Recomp.NoteBlock(ctx, 0x020d0ddc);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020d0ddc);
                // Pushes four words (16 bytes), R4 lowest and R14 highest. Both exit paths pop the
                // same frame.
                uint r13p_save_df6 = ctx.R13;
                uint sp_df6 = r13p_save_df6 - 16;
                Memory.Write32(sp_df6, ctx.R4);
                Memory.Write32(sp_df6 + 4, ctx.R5);
                Memory.Write32(sp_df6 + 8, ctx.R6);
                Memory.Write32(sp_df6 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_df6, 4, true);
                ctx.R13 = r13p_save_df6 - 16;
                // R4 holds the record for the rest of the routine. R0 and R1 stay as the caller
                // set them.
                ctx.R4 = ctx.R3;
                // This is a compare of R2 with 0 followed by a signed greater-than test. For
                // example, R2 = 0xFFFFFFFF has N=1 and V=0, so it is not greater and takes the
                // early return.
                uint x_dfa = ctx.R2;
                uint y_dfa = 0u;
                uint diff_dfa = x_dfa - y_dfa;
                ctx.N = (int)(diff_dfa) < 0;
                ctx.Z = diff_dfa == 0;
                ctx.C = x_dfa >= y_dfa;
                ctx.V = (int)((x_dfa ^ y_dfa) & (x_dfa ^ diff_dfa)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0de8, true); // bgt 0x020d0de8
                }
                else
                {
                    // The early exit sets R0 = 0 and pops without calling anything or touching
                    // +48.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d0de0, 2, true);
                    uint x_de4 = 0u;
                    ctx.N = (int)(x_de4) < 0;
                    ctx.Z = x_de4 == 0;
                    ctx.R0 = x_de4;
                    uint r13p_load_dfc = ctx.R13;
                    uint lsp_dfc = r13p_load_dfc;
                    ctx.R4 = Memory.Read32(lsp_dfc);
                    ctx.R5 = Memory.Read32(lsp_dfc + 4);
                    ctx.R6 = Memory.Read32(lsp_dfc + 8);
                    uint lt_dfc = Memory.Read32(lsp_dfc + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(lsp_dfc, 4, false);
                    ctx.R13 = (uint)(r13p_load_dfc + 16);
                    Scheduler.Cycles += CPUTiming.JumpCycles(lt_dfc, (lt_dfc & 1u) != 0);
                    // If the popped target lands on one of the two round labels, the body runs
                    // again instead of returning.
                    if ((lt_dfc & ~1u) != _asPc)
                    {
                        // Backward jump inside our range - re-enter round body
                        switch (lt_dfc & ~1u)
                        {
                            case 0x020d0de8u:
                                goto resume_20d0de8;
                            case 0x020d0df4u:
                                goto resume_20d0df4;
                            default:
                                break;
                        }
                        // Any other target inside 0x020d0dde up to 0x020d0e00 is rejected. Targets
                        // outside it go through the indirect jump.
                        if ((lt_dfc & ~1u) - (0x020d0ddeu & ~1u) < 0x22u)
                            throw Recomp.JumpError("FUN_020D0DDC", 0x020d0de6, lt_dfc);
                        // Non-loop jump - indirect trampoline + convergence check.
                        uint caller_back = ctx.R14;
                        Recomp.IndirectJump(ctx, lt_dfc);
                        Recomp.TailJump(ctx, caller_back, _asPc);
                    }
                    // No convergence - implicit return.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lt_dfc & 1u) << 5), 0xff);
                    return;
                }
                resume_20d0de8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0de0, 5, true);
                // The position is +48 and the limit is +44. For example, 100 and 120 with R2=30
                // gives 130 > 120, so R2 becomes 120-100 = 20, while R2=10 gives 110 and stays 10.
                ctx.R6 = Loads.Word(ctx.R4 + 48);
                ctx.R5 = Loads.Word(ctx.R4 + 44);
                ctx.R3 = (uint)(ctx.R6 + ctx.R2);
                uint vl_e10 = ctx.R3;
                uint vr_e10 = ctx.R5;
                uint diff_e10 = vl_e10 - vr_e10;
                ctx.N = (int)(diff_e10) < 0;
                ctx.Z = diff_e10 == 0;
                ctx.C = vl_e10 >= vr_e10;
                ctx.V = (int)((vl_e10 ^ vr_e10) & (diff_e10 ^ vl_e10)) < 0;
                // The unsigned lower-or-same test (C clear or Z set) keeps R2 when R6+R2 <= R5.
                // R6+R2 is not checked for wrapping past 2^32.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0df4, true); // bls 0x020d0df4
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0de0, 1, true);
                    // sub r2,r5,r6
                    uint vl_fall_e18 = ctx.R5;
                    uint vr_fall_e18 = ctx.R6;
                    uint diff_fall_e18 = vl_fall_e18 - vr_fall_e18;
                    ctx.N = (int)(diff_fall_e18) < 0;
                    ctx.Z = diff_fall_e18 == 0;
                    ctx.C = vl_fall_e18 >= vr_fall_e18;
                    ctx.V = (int)((vl_fall_e18 ^ vr_fall_e18) & (vl_fall_e18 ^ diff_fall_e18)) < 0;
                    ctx.R2 = diff_fall_e18;
                }
                resume_20d0df4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0de0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006e7c, true);
                ctx.R14 = 0x020d0df9;
                Recomp.PushActiveCall(0x020d0df8);
                FUN_02006E7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0df8)) return;
                resume_20d0df8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d0de0, 4, true);
                // +48 grows by the callee's R0 rather than by the requested count. For example,
                // 100 plus a returned 20 stores 120. R0 itself is returned unchanged.
                ctx.R1 = Loads.Word(ctx.R4 + 48);
                uint x_e22 = ctx.R1;
                uint y_e22 = ctx.R0;
                uint sum_e22 = x_e22 + y_e22;
                ctx.N = (int)(sum_e22) < 0;
                ctx.Z = sum_e22 == 0;
                ctx.C = sum_e22 < x_e22;
                ctx.V = (int)((x_e22 ^ sum_e22) & (y_e22 ^ sum_e22)) < 0;
                ctx.R1 = sum_e22;
                Memory.Write32(ctx.R4 + 48, ctx.R1);
                // The pop restores R4 to R6 and reads the exit target from the slot where R14 was
                // saved.
                uint r13p_pop_e24 = ctx.R13;
                uint ap_e24 = r13p_pop_e24;
                ctx.R4 = Memory.Read32(ap_e24);
                ctx.R5 = Memory.Read32(ap_e24 + 4);
                ctx.R6 = Memory.Read32(ap_e24 + 8);
                uint t_e24 = Memory.Read32(ap_e24 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ap_e24, 4, false);
                ctx.R13 = (uint)(r13p_pop_e24 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(t_e24, (t_e24 & 1u) != 0);
                // The same exit checks as the early path apply. A target on a round label re-runs
                // the clamp or the call.
                if ((t_e24 & ~1u) != _asPc)
                {
                    // Backward jump inside our range - re-enter round body
                    switch (t_e24 & ~1u)
                    {
                        case 0x020d0de8u:
                            goto resume_20d0de8;
                        case 0x020d0df4u:
                            goto resume_20d0df4;
                        default:
                            break;
                    }
                    if ((t_e24 & ~1u) - (0x020d0ddeu & ~1u) < 0x22u)
                        throw Recomp.JumpError("FUN_020D0DDC", 0x020d0dfe, t_e24);
                    // Non-loop jump - indirect trampoline + convergence check.
                    uint caller_back = ctx.R14;
                    Recomp.IndirectJump(ctx, t_e24);
                    Recomp.TailJump(ctx, caller_back, _asPc);
                }
                // No convergence - implicit return.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t_e24 & 1u) << 5), 0xff);
            }

            /// <summary>
            /// A leaf routine that pushes nothing and makes no call. It returns R0 = word at R0+48
            /// minus word at R0+40, with flags set as a subtract. For example, 110 and 100 give 10
            /// with C=1, and 100 and 110 give 0xFFFFFFF6 with C=0.
            /// </summary>
            public static void FUN_020D0E00(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020d0e00);
                uint _asPc = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0e00, 4, true);
                Recomp.NoteBlock(ctx, 0x020d0e00);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020d0e00);
                ctx.R1 = Loads.Word(ctx.R0 + 48); // ldr r1,[r0 + 48]
                ctx.R0 = Loads.Word(ctx.R0 + 40); // ldr r0,[r0 + 40]
                uint x_e36 = ctx.R1;
                uint y_e36 = ctx.R0;
                uint diff_e36 = x_e36 - y_e36;
                ctx.N = (int)(diff_e36) < 0;
                ctx.Z = diff_e36 == 0;
                ctx.C = x_e36 >= y_e36;
                ctx.V = (int)((x_e36 ^ y_e36) & (x_e36 ^ diff_e36)) < 0;
                ctx.R0 = diff_e36;
                // The exit target is R14 as it stands now, compared against the R14 captured on
                // entry.
                uint t_e38 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t_e38, (t_e38 & 1u) != 0);
                if ((t_e38 & ~1u) != _asPc)
                {
                    // Only targets from 0x020d0e02 up to 0x020d0e08 raise an error. A target below
                    // the start wraps to a large value and goes to the indirect jump.
                    if ((t_e38 & ~1u) - 0x020d0e02u < 6u)
                        throw Recomp.JumpError("FUN_020D0E00", 0x020d0e06, t_e38);
                    // Non-loop jump - indirect trampoline + convergence check.
                    uint caller_back = ctx.R14;
                    Recomp.IndirectJump(ctx, t_e38);
                    Recomp.TailJump(ctx, caller_back, _asPc);
                }
                // No convergence - implicit return.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }
        }
    }
}
