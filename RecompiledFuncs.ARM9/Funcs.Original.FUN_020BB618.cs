/*
 * Runs the Thumb routine at 0x020BB618 against the register context. It pushes r3 and lr, then
 * compares r1 with 14. Only when they are equal does it load the word at r0+16, clear r1 and call
 * FUN_020D0698. Both paths then meet in FUN_020BB618__2, which pops the saved pair and returns to
 * the caller's lr, taking Thumb state from bit 0 of the popped address. A pending resume at
 * 0x020BB626 skips the prologue and the compare and goes straight to the pop, so a suspended call
 * continues without pushing a second frame.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020BB618(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020BB618u); // block 34321944u
                // Caller's return address with the Thumb bit cleared; the epilogue compares each
                // popped pc against it to tell a normal return from any other jump.
                uint FUN_020BB618__lr = ctx.R14 & ~1u;

                // HasPendingResume is checked first, so TakePendingResume is only consulted when
                // some resume is queued. A match at 0x020BB626 means the call to FUN_020D0698 was
                // suspended, so the stack frame already exists and only the epilogue runs.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020BB626u))
                {
                    // No pending resume - was not previously suspended at this function
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB600u, 3, true);

                    Recomp.NoteBlock(ctx, 0x020BB618u);
                    // Events are handled here, before the push, once the accumulated cycle count
                    // reaches the next scheduled event.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BB618u);
                    {
                        // r3 lands at sp-8 and lr at sp-4; FUN_020BB618__2 reads them back from
                        // the same offsets, so the two layouts must stay in step.
                        uint pushAddr = (ctx.R13) - 8;
                        Memory.Write32(pushAddr + 0u, ctx.R3);
                        Memory.Write32(pushAddr + 4u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2/*words*/, true);
                    }
                    ctx.R13 = (ctx.R13) - 8;

                    // Block: 34321944u
                    {
                        // CMP r1, #14 sets flags as for a subtraction, so Z is set only when r1 is
                        // exactly 14; e.g. r1 = 15 gives result 1, Z false and C true, and the
                        // call is skipped.
                        uint lhs = ctx.R1;
                        uint rhs = 14u;
                        uint result = lhs - rhs;
                        ctx.N = (int)(result) < 0;
                        ctx.Z = (result) == 0;
                        ctx.C = (lhs) >= (rhs);
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                        // The cycle charge depends on the branch outcome: the equal path pays for
                        // the extra fetched instructions, and the unequal path pays for the jump
                        // to 0x020BB626.
                        Scheduler.Cycles += ctx.Z ? (CPUTiming.FetchCycles(0x020BB600u, 1, true) + CPUTiming.FetchCycles(0x020BB620u, 3, true)) : CPUTiming.JumpCycles(0x020BB626u, true);
                        if (!ctx.Z) // 1 instr block 34321946u
                        {
                            // Fallthrough to 34321958u
                        }
                        else // block 34321954u
                        {
                            ctx.R0 = Loads.Word(ctx.R0 + 16u);
                            {
                                // Sets r1 to zero with flags updated as a flag-setting move would
                                // leave them: N false, Z true.
                                uint zero = 0u;
                                ctx.N = (int)(zero) < 0;
                                ctx.Z = (zero) == 0;
                                ctx.R1 = zero;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0698u, true);

                            // 34321959 is 0x020BB627, the resume address 0x020BB626 with bit 0
                            // set, so the callee returns in Thumb state.
                            ctx.R14 = 34321959u;
                            // The resume point is registered while the callee runs. If the callee
                            // unwinds and this frame cannot resume at 0x020BB626, control returns
                            // at once with the pushed frame still on the emulated stack.
                            Recomp.PushActiveCall(0x020BB626u);
                            Funcs.FUN_020D0698(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB626u)) return;
                        }
                    }
                }

                // Resume after calling FUN_020D0698 @ 0x020D0698
                FUN_020BB618__2(ctx, FUN_020BB618__lr);
            }
            private static void FUN_020BB618__2(RecompContext ctx, uint FUN_020BB618__lr)
            {
                // Block: 34321958u
                uint pc;
                // Loops only when the popped pc is 0x020BB626, which repeats the pop from the new
                // sp.
                while (true)
                {
                    Scheduler.Cycles += 1 /* LDR */ + CPUTiming.FetchCycles(0x020BB620u, 1, true);
                    uint popAddr = ctx.R13;
                    ctx.R3 = Memory.Read32(popAddr);
                    pc = Memory.Read32(popAddr + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2/*words*/, false);
                    ctx.R13 = (popAddr) + 8;

                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);

                        // Return to LR after skipping 'pop {r3, pc}'
                        if ((pc & ~1u) != FUN_020BB618__lr)
                        {
                            if ((pc & ~1u) == 0x020BB626u) continue;
                            // Unsigned subtraction makes this a range test: masked addresses from
                            // 0x020BB61A to 0x020BB626 fall inside the routine and throw, while
                            // lower addresses wrap to large values and pass through.
                            if ((pc & ~1u) - 0x020BB61Au < 14u) throw Recomp.JumpError("FUN_020BB618", 0x020BB626u, pc);
                            // Any other target is followed as an indirect jump, after which
                            // TailJump receives the lr from before the jump and this routine's
                            // caller address.
                            uint lrTmp = ctx.R14;
                            Recomp.IndirectJump(ctx, pc);
                            Recomp.TailJump(ctx, lrTmp, FUN_020BB618__lr);
                        }

                        break;
                    }
                }

                // Sets the CPSR T bit (bit 5) from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
            }
        }
    }
}
