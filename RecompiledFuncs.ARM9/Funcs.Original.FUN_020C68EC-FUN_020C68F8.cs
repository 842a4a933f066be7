/*
 * Two Thumb routines carried over to C#, each saving r4 and the return address on the emulated
 * stack, keeping the incoming r0 in r4 across one or two calls, and reloading r0 from r4 before
 * returning. Each adds fetch, jump and memory cycles to Scheduler.Cycles, and services events once
 * that count reaches Scheduler.NextEvent. A label after each call lets a pending resume re-enter
 * mid-function. A popped return address that differs from the entry return address is followed as
 * an indirect jump rather than a plain return.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C68EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C68ECu);
            // push {r4, lr}
            var __oldLR = ctx.R14 & ~1u;
            // A pending resume at 0x020C68F4 jumps straight past the prologue and the call. The
            // pop at the end then reads whatever frame R13 points to.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020C68F4u)) goto L020C68F4;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C68E0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020C68ECu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C68ECu);
            {
                // Matches a full-descending push: r4 goes to the lower word, lr to the word above
                // it, and R13 drops by 8 only after both writes.
                var __base = ctx.R13; var __addr = __base - 8u;
                Memory.Write32(__addr, ctx.R4);
                Memory.Write32(__addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                ctx.R13 = __base - 8u;
            }
            // add r4, r0, #0x0
            { var __a = ctx.R0; var __b = 0u; var __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R4 = __r; }
            // bl 0x20c4fe8 (FUN_020C4FE8)
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8u, true);
            // The bl occupies 0x020C68F0 to 0x020C68F3, so the return point is 0x020C68F4. Bit 0
            // is set to mark Thumb state.
            ctx.R14 = 0x020C68F5u;
            Recomp.PushActiveCall(0x020C68F4u);
            FUN_020C4FE8(ctx);
            Recomp.PopActiveCall();
            // When a callee is unwinding, execution continues here only if this call site is the
            // resume target. Otherwise the function returns at once so the unwind reaches its
            // callers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C68F4u)) return;
            L020C68F4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C68E0u, 2, true);
            // add r0, r4, #0x0
            { var __a = ctx.R4; var __b = 0u; var __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            // pop {r4, pc}
            uint __newLR;
            {
                var __base = ctx.R13;
                // The reads mirror the push: r4 from the lower word, then the return address from
                // the word above it.
                ctx.R4 = Memory.Read32(__base);
                {
                    __newLR = Memory.Read32(__base + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 2, false);
                    ctx.R13 = __base + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__newLR, (__newLR & 1u) != 0);
                    // Bit 0 is ignored so that a Thumb-tagged address still counts as the normal
                    // return.
                    if ((__newLR & ~1u) != __oldLR)
                    {
                        // Unsigned wraparound makes one comparison cover 0x020C68EE through
                        // 0x020C68F7. For example, 0x020C68F4 gives 6, which is under 10 and
                        // throws, while 0x020C68EC wraps to a huge value and does not.
                        if ((__newLR & ~1u) - 0x020C68EEu < 10u) throw Recomp.JumpError("FUN_020C68EC", 0x020C68F6u, __newLR);
                        var __tailResume = ctx.R14;
                        Recomp.IndirectJump(ctx, __newLR);
                        // The value of R14 from before the indirect jump is handed on along with
                        // the entry return address.
                        Recomp.TailJump(ctx, __tailResume, __oldLR);
                    }
                }
            }
            // CPSR bit 5 takes the low bit of the return address, so 0x020C68F5 sets it and an even
            // value clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newLR & 1) << 5), 0xFF);
        }

        public static void FUN_020C68F8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C68F8u);
            // push {r4, lr}
            var __oldLR = ctx.R14 & ~1u;
            // Each call site has its own resume label, and the pending address is checked against
            // both in order.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C6900u)) goto L020C6900;
                if (Recomp.TakePendingResume(0x020C6906u)) goto L020C6906;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C68E0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020C68F8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C68F8u);
            {
                var __base = ctx.R13; var __addr = __base - 8u;
                Memory.Write32(__addr, ctx.R4);
                Memory.Write32(__addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                ctx.R13 = __base - 8u;
            }
            // add r4, r0, #0x0
            { var __a = ctx.R0; var __b = 0u; var __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R4 = __r; }
            // bl 0x20c4fe8 (FUN_020C4FE8)
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8u, true);
            // Points just past the bl at 0x020C68FC, which is 0x020C6900, with the Thumb bit set.
            ctx.R14 = 0x020C6901u;
            Recomp.PushActiveCall(0x020C6900u);
            FUN_020C4FE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6900u)) return;
            L020C6900:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6900u, 3, true);
            // add r0, r4, #0x0
            { var __a = ctx.R4; var __b = 0u; var __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            // bl 0x205799c (FUN_0205799C)
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            // Points just past the second bl at 0x020C6902, which is 0x020C6906, with the Thumb
            // bit set.
            ctx.R14 = 0x020C6907u;
            Recomp.PushActiveCall(0x020C6906u);
            FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6906u)) return;
            L020C6906:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C6900u, 2, true);
            // add r0, r4, #0x0
            { var __a = ctx.R4; var __b = 0u; var __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            // pop {r4, pc}
            uint __newLR;
            {
                var __base = ctx.R13;
                ctx.R4 = Memory.Read32(__base);
                {
                    __newLR = Memory.Read32(__base + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 2, false);
                    ctx.R13 = __base + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__newLR, (__newLR & 1u) != 0);
                    if ((__newLR & ~1u) != __oldLR)
                    {
                        // Covers 0x020C68FA through 0x020C6909. For example, 0x020C6906 minus
                        // 0x020C68FA is 12, which is under 16 and throws.
                        if ((__newLR & ~1u) - 0x020C68FAu < 16u) throw Recomp.JumpError("FUN_020C68F8", 0x020C6908u, __newLR);
                        var __tailResume = ctx.R14;
                        Recomp.IndirectJump(ctx, __newLR);
                        Recomp.TailJump(ctx, __tailResume, __oldLR);
                    }
                }
            }
            // The Thumb bit is updated the same way as in FUN_020C68EC.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newLR & 1) << 5), 0xFF);
        }
    }
}
