using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Clears the record at r0 and fills its header and first entry, then calls FUN_027E11A0
        /// with r0 still pointing at the record. The header comes from the literal pool and is
        /// stored at +0xC, the count at +0xE is set to 1, and r1 goes to +0x10. The entry goes at
        /// r0 + 2*1 + 0x10 = +0x12 and holds the header read back from +0xC, so only its low 16
        /// bits survive. Slot +0x14 of the entry holds 1. The function returns r0 = record + 0x12,
        /// the address of that entry.
        /// </summary>
        public static void FUN_027E3660(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E3660);
            uint lr_entry = ctx.R14 & ~1u;
            // A pending resume at 0x027E36A8 skips the setup and the call and continues with the
            // registers restored at that point.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x027E36A8))) {
            
            Scheduler.Cycles += 244;
            Recomp.NoteBlock(ctx, 0x027E3660);
            // Events are serviced before the first stack write, so a handler sees the registers
            // and memory as they were on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3660);

            // 027E3660: push  {r4,lr}
            {
                uint sp = ctx.R13;
                uint addr = sp - 8;
                Memory.Write32(addr + 0, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                // The two stores are sequential, so this refunds part of the cycles charged up
                // front.
                uint PUSH28_tmp = addr; Scheduler.Cycles -= CPUTiming.SequentialSaving(PUSH28_tmp, 2);
                ctx.R13 = sp - 8;
            }

            // 027E3662: ldr     r2,[pc, #80]
            ctx.R2 = Loads.Word(0x027E36B4);

            // 027E3664: movs    r4,#0x0
            ctx.R4 = 0x00000000;

            // 027E3666: strh    r2,[r0, #0xc]
            Memory.Write16(ctx.R0 + 12u, (ushort)ctx.R2);

            // 027E3668: movs    r3,#0x1
            ctx.R3 = 0x00000001;

            // 027E366A: ldrh    r2,[r0, #0xc]
            ctx.R2 = Loads.Halfword((ctx.R0 + 12u));

            // 027E366C: strh    r4,[r0]
            Memory.Write16(ctx.R0, (ushort)ctx.R4);

            // 027E366E: strh    r4,[r0, #0x2]
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R4);

            // 027E3670: strh    r4,[r0, #0x4]
            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R4);

            // 027E3672: strh    r4,[r0, #0x6]
            Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R4);

            // 027E3674: strh    r4,[r0, #0x8]
            Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R4);

            // 027E3676: strh    r4,[r0, #0xa]
            Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R4);

            // 027E3678: strh    r3,[r0, #0xe]
            Memory.Write16(ctx.R0 + 14u, (ushort)ctx.R3);

            // 027E367A: strh    r1,[r0, #0x10]
            Memory.Write16(ctx.R0 + 16u, (ushort)ctx.R1);

            // 027E367C: lsls    r4,r3,#0x1
            ctx.R4 = (ctx.R3 << 1);

            // 027E367E: add     r4,r4,r0
            ctx.R4 = ctx.R4 + ctx.R0;

            /* 027E3680: strh    r2,[r4, #0x10] */
            Memory.Write16(ctx.R4 + 16u, (ushort)ctx.R2);

            // 027E3682: strh    r3,[r4, #0x12]
            Memory.Write16(ctx.R4 + 18u, (ushort)ctx.R3);
            // These cycles are charged before the call, so the callee starts with the count it
            // would have on hardware.
            Scheduler.Cycles += 22; // delay

            // ========== call ==========
            ctx.R14 = 0x027E36A8;
            // The return address is recorded so that an unwind can be resumed after the call.
            Recomp.PushActiveCall(0x027E36A8);
            Funcs.FUN_027E11A0(ctx);
            Recomp.PopActiveCall();
            // If an unwind passes through and this return address is not accepted, leave at once
            // without popping the saved frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E36A8)) return;
            }
            // This is charged on both the normal path and the resumed path.
            Scheduler.Cycles += 14;

            // 027E36A8: movs    r0,r4
            ctx.R0 = ctx.R4;

            // 027E36AA: adds    r0,#0x10
            ctx.R0 = ctx.R0 + 0x00000010u;

            // 027E36AC: pop     {r4,pc}
            {
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R4 = Memory.Read32(addr + 0);
                // The saved return address goes into R14, not PC, and is dispatched below.
                ctx.R14 = Memory.Read32(addr + 4);
                uint POP28_tmp = addr; Scheduler.Cycles -= CPUTiming.SequentialSaving(POP28_tmp, 2);
                ctx.R13 = sp + 8;
            }

            // Tail jump return
            {
                uint retTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0u);
// A plain return matches lr_entry. A target inside this body (0x027E3662..0x027E36B3) cannot be
// entered mid-function and throws. Any other target is dispatched as an indirect tail jump.
if ((retTarget & ~1u) != lr_entry) { if ((retTarget & ~1u) >= 0x027E3662 && (retTarget & ~1u) <= 0x027E36B3) throw Recomp.JumpError("FUN_027E3660", 0x027E36B0, retTarget); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, retTarget); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                // Bit 0 of the return address selects Thumb state: it is copied into CPSR bit 5
                // and the other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
