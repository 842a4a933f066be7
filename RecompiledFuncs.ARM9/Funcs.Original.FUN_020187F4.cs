/*
 * Emulates an unsigned 32-bit division of R0 by R1, leaving the quotient in R0 and the remainder
 * in R1, and charges emulated cycles to the scheduler as it goes. Start deals with a zero divisor
 * and with a dividend below the divisor directly. Otherwise it normalises the dividend and picks
 * one of eight unrolled groups of four shift-and-subtract steps, so fewer quotient bits mean fewer
 * steps. The main loop runs from that group to the last, then returns through R14, and a pending
 * resume at a group address skips Start entirely.
 */
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020187F4(RecompContext ctx) {
            // Groups sit 0x30 bytes apart from this address, so group g starts at
            // FirstGroupAddress + g * 0x30.
            const uint FirstGroupAddress = 0x02018850u;
            const uint GroupStride = 0x30u;
            const int GroupCount = 8;
            const int StepsPerGroup = 4;

            NoteEntry(0x020187F4u);
            // The return address at entry with its Thumb bit cleared; ReturnToCaller compares
            // against it to tell a normal return from a jump elsewhere.
            uint entryTarget = ctx.R14 & 0xFFFFFFFEu;
            int group = -1;
            if (HasPendingResume) {
                for (int i = 0; i < GroupCount; i++) {
                    if (TakePendingResume(FirstGroupAddress + (uint)i * GroupStride)) {
                        group = i;
                        break;
                    }
                }
            }
            // A negative group here means no resume was taken, so the division starts from its
            // checks.
            if (group < 0) {
                group = Start(ctx, entryTarget);
            }
            // ReturnToCaller gives a group index when R14 lands on a group, which restarts the
            // steps there; -1 ends the loop.
            while (group >= 0) {
                for (; group < GroupCount; group++) {
                    AddGroupCycles(group);
                    for (int step = 0; step < StepsPerGroup; step++) {
                        // Only the final step of group 7 updates N, Z and V as well as C.
                        DivideStep(ctx, group == GroupCount - 1 && step == StepsPerGroup - 1);
                    }
                }
                // The remainder built up in R3 is handed back in R1.
                ctx.R1 = ctx.R3;
                group = ReturnToCaller(ctx, entryTarget, 0x020189D4u);
            }

            static int Start(RecompContext ctx, uint entryTarget) {
                Scheduler.Cycles += FetchCycles(0x020187E0u, 2, false);
                NoteBlock(ctx, 0x020187F4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020187F4u);
                // A zero divisor returns at once with R0 and R1 unchanged.
                Compare(ctx, ctx.R1, 0u, true);
                if (ctx.Z) {
                    return ReturnToCaller(ctx, entryTarget, 0x020187F8u);
                }
                Scheduler.Cycles += FetchCycles(0x020187E0u, 1, false) + FetchCycles(0x02018800u, 3, false);
                // With C clear the dividend is below the divisor, so the quotient is 0 and the
                // dividend is the remainder.
                Compare(ctx, ctx.R0, ctx.R1, true);
                if (!ctx.C) {
                    ctx.R1 = ctx.R0;
                    ctx.R0 = 0u;
                    return ReturnToCaller(ctx, entryTarget, 0x02018808u);
                }
                Scheduler.Cycles += 1L + FetchCycles(0x02018800u, 5, false) + FetchCycles(0x02018820u, 8, false) + FetchCycles(0x02018840u, 3, false);
                // R2 starts at 28 and drops by 16, 8 and 4 on each signed less-or-equal test of
                // the divisor against higher dividend bits. For R0=100, R1=3: R3=6, the first two
                // tests fail, 3<=6 passes, so R2=24 and R3=0.
                ctx.R2 = 28u;
                ctx.R3 = ctx.R0 >> 4;
                Compare(ctx, ctx.R1, ctx.R3 >> 12, false);
                if (ctx.Z || ctx.N != ctx.V) {
                    ctx.R2 = ctx.R2 - 16u;
                    ctx.R3 = ctx.R3 >> 16;
                }
                Compare(ctx, ctx.R1, ctx.R3 >> 4, false);
                if (ctx.Z || ctx.N != ctx.V) {
                    ctx.R2 = ctx.R2 - 8u;
                    ctx.R3 = ctx.R3 >> 8;
                }
                Compare(ctx, ctx.R1, ctx.R3, false);
                if (ctx.Z || ctx.N != ctx.V) {
                    ctx.R2 = ctx.R2 - 4u;
                    ctx.R3 = ctx.R3 >> 4;
                }
                // R0 keeps the low bits moved to the top, while R3 holds the bits shifted past 32,
                // 32-R2 of them.
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 0xFFu);
                // The negated divisor lets each step subtract by addition, with carry meaning no
                // borrow.
                ctx.R1 = 0u - ctx.R1;
                // Doubling moves the top dividend bit into C, which the first step feeds into the
                // remainder.
                uint doubled = ctx.R0 + ctx.R0;
                ctx.C = doubled < ctx.R0;
                ctx.R0 = doubled;
                // R2 times 3 then times 4 is R2 times 12; since R2 is a multiple of 4 the target
                // falls on group R2/4. For R2=24 it is base+288, group 6, running 8 steps.
                ctx.R2 = ctx.R2 + (ctx.R2 << 1);
                uint target = 0x02018850u + (ctx.R2 << 2);
                Scheduler.Cycles += CPUTiming.JumpCycles(target, false);
                int group = GroupOf(target & 0xFFFFFFFEu);
                if (group < 0)
                    throw SwitchError("FUN_020187F4", 0x02018848u, target);
                return group;
            }

            // Sets N, Z and V as ARM CMP does; when setCarry is false C keeps its prior value.
            static void Compare(RecompContext ctx, uint left, uint right, bool setCarry) {
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                if (setCarry)
                    ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }

            // One restoring-division step: R3 takes 2*R3 + C minus the divisor, and R0 shifts left
            // taking the new quotient bit in from C.
            static void DivideStep(RecompContext ctx, bool setAllFlags) {
                uint divisor = ctx.R1;
                uint shifted = ctx.R3 << 1;
                uint carryIn = ctx.C ? 1u : 0u;
                uint remainder = divisor + shifted + carryIn;
                ctx.C = (ulong)divisor + (ulong)shifted + carryIn > 0xFFFFFFFFul;
                ctx.R3 = remainder;
                // No carry means the subtraction went below zero, so the divisor is added back.
                if (!ctx.C) {
                    ctx.R3 = ctx.R3 - ctx.R1;
                }
                uint quotient = ctx.R0;
                carryIn = ctx.C ? 1u : 0u;
                // The top bit of R0 leaves as the new C, which is the next dividend bit for the
                // following step.
                uint result = quotient + quotient + carryIn;
                if (setAllFlags) {
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                }
                ctx.C = (ulong)quotient + (ulong)quotient + carryIn > 0xFFFFFFFFul;
                if (setAllFlags) {
                    ctx.V = (int)((quotient ^ result) & (quotient ^ result)) < 0;
                }
                ctx.R0 = result;
            }

            // Adds the fetch cost of each group's instructions; only group 7 charges 6
            // instructions for its second block.
            static void AddGroupCycles(int group) {
                switch (group) {
                    case 0:
                        Scheduler.Cycles += FetchCycles(0x02018840u, 4, false) + FetchCycles(0x02018860u, 8, false);
                        break;
                    case 1:
                        Scheduler.Cycles += FetchCycles(0x02018880u, 8, false) + FetchCycles(0x020188A0u, 4, false);
                        break;
                    case 2:
                        Scheduler.Cycles += FetchCycles(0x020188A0u, 4, false) + FetchCycles(0x020188C0u, 8, false);
                        break;
                    case 3:
                        Scheduler.Cycles += FetchCycles(0x020188E0u, 8, false) + FetchCycles(0x02018900u, 4, false);
                        break;
                    case 4:
                        Scheduler.Cycles += FetchCycles(0x02018900u, 4, false) + FetchCycles(0x02018920u, 8, false);
                        break;
                    case 5:
                        Scheduler.Cycles += FetchCycles(0x02018940u, 8, false) + FetchCycles(0x02018960u, 4, false);
                        break;
                    case 6:
                        Scheduler.Cycles += FetchCycles(0x02018960u, 4, false) + FetchCycles(0x02018980u, 8, false);
                        break;
                    case 7:
                        Scheduler.Cycles += FetchCycles(0x020189A0u, 8, false) + FetchCycles(0x020189C0u, 6, false);
                        break;
                }
            }

            // Unsigned subtraction makes addresses below the base wrap to large offsets, which the
            // range check rejects. For 0x020188B0 the offset is 0x60, giving group 2.
            static int GroupOf(uint address) {
                uint offset = address - FirstGroupAddress;
                if (offset % GroupStride != 0u)
                    return -1;
                uint index = offset / GroupStride;
                return index < GroupCount ? (int)index : -1;
            }

            // Returns a group index to resume at, or -1 once control has left the function.
            static int ReturnToCaller(RecompContext ctx, uint entryTarget, uint site) {
                uint t = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1u) != 0u);
                uint aligned = t & 0xFFFFFFFEu;
                if (aligned != entryTarget) {
                    int group = GroupOf(aligned);
                    if (group >= 0)
                        return group;
                    // An address inside this function that is not a group start cannot be
                    // continued and is reported as an error.
                    if (aligned - 0x020187F6u < 0x1E2u)
                        throw JumpError("FUN_020187F4", site, t);
                    uint lr = ctx.R14;
                    IndirectJump(ctx, t);
                    TailJump(ctx, lr, entryTarget);
                }
                // Copies bit 0 of R14 into the CPSR Thumb bit (bit 5) so execution continues in
                // the state the return address selects.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return -1;
            }
        }
    }
}
