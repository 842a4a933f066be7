/*
 * Two ARM9 Thumb routines run as C# over a RecompContext, with each instruction's effect on
 * registers, flags, emulated memory and the scheduler's cycle count applied in order beneath the
 * instruction it stands for. Both functions share one frame pattern. On entry they may jump to a
 * pending resume point. After each call they stop early if the library is unwinding and the return
 * address is not accepted. Their final pop either returns normally, when the popped address
 * matches the caller's R14, or dispatches elsewhere. FUN_020D13B8 returns the pointer it was given
 * in R0, while FUN_020D13E0 returns FUN_020D12C0's result.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// ARM9 Functions.
/// </summary>
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address range: 0x020d13b8 - 0x020d13e0
        /// </summary>
        public static void FUN_020D13B8(RecompContext ctx)
        {
            // Reports entry at 0x020D13B8 (34411448); the same address is passed to NoteBlock and
            // HandleEvents below.
            LibRecomp.ARM9.Recomp.NoteEntry(34411448);
            // The caller's return address with the Thumb bit cleared, captured before any call
            // overwrites R14; the final pop compares against it to tell a normal return from a
            // jump elsewhere.
            uint r14Thumb = ctx.R14 & 0xFFFFFFFEu;
            // With a resume pending, the prologue is skipped and pending_jump picks the anchor
            // that matches the resume address.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
                goto pending_jump;
pending_anchor_122:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411424, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34411456, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34411448);
            // Once accumulated cycles reach the next scheduled event, events are handled here at
            // block start, before the push touches memory.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34411448);
            // push {r4, lr}
            {
                // Stores R4 at SP-8 and R14 at SP-4, the lower register at the lower address, as
                // the pop at the end expects.
                uint t0 = ctx.R13;
                uint t1 = t0 - 8u;
                NTRModern.ARM9.Memory.Write32(t1, ctx.R4);
                NTRModern.ARM9.Memory.Write32(t1 + 4u, ctx.R14);
                // Two consecutive word stores cost less than two separate ones, so the saving for
                // this address is subtracted.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t1, 2, true);
                ctx.R13 = t0 - 8u;
            }
            // movs r4, r0
            ctx.R4 = ctx.R0;
            // ldr r0, [pc, #40]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34411484);
            // The PC-relative literal at 0x020D13DC (34411484) is used directly as a constant;
            // only its read cost is charged above.
            ctx.R0 = 34681164u;
            // str r0, [r4]
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            // movs r0, r4
            ctx.R0 = ctx.R4;
            // adds r0, #24
            {
                uint t0 = ctx.R0;
                uint t1 = 24u;
                uint t2 = t0 + t1;
                // adds sets all four flags: R0 = 0x7FFFFFF0 gives sum 0x80000008 with N and V set
                // and C clear; R0 = 0xFFFFFFF0 wraps to 8 with C set and V clear.
                ctx.N = (int)t2 < 0;
                ctx.Z = t2 == 0u;
                // Unsigned carry-out shows as the wrapped sum being smaller than the first
                // operand.
                ctx.C = t2 < t0;
                // Overflow means both operands share a sign the result lacks, read from the sign
                // bit of (a^sum)&(b^sum).
                ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
                ctx.R0 = t2;
            }
            // ldr r1, [r0]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // ldr r1, [r1, #24]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u);
            // R0 = R4+24 is the argument; the target is the word at offset 24 of the address
            // stored at R4+24, and bit 0 of the target selects Thumb for the jump cost.
            uint computedTarget0 = ctx.R1;
            // blx r1
            ctx.R14 = 34411467u; // 0x020d13ca | 1
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(computedTarget0, (computedTarget0 & 1u) != 0);
            ctx.R14 = 34411467u;
            // The target is known only after the two loads, so it is mapped to a callable routine
            // at run time.
            LibRecomp.ARM9.Recomp.LookupFunc(computedTarget0)(ctx);
            // If the callee left the library unwinding, execution goes on only when TryResumeAt
            // accepts 0x020D13CA; otherwise the function returns at once, skipping its pop.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411466u))
                return;
// Resume point after the indirect call, also entered from pending_jump and from the pop when the
// popped address is 0x020D13CA.
pending_anchor_161:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411456, 3, true);
            // movs r0, r4
            {
                // movs is done as an add of zero, so C and V always come out false while N and Z
                // follow R4; R4 = 0x80000000 gives N set and Z clear.
                uint t0 = ctx.R4;
                uint t1 = 0u;
                uint t2 = t0 + t1;
                ctx.N = (int)t2 < 0;
                ctx.Z = t2 == 0u;
                ctx.C = t2 < t0;
                ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
                ctx.R0 = t2;
            }
            // bl 0x020d1298 (FUN_020D1298)
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411160, true);
            // R4, not R0, carries the pointer across calls because R4 is callee-saved under the
            // ARM calling convention.
            ctx.R14 = 34411473u;//0x020d13d0 | 1;
            // The return address without its Thumb bit is pushed for the duration of the direct
            // call and popped right after it.
            LibRecomp.ARM9.Recomp.PushActiveCall(34411472);
            Funcs.FUN_020D1298(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411472u))
                return;
// Resume point after FUN_020D1298, also entered from pending_jump.
pending_anchor_223:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411456, 3, true);
            // movs r0, r4
            {
                uint t0 = ctx.R4;
                uint t1 = 0u;
                uint t2 = t0 + t1;
                ctx.N = (int)t2 < 0;
                ctx.Z = t2 == 0u;
                ctx.C = t2 < t0;
                ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
                ctx.R0 = t2;
            }
            // bl 0x0205799c (FUN_0205799C)
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244, true);
            ctx.R14 = 34411479u;//0x020d13d6 | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411478);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411478u))
                return;
// Resume point after FUN_0205799C; the extra cycle is charged with the fetch of the last two
// instructions.
pending_anchor_285:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34411456, 2, true);
            // movs r0, r4
            {
                // Copying R4 into R0 makes the incoming pointer the return value.
                uint t0 = ctx.R4;
                uint t1 = 0u;
                uint t2 = t0 + t1;
                ctx.N = (int)t2 < 0;
                ctx.Z = t2 == 0u;
                ctx.C = t2 < t0;
                ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
                ctx.R0 = t2;
            }
            // pop {r4, pc}
            {
                // Reads R4 from SP and the return address from SP+4, reversing the push, then
                // raises SP by 8.
                uint t0 = ctx.R13;
                uint t1 = t0;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(t1);
                uint t2 = NTRModern.ARM9.Memory.Read32(t1 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t1, 2, false);
                ctx.R13 = t0 + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t2, (t2 & 1u) != 0);
                // A popped address equal to the entry R14, ignoring bit 0, is a normal return; any
                // other value came from an altered stack slot and is dispatched below.
                if ((t2 & 0xFFFFFFFEu) != r14Thumb)
                {
                    // 0x020D13CA is the only in-function address with an anchor here, so it
                    // continues at pending_anchor_161 instead of failing.
                    if ((t2 & 0xFFFFFFFEu) == 34411466) { goto pending_anchor_161; }
                    // Unsigned subtraction lets one comparison cover 0x020D13BA through
                    // 0x020D13DF: 0x020D13C0 gives 8 and throws, while an address below the range
                    // wraps to a large value and reaches IndirectJump.
                    if ((t2 & 0xFFFFFFFEu) - 34411450u < 38u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D13B8", 34411480u, t2); }
                    // R14 is saved before IndirectJump, so TailJump gets the value it held at the
                    // pop.
                    uint t3 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, t2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, t3, r14Thumb);
                }
                // Mask 0xFFFFFFDF clears CPSR bit 5 (T), which is then set from bit 0 of the return
                // address, so the Thumb state follows the return address.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((t2 & 1u) << 5), 0xFF);
                return;
            }

// Each call-return address is tried in order; if none is taken, execution starts from the top
// block as on a plain entry.
pending_jump:
            if (LibRecomp.ARM9.Recomp.TakePendingResume(34411466u))
                goto pending_anchor_161;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(34411472u))
                goto pending_anchor_223;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(34411478u))
                goto pending_anchor_285;
            goto pending_anchor_122;
        }

        /// <summary>
        /// Address range: 0x020d13e0 - 0x020d1410
        /// </summary>
        public static void FUN_020D13E0(RecompContext ctx)
        {
            // Reports entry at 0x020D13E0 (34411488).
            LibRecomp.ARM9.Recomp.NoteEntry(34411488);
            uint r14Thumb = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
                goto pending_jump;
pending_anchor_124:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411488, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34411488);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34411488);
            // push {r3, r4, r5, lr}
            {
                // Four words go to SP-16, SP-12, SP-8 and SP-4 in register order, and SP drops by
                // 16 only after all four stores.
                uint t0 = ctx.R13;
                uint t3 = t0 - 16u;
                NTRModern.ARM9.Memory.Write32(t3, ctx.R3);
                NTRModern.ARM9.Memory.Write32(t3 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(t3 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(t3 + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t3, 4, true);
                ctx.R13 = t0 - 16u;
            }
            // movs r5, r0
            {
                // R5 keeps the incoming R0 for the later R5+24 argument, since R0 is replaced by
                // the first call's result.
                uint t2 = ctx.R0;
                uint t3 = 0u;
                uint t4 = t2 + t3;
                ctx.N = (int)t4 < 0;
                ctx.Z = t4 == 0u;
                ctx.C = t4 < t2;
                ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0;
                ctx.R5 = t4;
            }
            // bl 0x020d12c0 (FUN_020D12C0)
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411200, true);
            // FUN_020D12C0 receives the incoming argument still in R0.
            ctx.R14 = 34411497u;//0x020d13e8 | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411496);
            Funcs.FUN_020D12C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411496u))
                return;
pending_anchor_185:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411488, 3, true);
            // movs r4, r0
            {
                // FUN_020D12C0's result is kept in R4 for the final return and stays in R0 as
                // FUN_02026F4C's argument.
                uint t2 = ctx.R0;
                uint t5 = 0u;
                uint t6 = t2 + t5;
                ctx.N = (int)t6 < 0;
                ctx.Z = t6 == 0u;
                ctx.C = t6 < t2;
                ctx.V = (int)((t2 ^ t6) & (t5 ^ t6)) < 0;
                ctx.R4 = t6;
            }
            // bl 0x02026f4c (FUN_02026F4C)
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713996, true);
            ctx.R14 = 34411503u;//0x020d13ee | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(34411502);
            Funcs.FUN_02026F4C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411502u))
                return;
pending_anchor_247:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411488, 2, true);
            // tst.w r0, r0
            {
                uint t2 = ctx.R0;
                // Only Z is set here, and only Z is read by the beq below.
                ctx.Z = t2 == 0u;
            }
            // beq #52
            if (ctx.Z)
            {
                // A zero result from FUN_02026F4C branches to 0x020D13FE (34411518), which calls
                // the offset-20 entry with R1 = R2 = 3; a non-zero result falls through to the
                // offset-24 call.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411518, true);
                goto pending_anchor_257;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411488, 5, true);
            // add r5, #24
            ctx.R5 = ctx.R5 + 24u;
            // movs r0, r5
            {
                uint t4 = ctx.R5;
                uint t5 = 0u;
                uint t6 = t4 + t5;
                ctx.N = (int)t6 < 0;
                ctx.Z = t6 == 0u;
                ctx.C = t6 < t4;
                ctx.V = (int)((t4 ^ t6) & (t5 ^ t6)) < 0;
                ctx.R0 = t6;
            }
            // ldr r1, [r0]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // ldr r1, [r1, #24]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u);
            // blx r1
            uint computedTarget16 = ctx.R1;
            // Return address 0x020D13FC with the Thumb bit set.
            ctx.R14 = 34411517u; // 0x020d13fc | 1
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(computedTarget16, (computedTarget16 & 1u) != 0);
            ctx.R14 = 34411517u;
            LibRecomp.ARM9.Recomp.LookupFunc(computedTarget16)(ctx);
            // Continues only if TryResumeAt accepts 0x020D13FC while unwinding; otherwise returns
            // without the pop.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411516u))
                return;
pending_anchor_331:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411488, 1, true);
            // Charges the branch to 0x020D140C, where both paths join before the epilogue.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34411532, true);
            goto pending_anchor_362;
// Zero-result path, also reached from pending_jump and from the pop when the popped address is
// 0x020D13FE.
pending_anchor_257:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34411488, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34411520, 6, true);
            // add r5, #24
            ctx.R5 = ctx.R5 + 24u;
            // movs r0, r5
            {
                uint t4 = ctx.R5;
                uint t5 = 0u;
                uint t6 = t4 + t5;
                ctx.C = t6 < t4;
                ctx.V = (int)((t4 ^ t6) & (t5 ^ t6)) < 0;
                ctx.R0 = t6;
            }
            // ldr r3, [r0]
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // movs r1, #3
            ctx.R1 = 3u;
            // ldr r3, [r3, #20]
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 20u);
            // movs r2, #3
            {
                // movs r2, #3 sets N and Z only; with 3 both end false.
                uint t8 = 3u;
                ctx.N = (int)t8 < 0;
                ctx.Z = t8 == 0u;
                ctx.R2 = t8;
            }
            // blx r3
            uint computedTarget20 = ctx.R3;
            // Return address 0x020D140C with the Thumb bit, the same join point the non-zero path
            // branches to.
            ctx.R14 = 34411533u; // 0x020d140c | 1
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(computedTarget20, (computedTarget20 & 1u) != 0);
            ctx.R14 = 34411533u;
            LibRecomp.ARM9.Recomp.LookupFunc(computedTarget20)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34411532u))
                return;
// Join point of both paths and the resume point after the offset-20 call.
pending_anchor_362:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34411520, 2, true);
            // movs r0, r4
            {
                // Returns FUN_020D12C0's result on either path.
                uint t2 = ctx.R4;
                uint t3 = 0u;
                uint t4 = t2 + t3;
                ctx.N = (int)t4 < 0;
                ctx.Z = t4 == 0u;
                ctx.C = t4 < t2;
                ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0;
                ctx.R0 = t4;
            }
            // pop {r3, r4, r5, pc}
            {
                // Restores R3, R4 and R5 from SP, SP+4 and SP+8, reads the return address from
                // SP+12, then raises SP by 16.
                uint t2 = ctx.R13;
                uint t3 = t2;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(t3);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(t3 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(t3 + 8);
                uint tFin4 = NTRModern.ARM9.Memory.Read32(t3 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t3, 4, false);
                ctx.R13 = t2 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tFin4, (tFin4 & 1u) != 0);
                if ((tFin4 & 0xFFFFFFFEu) != r14Thumb)
                {
                    // Three in-function addresses have anchors: 0x020D13FC, 0x020D13FE and
                    // 0x020D140C.
                    if ((tFin4 & 0xFFFFFFFEu) == 34411516) { goto pending_anchor_331; }
                    if ((tFin4 & 0xFFFFFFFEu) == 34411518) { goto pending_anchor_257; }
                    if ((tFin4 & 0xFFFFFFFEu) == 34411532) { goto pending_anchor_362; }
                    // Covers 0x020D13E2 through 0x020D140F; 0x020D13F0 gives 14 and throws.
                    if ((tFin4 & 0xFFFFFFFEu) - 34411490u < 46u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D13E0", 34411534u, tFin4); }
                    uint t5 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tFin4);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, t5, r14Thumb);
                }
                // CPSR bit 5 takes bit 0 of the popped address, so the Thumb state follows the
                // return address.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((tFin4 & 1u) << 5), 0xFF);
                return;
            }

// Five resume addresses are tried in order; if none matches, execution starts from the top block.
pending_jump:
            if (LibRecomp.ARM9.Recomp.TakePendingResume(34411496u))
                goto pending_anchor_185;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(34411502u))
                goto pending_anchor_247;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(34411516u))
                goto pending_anchor_331;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(34411518u))
                goto pending_anchor_257;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(34411532u))
                goto pending_anchor_362;
            goto pending_anchor_124;
        }
    }
}
