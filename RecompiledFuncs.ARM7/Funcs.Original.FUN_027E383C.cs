/*
 * Fills a halfword record at r0: the low 16 bits of r1 go to +0xC and +0x10, r2 goes to +0x12, and
 * +0x0 through +0xA and +0xE are zeroed. It then calls FUN_027E11A0 with r0 still the base and
 * returns r0 = r4 + 0x10. An unwind during the call can later resume at 0x027E3878, reusing the
 * current r4 and the frame already pushed.
 */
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
        public static void FUN_027E383C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E383C);
            uint lr_entry = ctx.R14 & ~1u;
            // On a pending resume for 0x027E3878, the push, stores and call are all skipped, and
            // execution continues at the code after the call.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x027E3878))) {
            
            Scheduler.Cycles += 216;
            Recomp.NoteBlock(ctx, 0x027E383C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E383C);

            // 027E383C: push    {r4,lr}
            {
                uint sp = ctx.R13;
                uint addr = sp - 8;
                Memory.Write32(addr + 0, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                uint PUSH28_tmp = addr; Scheduler.Cycles -= CPUTiming.SequentialSaving(PUSH28_tmp, 2);
                ctx.R13 = sp - 8;
            }

            /* 027E383E: strh    r1,[r0, #0xc] */
            Memory.Write16(ctx.R0 + 12u, (ushort)ctx.R1);

            // 027E3840: movs    r3,#0x0
            ctx.R3 = 0x00000000;

            // 027E3842: ldrh    r1,[r0, #0xc]
            ctx.R1 = Loads.Halfword((ctx.R0 + 12u));

            // 027E3844: strh    r3,[r0]
            Memory.Write16(ctx.R0, (ushort)ctx.R3);

            // 027E3846: strh    r3,[r0, #0x2]
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R3);

            // 027E3848: strh    r3,[r0, #0x4]
            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R3);

            // 027E384A: strh    r3,[r0, #0x6]
            Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R3);

            // 027E384C: strh    r3,[r0, #0x8]
            Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R3);

            // 027E384E: strh    r3,[r0, #0xa]
            Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R3);

            // 027E3850: strh    r3,[r0, #0xe]
            Memory.Write16(ctx.R0 + 14u, (ushort)ctx.R3);

            // 027E3852: lsls    r4,r3,#0x1
            ctx.R4 = (ctx.R3 << 1);

            // 027E3854: add     r4,r4,r0
            ctx.R4 = ctx.R4 + ctx.R0;

            /* 027E3856: strh    r1,[r4, #0x10] */
            Memory.Write16(ctx.R4 + 16u, (ushort)ctx.R1);

            // 027E3858: strh    r2,[r4, #0x12]
            Memory.Write16(ctx.R4 + 18u, (ushort)ctx.R2);
            // Example: r0 = 0x02380000, r1 = 0x12345, r2 = 7. This leaves 0x2345 at +0xC and
            // +0x10, 7 at +0x12, and zero in the other halfwords; r1 enters the call as 0x2345, r3
            // as 0 and r4 as 0x02380000, since r4 = 0 * 2 + r0.
            Scheduler.Cycles += 22; // delay

            // ========== call ==========
            ctx.R14 = 0x027E3878;
            Recomp.PushActiveCall(0x027E3878);
            Funcs.FUN_027E11A0(ctx);
            Recomp.PopActiveCall();
            // If unwinding cannot resume here, the method returns at once, leaving r4 and r14
            // unpopped on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3878)) return;
            }
            // Charged on both the normal path and a resume. The result r4 + 0x10 is base + 0x10
            // only if r4 still holds the base after FUN_027E11A0.
            Scheduler.Cycles += 14;

            // 027E3878: movs    r0,r4
            ctx.R0 = ctx.R4;

            // 027E387A: adds    r0,#0x10
            ctx.R0 = ctx.R0 + 0x00000010u;

            // 027E387C: pop     {r4,pc}
            {
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R4 = Memory.Read32(addr + 0);
                ctx.R14 = Memory.Read32(addr + 4);
                uint POP28_tmp = addr; Scheduler.Cycles -= CPUTiming.SequentialSaving(POP28_tmp, 2);
                ctx.R13 = sp + 8;
            }

            // Tail jump return
            {
                uint retTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0u);
// Targets from 0x027E383E to 0x027E3883 lie inside this function and throw. A target equal to
// lr_entry returns normally, and anything else is dispatched through IndirectJump and TailJump.
if ((retTarget & ~1u) != lr_entry) { if ((retTarget & ~1u) >= 0x027E383E && (retTarget & ~1u) <= 0x027E3883) throw Recomp.JumpError("FUN_027E383C", 0x027E3880, retTarget); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, retTarget); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                // Thumb state follows bit 0 of the popped r14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
