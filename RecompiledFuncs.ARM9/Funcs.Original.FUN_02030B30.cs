/*
 * Advances a counter in the structure at R0 and handles it reaching a limit, gated by flag bits in
 * the halfword at offset 36. The counter is updated only when bit 0 is set and bits 1 and 3 are
 * clear. In that case the step at offset 48 is added to the value at offset 44, and the new value
 * is tested against the limit at offset 56 in the step's direction. On crossing, flag bit 2
 * chooses between reloading the value from offset 52 or clamping it to the limit and setting bit
 * 3, which stops later calls at the gate. Every updated counter then reaches the FUN_0202F89C
 * call, which is skipped when a halfword at offset 414 of the object at offset 4 equals 1.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Recompiled ARM9 function from 02030B30
            /// </summary>
            public static void FUN_02030B30(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2030B30);
                // The return address is stored without its Thumb bit so the epilogue can compare a
                // popped target against it directly.
                uint ret = ctx.R14 & ~1u;
                // Pending-suspension dispatch; see Recomp.TakePendingResume.
                if (Recomp.HasPendingResume)
                {
                    // Each resume address is a label in this function and bypasses the prologue.
                    // Execution continues at the first address TakePendingResume accepts.
                    if (Recomp.TakePendingResume(0x2030B5C))
                    {
                        goto L_2030B5C;
                    }
                    if (Recomp.TakePendingResume(0x2030B62))
                    {
                        goto L_2030B62;
                    }
                    if (Recomp.TakePendingResume(0x2030B64))
                    {
                        goto L_2030B64;
                    }
                    if (Recomp.TakePendingResume(0x2030B76))
                    {
                        goto L_2030B76;
                    }
                    if (Recomp.TakePendingResume(0x2030B7E))
                    {
                        goto L_2030B7E;
                    }
                    if (Recomp.TakePendingResume(0x2030B8C))
                    {
                        goto L_2030B8C;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B20, 5, true);
                Recomp.NoteBlock(ctx, 0x2030B30);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x2030B30);
                }
                // Only R3 and LR are saved, as an 8-byte frame with R3 at the lower address.
                uint naddr = ctx.R13;
                uint addr = naddr - 8u;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = naddr - 8u;
                // The flags halfword is read once for the three gate tests and read again after
                // the counter update.
                ctx.R2 = Loads.Halfword(ctx.R0 + 36u);
                // Shifting left 31 and then right 31 isolates bit 0. With flags 0x0005 the result
                // is 1 and execution continues; with bit 0 clear the function goes straight to the
                // epilogue.
                ctx.R1 = ctx.R2 << 31;
                uint __temp1160 = ctx.R1 >> 31;
                ctx.N = (int)(__temp1160) < 0;
                ctx.Z = __temp1160 == 0;
                ctx.C = (ctx.R1 & 0x40000000u) != 0u;
                ctx.R1 = __temp1160;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B8C, true);
                    goto L_2030B8C;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B20, 3, true);
                // Shifting by 30 isolates bit 1; a set bit 1 ends the function without touching
                // the counter.
                ctx.R1 = ctx.R2 << 30;
                uint __temp1172 = ctx.R1 >> 31;
                ctx.N = (int)(__temp1172) < 0;
                ctx.Z = __temp1172 == 0;
                ctx.C = (ctx.R1 & 0x40000000u) != 0u;
                ctx.R1 = __temp1172;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B8C, true);
                    goto L_2030B8C;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B40, 3, true);
                // Shifting by 28 isolates bit 3, the bit the clamp path sets below. For example,
                // flags 0x0009 leave here, so a clamped counter stays put on later calls.
                ctx.R1 = ctx.R2 << 28;
                uint __temp1184 = ctx.R1 >> 31;
                ctx.N = (int)(__temp1184) < 0;
                ctx.Z = __temp1184 == 0;
                ctx.C = (ctx.R1 & 0x40000000u) != 0u;
                ctx.R1 = __temp1184;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B8C, true);
                    goto L_2030B8C;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B40, 7, true);
                // R2 = value at offset 44, R1 = step at offset 48, R3 = limit at offset 56.
                ctx.R2 = Loads.Word(ctx.R0 + 44u);
                ctx.R1 = Loads.Word(ctx.R0 + 48u);
                ctx.R3 = Loads.Word(ctx.R0 + 56u);
                uint _lhs = ctx.R2;
                uint _rhs = ctx.R1;
                uint result = _lhs + _rhs;
                ctx.R2 = result;
                // The sum is written back before any comparison, so it is stored even when the
                // crossing handling overwrites it.
                Memory.Write32((ctx.R0 + 44u), result);
                uint __temp1204 = ctx.R1;
                uint _lhs_2 = __temp1204;
                uint _rhs_2 = 0u;
                uint result_2_preShift = _lhs_2 - _rhs_2;
                ctx.N = (int)(result_2_preShift) < 0;
                ctx.V = (int)((((_lhs_2 ^ _rhs_2) & (_lhs_2 ^ result_2_preShift)))) < 0;
                // N == V after comparing the step with 0 means the step is zero or positive as a
                // signed value, which goes to the upward test at 0x2030B5C.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B5C, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B40, 3, true);
                    ctx.R1 = 1u;
                    uint _lhs_3 = ctx.R2;
                    uint _rhs_3 = ctx.R3;
                    // For a negative step, R1 stays 1 only when the new value is signed-less-than
                    // the limit. For example, 3 against a limit of 5 counts as crossed; 5 or more
                    // gives R1 = 0.
                    uint result_3 = _lhs_3 - _rhs_3;
                    ctx.N = (int)(result_3) < 0;
                    ctx.V = (int)((((_lhs_3 ^ _rhs_3) & (_lhs_3 ^ result_3)))) < 0;
                    if (ctx.N != ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B64, true);
                        goto L_2030B64;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B40, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B62, true);
                    goto L_2030B62;
                }
        L_2030B5C:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B40, 2, true)
                    + CPUTiming.FetchCycles(0x2030B60, 1, true);
                // For a zero or positive step, R1 stays 1 only when the new value is strictly
                // greater than the limit. For example, 10 + 5 = 15 against 12 gives 1, while
                // reaching exactly 12 gives 0.
                ctx.R1 = 1u;
                uint _lhs_4 = ctx.R2;
                uint _rhs_4 = ctx.R3;
                uint result_4 = _lhs_4 - _rhs_4;
                ctx.N = (int)(result_4) < 0;
                ctx.Z = result_4 == 0;
                ctx.V = (int)((((_lhs_4 ^ _rhs_4) & (_lhs_4 ^ result_4)))) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B64, true);
                    goto L_2030B64;
                }
        L_2030B62:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B60, 1, true);
                // R1 = 0 marks that no crossing happened.
                ctx.R1 = 0u;
        L_2030B64:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B60, 2, true);
                uint __temp1219 = ctx.R1;
                ctx.Z = __temp1219 == 0u;
                // With no crossing, the new value stands and only the call check at 0x2030B7E
                // remains.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B7E, true);
                    goto L_2030B7E;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B60, 4, true);
                // The flags are reread here and bit 2 is isolated; a clear bit 2 chooses the clamp
                // path.
                ctx.R2 = Loads.Halfword(ctx.R0 + 36u);
                ctx.R1 = ctx.R2 << 29;
                uint __temp1225 = ctx.R1 >> 31;
                ctx.Z = __temp1225 == 0u;
                ctx.R1 = __temp1225;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B76, true);
                    goto L_2030B76;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B60, 3, true);
                // With bit 2 set, the value is replaced by the word at offset 52 and the flags are
                // not changed, so the counter keeps running from there.
                ctx.R1 = Loads.Word(ctx.R0 + 52u);
                Memory.Write32((ctx.R0 + 44u), ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B7E, true);
                goto L_2030B7E;
        L_2030B76:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B60, 4, true);
                // With bit 2 clear, the value is clamped to the limit and bit 3 is ORed into the
                // flags while the other bits are kept. For example, 0x0001 becomes 0x0009.
                ctx.R1 = 8u;
                ctx.R1 = ctx.R1 | ctx.R2;
                Memory.Write32((ctx.R0 + 44u), ctx.R3);
                Memory.Write16((ctx.R0 + 36u), (ushort)ctx.R1);
        L_2030B7E:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B60, 1, true)
                    + CPUTiming.FetchCycles(0x2030B80, 4, true);
                // R2 is the pointer stored at offset 4, and it is also left in R2 for the call.
                ctx.R2 = Loads.Word(ctx.R0 + 4u);
                // This charges the cost of the word read at 0x2030B90 that supplies the 414
                // constant.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2030B90);
                ctx.R1 = 414u;
                ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
                uint _lhs_5 = ctx.R1;
                uint _rhs_5 = 1u;
                // Subtracting 1 sets Z only when the halfword at offset 414 of that object equals
                // 1, and that case skips the call.
                uint result_5 = _lhs_5 - _rhs_5;
                ctx.N = (int)(result_5) < 0;
                ctx.Z = result_5 == 0;
                ctx.C = _lhs_5 >= _rhs_5;
                ctx.V = (int)((((_lhs_5 ^ _rhs_5) & (_lhs_5 ^ result_5)))) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B8C, true);
                    goto L_2030B8C;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B80, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202F89C, true);
                // On the call, R0 is still the structure, R1 holds the halfword just tested and R2
                // holds the pointer from offset 4.
                ctx.R14 = 0x2030B8D;
                Recomp.PushActiveCall(0x2030B8C);
                Funcs.FUN_0202F89C(ctx);
                Recomp.PopActiveCall();
                // While unwinding, a refused resume at 0x2030B8C returns without popping the
                // frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2030B8C))
                {
                    return;
                }
        L_2030B8C:
                uint target;
                // The loop repeats only when the popped target is 0x2030B8C, each time popping
                // another 8-byte frame.
                do {
                NTRModern.ARM9.Scheduler.Cycles += 1 + (CPUTiming.FetchCycles(0x2030B80, 1, true));
                uint tmp = ctx.R13;
                uint ptr = tmp;
                ctx.R3 = Memory.Read32(ptr);
                // R3 is restored, and the saved LR becomes the jump target.
                target = Memory.Read32(ptr + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 2, false);
                ctx.R13 = tmp + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) == ret)
                {
                    goto memRet;
                }
                bool swDispatched = true;
                // Targets that are labels in this function resume there; 0x2030B8C breaks out and
                // continues the loop.
                switch (target & ~1u)
                {
                case 0x2030B5C:
                    goto L_2030B5C;
                case 0x2030B62:
                    goto L_2030B62;
                case 0x2030B64:
                    goto L_2030B64;
                case 0x2030B76:
                    goto L_2030B76;
                case 0x2030B7E:
                    goto L_2030B7E;
                case 0x2030B8C:
                    break;
                default:
                    swDispatched = false;
                    break;
                }
                if (swDispatched)
                {
                    continue;
                }
                // Targets from 0x2030B32 through 0x2030B93 that are not labels throw. For example,
                // 0x2030B50 gives 0x1E, below 98.
                if ((target & ~1u) - 0x2030B32u < 98u)
                {
                    throw Recomp.JumpError("FUN_02030B30", 0x2030B8C, target);
                }
                // Targets outside the function run through IndirectJump, then TailJump with the LR
                // held before the jump and this function's return address.
                uint ret2 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, ret2, ret);
                goto memRet;
                }
                while (true);
        // This sets the CPSR T bit from bit 0 of the return address and keeps the other bits.
        memRet:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
            }
        }
    }
}
