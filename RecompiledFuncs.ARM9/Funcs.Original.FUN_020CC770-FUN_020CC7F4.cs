/*
 * Emulates three guest Thumb routines that share a block of halfword fields at a fixed base
 * address, running each instruction against the RecompContext registers and flags and charging
 * cycle costs to Scheduler.Cycles. FUN_020CC770 stores its two arguments into that block, calls
 * FUN_020CC6C8 and keeps the result, then uses the halfword at offset 4 as a state selector for a
 * byte jump table. FUN_020CC7C8 does its work only when that state is 2, chaining FUN_020CC6C8,
 * FUN_020CBDBC and FUN_020CC194. FUN_020CC7F4 loads fixed arguments and jumps into FUN_020CC7C8.
 * Each routine saves registers on the guest stack at entry and restores them at exit, and checks
 * the popped return target.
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
            // original code 0x020CC770
            public static void FUN_020CC770(RecompContext ctx)
            {
                // The decimal argument is 0x020CC770, this routine's entry address; each resume
                // check below likewise passes, in decimal, the address of the label it jumps to
                // (34391944 is 0x020CC788, the return point of the first call).
                Recomp.NoteEntry(34391920u);
                // The caller's return address with the Thumb bit cleared; a popped PC equal to
                // this is the normal return path, and anything else is treated as a jump.
                uint R14Entry = ctx.R14 & 0xFFFFFFFEu;
                // A resume request re-enters the body at the label whose address matches, so none
                // of the setup above that label runs again.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34391944u)) goto L0;
                    if (Recomp.TakePendingResume(34391974u)) goto L1;
                    if (Recomp.TakePendingResume(34391980u)) goto L2;
                    if (Recomp.TakePendingResume(34391986u)) goto L3;
                    if (Recomp.TakePendingResume(34391988u)) goto L4;
                    if (Recomp.TakePendingResume(34391994u)) goto L5;
                    if (Recomp.TakePendingResume(34392000u)) goto L6;
                }
                // Charges instruction fetch costs for the entry block before running it, then lets
                // the scheduler service any due events before guest state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC760u, 8, true) + CPUTiming.FetchCycles(0x020CC780u, 4, true);
                Recomp.NoteBlock(ctx, 0x020CC770u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CC770u);
                // push {r4-r6, lr}
                uint stmBase = ctx.R13;
                // Four words go below the old SP in ascending register order (r4, r5, r6, lr), so
                // the pops below read them back at offsets 0, 4, 8 and 12.
                uint pushDelta = stmBase - 16u;
                Memory.Write32(pushDelta + 0u, ctx.R4);
                Memory.Write32(pushDelta + 4u, ctx.R5);
                Memory.Write32(pushDelta + 8u, ctx.R6);
                Memory.Write32(pushDelta + 12u, ctx.R14);
                // The value subtracted is what CPUTiming gives for writing four consecutive words
                // in one burst.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushDelta, 4, true);
                ctx.R13 = stmBase - 16u;
                // ldr r4, [pc, #0x50]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CC7C4u);
                // Literal pool load: r4 holds this base for the whole routine, and the halfwords
                // at offsets 0, 2, 4, 0xA and 0xE are read or written through it.
                ctx.R4 = 0x021AB728u;
                // mov r5, r1
                ctx.R5 = ctx.R1;
                // strh r0, [r4, #0xa]
                Memory.Write16(ctx.R4 + 0xAu, (ushort)ctx.R0);
                // strh r5, [r4]
                Memory.Write16(ctx.R4 + 0x0u, (ushort)ctx.R5);
                // mov r1, #2
                ctx.R1 = 0x2u;
                // ldrsh r1, [r4, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
                // add r0, r2, #0
                {
                    uint va = ctx.R2;
                    // With a zero addend the carry always comes out clear and the overflow flag
                    // always false; N and Z are not written here and are next set by the move into
                    // r2.
                    uint vb = 0u;
                    uint vres = va + vb;
                    ctx.C = vres < va;
                    ctx.V = ((va ^ vres) & (vb ^ vres)) >> 31 != 0;
                    ctx.R0 = vres;
                }
                // mov r6, #4
                ctx.R6 = 0x4u;
                // mov r2, #4
                ctx.R2 = 0x4u;
                // Arguments for FUN_020CC6C8 are now r0 = third argument, r1 = signed halfword at
                // base+2, r2 = 4.
                ctx.N = (ctx.R2 & 0x80000000u) != 0;
                ctx.Z = ctx.R2 == 0;
                // bl 0x020cc6c8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC6C8u, true);
                // R14 gets the return address with bit 0 set to mark Thumb state, and the
                // active-call stack records the return point for the length of the call.
                ctx.R14 = 0x020CC789u; Recomp.PushActiveCall(0x020CC788u); FUN_020CC6C8(ctx); Recomp.PopActiveCall();
                // If the callee left the runtime unwinding, the routine continues only when that
                // unwinding can resume at this return point; otherwise it returns at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC788u)) return;
            // The return value of FUN_020CC6C8 in r0 is kept at base+0xE before r0 is reused for
            // the state value.
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC780u, 4, true);
                // strh r0, [r4, #0xe]
                Memory.Write16(ctx.R4 + 0xEu, (ushort)ctx.R0);
                // ldrsh r0, [r4, r6]
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
                // cmp r0, #9
                {
                    // Unsigned compare: a negative state such as -1 reads as 0xFFFFFFFF, which is
                    // above 9, so only states 0 to 9 reach the jump table.
                    uint va = ctx.R0;
                    uint vb = 0x9u;
                    uint vres = va - vb;
                    ctx.N = (vres & 0x80000000u) != 0;
                    ctx.Z = vres == 0;
                    ctx.C = va >= vb;
                    ctx.V = ((va ^ vb) & (va ^ vres)) >> 31 != 0;
                }
                // bhi 0x020cc7c0
                if (ctx.C && !ctx.Z)
                {
                    // States above 9, including all negative ones, skip the table and go straight
                    // to the final pop.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC7C0u, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC780u, 6, true);
                // add r0, r0, #0
                {
                    uint va = ctx.R0;
                    uint vb = 0u;
                    uint vres = va + vb;
                    ctx.V = ((va ^ vres) & (vb ^ vres)) >> 31 != 0;
                    ctx.R0 = vres;
                }
                // add r0, pc
                ctx.R0 = ctx.R0 + 0x020CC796u;
                // ldrb r0, [r0, #6]
                ctx.R0 = Memory.Read8(ctx.R0 + 0x6u);
                // lsl r0, r0, #0x10
                ctx.R0 = ctx.R0 << 16;
                // asr r0, r0, #0x10
                uint tableOffset;
                // The table byte is zero-extended by Read8, so shifting left 16 and then
                // arithmetically right 16 gives back the same 0 to 255 value.
                unchecked { tableOffset = (uint)((int)ctx.R0 >> 16); }
                ctx.N = (tableOffset & 0x80000000u) != 0;
                ctx.Z = tableOffset == 0;
                // The carry is bit 15 of the shifted value, the last bit shifted out by the
                // arithmetic right shift.
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = tableOffset;
                // add pc, r0
                uint jumpTarget = 0x020CC79Eu + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, true);
                switch (jumpTarget & 0xFFFFFFFEu)
                {
                    case 0x020CC7A6: goto L1;
                    case 0x020CC7AC: goto L2;
                    case 0x020CC7B4: goto L4;
                    case 0x020CC7BA: goto L5;
                    case 0x020CC7C0: goto L6;
                    // Any table byte that yields an address other than these five entry points
                    // raises an error, not a jump into the middle of a block.
                    default: throw Recomp.SwitchError("FUN_020CC770", 0x020CC79Au, jumpTarget);
                }
            // State handler that sets the state halfword at base+4 to 1 and returns.
            L1:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CC7A0u, 3, true);
                // mov r0, #1
                ctx.R0 = 0x1u;
                ctx.N = (ctx.R0 & 0x80000000u) != 0;
                ctx.Z = ctx.R0 == 0;
                // strh r0, [r4, #4]
                Memory.Write16(ctx.R4 + 0x4u, (ushort)ctx.R0);
                // pop {r4-r6, pc}
                uint popBase = ctx.R13;
                // Restores r4 to r6 and the return address from the words pushed at entry, then
                // drops the 16-byte frame.
                uint popAddr = popBase;
                ctx.R4 = Memory.Read32(popAddr + 0u);
                ctx.R5 = Memory.Read32(popAddr + 4u);
                ctx.R6 = Memory.Read32(popAddr + 8u);
                uint popPC = Memory.Read32(popAddr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
                ctx.R13 = popBase + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
                // Only a popped target that differs from the caller's return address is routed
                // through the dispatch below.
                if ((popPC & ~1u) != R14Entry)
                {
                    switch (popPC & ~1u)
                    {
                        case 0x020CC7A6: goto L1;
                        case 0x020CC7AC: goto L2;
                        case 0x020CC7B4: goto L4;
                        case 0x020CC7BA: goto L5;
                        case 0x020CC7C0: goto L6;
                        default:
                            // Unsigned range test for this routine's body, 0x020CC772 up to but
                            // not including 0x020CC7C8; a target below 0x020CC772 wraps to a huge
                            // value and fails it, so only in-body addresses that are not known
                            // labels throw.
                            if ((popPC & ~1u) - 0x020CC772u < 86u) throw Recomp.JumpError("FUN_020CC770", 0x020CC7AAu, popPC);
                            {
                                // Targets outside the body are handed to IndirectJump, and
                                // TailJump then returns control toward the original caller using
                                // the current R14 and the entry return address.
                                uint psr = ctx.R14;
                                Recomp.IndirectJump(ctx, popPC);
                                Recomp.TailJump(ctx, psr, R14Entry);
                            }
                            break;
                    }
                }
                // CPSR bit 5, the Thumb state bit, follows bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC & 1u) << 5), 255);
                return;
            // State handler that passes the second argument, saved in r5, to FUN_020CC6F0 and then
            // returns through the pop at L3.
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC7A0u, 3, true);
                // add r0, r5, #0
                {
                    uint va = ctx.R5;
                    uint vb = 0u;
                    uint vres = va + vb;
                    ctx.N = (vres & 0x80000000u) != 0;
                    ctx.Z = vres == 0;
                    ctx.C = vres < va;
                    ctx.V = ((va ^ vres) & (vb ^ vres)) >> 31 != 0;
                    ctx.R0 = vres;
                }
                // bl 0x020cc6f0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC6F0u, true);
                // Same call protocol as the first call, with the return point 0x020CC7B2 that L3
                // resumes at.
                ctx.R14 = 0x020CC7B3u; Recomp.PushActiveCall(0x020CC7B2u); FUN_020CC6F0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC7B2u)) return;
                // pop {r4-r6, pc}
            L3:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CC7A0u, 1, true);
                {
                    // Same pop and target dispatch as in L1, reporting its errors at 0x020CC7B2.
                    uint popBase0 = ctx.R13;
                    uint popAddr0 = popBase0;
                    ctx.R4 = Memory.Read32(popAddr0 + 0u);
                    ctx.R5 = Memory.Read32(popAddr0 + 4u);
                    ctx.R6 = Memory.Read32(popAddr0 + 8u);
                    uint popPC0 = Memory.Read32(popAddr0 + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr0, 4, false);
                    ctx.R13 = popBase0 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popPC0, (popPC0 & 1u) != 0);
                    if ((popPC0 & ~1u) != R14Entry)
                    {
                        switch (popPC0 & ~1u)
                        {
                            case 0x020CC7A6: goto L1;
                            case 0x020CC7AC: goto L2;
                            case 0x020CC7B4: goto L4;
                            case 0x020CC7BA: goto L5;
                            case 0x020CC7C0: goto L6;
                            default:
                                if ((popPC0 & ~1u) - 0x020CC772u < 86u) throw Recomp.JumpError("FUN_020CC770", 0x020CC7B2u, popPC0);
                                {
                                    uint psr0 = ctx.R14;
                                    Recomp.IndirectJump(ctx, popPC0);
                                    Recomp.TailJump(ctx, psr0, R14Entry);
                                }
                                break;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC0 & 1u) << 5), 255);
                    return;
                }
            // State handler that writes 7 into the state halfword and returns.
            L4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CC7A0u, 3, true);
                // mov r0, #7
                ctx.R0 = 0x7u;
                ctx.N = (ctx.R0 & 0x80000000u) != 0;
                ctx.Z = ctx.R0 == 0;
                // strh r0, [r4, #4]
                Memory.Write16(ctx.R4 + 0x4u, (ushort)ctx.R0);
                // pop {r4-r6, pc}
                uint popBase1 = ctx.R13;
                uint popAddr1 = popBase1;
                ctx.R4 = Memory.Read32(popAddr1 + 0u);
                ctx.R5 = Memory.Read32(popAddr1 + 4u);
                ctx.R6 = Memory.Read32(popAddr1 + 8u);
                uint popPC1 = Memory.Read32(popAddr1 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr1, 4, false);
                ctx.R13 = popBase1 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popPC1, (popPC1 & 1u) != 0);
                if ((popPC1 & ~1u) != R14Entry)
                {
                    switch (popPC1 & ~1u)
                    {
                        case 0x020CC7A6: goto L1;
                        case 0x020CC7AC: goto L2;
                        case 0x020CC7B4: goto L4;
                        case 0x020CC7BA: goto L5;
                        case 0x020CC7C0: goto L6;
                        default:
                            if ((popPC1 & ~1u) - 0x020CC772u < 86u) throw Recomp.JumpError("FUN_020CC770", 0x020CC7B8u, popPC1);
                            {
                                uint psr1 = ctx.R14;
                                Recomp.IndirectJump(ctx, popPC1);
                                Recomp.TailJump(ctx, psr1, R14Entry);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC1 & 1u) << 5), 255);
                return;
            // State handler that calls FUN_020CC6F0 with the saved second argument, like L2, but
            // then falls into the shared final pop at L6.
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC7A0u, 3, true);
                // add r0, r5, #0
                {
                    uint va = ctx.R5;
                    uint vb = 0u;
                    uint vres = va + vb;
                    ctx.N = (vres & 0x80000000u) != 0;
                    ctx.Z = vres == 0;
                    ctx.C = vres < va;
                    ctx.V = ((va ^ vres) & (vb ^ vres)) >> 31 != 0;
                    ctx.R0 = vres;
                }
                // bl 0x020cc6f0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC6F0u, true);
                // The return point 0x020CC7C0 is also L6's own address, which the resume check
                // maps straight to L6.
                ctx.R14 = 0x020CC7C1u; Recomp.PushActiveCall(0x020CC7C0u); FUN_020CC6F0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC7C0u)) return;
                // pop {r4-r6, pc}
            L6:
                uint popPC2;
                // Loop form of the pop: a popped target of 0x020CC7C0 is this same label, so the
                // pop runs again in place, not through a jump.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CC7C0u, 1, true);
                    uint popBase2 = ctx.R13;
                    uint popAddr2 = popBase2;
                    ctx.R4 = Memory.Read32(popAddr2 + 0u);
                    ctx.R5 = Memory.Read32(popAddr2 + 4u);
                    ctx.R6 = Memory.Read32(popAddr2 + 8u);
                    popPC2 = Memory.Read32(popAddr2 + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr2, 4, false);
                    ctx.R13 = popBase2 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popPC2, (popPC2 & 1u) != 0);
                    if ((popPC2 & ~1u) == R14Entry)
                    {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC2 & 1u) << 5), 255);
                        return;
                    }
                    switch (popPC2 & ~1u)
                    {
                        case 0x020CC7A6: goto L1;
                        case 0x020CC7AC: goto L2;
                        case 0x020CC7B4: goto L4;
                        case 0x020CC7BA: goto L5;
                        case 0x020CC7C0: continue;
                    }
                    // Any other target leaves the loop to take the range check and the indirect
                    // jump below.
                    break;
                }
                // Same body range test as the other exits.
                if ((popPC2 & ~1u) - 0x020CC772u < 86u) throw Recomp.JumpError("FUN_020CC770", 0x020CC7C0u, popPC2);
                {
                    uint psr2 = ctx.R14;
                    Recomp.IndirectJump(ctx, popPC2);
                    Recomp.TailJump(ctx, psr2, R14Entry);
                }
                // Reached only after an indirect tail jump; sets the Thumb bit from the popped
                // address as in the other exits.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC2 & 1u) << 5), 255);
            }

            // original code 0x020CC7C8
            public static void FUN_020CC7C8(RecompContext ctx)
            {
                // 34392008 is 0x020CC7C8 in decimal; the three resume addresses are 0x020CC7DE,
                // 0x020CC7E4 and 0x020CC7EE, the return points of its three calls.
                Recomp.NoteEntry(34392008u);
                // Kept for the final pop to tell a normal return apart from a jump elsewhere.
                uint R14Entry = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34392030u)) goto L0;
                    if (Recomp.TakePendingResume(34392036u)) goto L1;
                    if (Recomp.TakePendingResume(34392046u)) goto L2;
                }
                // Fetch cost for the entry block, followed by the event check at the entry
                // address.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC7C0u, 7, true);
                Recomp.NoteBlock(ctx, 0x020CC7C8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CC7C8u);
                // push {r3-r5, lr}
                uint stmBase = ctx.R13;
                // Saves r3, r4, r5 and lr; r3 is pushed along with the others and restored first
                // at exit.
                uint pushDelta = stmBase - 16u;
                Memory.Write32(pushDelta + 0u, ctx.R3);
                Memory.Write32(pushDelta + 4u, ctx.R4);
                Memory.Write32(pushDelta + 8u, ctx.R5);
                Memory.Write32(pushDelta + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushDelta, 4, true);
                ctx.R13 = stmBase - 16u;
                // ldr r3, [pc, #0x24]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CC7F0u);
                // Same shared base address as FUN_020CC770; offset 4 holds the state halfword that
                // FUN_020CC770 sets.
                ctx.R3 = 0x021AB728u;
                // mov r2, #4
                ctx.R2 = 0x4u;
                // mov r4, r1
                ctx.R4 = ctx.R1;
                // ldrsh r1, [r3, r2]
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
                // cmp r1, #2
                {
                    // Only a state equal to 2 sets Z; every other value, including negative ones,
                    // takes the branch that returns at once.
                    uint va = ctx.R1;
                    uint vb = 0x2u;
                    uint vres = va - vb;
                    ctx.N = (vres & 0x80000000u) != 0;
                    ctx.Z = vres == 0;
                    ctx.C = va >= vb;
                    ctx.V = ((va ^ vb) & (va ^ vres)) >> 31 != 0;
                }
                // bne 0x020cc7ee
                if (!ctx.Z)
                {
                    // The early exit pops and returns without calling anything or writing to the
                    // block.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC7EEu, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC7C0u, 4, true);
                // mov r1, #2
                ctx.R1 = 0x2u;
                // Arguments for FUN_020CC6C8: r0 is this routine's first argument, unchanged, and
                // r2 is still 4.
                ctx.N = (ctx.R1 & 0x80000000u) != 0;
                ctx.Z = ctx.R1 == 0;
                // ldrsh r1, [r3, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                // bl 0x020cc6c8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC6C8u, true);
                // Returns to 0x020CC7DE, which is L0; the unwinding check below follows the same
                // protocol as the other calls.
                ctx.R14 = 0x020CC7DFu; Recomp.PushActiveCall(0x020CC7DEu); FUN_020CC6C8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC7DEu)) return;
            L0:
                // add r5, r0, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC7C0u, 1, true) + CPUTiming.FetchCycles(0x020CC7E0u, 2, true);
                {
                    // The result of FUN_020CC6C8 is kept in r5 and is still in r0 as the argument
                    // to FUN_020CBDBC.
                    uint va = ctx.R0;
                    uint vb = 0u;
                    uint vres = va + vb;
                    ctx.N = (vres & 0x80000000u) != 0;
                    ctx.Z = vres == 0;
                    ctx.C = vres < va;
                    ctx.V = ((va ^ vres) & (vb ^ vres)) >> 31 != 0;
                    ctx.R5 = vres;
                }
                // bl 0x020cbdbc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBDBCu, true);
                ctx.R14 = 0x020CC7E5u; Recomp.PushActiveCall(0x020CC7E4u); FUN_020CBDBC(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC7E4u)) return;
            L1:
                // lsl r2, r4, #0x10
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC7E0u, 5, true);
                // The left shift followed by the arithmetic right shift of 16 sign-extends the low
                // halfword of the saved second argument; 0x0000FFFF becomes 0xFFFFFFFF (-1) and
                // 0x00010005 becomes 5.
                ctx.R2 = ctx.R4 << 16;
                // add r1, r5, #0
                {
                    uint va = ctx.R5;
                    uint vb = 0u;
                    uint vres = va + vb;
                    // Only the overflow flag is written by this zero add; N, Z and C are then set
                    // by the shift below.
                    ctx.V = ((va ^ vres) & (vb ^ vres)) >> 31 != 0;
                    ctx.R1 = vres;
                }
                // asr r2, r2, #0x10
                uint shifted;
                unchecked { shifted = (uint)((int)ctx.R2 >> 16); }
                ctx.N = (shifted & 0x80000000u) != 0;
                ctx.Z = shifted == 0;
                // The carry is bit 15 of the shifted value, the last bit shifted out.
                ctx.C = (ctx.R2 & 0x8000u) != 0;
                ctx.R2 = shifted;
                // bl 0x020cc194
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC194u, true);
                // Arguments to FUN_020CC194 are r0 = return value of FUN_020CBDBC, r1 = saved
                // result of FUN_020CC6C8 and r2 = the sign-extended halfword.
                ctx.R14 = 0x020CC7EFu; Recomp.PushActiveCall(0x020CC7EEu); FUN_020CC194(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC7EEu)) return;
                // pop {r3-r5, pc}
            L2:
                while (true)
                {
                    // The pop is shared by the early exit and the end of the call chain, and it is
                    // charged an extra cycle on top of the fetch.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CC7E0u, 1, true);
                    uint popBase = ctx.R13;
                    uint popAddr = popBase;
                    ctx.R3 = Memory.Read32(popAddr + 0u);
                    ctx.R4 = Memory.Read32(popAddr + 4u);
                    ctx.R5 = Memory.Read32(popAddr + 8u);
                    uint popPC = Memory.Read32(popAddr + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
                    ctx.R13 = popBase + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0);
                    // A target equal to the caller's return address skips the dispatch and returns
                    // normally.
                    if ((popPC & ~1u) != R14Entry)
                    {
                        // 0x020CC7EE is this same pop, so the loop repeats it.
                        if ((popPC & ~1u) == 0x020CC7EEu) continue;
                        // The body runs from 0x020CC7CA up to but not including 0x020CC7F4; any
                        // other in-body target raises an error.
                        if ((popPC & ~1u) - 0x020CC7CAu < 42u) throw Recomp.JumpError("FUN_020CC7C8", 0x020CC7EEu, popPC);
                        {
                            uint psr = ctx.R14;
                            Recomp.IndirectJump(ctx, popPC);
                            Recomp.TailJump(ctx, psr, R14Entry);
                        }
                    }
                    // Sets the Thumb state bit from bit 0 of the popped address before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC & 1u) << 5), 255);
                    return;
                }
            }

            // original code 0x020CC7F4
            public static void FUN_020CC7F4(RecompContext ctx)
            {
                // 34392052 is 0x020CC7F4; this routine has no call sites inside it, so it has no
                // resume labels.
                Recomp.NoteEntry(34392052u);
                uint R14Entry = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC7E0u, 4, true);
                Recomp.NoteBlock(ctx, 0x020CC7F4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CC7F4u);
                // Cost of the literal pool read for the jump target.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CC7FCu);
                // ldr r3, [pc, #0x4]
                ctx.R3 = 0x020CC7C9u;
                // mov r0, #0x10
                ctx.R0 = 0x10u;
                // mov r1, #0
                ctx.R1 = 0u;
                ctx.N = (ctx.R1 & 0x80000000u) != 0;
                ctx.Z = ctx.R1 == 0;
                // bx r3
                {
                    uint bxVal = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(bxVal, (bxVal & 1u) != 0);
                    // The jump returns directly only if the target equals the caller's return
                    // address.
                    if ((bxVal & ~1u) != R14Entry)
                    {
                        // The body test covers 0x020CC7F6 up to but not including 0x020CC800;
                        // 0x020CC7C8 lies below it, so this jump goes to IndirectJump.
                        if ((bxVal & ~1u) - 0x020CC7F6u < 10u) throw Recomp.JumpError("FUN_020CC7F4", 0x020CC7FAu, bxVal);
                        {
                            // R14 is not changed before the jump, so FUN_020CC7C8 returns straight
                            // to this routine's caller.
                            uint bxLR = ctx.R14;
                            Recomp.IndirectJump(ctx, bxVal);
                            Recomp.TailJump(ctx, bxLR, R14Entry);
                        }
                    }
                    // Here the Thumb bit is taken from bit 0 of R14, not from the branch target.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            }
        }
    }
}
