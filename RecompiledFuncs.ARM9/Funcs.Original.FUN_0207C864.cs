/*
 * Runs an ARM9 Thumb routine against a RecompContext: it saves R3, R4, R5 and LR on the guest
 * stack, sets three fields of a structure at 0x021A47F0, then calls FUN_020B4C00 with R0 = 0x22
 * and uses the R0 it leaves as a buffer address. A loop copies the low halfword of the first word
 * of each 16-byte entry at 0x021A4A08 into that buffer, and the entry count read from 0x021A4870
 * is stored as the buffer's first halfword. It then calls FUN_020B5788 and FUN_0205CEA8, stores
 * 0x65 at offset 0x50 of the structure and returns through the saved LR. The resume labels let a
 * pending resume re-enter after a call or at a loop point.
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
            public static void FUN_0207C864(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0207C864);
                // Bit 0 of LR marks Thumb state, so it is cleared here to compare against the
                // popped return address at the end.
                var returnAddress = ctx.R14 & ~1u;
                // When a resume is pending, the first matching address among the call return
                // points and loop labels picks where execution re-enters, which skips the prologue
                // and the earlier stores.
                if (Recomp.HasPendingResume)
                {
                    switch (true)
                    {
                        case true when Recomp.TakePendingResume(0x0207C87A):
                            goto resume_0x0207C87A;
                        case true when Recomp.TakePendingResume(0x0207C880):
                            goto resume_0x0207C880;
                        case true when Recomp.TakePendingResume(0x0207C88C):
                            goto resume_0x0207C88C;
                        case true when Recomp.TakePendingResume(0x0207C898):
                            goto resume_0x0207C898;
                        case true when Recomp.TakePendingResume(0x0207C8A0):
                            goto resume_0x0207C8A0;
                    }
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207C860, 11, true);
                Recomp.NoteBlock(ctx, 0x0207C864);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207C864);
                // Same layout as PUSH {R3-R5, LR}: four words from SP-16 upward, lowest register
                // at the lowest address, then SP drops by 16. The pop at the end reads these same
                // slots.
                Memory.Write32(ctx.R13 - 0x00000010, ctx.R3);
                Memory.Write32(ctx.R13 - 0x00000010 + 0x00000004, ctx.R4);
                Memory.Write32(ctx.R13 - 0x00000010 + 0x00000008, ctx.R5);
                Memory.Write32(ctx.R13 - 0x00000010 + 0x0000000C, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x00000010, 4, true);
                ctx.R13 = ctx.R13 - 0x00000010;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C8A8);
                // R0 is the structure base; R4 serves both as the zero stored at offset 0x30 and
                // as the loop index, which starts at 0.
                ctx.R0 = 0x021A47F0;
                ctx.R1 = 0x00000025;
                Memory.Write32(ctx.R0 + 0x00000048, ctx.R1);
                ctx.R4 = 0x00000000;
                Memory.Write32(ctx.R0 + 0x00000030, ctx.R4);
                ctx.R1 = 0x0000003B;
                Memory.Write32(ctx.R0 + 0x00000078, ctx.R1);
                ctx.R0 = 0x00000022;
                // Flags update as for a flag-setting move, and C and V keep their values.
                ctx.N = (ctx.R0 & 0x80000000) != 0;
                ctx.Z = ctx.R0 == 0;
                ctx.R0 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C00, true);
                // The odd return address marks a Thumb return. The active call record lets an
                // unwind stop at 0x0207C87A.
                ctx.R14 = 0x0207C87B;
                Recomp.PushActiveCall(0x0207C87A);
                Funcs.FUN_020B4C00(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this return point is not the resume target, this
                // frame is left without restoring SP or the saved registers.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C87A))
                    return;
                resume_0x0207C87A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207C860, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C8AC);
                // R1 is a table of 16-byte entries and R2 points at the entry count. Control
                // enters at the loop test, so a count of zero or less writes no entries.
                ctx.R1 = 0x021A4A08;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C8B0);
                ctx.R2 = 0x021A4870;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C88C, true);
                goto resume_0x0207C88C;
                resume_0x0207C880:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207C880, 6, true);
                Recomp.NoteBlock(ctx, 0x0207C880);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207C880);
                // Entry i supplies the word at R1 + 16*i, and its low 16 bits go to R0 + 2 + 2*i.
                // With a count of 3, halfwords land at R0+2, R0+4 and R0+6, taken from entries at
                // offsets 0, 16 and 32.
                ctx.R3 = ctx.R4 << 0x00000004;
                ctx.R5 = Loads.Word(ctx.R1 + ctx.R3);
                ctx.R3 = ctx.R4 << 0x00000001;
                ctx.R3 = ctx.R0 + ctx.R3;
                Memory.Write16(ctx.R3 + 0x00000002, (ushort)ctx.R5);
                ctx.R4 = ctx.R4 + 0x00000001;
                resume_0x0207C88C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207C880, 3, true);
                ctx.R3 = Loads.Word(ctx.R2);
                // These flags reproduce CMP R4, R3, and N != V is signed less-than, so the loop
                // runs while index < count as signed 32-bit values. The count is reread on every
                // pass.
                ctx.N = (((int)(ctx.R4 - ctx.R3)) < 0);
                ctx.Z = (ctx.R4 - ctx.R3) == 0;
                ctx.C = (ctx.R4 >= ctx.R3);
                ctx.V = (int)((ctx.R4 ^ ctx.R3) & (ctx.R4 ^ (ctx.R4 - ctx.R3))) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207C880, true);
                    goto resume_0x0207C880;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207C880, 3, true);
                // After the loop R3 still holds the count, and its low halfword becomes the
                // buffer's first halfword ahead of the entries.
                Memory.Write16(ctx.R0, (ushort)ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5788, true);
                ctx.R14 = 0x0207C899;
                Recomp.PushActiveCall(0x0207C898);
                Funcs.FUN_020B5788(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C898))
                    return;
                resume_0x0207C898:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207C880, 4, true);
                ctx.R0 = 0x00000001;
                ctx.R1 = 0x00000018;
                ctx.N = (ctx.R1 & 0x80000000) != 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R1 = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
                ctx.R14 = 0x0207C8A1;
                Recomp.PushActiveCall(0x0207C8A0);
                Funcs.FUN_0205CEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207C8A0))
                    return;
                resume_0x0207C8A0:;
                Scheduler.Cycles += 0x00000001 + CPUTiming.FetchCycles(0x0207C8A0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207C8A8);
                ctx.R0 = 0x021A47F0;
                ctx.R1 = 0x00000065;
                ctx.N = (ctx.R1 & 0x80000000) != 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R1 = ctx.R1;
                Memory.Write32(ctx.R0 + 0x00000050, ctx.R1);
                // Restores R3-R5 and reads the return address from the slots pushed at entry, then
                // SP goes back to its entry value.
                var memAddr = ctx.R13;
                ctx.R3 = Memory.Read32(memAddr);
                ctx.R4 = Memory.Read32(memAddr + 0x4);
                ctx.R5 = Memory.Read32(memAddr + 0x8);
                var outTemp0x08 = Memory.Read32(memAddr + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memAddr, 4, false);
                ctx.R13 = ctx.R13 + 0x00000010;
                Scheduler.Cycles += CPUTiming.JumpCycles(outTemp0x08, (outTemp0x08 & 1) != 0);
                // A popped address equal to the entry LR is the normal return. Targets at this
                // routine's own labels continue there. Any other address from 0x0207C866 to
                // 0x0207C8B3 raises a jump error, because the unsigned subtraction wraps lower
                // addresses past 0x4D. Anything else runs as an indirect jump followed by a tail
                // jump toward returnAddress.
                if ((outTemp0x08 & ~1u) != returnAddress)
                {
                    switch (outTemp0x08 & ~1u)
                    {
                        case 0x0207C880:
                            goto resume_0x0207C880;
                        case 0x0207C88C:
                            goto resume_0x0207C88C;
                        default:
                            if (((outTemp0x08 & ~1u) - (0x0207C866u)) <= 0x0000004D)
                                throw Recomp.JumpError("FUN_0207C864", 0x0207C8A6, outTemp0x08);
                            var outTemp0x04 = ctx.R14;
                            Recomp.IndirectJump(ctx, outTemp0x08);
                            Recomp.TailJump(ctx, outTemp0x04, returnAddress);
                            break;
                    }
                }

                // CPSR bit 5, the Thumb flag, is set from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (outTemp0x08 & 0x00000001) << 5, 0xFF);
            }
        }
    }
}
