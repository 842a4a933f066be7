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
        /// Clears the record at r0 and sizes it from r1. The slot count at +0xE is (r1+1)/2 rounded
        /// toward zero, plus 1. For r1 = 5: (5+1)/2 = 3, so the count is 4; for r1 = 4: 5/2 = 2, so
        /// the count is 3. The header from the literal pool goes to +0xC and the original r1 goes
        /// to +0x10. FUN_037FE7E4 is then called with r0 = the caller's r2, r1 = record + 0x12 and
        /// r2 = the caller's r1. The first entry goes at record + 2*count + 0x10, which is +0x18
        /// for a count of 4. It holds the header and 1, and is followed by a call to
        /// FUN_027E11A0(record, 1). The function returns the entry's address.
        /// </summary>
        public static void FUN_027E36B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E36B8);
            uint lr_entry = ctx.R14 & ~1u;
            // resumeAt names the call site to continue after. The value 0 means a normal entry
            // that runs everything from the top.
            uint resumeAt = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E3710)) resumeAt = 0x027E3710;
                else if (Recomp.TakePendingResume(0x027E3730)) resumeAt = 0x027E3730;
            }
            if (resumeAt == 0) {
            
            // This is charged once on entry and never again on a resumed path.
            Scheduler.Cycles += 230;
            Recomp.NoteBlock(ctx, 0x027E36B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E36B8);

            // 027E36B8: push    {r3,r4,r5,lr}
            {
                uint sp = ctx.R13;
                uint addr = sp - 16;
                Memory.Write32(addr + 0, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R14);
                // Four sequential stores earn a larger refund than the two-register push.
                uint PUSH3C_tmp = addr; Scheduler.Cycles -= CPUTiming.SequentialSaving(PUSH3C_tmp, 4);
                ctx.R13 = sp - 16;
            }

            // 027E36BA: mov     r12,r1
            ctx.R12 = ctx.R1;

            // 027E36BE: adds    r1,r1,#0x1
            ctx.R1 = ctx.R1 + 0x00000001u;

            // 027E36C0: add     r1,r1,r1,lsr #0x1f
            ctx.R1 = ctx.R1 + (ctx.R1 >> 31);

            // 027E36C4: asrs    r1,r1,#0x1
            ctx.R1 = (uint)((int)ctx.R1 >> 1);

            // 027E36C6: mov     r4,r0
            ctx.R4 = ctx.R0;

            // 027E36CA: ldr     r3,[pc, #112]
            ctx.R3 = Loads.Word(0x027E373C);

            // 027E36CC: movs    r5,#0x0
            ctx.R5 = 0x00000000;

            // 027E36CE: adds    r1,r1,#0x1
            ctx.R1 = ctx.R1 + 0x00000001u;

            // 027E36D0: mov     r0,r2
            ctx.R0 = ctx.R2;

            /* 027E36D2: strh    r1,[r4, #0xe] */
            Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R1);

            // 027E36D4: mov     r2,r12
            ctx.R2 = ctx.R12;

            /* 027E36D6: strh    r3,[r4, #0xc] */
            Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R3);

            // 027E36D8: add     r1,r4,#0x12
            ctx.R1 = ctx.R4 + 0x00000012u;

            /* 027E36DA: strh    r5,[r4] */
            Memory.Write16(ctx.R4, (ushort)ctx.R5);

            /* 027E36DC: strh    r5,[r4, #0x2] */
            Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R5);

            /* 027E36DE: strh    r5,[r4, #0x4] */
            Memory.Write16(ctx.R4 + 4u, (ushort)ctx.R5);

            /* 027E36E0: strh    r5,[r4, #0x6] */
            Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R5);

            /* 027E36E2: strh    r5,[r4, #0x8] */
            Memory.Write16(ctx.R4 + 8u, (ushort)ctx.R5);

            /* 027E36E4: strh    r5,[r4, #0xa] */
            Memory.Write16(ctx.R4 + 10u, (ushort)ctx.R5);

            /* 027E36E6: strh    r12,[r4, #0x10] */
            Memory.Write16(ctx.R4 + 16u, (ushort)ctx.R12);
            // A short delay is charged before the first call.
            Scheduler.Cycles += 4; // delay

            // ========== call ==========
            ctx.R14 = 0x027E3710;
            // This return address lets an unwind inside FUN_037FE7E4 resume here.
            Recomp.PushActiveCall(0x027E3710);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            // If the unwind is not accepted here, leave with the pushed frame still on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3710)) return;
            }

            // Resuming after the second call skips the entry write. Resuming after the first call
            // runs it.
            if (resumeAt != 0x027E3730) {
            // Count and header are read back from memory after the first call, so the entry is
            // placed using whatever +0xC and +0xE hold by then.
            Scheduler.Cycles += 64;

            // 027E3710: ldrh    r1,[r4, #0xe]
            ctx.R1 = Loads.Halfword((ctx.R4 + 14u));

            // 027E3712: ldrh    r0,[r4, #0xc]
            ctx.R0 = Loads.Halfword((ctx.R4 + 12u));

            // 027E3714: lsls    r5,r1,#0x1
            ctx.R5 = (ctx.R1 << 1);

            // 027E3716: add     r5,r5,r4
            ctx.R5 = ctx.R5 + ctx.R4;

            /* 027E3718: strh    r0,[r5, #0x10] */
            Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R0);

            // 027E371A: movs    r1,#0x1
            ctx.R1 = 0x00000001;

            // 027E371C: mov     r0,r4
            ctx.R0 = ctx.R4;

            /* 027E371E: strh    r1,[r5, #0x12] */
            Memory.Write16(ctx.R5 + 18u, (ushort)ctx.R1);
            // This matches the delay charged before the same callee in FUN_027E3660.
            Scheduler.Cycles += 22; // delay

            // ========== call ==========
            ctx.R14 = 0x027E3730;
            Recomp.PushActiveCall(0x027E3730);
            Funcs.FUN_027E11A0(ctx);
            Recomp.PopActiveCall();
            // If the unwind is not accepted, leave without restoring r3-r5.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3730)) return;
            }

            // 027E3730: adds    r0,r5,#0x10
            Scheduler.Cycles += 14;
            // This relies on r5 (the entry address) keeping its value across FUN_027E11A0, or, on
            // a resume, on the value restored into the context.
            ctx.R0 = ctx.R5 + 0x00000010u;

            // 027E3732: pop     {r3,r4,r5,pc}
            {
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R3 = Memory.Read32(addr + 0);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R14 = Memory.Read32(addr + 12);
                // The four-word pop gets the same sequential refund as the push.
                uint POP3C_tmp = addr; Scheduler.Cycles -= CPUTiming.SequentialSaving(POP3C_tmp, 4);
                ctx.R13 = sp + 16;
            }

            // Tail jump return
            {
                uint retTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0u);
// A target inside this body (0x027E36BA..0x027E373B) throws. Any target other than lr_entry
// becomes an indirect tail jump.
if ((retTarget & ~1u) != lr_entry) { if ((retTarget & ~1u) >= 0x027E36BA && (retTarget & ~1u) <= 0x027E373B) throw Recomp.JumpError("FUN_027E36B8", 0x027E3738, retTarget); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, retTarget); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                // Bit 0 of the return address sets the Thumb bit (CPSR bit 5).
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
