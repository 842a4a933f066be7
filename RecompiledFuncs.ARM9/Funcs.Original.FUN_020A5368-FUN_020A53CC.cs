/*
 * Three guest routines run against a shared RecompContext, guest Memory and the Scheduler cycle
 * counter. FUN_020A5368 and FUN_020A539C follow one shape. They save registers on the guest stack
 * and read the word at offset 0x24 of the object in R0. When that word is signed-less than a
 * bound, they call FUN_0200DFC8 with four fixed arguments, then pass the object to a helper, pop
 * the saved return address and route control by it. FUN_020A53CC only loads a fixed address into
 * R3 and hands control there. Each call site records a resume point so that a resumed or unwinding
 * run can re-enter after that call instead of restarting.
 */
namespace RecompiledFuncs.ARM9 {
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;

    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020A5368(RecompContext ctx) {
                Recomp.NoteEntry(0x020a5368);
                // The caller's return address without the Thumb bit; the popped destination is
                // compared with it at the end to tell a normal return from a redirected one.
                uint expectedReturnAddr = ctx.R14 & 0xfffffffeu;
                // When a resume is pending for one of the two return points, execution jumps
                // straight there, skipping the prologue and the bound check; registers then hold
                // whatever the context already has.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020a5380)) goto resume_at_LAB_020a5380;
                    if (Recomp.TakePendingResume(0x020a5388)) goto resume_at_LAB_020a5388;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5360, 6, true);
                Recomp.NoteBlock(ctx, 0x020a5368);
                // Pending scheduler events are serviced once the accumulated cycle count reaches
                // the next event, before the block body runs.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a5368);
                uint R13_svc = ctx.R13;
                // Push R3, R4, R5 and R14 as a 16-byte frame, lowest address first; the epilogue
                // reads them back at the same offsets.
                uint sp = (uint)(ctx.R13 - 16u);
                Memory.Write32(sp, ctx.R3);
                Memory.Write32(sp + 4u, ctx.R4);
                Memory.Write32(sp + 8u, ctx.R5);
                Memory.Write32(sp + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
                ctx.R13 = R13_svc - 0x10u;
                // R5 keeps the object pointer and R4 the bound from R1, so both survive the calls
                // below.
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 0x24u);
                ctx.R4 = ctx.R1;
                {
                    uint _rd_0 = ctx.R0;
                    uint _rt_1 = ctx.R4;
                    uint _res_2 = (uint)(_rd_0 - _rt_1);
                    ctx.N = (int)_res_2 < 0;
                    ctx.Z = _res_2 == 0u;
                    ctx.C = _rd_0 >= _rt_1;
                    // Signed subtraction flags; e.g. field 3 and bound 5 give -2, with N set and V
                    // clear.
                    ctx.V = (int)((_rd_0 ^ _rt_1) & (_rd_0 ^ _res_2)) < 0;
                }
                // N equal to V means the field is signed greater or equal to R4, so the call is
                // skipped; field 5 and bound 5 give 0 with N and V clear. A field of 0x80000000
                // against bound 1 gives 0x7FFFFFFF with V set, so it counts as less and the call
                // is made.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5380, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5360, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a538c);
                    // Four constant argument registers for FUN_0200DFC8, taken as they stand.
                    ctx.R0 = 0x02108d74u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5390);
                    ctx.R1 = 0x02108d8bu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5394);
                    ctx.R2 = 0x02108b57u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5398);
                    ctx.R3 = 0x2b1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200dfc8, true);
                    // Return address with bit 0 set, the guest's marker for returning in Thumb
                    // state; PushActiveCall records the same point without that bit.
                    ctx.R14 = 0x020a5381u;
                    Recomp.PushActiveCall(0x020a5380);
                    Funcs.FUN_0200DFC8(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and cannot resume at this call's return point,
                    // the routine exits at once without running its epilogue.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5380)) return;
                }
                resume_at_LAB_020a5380:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5380, 4, true);
                ctx.R0 = ctx.R5;
                uint _rt_0 = ctx.R4;
                uint _rm_0 = 0u;
                // Adding zero copies R4 into R1 while setting N and Z from it; C and V always come
                // out clear.
                uint _ra_0 = _rt_0 + _rm_0;
                ctx.N = (int)_ra_0 < 0;
                ctx.Z = _ra_0 == 0u;
                ctx.C = _ra_0 < _rt_0;
                ctx.V = (int)((_rt_0 ^ _ra_0) & (_rm_0 ^ _ra_0)) < 0;
                ctx.R1 = _ra_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020affe0, true);
                ctx.R14 = 0x020a5389u;
                Recomp.PushActiveCall(0x020a5388);
                Funcs.FUN_020AFFE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5388)) return;
                resume_at_LAB_020a5388:;
                // Epilogue: pop the saved registers and the return address from the frame built at
                // entry, then release its 16 bytes.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5380, 1, true);
                uint sp_1 = ctx.R13;
                uint R13_svc_1 = (uint)(ctx.R13);
                ctx.R3 = Memory.Read32(R13_svc_1);
                ctx.R4 = Memory.Read32(R13_svc_1 + 4u);
                ctx.R5 = Memory.Read32(R13_svc_1 + 8u);
                uint _destaddr_0 = Memory.Read32(R13_svc_1 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_svc_1, 4, false);
                ctx.R13 = sp_1 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_destaddr_0, (_destaddr_0 & 0x1) == 1u);
                // A popped address equal to the caller's return is the normal path and falls
                // through to the CPSR update.
                if ((_destaddr_0 & 0xfffffffeu) != expectedReturnAddr) {
                    // A popped address equal to the first call's return point loops back into the
                    // body.
                    if ((_destaddr_0 & 0xfffffffeu) == 0x020a5380u) goto resume_at_LAB_020a5380;
                    // Unsigned range test: any other target from 0x020A536A up to 0x020A539B lies
                    // inside this routine and has no entry, so it throws; e.g. 0x020A5390 minus
                    // 0x020A536A is 0x26, below 0x32.
                    if (((_destaddr_0 & 0xfffffffeu) - 0x020a536au) < 0x32u) {
                        throw Recomp.JumpError("FUN_020A5368", 0x020a5388u, _destaddr_0);
                    }
                    uint _savedReturnAddr = ctx.R14;
                    // Targets outside the routine go through IndirectJump, then TailJump is given
                    // the saved and expected return addresses to continue.
                    Recomp.IndirectJump(ctx, _destaddr_0);
                    Recomp.TailJump(ctx, _savedReturnAddr, expectedReturnAddr);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the popped address, so an odd address
                // returns in Thumb state and an even one in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~(32u)) | (((_destaddr_0 & 0x1u) << 5) & (32u)), 0xff);
            }
            /// <summary>
            /// Same shape as FUN_020A5368 but with an 8-byte frame holding R4 and R14, a fixed
            /// bound of 1, and FUN_020AFFCC as the final call taking the object in R0.
            /// </summary>
            public static void FUN_020A539C(RecompContext ctx) {
                Recomp.NoteEntry(0x020a539c);
                uint expectedReturnAddr = ctx.R14 & 0xfffffffeu;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020a53b2)) goto resume_at_LAB_020a53b2;
                    if (Recomp.TakePendingResume(0x020a53b8)) goto resume_at_LAB_020a53b8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5380, 2, true) + CPUTiming.FetchCycles(0x020a53a0, 3, true);
                Recomp.NoteBlock(ctx, 0x020a539c);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a539c);
                uint R13_svc = ctx.R13;
                uint sp = (uint)(ctx.R13 - 8u);
                Memory.Write32(sp, ctx.R4);
                Memory.Write32(sp + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                ctx.R13 = R13_svc - 0x8u;
                ctx.R4 = ctx.R0;
                // Field at offset 0x24 of the object; 0 or any negative value is signed-less than
                // 1 and triggers the FUN_0200DFC8 call.
                ctx.R0 = Loads.Word(ctx.R4 + 0x24u);
                {
                    uint _rd_0 = ctx.R0;
                    uint _rt_1 = 1u;
                    uint _res_0 = (uint)(_rd_0 - _rt_1);
                    ctx.N = (int)_res_0 < 0;
                    ctx.Z = _res_0 == 0u;
                    ctx.C = _rd_0 >= _rt_1;
                    ctx.V = (int)((_rd_0 ^ _rt_1) & (_rd_0 ^ _res_0)) < 0;
                }
                // E.g. field 0 gives 0 minus 1 = -1, N set and V clear, so the call runs; field 2
                // gives 1 and skips it.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a53b2, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020a53a0, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a53bc);
                    ctx.R0 = 0x02108d95u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a53c0);
                    ctx.R1 = 0x02108d8bu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a53c4);
                    ctx.R2 = 0x02108b5eu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a53c8);
                    ctx.R3 = 0x2b7u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200dfc8, true);
                    ctx.R14 = 0x020a53b3u;
                    Recomp.PushActiveCall(0x020a53b2);
                    Funcs.FUN_0200DFC8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a53b2)) return;
                }
                resume_at_LAB_020a53b2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a53a0, 3, true);
                uint _rt_0 = ctx.R4;
                uint _rm_0 = 0u;
                uint _ra_0 = _rt_0 + _rm_0;
                ctx.N = (int)_ra_0 < 0;
                ctx.Z = _ra_0 == 0u;
                ctx.C = _ra_0 < _rt_0;
                ctx.V = (int)((_rt_0 ^ _ra_0) & (_rm_0 ^ _ra_0)) < 0;
                // R0 gets the object pointer back from R4 as the argument for FUN_020AFFCC.
                ctx.R0 = _ra_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020affcc, true);
                ctx.R14 = 0x020a53b9u;
                Recomp.PushActiveCall(0x020a53b8);
                Funcs.FUN_020AFFCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a53b8)) return;
                resume_at_LAB_020a53b8:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a53a0, 1, true);
                uint sp_1 = ctx.R13;
                uint R13_svc_1 = (uint)(ctx.R13);
                ctx.R4 = Memory.Read32(R13_svc_1);
                uint _destaddr_0 = Memory.Read32(R13_svc_1 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_svc_1, 2, false);
                // Releases the 8-byte frame after R4 and the return address are restored.
                ctx.R13 = sp_1 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_destaddr_0, (_destaddr_0 & 0x1) == 1u);
                if ((_destaddr_0 & 0xfffffffeu) != expectedReturnAddr) {
                    if ((_destaddr_0 & 0xfffffffeu) == 0x020a53b2u) goto resume_at_LAB_020a53b2;
                    // Targets from 0x020A539E up to 0x020A53CB fall inside this routine and throw.
                    if (((_destaddr_0 & 0xfffffffeu) - 0x020a539eu) < 0x2eu) {
                        throw Recomp.JumpError("FUN_020A539C", 0x020a53b8u, _destaddr_0);
                    }
                    uint _savedReturnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _destaddr_0);
                    Recomp.TailJump(ctx, _savedReturnAddr, expectedReturnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(32u)) | (((_destaddr_0 & 0x1u) << 5) & (32u)), 0xff);
            }
            /// <summary>
            /// Tail call to the Thumb code at 0x020AFF8C; R0 to R2 and R14 are left as the caller
            /// set them, and only R3 is overwritten.
            /// </summary>
            public static void FUN_020A53CC(RecompContext ctx) {
                Recomp.NoteEntry(0x020a53cc);
                uint expectedReturnAddr = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a53c0, 2, true);
                Recomp.NoteBlock(ctx, 0x020a53cc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a53cc);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a53d0);
                // Bit 0 set in the loaded address selects Thumb state for the jump.
                ctx.R3 = 0x020aff8du;
                uint _destaddr_0 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_destaddr_0, (_destaddr_0 & 0x1) == 1u);
                // The constant target differs from the caller's return address unless the caller's
                // R14 matches it, so the indirect jump is the usual path; the range check only
                // rejects 0x020A53CE to 0x020A53D3.
                if ((_destaddr_0 & 0xfffffffeu) != expectedReturnAddr) {
                    if (((_destaddr_0 & 0xfffffffeu) - 0x020a53ceu) < 0x6u) {
                        throw Recomp.JumpError("FUN_020A53CC", 0x020a53ceu, _destaddr_0);
                    }
                    uint _savedReturnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _destaddr_0);
                    Recomp.TailJump(ctx, _savedReturnAddr, expectedReturnAddr);
                }
                // Reached only when the target equals the return address; the T bit is then taken
                // from bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~(32u)) | (((ctx.R14 & 0x1u) << 5) & (32u)), 0xff);
            }
        }
    }
}
