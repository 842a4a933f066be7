/*
 * Recompiled Thumb routine that spills the four argument registers r0-r3 onto the stack, then
 * saves r1-r3, r4, r5 and the link register below them, so the three words pushed from r1-r3
 * become a scratch area addressed through r4. It calls FUN_020A4810 with that area and a pointer
 * to the spilled second argument. It then calls FUN_020B0008 with the original first argument and
 * the area, and FUN_020A414C with the area alone. It then drops both pushes and returns through
 * the saved link value, leaving r1 and r2 holding whatever the callees left in the first two
 * scratch words.
 */
using System;
using System.Diagnostics;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

using static Funcs;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled from 020A5B2C to 020A5B54
        /// </summary>
        public static void FUN_020A5B2C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A5B2C);

            // The caller's return address with the Thumb bit cleared; the final branch compares
            // against it to tell an ordinary return from a jump elsewhere.
            uint __return_target = ctx.R14 & 0xFFFFFFFE;
            
            // When an unwound call chain is being resumed, execution goes straight to the label
            // just after the matching call, bypassing the entry cycle charge and both stack
            // pushes.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A5B3C))
                {
                    goto resume_0x020A5B3C;
                }
                if (Recomp.TakePendingResume(0x020A5B44))
                {
                    goto resume_0x020A5B44;
                }
                if (Recomp.TakePendingResume(0x020A5B4A))
                {
                    goto resume_0x020A5B4A;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5B20, 8, true);

        b_0x020A5B2C:
            Recomp.NoteBlock(ctx, 0x020A5B2C);
            // Events whose time the cycle count has reached are serviced before the block runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A5B2C);
            // push {r0-r3}
            {
                uint value = ctx.R13;

                // Stores run upward from sp-16, so r0 lands at the lowest address and r3 at sp-4,
                // the layout a full-descending push leaves.
                uint address = value - 16;
                Memory.Write32(address, ctx.R0);
                Memory.Write32(address + 4, ctx.R1);
                Memory.Write32(address + 8, ctx.R2);
                Memory.Write32(address + 12, ctx.R3);

                // The reduction for four consecutive word stores at this address is taken off the
                // cycle count after the stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, true);
                ctx.R13 = value - (uint)16;
            }
            // push {r1-r3, r4, r5, lr}
            {
                uint value = ctx.R13;

                // After this push sp points at the saved r1, sp+12 holds r4, sp+20 the link
                // register, and the earlier r0-r3 spill starts at sp+24.
                uint address = value - 24;
                Memory.Write32(address, ctx.R1);
                Memory.Write32(address + 4, ctx.R2);
                Memory.Write32(address + 8, ctx.R3);
                Memory.Write32(address + 12, ctx.R4);
                Memory.Write32(address + 16, ctx.R5);
                Memory.Write32(address + 20, ctx.R14);

                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, true);
                ctx.R13 = value - (uint)24;
            }
            // mov r4, r13
            ctx.R4 = ctx.R13;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // add r0, r4, #0
            {
                // Adding zero copies r4 into r0 unchanged, so the carry test (result below
                // operand) and the overflow test both come out false, while N and Z follow the
                // pointer's sign bit and zero-ness.
                var __31_0 = ctx.R4;
                var __31_1 = (uint)0;
                var __32_0 = unchecked(__31_0 + __31_1);
                ctx.N = (Int32)__32_0 < 0;
                ctx.Z = __32_0 == 0;
                ctx.C = __32_0 < __31_0;
                ctx.V = (Int32)((__31_0 ^ __32_0) & (__31_1 ^ __32_0)) < 0;
                ctx.R0 = __32_0;
            }
            // add r1, r13, #28
            ctx.R1 = ctx.R13 + (uint)28;
            // bl
            {
                // Before this call r1 was set to sp+28: sp+24 holds the spilled r0, so the
                // argument list handed over starts at the spilled r1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4810, true);
                // 0x020A5B3D is the resume address 0x020A5B3C with bit 0 set, marking a Thumb
                // return.
                ctx.R14 = 0x020A5B3D;
                // The address registered here is the same one tested by TakePendingResume at entry
                // and by TryResumeAt below.
                Recomp.PushActiveCall(0x020A5B3C);
                Funcs.FUN_020A4810(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this frame is not the resume point, the routine
                // returns at once, leaving both pushes on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5B3C)) return;
            }
        resume_0x020A5B3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5B20, 2, true) + CPUTiming.FetchCycles(0x020A5B40, 2, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r1, r4, #0
            {
                var __38_0 = ctx.R4;
                var __38_1 = (uint)0;
                var __39_0 = unchecked(__38_0 + __38_1);
                ctx.N = (Int32)__39_0 < 0;
                ctx.Z = __39_0 == 0;
                ctx.C = __39_0 < __38_0;
                ctx.V = (Int32)((__38_0 ^ __39_0) & (__38_1 ^ __39_0)) < 0;
                ctx.R1 = __39_0;
            }
            // bl
            {
                // FUN_020B0008 gets the original first argument, kept in r5 across the first call,
                // and the scratch area in r1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                ctx.R14 = 0x020A5B45;
                Recomp.PushActiveCall(0x020A5B44);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5B44)) return;
            }
        resume_0x020A5B44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5B40, 3, true);
            // add r0, r4, #0
            {
                var __44_0 = ctx.R4;
                var __44_1 = (uint)0;
                var __45_0 = unchecked(__44_0 + __44_1);
                ctx.N = (Int32)__45_0 < 0;
                ctx.Z = __45_0 == 0;
                ctx.C = __45_0 < __44_0;
                ctx.V = (Int32)((__44_0 ^ __45_0) & (__44_1 ^ __45_0)) < 0;
                ctx.R0 = __45_0;
            }
            // bl
            {
                // The last call gets only the scratch area, in r0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A5B4B;
                Recomp.PushActiveCall(0x020A5B4A);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5B4A)) return;
            }
        resume_0x020A5B4A:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020A5B40, 4, true);
            // pop {r1-r5}
            {
                // r1-r3 are reloaded from the scratch words rather than the caller's values; r4
                // and r5 get their saved values back.
                uint value = ctx.R13;
                uint address = value;
                ctx.R1 = Memory.Read32(address);
                ctx.R2 = Memory.Read32(address + 4);
                ctx.R3 = Memory.Read32(address + 8);
                ctx.R4 = Memory.Read32(address + 12);
                ctx.R5 = Memory.Read32(address + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 5, false);
                ctx.R13 = value + (uint)20;
            }
            // pop {r3}
            {
                // The saved link value goes into r3 rather than pc because the r0-r3 spill still
                // sits above it and must be dropped before returning.
                uint value = ctx.R13;
                uint address = value;
                ctx.R3 = Memory.Read32(address);
                ctx.R13 = value + (uint)4;
            }
            // add r13, #16
            ctx.R13 = ctx.R13 + (uint)16;
            // bx r3
            {
                // The add of 16 just before this discarded the r0-r3 spill, putting sp back to its
                // value on entry.
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, ctx.R3 % 2 != 0);
                uint __jump_target = ctx.R3;
                // Only a target that differs from the caller's return address takes the indirect
                // path; the usual return falls through to the mode update.
                if ((__jump_target & ~1u) != __return_target)
                {
                    Debug.Assert((__jump_target % 2u) == 0u, "Aligned PC in thumb mode");
                    // Unsigned subtraction makes this a single range test: targets from 0x020A5B2E
                    // to 0x020A5B51 inside this routine throw, while lower ones wrap to huge
                    // values and pass; e.g. 0x020A5B40 gives 18, under 36, and throws.
                    if ((__jump_target & ~1u) - 0x020A5B2E < 36) throw Recomp.JumpError("FUN_020A5B2C", 0x020A5B50, __jump_target);
                    // The link register is captured before IndirectJump so TailJump receives that
                    // earlier value together with the expected return address.
                    uint test_write_0x20A5B50 = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump_target);
                    Recomp.TailJump(ctx, test_write_0x20A5B50, __return_target);
                }
                // Bit 0 of the target, moved to bit 5, sets or clears the Thumb flag: 0x020A5B3D
                // yields 0x20 and keeps Thumb state, while an even address clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__jump_target << 5) & 0x20), 0xFF);
            }
        }
    }
}
