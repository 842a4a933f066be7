/*
 * Counts how many of the four signed bytes at 0x0219F804 are not −1 (0xFF) and returns that count,
 * 0–4, in R0. R4 serves as the loop index, so it is pushed together with the link register first.
 * The closing ldmia restores R4 and also supplies the return address from the stack. Each block
 * adds fetch cost to Scheduler.Cycles and runs HandleEvents at NextEvent, and a pending resume may
 * enter at the compare or at the increment label. The popped address is compared with the entry
 * link register to choose between a plain return, an in-function label and an indirect jump.
 */
namespace RecompiledFuncs.ARM9;

using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203D378(RecompContext ctx)
        {
            NoteEntry(0x0203D378);
            // Entry return address with bit 0 cleared; the address popped at the end is compared
            // with it.
            var __ra = ctx.R14 & ~1u;
            uint __target, __targetAligned;
            // Resuming bypasses the push and setup, so the stack, R0, R1, R3 and R4 must be as the
            // loop left them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D382))
                    goto L_0203D382;
                if (Recomp.TakePendingResume(0x0203D38A))
                    goto L_0203D38A;
            }
            // stmdb r13!,{r4,lr}
            Scheduler.Cycles += FetchCycles(0x0203D360, 4, true) + FetchCycles(0x0203D380, 1, true);
            NoteBlock(ctx, 0x0203D378);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203D378);
            {
                // Full-descending push: R4 goes to SP − 8 and R14 to SP − 4, then SP drops by 8,
                // e.g. 0x02100000 becomes 0x020FFFF8.
                var __spAt = ctx.R13;
                var __sp = __spAt - 8u;
                Memory.Write32(__sp + 0, ctx.R4);
                Memory.Write32(__sp + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(__sp, 2, true);
                ctx.R13 = __spAt - 8u;
            }
            // mov r0,#0
            ctx.R0 = 0u;
            Scheduler.Cycles += ReadWordCycles(0x0203D394);
            ctx.R3 = 0x0219F804u;
            // mov r4,#0
            ctx.R4 = 0u;
            // sub r1,r0,#1
            ctx.R1 = ctx.R0 - 1u;
            // L0203D382:
            L_0203D382:
            Scheduler.Cycles += FetchCycles(0x0203D380, 3, true);
            NoteBlock(ctx, 0x0203D382);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203D382);
            // ldrsb r2,[r3, +r4]
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R4);
            // cmp r2,r1
            {
                var __a = ctx.R2;
                var __b = ctx.R1;
                var __result = __a - __b;
                ctx.Z = __result == 0;
            }
            // beq L0203D38A
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0203D38A, true);
                goto L_0203D38A;
            }
            Scheduler.Cycles += FetchCycles(0x0203D380, 1, true);
            // add r0,r0,#1
            ctx.R0 = ctx.R0 + 1u;
            // L0203D38A:
            L_0203D38A:
            do
            {
                // R4 is incremented and then compared with 4; blt repeats while signed R4 < 4, so
                // bytes 0–3 are read and the loop ends once R4 reaches 4.
                Scheduler.Cycles += FetchCycles(0x0203D380, 3, true);
                // add r4,r4,#1
                ctx.R4 = ctx.R4 + 1u;
                { var __rhs = 4u; var __a2 = ctx.R4; var __result = __a2 - __rhs; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __a2 >= __rhs; ctx.V = (int)((__a2 ^ __rhs) & (__a2 ^ __result)) < 0; };
                // blt L0203D382
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x0203D382, true);
                    goto L_0203D382;
                }
                Scheduler.Cycles += 1L + FetchCycles(0x0203D380, 1, true);
                // ldmia r13!,{r4,pc}
                {
                    // Pops R4 and the return target, which is whatever word is stored at SP + 4
                    // rather than R14; SP rises by 8.
                    var __spAt = ctx.R13;
                    ctx.R4 = Memory.Read32(__spAt + 0);
                    __target = Memory.Read32(__spAt + 4);
                    Scheduler.Cycles -= SequentialSaving(__spAt, 2, false);
                    ctx.R13 = __spAt + 8u;
                }
                Scheduler.Cycles += JumpCycles(__target, (__target & 1) != 0);
                // The popped address matches the entry link register, so this is a plain return.
                if ((__target & ~1u) == __ra)
                    goto L_Return;
                __targetAligned = __target & ~1u;
                if (__targetAligned == 0x0203D382)
                    goto L_0203D382;
            } while (__targetAligned == 0x0203D38A);
            // Addresses 0x0203D37A–0x0203D397 throw JumpError; lower addresses wrap past 0x1E and
            // go to IndirectJump.
            if (((__target & ~1u) - 0x0203D37Au) < 0x1E)
                throw Recomp.JumpError("FUN_0203D378", 0x0203D390u, __target);
            var __returnAddress = ctx.R14;
            Recomp.IndirectJump(ctx, __target);
            Recomp.TailJump(ctx, __returnAddress, __ra);
            L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
