/*
 * Copies a zero-terminated string of 16-bit units from the address in R1 into the 64-byte slot
 * numbered R0, at 0x02128350 + R0*0x40. This is the same slot table that FUN_02025944 reads from.
 * It first calls FUN_02025A54 on the source, then runs a loop that writes each halfword,
 * terminator included, before testing it. R3–R5 and LR are saved on the stack, and the closing pop
 * restores them and performs the return, with R0 = 0.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original function address: 0x02025a28
        /// </summary>
        public static void FUN_02025A28(RecompContext ctx)
        {
            NoteEntry(0x02025a28);
            uint staticReturn = ctx.R14 & ~1u;

            // Check for a rare special case that we will resume execution from
            if (HasPendingResume)
            {
                // Resume points: the instruction after the call and the two copy-loop labels.
                if (TakePendingResume(0x02025a34)) goto r02025a34;
                if (TakePendingResume(0x02025a3c)) goto r02025a3c;
                if (TakePendingResume(0x02025a40)) goto r02025a40;
            }

            Scheduler.Cycles += FetchCycles(0x02025a20, 6, thumb: true);

            // Basic block entry
            NoteBlock(ctx, 0x02025a28);

            // Event checking
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02025a28);

            // push {r3, r4, r5, lr}
            {
                // Four words are stored upward from SP-16 in register order, so the saved LR sits
                // at SP+12, where the closing pop looks for the return address.
                uint sp = ctx.R13;
                uint newSp = sp - 0x10;
                Write32(newSp, ctx.R3);
                Write32(newSp + 4, ctx.R4);
                Write32(newSp + 8, ctx.R5);
                Write32(newSp + 12, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(newSp, 4, true);
                ctx.R13 = sp - 0x10;
            }

            // mov r4, r1
            ctx.R4 = ctx.R1;

            // mov r5, r0
            ctx.R5 = ctx.R0;

            // add r0, r4, #0
            {
                // A flag-setting move that passes the source pointer in R0 to the length routine.
                uint a = ctx.R4;
                uint b = 0x0;
                uint d = a + b;
                ctx.N = (int)d < 0;
                ctx.Z = d == 0;
                ctx.C = d < a;
                ctx.V = (int)((a ^ d) & (b ^ d)) < 0;
                ctx.R0 = d;
            }

            Scheduler.Cycles += JumpCycles(0x02025a54, true);

            // bl 0x02025a54
            ctx.R14 = 0x02025a35;
            // LR is set to 0x02025a35, the next instruction with bit 0 marking Thumb. The
            // active-call record brackets the call.
            PushActiveCall(0x02025a34);
            Funcs.FUN_02025A54(ctx);
            // After the call, an unwinding callee ends this function unless TryResumeAt accepts
            // 0x02025a34.
            PopActiveCall();

            // Check for a rare unwind situation
            if (IsUnwinding && !TryResumeAt(0x02025a34))
                return;

        // Computes the slot address; for example, R5 = 2 gives 0x02128350 + (2 << 6) = 0x021283d0.
        r02025a34:
            Scheduler.Cycles += FetchCycles(0x02025a20, 4, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a50);

            // ldr r1, =0x02128350
            ctx.R1 = 0x02128350;

            // lsl r0, r5, #0x6
            ctx.R0 = ctx.R5 << 6;

            // add r1, r1, r0
            ctx.R1 = ctx.R1 + ctx.R0;

            Scheduler.Cycles += JumpCycles(0x02025a40, true);

            goto r02025a40;

        // Loop body, reached only after a nonzero halfword was stored; it advances both pointers
        // by one halfword.
        r02025a3c:
            Scheduler.Cycles += FetchCycles(0x02025a20, 2, thumb: true);

            // Basic block entry
            NoteBlock(ctx, 0x02025a3c);

            // Event checking
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02025a3c);

            // add r1, r1, #2
            ctx.R1 = ctx.R1 + 2;

            // add r4, r4, #2
            ctx.R4 = ctx.R4 + 2;

        // The halfword is written to the slot before the zero test, so the terminator is copied as
        // well.
        r02025a40:
            Scheduler.Cycles += FetchCycles(0x02025a40, 4, thumb: true);

            // ldrh r0, [r4]
            ctx.R0 = Halfword(ctx.R4);

            // strh r0, [r1]
            Write16(ctx.R1, (ushort)ctx.R0);

            // cmp r0, #0x0
            {
                uint a = ctx.R0;
                uint b = 0x0;
                uint val = a - b;
                ctx.Z = val == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ val)) < 0;
            }

            // bne 0x02025a3c
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02025a3c, true);
                goto r02025a3c;
            }

            // On exit R1 still points at the terminator just written, and writing 0 there again
            // leaves the slot unchanged.
            Scheduler.Cycles += 1 + FetchCycles(0x02025a40, 3, thumb: true);

            // mov r0, #0x0
            {
                uint val = 0x0;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
            }

            // strh r0, [r1]
            Write16(ctx.R1, (ushort)ctx.R0);

            // pop {r3, r4, r5, pc}
            {
                // Restores R3–R5 and takes the return address from the word where push stored LR.
                // Bit 0 of that word then sets the Thumb flag below.
                uint sp = ctx.R13;
                ctx.R3 = Read32(sp);
                ctx.R4 = Read32(sp + 4);
                ctx.R5 = Read32(sp + 8);
                uint temp = Read32(sp + 12);
                Scheduler.Cycles -= SequentialSaving(sp, 4, false);
                ctx.R13 = sp + 0x10;
                Scheduler.Cycles += JumpCycles(temp, (temp & 1) != 0);
                if ((temp & ~1u) != staticReturn)
                {
                    switch (temp & ~1u)
                    {
                        case 0x02025a3c: goto r02025a3c;
                        case 0x02025a40: goto r02025a40;
                    }
                    // Addresses 0x02025a2a..0x02025a53 count as inside this function, so an
                    // unlabelled one there throws.
                    if ((temp & ~1u) - 0x02025a2au < 42u)
                        throw JumpError("FUN_02025A28", 0x02025a4c, temp);
                    var ret = ctx.R14;
                    IndirectJump(ctx, temp);
                    TailJump(ctx, ret, staticReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (temp & 1) << 5, 255);
            }
            return;
        }
    }

}
