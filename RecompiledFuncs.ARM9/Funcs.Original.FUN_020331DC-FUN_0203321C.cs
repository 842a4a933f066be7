/*
 * Three nearly identical guest routines are modelled here. Each runs against a shared
 * RecompContext register file, emulated memory and the scheduler's cycle counter. Each one saves
 * R4 and the return address, keeps its R0 argument in R4 and calls FUN_020A532C. It then builds a
 * 16-byte stack block holding that call's R0 result at offsets 0 and 8 and the saved argument at
 * offsets 4 and 12. It passes the block's address in R0 and a per-routine constant in R1 (2, 1 or
 * 3) to FUN_02033180, restores R4 and returns through the popped address. Pending-resume checks
 * let a suspended call re-enter just after either inner call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTR = NTRModern.ARM9;
using CPU = LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its one argument in R0. R0 on return is whatever FUN_02033180 left there,
            /// since nothing here writes R0 after that call.
            /// </summary>
            public static void FUN_020331DC(RecompContext ctx)
            {
                NoteEntry(0x020331DC);
                // The entry return address is captured with bit 0 cleared, so the popped address
                // can later be compared regardless of its Thumb bit. A match means an ordinary
                // return to the caller.
                uint _targetThumbCheck196 = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending for one of the two return points, control skips the
                // prologue and re-enters right after that call. The pushed R4/LR pair and the
                // stack block are then read from memory as the skipped code would have left them.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020331E6))
                        goto L_020331E6;
                    if (TakePendingResume(0x020331F8))
                        goto L_020331F8;
                }
                NTR.Scheduler.Cycles += CPU.FetchCycles(0x020331C0, 2);
                NTR.Scheduler.Cycles += CPU.FetchCycles(0x020331E0, 3);
                NoteBlock(ctx, 0x020331DC);
                // Pending scheduler events are serviced once Cycles reaches NextEvent, before any
                // guest register or memory changes.
                if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) HandleEvents(ctx, 0x020331DC);
                {
                    // Pushes R4 at SP-8 and LR at SP-4. The amount SequentialSaving returns for
                    // the two-word store is taken off the counter.
                    uint _sp = ctx.R13; uint _addr = (_sp - 8u); NTR.Memory.Write32(_addr, ctx.R4); NTR.Memory.Write32(_addr + 4u, ctx.R14); NTR.Scheduler.Cycles -= CPU.SequentialSaving(_addr, 2, true);
                }
                // SP drops by 8 for the pushed pair and then by 16 for the local block, 24 bytes
                // in all. The epilogue undoes these two steps in reverse.
                ctx.R13 = (ctx.R13 - 8u);
                ctx.R13 = (ctx.R13 - 16u);
                {
                    // Copies R0 into R4 so the argument survives the call. Adding zero means C and
                    // V always end up false, while N and Z follow R0; for example, R0 = 0x80000000
                    // sets N and clears Z.
                    uint _a = ctx.R0; uint _b = (uint)(0u); uint _res = unchecked(_a + _b); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _a; ctx.V = (((_a ^ _res) & (_b ^ _res)) >> 31) != 0; ctx.R4 = _res;
                }
                NTR.Scheduler.Cycles += CPU.JumpCycles(0x020A532C);
                // The return address is the resume label plus 1, so bit 0 is set, the bit the
                // final CPSR write reads as Thumb state.
                ctx.R14 = 0x020331E7;
                PushActiveCall(0x020331E6);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                // During an unwind, this routine exits at once unless TryResumeAt accepts this
                // return point, in which case execution continues below.
                if (IsUnwinding && !TryResumeAt(0x020331E6)) return;
L_020331E6:
                NTR.Scheduler.Cycles += CPU.FetchCycles(0x020331E0, 9);
                // After the 24-byte drop, SP points at the 16-byte block, and that address is what
                // R0 receives next.
                ctx.R1 = ctx.R13;
                NTR.Memory.Write32((ctx.R13 + 8u), ctx.R0);
                NTR.Memory.Write32(ctx.R13, ctx.R0);
                {
                    // Only C and V are written here, and both are always false. N and Z keep
                    // whatever values they had.
                    uint _a = ctx.R1; uint _b = (uint)(0u); uint _res = unchecked(_a + _b); ctx.C = _res < _a; ctx.V = (((_a ^ _res) & (_b ^ _res)) >> 31) != 0; ctx.R0 = _res;
                }
                {
                    uint _t0 = (uint)(2u);
                    // Selector 2 goes in R1, and N and Z both end up clear. This constant is the
                    // only difference from the two routines below, which pass 1 and 3.
                    ctx.N = (int)_t0 < 0; ctx.Z = _t0 == 0; ctx.R1 = _t0;
                }
                // The saved argument fills offsets 12 and 4, so the block reads result, argument,
                // result, argument.
                NTR.Memory.Write32((ctx.R13 + 12u), ctx.R4);
                NTR.Memory.Write32((ctx.R13 + 4u), ctx.R4);
                NTR.Scheduler.Cycles += CPU.JumpCycles(0x02033180);
                ctx.R14 = 0x020331F9;
                PushActiveCall(0x020331F8);
                Funcs.FUN_02033180(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020331F8)) return;
L_020331F8:
                NTR.Scheduler.Cycles += 1L + CPU.FetchCycles(0x020331E0, 2);
                // Releasing the 16-byte block first leaves SP pointing at the saved R4/LR pair
                // again.
                ctx.R13 = (ctx.R13 + 16u);
                uint _jumpTarget;
                {
                    // Pops R4 and the return address in push order and restores SP to its entry
                    // value.
                    uint _sp = ctx.R13;
                    ctx.R4 = NTR.Memory.Read32(_sp);
                    _jumpTarget = NTR.Memory.Read32(_sp + 4u);
                    NTR.Scheduler.Cycles -= CPU.SequentialSaving(_sp, 2, false);
                    ctx.R13 = (_sp + 8u);
                }
                // The jump cost depends on the target and on whether its bit 0 marks a Thumb
                // target.
                NTR.Scheduler.Cycles += CPU.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                if ((_jumpTarget & 0xFFFFFFFEu) != _targetThumbCheck196)
                {
                    // Unsigned subtraction turns this into a range check for 0x020331DE through
                    // 0x020331FB. For example, 0x020331F0 gives 18 and throws, while an address
                    // below 0x020331DE wraps to a huge value and falls through.
                    if ((_jumpTarget & 0xFFFFFFFEu) - 0x020331DEu < 30u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020331DC", 0x020331FAu, _jumpTarget);
                    }
                    // R14 is read before IndirectJump runs, and both it and the entry return
                    // address are passed to TailJump.
                    uint _returnAddress = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _jumpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _returnAddress, _targetThumbCheck196);
                }
                // Sets the Thumb state bit (bit 5) from the low bit of the return address. For
                // example, the return address = 0x02000001 sets it and 0x02000000 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20u)) | (((uint)_jumpTarget & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Follows the same sequence as FUN_020331DC at its own addresses, except that R1 holds
            /// 1 when FUN_02033180 is called.
            /// </summary>
            public static void FUN_020331FC(RecompContext ctx)
            {
                NoteEntry(0x020331FC);
                // Compared after the pop; if it differs, the popped address is handled as a jump
                // elsewhere instead of a plain return.
                uint _targetThumbCheck197 = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02033206))
                        goto L_02033206;
                    if (TakePendingResume(0x02033218))
                        goto L_02033218;
                }
                NTR.Scheduler.Cycles += CPU.FetchCycles(0x020331E0, 2);
                NTR.Scheduler.Cycles += CPU.FetchCycles(0x02033200, 3);
                NoteBlock(ctx, 0x020331FC);
                if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) HandleEvents(ctx, 0x020331FC);
                {
                    uint _sp = ctx.R13; uint _addr = (_sp - 8u); NTR.Memory.Write32(_addr, ctx.R4); NTR.Memory.Write32(_addr + 4u, ctx.R14); NTR.Scheduler.Cycles -= CPU.SequentialSaving(_addr, 2, true);
                }
                ctx.R13 = (ctx.R13 - 8u);
                ctx.R13 = (ctx.R13 - 16u);
                {
                    uint _a = ctx.R0; uint _b = (uint)(0u); uint _res = unchecked(_a + _b); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _a; ctx.V = (((_a ^ _res) & (_b ^ _res)) >> 31) != 0; ctx.R4 = _res;
                }
                NTR.Scheduler.Cycles += CPU.JumpCycles(0x020A532C);
                ctx.R14 = 0x02033207;
                PushActiveCall(0x02033206);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                // As in FUN_020331DC, an unwind that this return point does not accept ends the
                // routine here.
                if (IsUnwinding && !TryResumeAt(0x02033206)) return;
L_02033206:
                NTR.Scheduler.Cycles += CPU.FetchCycles(0x02033200, 9);
                ctx.R1 = ctx.R13;
                NTR.Memory.Write32((ctx.R13 + 8u), ctx.R0);
                NTR.Memory.Write32(ctx.R13, ctx.R0);
                {
                    uint _a = ctx.R1; uint _b = (uint)(0u); uint _res = unchecked(_a + _b); ctx.C = _res < _a; ctx.V = (((_a ^ _res) & (_b ^ _res)) >> 31) != 0; ctx.R0 = _res;
                }
                {
                    // Selector 1 is passed in R1, with N and Z left clear.
                    uint _t0 = (uint)(1u);
                    ctx.N = (int)_t0 < 0; ctx.Z = _t0 == 0; ctx.R1 = _t0;
                }
                NTR.Memory.Write32((ctx.R13 + 12u), ctx.R4);
                NTR.Memory.Write32((ctx.R13 + 4u), ctx.R4);
                NTR.Scheduler.Cycles += CPU.JumpCycles(0x02033180);
                ctx.R14 = 0x02033219;
                PushActiveCall(0x02033218);
                Funcs.FUN_02033180(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02033218)) return;
L_02033218:
                NTR.Scheduler.Cycles += 1L + CPU.FetchCycles(0x02033200, 2);
                // Frees the block so the saved pair can be popped from SP.
                ctx.R13 = (ctx.R13 + 16u);
                uint _jumpTarget;
                {
                    uint _sp = ctx.R13;
                    ctx.R4 = NTR.Memory.Read32(_sp);
                    _jumpTarget = NTR.Memory.Read32(_sp + 4u);
                    NTR.Scheduler.Cycles -= CPU.SequentialSaving(_sp, 2, false);
                    ctx.R13 = (_sp + 8u);
                }
                NTR.Scheduler.Cycles += CPU.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                if ((_jumpTarget & 0xFFFFFFFEu) != _targetThumbCheck197)
                {
                    // The window checked here is 0x020331FE through 0x0203321B; for example,
                    // 0x02033210 gives 18 and throws.
                    if ((_jumpTarget & 0xFFFFFFFEu) - 0x020331FEu < 30u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020331FC", 0x0203321Au, _jumpTarget);
                    }
                    uint _returnAddress = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _jumpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _returnAddress, _targetThumbCheck197);
                }
                // Bit 0 of the popped address again selects the Thumb bit, as in FUN_020331DC.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20u)) | (((uint)_jumpTarget & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Follows the same sequence as FUN_020331DC at its own addresses, except that R1 holds
            /// 3 when FUN_02033180 is called.
            /// </summary>
            public static void FUN_0203321C(RecompContext ctx)
            {
                NoteEntry(0x0203321C);
                uint _targetThumbCheck198 = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02033226))
                        goto L_02033226;
                    if (TakePendingResume(0x02033238))
                        goto L_02033238;
                }
                NTR.Scheduler.Cycles += CPU.FetchCycles(0x02033200, 2);
                NTR.Scheduler.Cycles += CPU.FetchCycles(0x02033220, 3);
                NoteBlock(ctx, 0x0203321C);
                // Events are serviced before the push, so a handler sees SP and R4 as the caller
                // left them.
                if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) HandleEvents(ctx, 0x0203321C);
                {
                    uint _sp = ctx.R13; uint _addr = (_sp - 8u); NTR.Memory.Write32(_addr, ctx.R4); NTR.Memory.Write32(_addr + 4u, ctx.R14); NTR.Scheduler.Cycles -= CPU.SequentialSaving(_addr, 2, true);
                }
                ctx.R13 = (ctx.R13 - 8u);
                ctx.R13 = (ctx.R13 - 16u);
                {
                    uint _a = ctx.R0; uint _b = (uint)(0u); uint _res = unchecked(_a + _b); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _a; ctx.V = (((_a ^ _res) & (_b ^ _res)) >> 31) != 0; ctx.R4 = _res;
                }
                NTR.Scheduler.Cycles += CPU.JumpCycles(0x020A532C);
                ctx.R14 = 0x02033227;
                PushActiveCall(0x02033226);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                // An unwind through FUN_020A532C returns here unless this return point is accepted
                // for resumption.
                if (IsUnwinding && !TryResumeAt(0x02033226)) return;
L_02033226:
                NTR.Scheduler.Cycles += CPU.FetchCycles(0x02033220, 9);
                ctx.R1 = ctx.R13;
                NTR.Memory.Write32((ctx.R13 + 8u), ctx.R0);
                NTR.Memory.Write32(ctx.R13, ctx.R0);
                {
                    uint _a = ctx.R1; uint _b = (uint)(0u); uint _res = unchecked(_a + _b); ctx.C = _res < _a; ctx.V = (((_a ^ _res) & (_b ^ _res)) >> 31) != 0; ctx.R0 = _res;
                }
                {
                    // Selector 3 is passed in R1, with N and Z left clear.
                    uint _t0 = (uint)(3u);
                    ctx.N = (int)_t0 < 0; ctx.Z = _t0 == 0; ctx.R1 = _t0;
                }
                NTR.Memory.Write32((ctx.R13 + 12u), ctx.R4);
                NTR.Memory.Write32((ctx.R13 + 4u), ctx.R4);
                NTR.Scheduler.Cycles += CPU.JumpCycles(0x02033180);
                ctx.R14 = 0x02033239;
                PushActiveCall(0x02033238);
                Funcs.FUN_02033180(ctx);
                PopActiveCall();
                // The same unwind check guards the second call's return point.
                if (IsUnwinding && !TryResumeAt(0x02033238)) return;
L_02033238:
                NTR.Scheduler.Cycles += 1L + CPU.FetchCycles(0x02033220, 2);
                ctx.R13 = (ctx.R13 + 16u);
                uint _jumpTarget;
                {
                    uint _sp = ctx.R13;
                    ctx.R4 = NTR.Memory.Read32(_sp);
                    _jumpTarget = NTR.Memory.Read32(_sp + 4u);
                    NTR.Scheduler.Cycles -= CPU.SequentialSaving(_sp, 2, false);
                    ctx.R13 = (_sp + 8u);
                }
                NTR.Scheduler.Cycles += CPU.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                if ((_jumpTarget & 0xFFFFFFFEu) != _targetThumbCheck198)
                {
                    // The window checked here is 0x0203321E through 0x0203323B; for example,
                    // 0x02033230 gives 18 and throws.
                    if ((_jumpTarget & 0xFFFFFFFEu) - 0x0203321Eu < 30u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203321C", 0x0203323Au, _jumpTarget);
                    }
                    uint _returnAddress = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _jumpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _returnAddress, _targetThumbCheck198);
                }
                // Bit 0 of the popped address sets or clears the Thumb bit before the routine
                // returns.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20u)) | (((uint)_jumpTarget & 1u) << 5), 0xFF);
            }
        }
    }
}
