/*
 * Saves R4 and the return address on the stack, stores the incoming R0 at offset 24 from the fixed
 * address 35305256, then calls FUN_020CBDBC with R0 holding that address. It then calls
 * FUN_0201F8DC with the saved value in R1 and returns through the popped address. Each block
 * charges the shared Cycles counter, and pending events run once Cycles reaches NextEvent. Each
 * call records a resume point, so a re-entry can continue at L0 or L1 instead of running from the
 * top.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CCD4C(RecompContext ctx)
            {
                Recomp.NoteEntry(34393420);
                uint link = ctx.R14 & ~1u;
                // A taken resume skips the prologue and any earlier calls, so the stack and R4
                // must already hold what the first pass left there.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393432)) goto L0;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393438)) goto L1;
                Cycles += FetchCycles(34393408, 6, true);
                Recomp.NoteBlock(ctx, 34393420);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34393420);
                uint addr = ctx.R13;
                Write32(addr - 8, ctx.R4);
                Write32(addr - 4, ctx.R14);
                // Both stores form one two-word block starting at the new stack top, and
                // SequentialSaving for that block is subtracted after the writes are charged.
                Cycles -= SequentialSaving(addr - 8, 2, true);
                ctx.R13 = addr - 8;
                // Adding zero copies R0 into R4 and sets N and Z from it; C and V always come out
                // false, because result equals value.
                uint value = ctx.R0;
                uint operand = 0u;
                uint result = value + operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < value;
                ctx.V = ((int)(value ^ result) & (int)(operand ^ result)) < 0;
                ctx.R4 = result;
                Cycles += ReadWordCycles(34393440);
                ctx.R0 = 35305256;
                Write32(ctx.R0 + 24, ctx.R4);
                Cycles += JumpCycles(34389436, true);
                // R14 is the resume address plus 1, and that set bit 0 is what the return path
                // copies into CPSR bit 5.
                ctx.R14 = 34393433;
                Recomp.PushActiveCall(34393432);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this call is not where it resumes, the frame
                // leaves without running the rest.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34393432)) return;
                L0:
                Cycles += FetchCycles(34393408, 3, true);
                uint value2 = ctx.R4;
                uint operand2 = 0u;
                uint result2 = value2 + operand2;
                ctx.N = (int)result2 < 0;
                ctx.Z = result2 == 0;
                ctx.C = result2 < value2;
                ctx.V = ((int)(value2 ^ result2) & (int)(operand2 ^ result2)) < 0;
                ctx.R1 = result2;
                Cycles += JumpCycles(33683676, true);
                ctx.R14 = 34393439;
                Recomp.PushActiveCall(34393438);
                Funcs.FUN_0201F8DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34393438)) return;
                L1:
                Cycles += 1 + FetchCycles(34393408, 1, true);
                uint addr1 = ctx.R13;
                // Pops R4 and the saved return address, putting R13 back to its value at entry.
                ctx.R4 = Read32(addr1);
                uint tmpPC = Read32(addr1 + 4);
                Cycles -= SequentialSaving(addr1, 2, false);
                ctx.R13 = addr1 + 8;
                Cycles += JumpCycles(tmpPC, (tmpPC & 1) != 0);
                // A popped address that differs from the entry R14 is dispatched through
                // IndirectJump and finished by TailJump.
                if ((tmpPC & ~1u) != link)
                {
                    // Unsigned subtraction makes one test cover [34393422, 34393444), since
                    // addresses below the start wrap to huge values and fail the < 22 test.
                    if (((tmpPC & ~1u) - 34393422) < 22) throw Recomp.JumpError("FUN_020CCD4C", 34393438, tmpPC);
                    uint linkTmp = ctx.R14;
                    Recomp.IndirectJump(ctx, tmpPC);
                    Recomp.TailJump(ctx, linkTmp, link);
                }
                // Clears CPSR bit 5 and copies in bit 0 of the return address, so Thumb state
                // follows the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmpPC & 1u) << 5), 255);
            }

        }

    }
}
