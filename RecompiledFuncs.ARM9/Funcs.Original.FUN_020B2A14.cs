/*
 * Runs a Thumb routine that takes a pointer in R0 and a value in R1 and returns 1 or 0 in R0,
 * depending on the sign of the result of the last of three calls. Before each call, R0 is reloaded
 * from the word at one fixed address held in R4. FUN_020A5B2C gets the two words at entry R0+4 and
 * R0+8, FUN_020A4490 gets entry R1, and FUN_020A5858 gets 0xFFFFFFFE. Each call is bracketed by
 * active-call tracking and an unwinding check, and each return point has a label that the
 * pending-resume checks at entry can jump to directly. Scheduler.Cycles is charged for fetches,
 * loads, stores and branches throughout.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B2A14(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B2A14);
            // This is the caller's return address with the Thumb bit cleared; each pop compares
            // the popped PC against it to tell a plain return from a redirected one.
            uint targetAddr = ctx.R14 & ~1u;
            // Either pop sequence assigns this, and it is declared here so the CPSR write after
            // the loop can read it.
            uint newPC = 0;

            // Resume mechanism: check if we're resuming from a longjmp/exception/crash
            if (Recomp.HasPendingResume)
            {
                // Each resume address is the label just after one call, which is that call's R14
                // value minus the Thumb bit. Taking one skips the push, the entry charge and the
                // event check, so the frame pushed before the unwind must still be on the stack.
                if (Recomp.TakePendingResume(0x020B2A26))
                {
                    // resume label
                    goto _020B2A26;
                }
                if (Recomp.TakePendingResume(0x020B2A2E))
                {
                    // resume label
                    goto _020B2A2E;
                }
                if (Recomp.TakePendingResume(0x020B2A38))
                {
                    // resume label
                    goto _020B2A38;
                }
                if (Recomp.TakePendingResume(0x020B2A40))
                {
                    // resume label
                    goto _020B2A40;
                }
            }

            // The entry cost is added before the event check so that HandleEvents sees it.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2A00, 6, true) + CPUTiming.FetchCycles(0x020B2A20, 3, true);
            Recomp.NoteBlock(ctx, 0x020B2A14);
            // Events are only serviced here, before the frame is built; the later cycle charges in
            // this function are not compared with NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2A14);

            /* push {r3-r5, r14} */
            uint sp_0 = ctx.R13;
            // This is a full-descending push: R3 goes in the lowest slot and R14 sits at the old
            // SP minus 4, and both pop sequences read the same four slots in the same order.
            uint sp_n16 = sp_0 - 16;
            Memory.Write32(sp_n16, ctx.R3);
            Memory.Write32(sp_n16 + 4, ctx.R4);
            Memory.Write32(sp_n16 + 8, ctx.R5);
            Memory.Write32(sp_n16 + 12, ctx.R14);
            // The four stores are sequential, so the saving that SequentialSaving reports is taken
            // off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_n16, 4, true);
            ctx.R13 = sp_n16;

            /* mov r2, r0 */
            ctx.R2 = ctx.R0;
            /* ldr r4, [0x020b2a44] */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2A44);
            // This literal-pool word at 0x020B2A44 is kept as a constant; R4 keeps it for the rest
            // of the function, and every later ldr r0, [r4] rereads the word stored at that
            // address.
            ctx.R4 = 35289072;
            /* adds r3, r2, #4 */
            ctx.R3 = ctx.R2 + 4;
            /* adds r5, r1, #0 */
            uint apply = ctx.R1;
            // Adding 0 copies R1 while also setting flags; for example, R1 = 0x80000000 gives N=1
            // and Z=0, while C and V come out 0 because the sum equals the operand.
            uint apply_1 = 0;
            uint apply_2 = apply + apply_1;
            ctx.N = (int)apply_2 < 0;
            ctx.Z = apply_2 == 0;
            ctx.C = apply_2 < apply;
            ctx.V = (((apply ^ apply_2) & (apply_1 ^ apply_2)) >> 31 & 1) != 0;
            ctx.R5 = apply_2;
            /* ldr r0, [r4] */
            ctx.R0 = Loads.Word(ctx.R4);
            /* ldmia r3!, {r1, r2} */
            uint apply_3 = ctx.R3;
            // The ldmia reads from entry R0+4, so R1 gets the word at R0+4 and R2 the word at
            // R0+8, and R3 then advances by 8.
            uint sp = apply_3;
            ctx.R1 = Memory.Read32(sp);
            ctx.R2 = Memory.Read32(sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R3 += 8;
            /* bl 0x20a5b2c */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            // Bit 0 is set to mark a Thumb return address; PushActiveCall records the same address
            // without that bit, and it matches the resume label below.
            ctx.R14 = 0x020B2A27;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2A26);
            FUN_020A5B2C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If a callee has started an unwind, this frame carries on only when the unwind
            // targets this return address; otherwise it returns at once without running the
            // epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A26)) return;
        _020B2A26:
            /* ldr r0, [r4] */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A20, 4, true);
            ctx.R0 = Loads.Word(ctx.R4);
            /* adds r1, r5, #0 */
            apply = ctx.R5;
            apply_1 = 0;
            apply_2 = apply + apply_1;
            ctx.N = (int)apply_2 < 0;
            ctx.Z = apply_2 == 0;
            ctx.C = apply_2 < apply;
            ctx.V = (((apply ^ apply_2) & (apply_1 ^ apply_2)) >> 31 & 1) != 0;
            ctx.R1 = apply_2;
            /* bl 0x20a4490 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x020B2A2F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2A2E);
            FUN_020A4490(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A2E)) return;
        _020B2A2E:
            /* movs r1, #1 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A20, 5, true);
            ctx.R1 = 1;
            /* ldr r0, [r4] */
            ctx.R0 = Loads.Word(ctx.R4);
            /* mvns r1, r1 */
            apply = ~ctx.R1;
            ctx.N = (int)apply < 0;
            ctx.Z = apply == 0;
            ctx.R1 = apply;
            /* bl 0x20a5858 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5858, true);
            ctx.R14 = 0x020B2A39;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B2A38);
            FUN_020A5858(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A38)) return;
        _020B2A38:
            /* cmp r0, #0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A20, 2, true);
            apply = ctx.R0;
            apply_1 = 0;
            apply_2 = apply - apply_1;
            ctx.N = (int)apply_2 < 0;
            ctx.C = apply >= apply_1;
            // Z is not written here because blt reads only N and V. For example, R0 = 0xFFFFFFFF
            // gives N=1 and V=0, so the branch is taken and 0 is returned, while R0 = 5 gives N=0
            // and V=0, so 1 is returned.
            ctx.V = (((apply ^ apply_1) & (apply ^ apply_2)) >> 31 & 1) != 0;
            /* blt 0x20b2a40 */
            if (ctx.N != ctx.V)
            {
                // The taken branch only charges cycles, and control then falls past the else block
                // to _020B2A40.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2A40, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2A20, 2, true);
                /* movs r0, #1 */
                apply = 1;
                ctx.N = (int)apply < 0;
                ctx.Z = apply == 0;
                ctx.R0 = apply;
                /* pop {r3-r5, r15} */
                uint sp_top = ctx.R13;
                uint pop = sp_top;
                ctx.R3 = Memory.Read32(pop);
                ctx.R4 = Memory.Read32(pop + 4);
                ctx.R5 = Memory.Read32(pop + 8);
                // This is the R14 value saved on entry, unless that stack slot was overwritten in
                // the meantime.
                newPC = Memory.Read32(pop + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop, 4, false);
                ctx.R13 = sp_top + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                // Any other return address is handled one of three ways: 0x020B2A40 re-enters the
                // return-0 path, any other address inside this function throws, and anything else
                // goes through IndirectJump and then TailJump.
                if ((newPC & ~1u) != targetAddr)
                {
                    if ((newPC & ~1u) == 0x020B2A40)
                    {
                        goto _020B2A40;
                    }
                    // Unsigned wraparound turns this into a range test: addresses below 0x020B2A16
                    // wrap to large values, so only 0x020B2A16 through 0x020B2A47 match
                    // (0x020B2A16 + 0x32 = 0x020B2A48).
                    if ((newPC & ~1u) - 0x020B2A16u < 0x32u)
                    {
                        throw Recomp.JumpError("FUN_020B2A14", 0x020B2A3Eu, newPC);
                    }
                    // R14 is read before IndirectJump so that TailJump receives the link value as
                    // it stood after the pop.
                    uint RLR = ctx.R14;
                    Recomp.IndirectJump(ctx, newPC);
                    Recomp.TailJump(ctx, RLR, targetAddr);
                }
                // Sets the Thumb bit (0x20) of CPSR from bit 0 of the popped
                // return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((newPC & 1) != 0) ? 0x20u : 0u), 0xFF);
                return;
            }
        // Control reaches here from the blt above or from a pop that returned 0x020B2A40; the loop
        // lets the pop inside it rerun this sequence with continue.
        _020B2A40:
            while (true)
            {
                /* movs r0, #0 */
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2A40, 2, true);
                apply = 0;
                ctx.N = (int)apply < 0;
                ctx.Z = apply == 0;
                ctx.R0 = apply;
                /* pop {r3-r5, r15} */
                uint sp_top = ctx.R13;
                uint pop = sp_top;
                ctx.R3 = Memory.Read32(pop);
                ctx.R4 = Memory.Read32(pop + 4);
                ctx.R5 = Memory.Read32(pop + 8);
                newPC = Memory.Read32(pop + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop, 4, false);
                ctx.R13 = sp_top + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                if ((newPC & ~1u) != targetAddr)
                {
                    if ((newPC & ~1u) == 0x020B2A40)
                    {
                        continue;
                    }
                    if ((newPC & ~1u) - 0x020B2A16u < 0x32u)
                    {
                        throw Recomp.JumpError("FUN_020B2A14", 0x020B2A42u, newPC);
                    }
                    uint RLR = ctx.R14;
                    Recomp.IndirectJump(ctx, newPC);
                    Recomp.TailJump(ctx, RLR, targetAddr);
                }
                break;
            }
            // This runs after break, which happens once the popped address matched targetAddr or
            // once IndirectJump and TailJump have returned.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((newPC & 1) != 0) ? 0x20u : 0u), 0xFF);
        }
    }
}
