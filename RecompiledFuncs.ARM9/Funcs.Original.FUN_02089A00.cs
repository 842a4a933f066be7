/*
 * Collects three values and passes them to FUN_02089924. R3–R7 and LR are saved, FUN_020899C0 is
 * called, and its R0 result is kept in R5. The word at 35282072+104 indexes 176-byte records: one
 * halfword from them goes into R4, and later another goes into R1. Between those loads,
 * FUN_020899D8 runs on the index at 35282072+100, and its result becomes R2. FUN_02089924 then
 * gets R0 = R4 + R5, R1 and R2. Registers are restored, and control returns through the saved LR.
 * One resume label follows each call.
 */
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02089A00(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02089a00);
                // Holds the entry LR with bit 0 cleared, which is compared with the popped return
                // target at exit.
                var fnThumbFlag = ctx.R14 & ~1u;
                // Each resume address is the return point of one call below. Claiming it jumps
                // past that call.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02089a06)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02089a1c)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02089a2e)) goto L2;
                }
                /* Original: 0x02089a00:	push	{r3,r4,r5,r6,r7,lr} */
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02089a00u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02089a00);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02089a00); }
                // Registers are stored lowest first, R3 at SP-24 up to LR at SP-4, which is the
                // layout the final pop reads back.
                uint _addr12 = ctx.R13;
                var tmp = _addr12 - 24;
                Memory.Write32(tmp + 0, ctx.R3);
                Memory.Write32(tmp + 4, ctx.R4);
                Memory.Write32(tmp + 8, ctx.R5);
                Memory.Write32(tmp + 12, ctx.R6);
                Memory.Write32(tmp + 16, ctx.R7);
                Memory.Write32(tmp + 20, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp, 6, true);
                // SP drops by 24 only after all six stores, so the writes land below the old SP.
                ctx.R13 = _addr12 - 24;
                /* Original: 0x02089a02:	bl	FUN_020899c0 */
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020899c0u, true);
                // The return address 0x02089a06 has bit 0 set to mark Thumb, while PushActiveCall
                // records the even address.
                ctx.R14 = 0x02089a07u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02089a06u);
                Funcs.FUN_020899C0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress and this site does not resume it, the function
                // returns at once and leaves the 24-byte frame on the stack.
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x02089a06u)) return; }
                L0:

                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02089a00u, 11, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02089a30u);
                ctx.R6 = (uint)35282072;
                // FUN_020899C0's result waits in R5; FUN_020899D8 as shown never writes R5.
                ctx.R5 = ctx.R0;
                // Reads the index at base+104. For example, index 2 gives R1 = 352 and R4 from
                // 35282836+352 = 35283188.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 104);
                ctx.R7 = (uint)176;
                var tmp2 = ctx.R0;
                var tmp3 = 0u;
                var tmp4 = tmp2 + tmp3;
                // Adding zero never carries or overflows, so C and V are false. N and Z come from
                // the multiply below.
                ctx.C = tmp4 < tmp2;
                ctx.V = (int)((tmp2 ^ tmp4) & (tmp3 ^ tmp4)) < 0;
                ctx.R1 = tmp4;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02089a34u);
                ctx.R0 = (uint)35282836;
                var tmp5 = ctx.R7 * ctx.R1;
                ctx.R1 = tmp5;
                ctx.N = (tmp5 & 0x80000000U) != 0;
                ctx.Z = tmp5 == 0;
                ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
                // The word at base+100 is the index FUN_020899D8 reads from R0.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 100);
                /* Original: 0x02089a18:	bl	FUN_020899d8 */
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020899d8u, true);
                ctx.R14 = 0x02089a1du;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02089a1cu);
                Funcs.FUN_020899D8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x02089a1cu)) return; }
                L1:

                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02089a00u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02089a20u, 7, true);
                // FUN_020899D8's result is moved to R2 before R0 is reused.
                ctx.R2 = ctx.R0;
                // The index at base+104 is read again and rescaled by 176 into R3.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 104);
                ctx.R3 = ctx.R1;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02089a38u);
                ctx.R1 = (uint)35282744;
                var tmp6 = ctx.R7 * ctx.R3;
                ctx.R3 = tmp6;
                // Reads from base 35282744, which is 92 bytes below the base used for R4.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R3);
                var tmp7 = ctx.R4;
                var tmp8 = ctx.R5;
                var tmp9 = tmp7 + tmp8;
                ctx.N = (tmp9 & 0x80000000U) != 0;
                ctx.Z = tmp9 == 0;
                ctx.C = tmp9 < tmp7;
                ctx.V = (int)((tmp7 ^ tmp9) & (tmp8 ^ tmp9)) < 0;
                // The first argument is the R4 halfword plus R5. For example, 0xFFFF + 1 gives
                // 0x10000 with N, Z, C and V all clear.
                ctx.R0 = tmp9;
                /* Original: 0x02089a2a:	bl	FUN_02089924 */
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02089924u, true);
                ctx.R14 = 0x02089a2fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02089a2eu);
                Funcs.FUN_02089924(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x02089a2eu)) return; }
                L2:

                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02089a20u, 1, true);
                /* Original: 0x02089a2e:	pop	{r3,r4,r5,r6,r7,pc} */
                var _addr0 = ctx.R13;
                var tmp10 = _addr0;
                // Restores R3–R7 in push order, and the saved LR becomes the return target.
                ctx.R3 = Memory.Read32(tmp10 + 0);
                ctx.R4 = Memory.Read32(tmp10 + 4);
                ctx.R5 = Memory.Read32(tmp10 + 8);
                ctx.R6 = Memory.Read32(tmp10 + 12);
                ctx.R7 = Memory.Read32(tmp10 + 16);
                var tmp11 = Memory.Read32(tmp10 + 20);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp10, 6, false);
                // SP returns to its value at entry.
                ctx.R13 = _addr0 + 24;
                {
                    var target = tmp11;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // Targets inside 0x02089a02–0x02089a3c throw. Other foreign targets go through
                    // IndirectJump, then TailJump.
                    if ((target & ~1u) != fnThumbFlag) {
                        if (((target & ~1u) >= 0x02089a02u) && ((target & ~1u) < 0x02089a3cu)) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02089A00", 0x02089a2e, target);
                        var _retAddr_tail_setup = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _retAddr_tail_setup, fnThumbFlag);
                    }
                    // The Thumb bit comes from the popped target, where FUN_020899D8 uses R14.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | (((target & 1u) << 5)), 255);
                    return;
                }
            }
        }
    }
}
