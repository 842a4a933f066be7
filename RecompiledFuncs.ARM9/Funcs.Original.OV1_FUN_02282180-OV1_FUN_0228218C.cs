/*
 * Two ARM9 Thumb routines, each working on a shared RecompContext that holds the registers and
 * flags. Each one saves R4 and the return address in an 8-byte stack frame and keeps the incoming
 * R0 in R4. It then calls other routines with that same R0 and hands the original R0 back on
 * return. The first makes one call, to FUN_0202B05C; the second calls FUN_0202B05C and then
 * FUN_0205799C. Labels after each call let a pending resume or an unwind re-enter mid-function,
 * and scheduler cycles are charged as each block runs.
 */
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns its R0 argument unchanged in R0 after passing it to FUN_0202B05C, with R4
            /// restored from the frame.
            /// </summary>
            public static void OV1_FUN_02282180(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02282180u);
                // Caller's return address with the Thumb bit cleared; the popped target is
                // compared against it to tell a plain return from a jump elsewhere.
                var _lr = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending for 0x02282188, the call's return point, the prologue
                // and call are skipped, relying on R4 and the frame already holding their values.
                if (!(LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x02282188u)))
                {
                    // Charges fetch cycles for the 4 halfwords from 0x02282180 to 0x02282188: the
                    // push, the move and the two-halfword call.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02282180u, 4u, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02282180u);
                    // Pending scheduler events run once the cycle count reaches NextEvent.
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02282180u);
                    var __sp = ctx.R13;
                    var __spa = __sp;
                    __spa -= 0x8u;
                    // Frame layout is R4 at SP-8 and the link register at SP-4; R13 is lowered
                    // only after both writes.
                    NTRModern.ARM9.Memory.Write32(__spa, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(__spa + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__spa, 2u, true);
                    ctx.R13 = __sp - 0x8u;
                    var _a = ctx.R0;
                    var _b = 0x0u;
                    // Adding zero copies R0 into R4 and sets flags as a Thumb move: N and Z follow
                    // R0, while C and V always end false because adding 0 cannot carry or
                    // overflow.
                    var _add = _a + _b;
                    ctx.N = (int)_add < 0;
                    ctx.Z = _add == 0u;
                    ctx.C = _add < _a;
                    ctx.V = ((int)((_a ^ _add) & (_b ^ _add))) < 0;
                    ctx.R4 = _add;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B05Cu, true);
                    // Return address 0x02282188 with bit 0 set, so the callee returns into Thumb
                    // code.
                    ctx.R14 = 0x02282189u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x02282188u);
                    Funcs.FUN_0202B05C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If unwinding is under way and this call site cannot take the resume, the
                    // function exits at once without restoring R4 or the stack.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02282188u)) return;
                }
                // Covers the 2 halfwords of the move and the pop, plus one extra cycle.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02282180u, 2u, true);
                var _a_2 = ctx.R4;
                var _b_2 = 0x0u;
                var _add_2 = _a_2 + _b_2;
                ctx.N = (int)_add_2 < 0;
                ctx.Z = _add_2 == 0u;
                ctx.C = _add_2 < _a_2;
                ctx.V = ((int)((_a_2 ^ _add_2) & (_b_2 ^ _add_2))) < 0;
                ctx.R0 = _add_2;
                var __sp_2 = ctx.R13;
                var __spa_2 = __sp_2;
                // Pops R4 and the return target and raises SP by 8, undoing the prologue.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__spa_2);
                var __t = NTRModern.ARM9.Memory.Read32(__spa_2 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__spa_2, 2u, false);
                ctx.R13 = __sp_2 + 0x8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__t, (__t & 1u) != 0u);
                if ((__t & 0xFFFFFFFEu) != _lr)
                {
                    // A target inside this function's own body, 0x02282182 to 0x0228218B, raises
                    // JumpError naming the pop at 0x0228218A. For example, 0x02282189 masks to
                    // 0x02282188, and 0x02282188 - 0x02282182 = 6 < 10; targets below the range
                    // wrap to a large unsigned value and pass.
                    if ((__t & 0xFFFFFFFEu) - 0x02282182u < 0xAu) throw LibRecomp.ARM9.Recomp.JumpError(nameof(OV1_FUN_02282180), 0x0228218Au, __t);
                    var __t_lr = ctx.R14;
                    // Any other target runs as an indirect jump, then TailJump gets the link
                    // register from before that jump and the original return address.
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __t_lr, _lr);
                }
                // Clears CPSR bit 5, the Thumb state bit, and copies bit 0 of the return address
                // into it.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__t & 0x1u) << 5), 0xFFu);
                return;
            }
            /// <summary>
            /// Returns its R0 argument unchanged in R0 after passing it to FUN_0202B05C and then to
            /// FUN_0205799C, with R4 carrying the value across both calls.
            /// </summary>
            public static void OV1_FUN_0228218C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0228218Cu);
                var _lr = ctx.R14 & 0xFFFFFFFEu;
                // There are two resume points, one after each call; a pending resume jumps to the
                // matching label and skips everything before it.
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x02282194u)) goto L_0x02282194;
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x0228219Au)) goto L_0x0228219A;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02282180u, 4u, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0228218Cu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0228218Cu);
                var __sp = ctx.R13;
                var __spa = __sp;
                __spa -= 0x8u;
                NTRModern.ARM9.Memory.Write32(__spa, ctx.R4);
                NTRModern.ARM9.Memory.Write32(__spa + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__spa, 2u, true);
                ctx.R13 = __sp - 0x8u;
                var _a = ctx.R0;
                var _b = 0x0u;
                var _add = _a + _b;
                ctx.N = (int)_add < 0;
                ctx.Z = _add == 0u;
                ctx.C = _add < _a;
                ctx.V = ((int)((_a ^ _add) & (_b ^ _add))) < 0;
                ctx.R4 = _add;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B05Cu, true);
                ctx.R14 = 0x02282195u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02282194u);
                Funcs.FUN_0202B05C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // Returning here during an unwind skips the second call and the frame restore.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02282194u)) return;
            L_0x02282194:;
                // Charges 3 halfwords: the move and the two-halfword call to FUN_0205799C.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02282180u, 3u, true);
                var _a_2 = ctx.R4;
                var _b_2 = 0x0u;
                var _add_2 = _a_2 + _b_2;
                ctx.N = (int)_add_2 < 0;
                ctx.Z = _add_2 == 0u;
                ctx.C = _add_2 < _a_2;
                ctx.V = ((int)((_a_2 ^ _add_2) & (_b_2 ^ _add_2))) < 0;
                // The second call gets the original argument again, whatever FUN_0202B05C left in
                // R0.
                ctx.R0 = _add_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x0228219Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0228219Au);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0228219Au)) return;
            L_0x0228219A:;
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02282180u, 2u, true);
                var _a_3 = ctx.R4;
                var _b_3 = 0x0u;
                var _add_3 = _a_3 + _b_3;
                ctx.N = (int)_add_3 < 0;
                ctx.Z = _add_3 == 0u;
                ctx.C = _add_3 < _a_3;
                ctx.V = ((int)((_a_3 ^ _add_3) & (_b_3 ^ _add_3))) < 0;
                ctx.R0 = _add_3;
                var __sp_2 = ctx.R13;
                var __spa_2 = __sp_2;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__spa_2);
                var __t = NTRModern.ARM9.Memory.Read32(__spa_2 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__spa_2, 2u, false);
                ctx.R13 = __sp_2 + 0x8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__t, (__t & 1u) != 0u);
                if ((__t & 0xFFFFFFFEu) != _lr)
                {
                    // The self-range here is 0x0228218E to 0x0228219F. For example, 0x02282195
                    // masks to 0x02282194, which is 6 past the start and below 0x12, so it throws
                    // naming the pop at 0x0228219C.
                    if ((__t & 0xFFFFFFFEu) - 0x0228218Eu < 0x12u) throw LibRecomp.ARM9.Recomp.JumpError(nameof(OV1_FUN_0228218C), 0x0228219Cu, __t);
                    var __t_lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __t_lr, _lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__t & 0x1u) << 5), 0xFFu);
                return;
            }
        }
    }
}
