/*
 * Recompiled Thumb routine that takes an object pointer in r0, reads the word at offset 140, and
 * passes it to FUN_020A8D4C with the caller's r1 and with r2 set to 0xFFFFFFFF. That call's result
 * goes with a stack scratch area to FUN_020A410C. The area and the object address plus 56 then go
 * to FUN_020A4174, and the area alone to FUN_020A414C. The scratch area starts at the saved r2
 * slot at the bottom of the pushed block and is reached through r6. The routine returns r4 in r0
 * and pops the saved link value straight into the program counter.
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
        /// Recompiled from 020A5B64 to 020A5B94
        /// </summary>
        public static void FUN_020A5B64(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A5B64);

            uint __return_target = ctx.R14 & 0xFFFFFFFE;
            
            // Four resume points, one after each call, let an unwound chain re-enter past the push
            // and the entry cycle charge.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A5B76))
                {
                    goto resume_0x020A5B76;
                }
                if (Recomp.TakePendingResume(0x020A5B80))
                {
                    goto resume_0x020A5B80;
                }
                if (Recomp.TakePendingResume(0x020A5B8A))
                {
                    goto resume_0x020A5B8A;
                }
                if (Recomp.TakePendingResume(0x020A5B90))
                {
                    goto resume_0x020A5B90;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5B60, 9, true);

        b_0x020A5B64:
            Recomp.NoteBlock(ctx, 0x020A5B64);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A5B64);
            // push {r2-r6, lr}
            {
                uint value = ctx.R13;

                // After this push sp holds r2, sp+4 r3, on up to sp+16 r6 and sp+20 the link
                // register; r6 later takes sp, so callees given it receive the address of the
                // saved r2 slot.
                uint address = value - 24;
                Memory.Write32(address, ctx.R2);
                Memory.Write32(address + 4, ctx.R3);
                Memory.Write32(address + 8, ctx.R4);
                Memory.Write32(address + 12, ctx.R5);
                Memory.Write32(address + 16, ctx.R6);
                Memory.Write32(address + 20, ctx.R14);

                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, true);
                ctx.R13 = value - (uint)24;
            }
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // add r0, #140
            ctx.R0 = ctx.R0 + (uint)140;
            // mov r4, #0
            ctx.R4 = (uint)0;
            // mvn r4, r4
            ctx.R4 = ~ctx.R4;
            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // add r2, r4, #0
            {
                // r4 is ~0, i.e. 0xFFFFFFFF, so this copy sets N and clears Z, while adding zero
                // leaves C and V false.
                var __65_0 = ctx.R4;
                var __65_1 = (uint)0;
                var __66_0 = unchecked(__65_0 + __65_1);
                ctx.N = (Int32)__66_0 < 0;
                ctx.Z = __66_0 == 0;
                ctx.C = __66_0 < __65_0;
                ctx.V = (Int32)((__65_0 ^ __66_0) & (__65_1 ^ __66_0)) < 0;
                ctx.R2 = __66_0;
            }
            // bl
            {
                // Arguments here: r0 is the word read from object offset 140, r1 is still the
                // caller's r1, and r2 is 0xFFFFFFFF; r5 holds the object pointer for the later +56
                // step.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
                // 0x020A5B77 is the resume address with the Thumb bit set.
                ctx.R14 = 0x020A5B77;
                Recomp.PushActiveCall(0x020A5B76);
                Funcs.FUN_020A8D4C(ctx);
                Recomp.PopActiveCall();
                // On an unwind that does not stop here the routine returns immediately, with its
                // saved registers still on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5B76)) return;
            }
        resume_0x020A5B76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5B60, 5, true);
            // mov r6, r13
            ctx.R6 = ctx.R13;
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // add r0, r6, #0
            {
                // r0 becomes the scratch address from r6, while r1 carries the result of
                // FUN_020A8D4C.
                var __70_0 = ctx.R6;
                var __70_1 = (uint)0;
                var __71_0 = unchecked(__70_0 + __70_1);
                ctx.N = (Int32)__71_0 < 0;
                ctx.Z = __71_0 == 0;
                ctx.C = __71_0 < __70_0;
                ctx.V = (Int32)((__70_0 ^ __71_0) & (__70_1 ^ __71_0)) < 0;
                ctx.R0 = __71_0;
            }
            // bl
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
                ctx.R14 = 0x020A5B81;
                Recomp.PushActiveCall(0x020A5B80);
                Funcs.FUN_020A410C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5B80)) return;
            }
        resume_0x020A5B80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5B80, 5, true);
            // add r5, #56
            ctx.R5 = ctx.R5 + (uint)56;
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r1, r6, #0
            {
                // r5 is now the object pointer plus 56, the same offset FUN_020A5B94 adds before
                // jumping to FUN_020B0008; FUN_020A4174 receives it in r0 and the scratch area in
                // r1.
                var __79_0 = ctx.R6;
                var __79_1 = (uint)0;
                var __80_0 = unchecked(__79_0 + __79_1);
                ctx.N = (Int32)__80_0 < 0;
                ctx.Z = __80_0 == 0;
                ctx.C = __80_0 < __79_0;
                ctx.V = (Int32)((__79_0 ^ __80_0) & (__79_1 ^ __80_0)) < 0;
                ctx.R1 = __80_0;
            }
            // bl
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
                ctx.R14 = 0x020A5B8B;
                Recomp.PushActiveCall(0x020A5B8A);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5B8A)) return;
            }
        resume_0x020A5B8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5B80, 3, true);
            // add r0, r6, #0
            {
                // FUN_020A414C is called on the scratch area last, as at the end of FUN_020A5B2C.
                var __83_0 = ctx.R6;
                var __83_1 = (uint)0;
                var __84_0 = unchecked(__83_0 + __83_1);
                ctx.N = (Int32)__84_0 < 0;
                ctx.Z = __84_0 == 0;
                ctx.C = __84_0 < __83_0;
                ctx.V = (Int32)((__83_0 ^ __84_0) & (__83_1 ^ __84_0)) < 0;
                ctx.R0 = __84_0;
            }
            // bl
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A5B91;
                Recomp.PushActiveCall(0x020A5B90);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5B90)) return;
            }
        resume_0x020A5B90:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5B80, 2, true);
            // add r0, r4, #0
            {
                // The value returned in r0 is r4, which held 0xFFFFFFFF when the calls began; the
                // pop restores r4's saved value only after this copy.
                var __88_0 = ctx.R4;
                var __88_1 = (uint)0;
                var __89_0 = unchecked(__88_0 + __88_1);
                ctx.N = (Int32)__89_0 < 0;
                ctx.Z = __89_0 == 0;
                ctx.C = __89_0 < __88_0;
                ctx.V = (Int32)((__88_0 ^ __89_0) & (__88_1 ^ __89_0)) < 0;
                ctx.R0 = __89_0;
            }
            // pop {r2-r6, pc}
            {
                uint value = ctx.R13;
                uint address = value;
                ctx.R2 = Memory.Read32(address);
                ctx.R3 = Memory.Read32(address + 4);
                ctx.R4 = Memory.Read32(address + 8);
                ctx.R5 = Memory.Read32(address + 12);
                ctx.R6 = Memory.Read32(address + 16);
                // The saved link value goes into a temporary rather than a register because it
                // feeds the branch logic directly as the new pc.
                var __90_0 = Memory.Read32(address + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
                ctx.R13 = value + (uint)24;

                Scheduler.Cycles += CPUTiming.JumpCycles(__90_0, __90_0 % 2 != 0);
                uint __jump_target = __90_0;
                // A return to the caller's own address skips the indirect path and only updates
                // the Thumb flag.
                if ((__jump_target & ~1u) != __return_target)
                {
                    Debug.Assert((__jump_target % 2u) == 0u, "Aligned PC in thumb mode");
                    // Unsigned range test covering 0x020A5B66 through 0x020A5B93 in this routine;
                    // e.g. 0x020A5B70 gives 10, under 46, and throws.
                    if ((__jump_target & ~1u) - 0x020A5B66 < 46) throw Recomp.JumpError("FUN_020A5B64", 0x020A5B92, __jump_target);
                    // The link register is captured before IndirectJump so TailJump gets that
                    // earlier value along with the expected return address.
                    uint test_write_0x20A5B92 = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump_target);
                    Recomp.TailJump(ctx, test_write_0x20A5B92, __return_target);
                }
                // Bit 0 of the popped value, moved to bit 5, sets the Thumb flag; an odd address
                // such as 0x020A5B77 sets it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__90_0 << 5) & 0x20), 0xFF);
            }
        }
    }
}
