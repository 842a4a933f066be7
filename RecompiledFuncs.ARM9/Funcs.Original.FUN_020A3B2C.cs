/*
 * Emulates one guest routine that takes an object pointer in R0 and a code in R1, then calls
 * FUN_020C499C. Before the call it can remap R1 through a small table, adding the nonzero byte at
 * R0+112 to the result. It also sets R3 to 2048 when the byte at R0+113 falls in certain ranges.
 * It copies two words from its caller's stack as outgoing stack arguments. Registers, flags and
 * the stack live in the shared RecompContext and Memory, and each instruction group charges
 * Scheduler.Cycles through CPUTiming so event polling stays on time. Guest branches become gotos
 * between labels, and the same labels serve both the pending-resume chain at entry and the
 * return-address switch at exit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads R0, R1, R2, R3 and R14 plus two words on the stack above SP. It returns with
            /// R1 to R5 and SP reloaded from its own frame and with the T bit taken from the popped
            /// return address.
            /// </summary>
            public static void FUN_020A3B2C(RecompContext ctx)
            {
                // Reports entry to Recomp before anything else, including before a pending resume
                // is taken.
                Recomp.NoteEntry(34224940);
                // Bit 0 of R14 only marks the instruction set, so it is cleared to give a plain
                // address. At exit the popped return target is compared with this to tell a normal
                // return from a jump elsewhere.
                var link = unchecked(ctx.R14 & 0xFFFFFFFEu);
                // When a resume is pending, each resume address is offered to TakePendingResume in
                // turn, and the first one accepted jumps straight to its label, skipping the
                // prologue. If none is accepted, execution starts from the top as a fresh call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34224974))
                    {
                        goto label_0020A3B4E;
                    }
                    if (Recomp.TakePendingResume(34224990))
                    {
                        goto label_0020A3B5E;
                    }
                    if (Recomp.TakePendingResume(34224996))
                    {
                        goto label_0020A3B64;
                    }
                    if (Recomp.TakePendingResume(34225004))
                    {
                        goto label_0020A3B6C;
                    }
                    if (Recomp.TakePendingResume(34225010))
                    {
                        goto label_0020A3B72;
                    }
                    if (Recomp.TakePendingResume(34225014))
                    {
                        goto label_0020A3B76;
                    }
                    if (Recomp.TakePendingResume(34225018))
                    {
                        goto label_0020A3B7A;
                    }
                    if (Recomp.TakePendingResume(34225022))
                    {
                        goto label_0020A3B7E;
                    }
                    if (Recomp.TakePendingResume(34225026))
                    {
                        goto label_0020A3B82;
                    }
                    if (Recomp.TakePendingResume(34225030))
                    {
                        goto label_0020A3B86;
                    }
                    if (Recomp.TakePendingResume(34225034))
                    {
                        goto label_0020A3B8A;
                    }
                    if (Recomp.TakePendingResume(34225038))
                    {
                        goto label_0020A3B8E;
                    }
                    if (Recomp.TakePendingResume(34225040))
                    {
                        goto label_0020A3B90;
                    }
                    if (Recomp.TakePendingResume(34225048))
                    {
                        goto label_0020A3B98;
                    }
                    if (Recomp.TakePendingResume(34225062))
                    {
                        goto label_0020A3BA6;
                    }
                    if (Recomp.TakePendingResume(34225070))
                    {
                        goto label_0020A3BAE;
                    }
                    if (Recomp.TakePendingResume(34225078))
                    {
                        goto label_0020A3BB6;
                    }
                    if (Recomp.TakePendingResume(34225082))
                    {
                        goto label_0020A3BBA;
                    }
                    // This address is the instruction after the call below, so resuming here
                    // continues at the epilogue with the stack frame already in place.
                    if (Recomp.TakePendingResume(34225094))
                    {
                        goto label_0020A3BC6;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224928, 6, true);
                Recomp.NoteBlock(ctx, 34224940);
                // Skip event polling if we haven't reached it yet.
                // For this purpose, it is okay to check in the middle
                // of a block, because we don't care if this is slightly
                // inaccurate.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34224940);
                // Six words go below SP in the order R1, R2, R3, R4, R5, R14, matching the six
                // loads in the epilogue. The R1 and R2 slots are later reused for the outgoing
                // stack arguments.
                var R13 = ctx.R13;
                var addr = (R13 - 24);
                Memory.Write32(addr, ctx.R1);
                Memory.Write32(addr + 4, ctx.R2);
                Memory.Write32(addr + 8, ctx.R3);
                Memory.Write32(addr + 12, ctx.R4);
                Memory.Write32(addr + 16, ctx.R5);
                Memory.Write32(addr + 20, ctx.R14);
                // The six consecutive writes are treated as one burst, so the saving that
                // SequentialSaving reports is subtracted from the count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                // SP moves only after the stores, which address the frame through addr instead.
                ctx.R13 = (R13 - 24);
                // R4 briefly holds the address R0+112, and R5 receives the byte stored there. R5
                // is added into the remapped code later.
                ctx.R4 = ctx.R0;
                ctx.R4 = (ctx.R4 + 112);
                ctx.R5 = Memory.Read8((ctx.R4));
                {
                    uint val1 = ctx.R5;
                    ctx.Z = (val1) == 0U;
                }
                // A zero byte skips the whole remapping, so R1 stays as passed and control goes
                // straight to the R0+113 check.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225048, true);
                    goto label_0020A3B98;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224928, 3, true);
                // From here R4 holds the remapped code, with 0 meaning no match. Codes that match
                // nothing reach label_0020A3B90 with this 0 still in R4.
                ctx.R4 = 0;
                {
                    uint val1 = ctx.R1;
                    uint val2 = 30;
                    uint res = unchecked(val1 - val2);
                    ctx.N = ((int)res) < 0;
                    ctx.Z = (res) == 0U;
                    ctx.V = ((((int)val1 ^ (int)val2) & ((int)val1 ^ (int)res)) < 0);
                }
                // Signed greater-than (Z clear and N equal to V). Codes above 30 go to the branch
                // that handles 136 and 141. A negative R1 fails this test and also the next one,
                // so it lands in the low branch with no mapping.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34224996, true);
                    goto label_0020A3B64;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224928, 1, true) + CPUTiming.FetchCycles(34224960, 1, true);
                {
                    uint val1 = ctx.R1;
                    uint val2 = 28;
                    uint res = unchecked(val1 - val2);
                    ctx.N = ((int)res) < 0;
                    ctx.Z = (res) == 0U;
                    ctx.V = ((((int)val1 ^ (int)val2) & ((int)val1 ^ (int)res)) < 0);
                }
                // Signed less-than (N differs from V). Codes below 28 go to the low branch, so
                // only 28, 29 or 30 continue past this point.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34224974, true);
                    goto label_0020A3B4E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 1, true);
                // The flags from the compare with 28 still hold, so Z here means R1 is exactly 28.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225022, true);
                    goto label_0020A3B7E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 2, true);
                {
                    // Only Z is refreshed for these equality tests because the branch that follows
                    // reads nothing else.
                    uint val1 = ctx.R1;
                    uint val2 = 29;
                    uint res = unchecked(val1 - val2);
                    ctx.Z = (res) == 0U;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225026, true);
                    goto label_0020A3B82;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 2, true);
                {
                    uint val1 = ctx.R1;
                    uint val2 = 30;
                    uint res = unchecked(val1 - val2);
                    ctx.Z = (res) == 0U;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225030, true);
                    goto label_0020A3B86;
                }
                // No equality matched, so R4 is still 0 when control reaches the common step.
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            // Handles codes below 28. Codes above 6 go on to test 27, codes below 3 have no
            // mapping, 3 maps to 132 and 6 to 104, and 4 and 5 fall through with 0.
            label_0020A3B4E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 2, true);
                {
                    uint val1 = ctx.R1;
                    uint val2 = 6;
                    uint res = unchecked(val1 - val2);
                    ctx.N = ((int)res) < 0;
                    ctx.Z = (res) == 0U;
                    ctx.V = ((((int)val1 ^ (int)val2) & ((int)val1 ^ (int)res)) < 0);
                }
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34224990, true);
                    goto label_0020A3B5E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 2, true);
                {
                    uint val1 = ctx.R1;
                    uint val2 = 3;
                    uint res = unchecked(val1 - val2);
                    ctx.N = ((int)res) < 0;
                    ctx.Z = (res) == 0U;
                    ctx.V = ((((int)val1 ^ (int)val2) & ((int)val1 ^ (int)res)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                    goto label_0020A3B90;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225010, true);
                    goto label_0020A3B72;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 2, true);
                {
                    uint val1 = ctx.R1;
                    uint val2 = 6;
                    uint res = unchecked(val1 - val2);
                    ctx.Z = (res) == 0U;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225014, true);
                    goto label_0020A3B76;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            // Handles codes 7 through 27 in signed order, where only 27 has a mapping, to 108.
            label_0020A3B5E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34224960, 1, true) + CPUTiming.FetchCycles(34224992, 1, true);
                {
                    uint val1 = ctx.R1;
                    uint val2 = 27;
                    uint res = unchecked(val1 - val2);
                    ctx.Z = (res) == 0U;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225018, true);
                    goto label_0020A3B7A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            // Handles codes above 30. 136 maps to 137, larger codes go on to test 141, and 31
            // through 135 have no mapping.
            label_0020A3B64:
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 2, true);
                {
                    uint val1 = ctx.R1;
                    uint val2 = 136;
                    uint res = unchecked(val1 - val2);
                    ctx.N = ((int)res) < 0;
                    ctx.Z = (res) == 0U;
                    ctx.V = ((((int)val1 ^ (int)val2) & ((int)val1 ^ (int)res)) < 0);
                }
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225004, true);
                    goto label_0020A3B6C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225034, true);
                    goto label_0020A3B8A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            // Handles codes above 136, where only 141 maps, to 142.
            label_0020A3B6C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 2, true);
                {
                    uint val1 = ctx.R1;
                    uint val2 = 141;
                    uint res = unchecked(val1 - val2);
                    ctx.Z = (res) == 0U;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225038, true);
                    goto label_0020A3B8E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            // Each of the following targets loads one remapped code and joins label_0020A3B90. The
            // full table is 3→132, 6→104, 27→108, 28→112, 29→116, 30→120, 136→137 and 141→142.
            label_0020A3B72:
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 2, true);
                ctx.R4 = 132;
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            label_0020A3B76:
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 2, true);
                ctx.R4 = 104;
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            label_0020A3B7A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 2, true);
                ctx.R4 = 108;
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            label_0020A3B7E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34224992, 1, true) + CPUTiming.FetchCycles(34225024, 1, true);
                ctx.R4 = 112;
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            label_0020A3B82:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225024, 2, true);
                ctx.R4 = 116;
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            label_0020A3B86:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225024, 2, true);
                ctx.R4 = 120;
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            label_0020A3B8A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225024, 2, true);
                ctx.R4 = 137;
                Scheduler.Cycles += CPUTiming.JumpCycles(34225040, true);
                goto label_0020A3B90;
            label_0020A3B8E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225024, 1, true);
                // No jump charge follows here because this block falls directly into
                // label_0020A3B90.
                ctx.R4 = 142;
            // A zero R4 means no mapping, so R1 is left unchanged. Otherwise R1 becomes the mapped
            // code plus the byte at R0+112 minus one.
            label_0020A3B90:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225024, 2, true);
                {
                    uint val1 = ctx.R4;
                    ctx.Z = (val1) == 0U;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225048, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34225024, 2, true);
                    // Example: R1 = 29 with a byte of 4 gives R4 = 116 and R1 = 116 + 4 - 1 = 119.
                    // A byte of 1 leaves R1 equal to the mapped code itself.
                    ctx.R1 = (ctx.R4 + ctx.R5);
                    ctx.R1 = (ctx.R1 - 1);
                }
            // Reached both after the remap step and directly when the byte at R0+112 is zero. The
            // byte at R0+113 is tested against the unsigned ranges 132 to 143, 95 to 100 and 127
            // to 128.
            label_0020A3B98:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225024, 4, true) + CPUTiming.FetchCycles(34225056, 1, true);
                ctx.R4 = ctx.R0;
                ctx.R4 = (ctx.R4 + 113);
                ctx.R4 = Memory.Read8((ctx.R4));
                {
                    uint val1 = ctx.R4;
                    uint val2 = 132;
                    ctx.C = val1 >= val2;
                }
                // Values below 132 skip ahead to the 95-to-100 test.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225062, true);
                    goto label_0020A3BA6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34225056, 2, true);
                {
                    uint val1 = ctx.R4;
                    uint val2 = 143;
                    uint res = unchecked(val1 - val2);
                    ctx.Z = (res) == 0U;
                    ctx.C = val1 >= val2;
                    ctx.V = ((((int)val1 ^ (int)val2) & ((int)val1 ^ (int)res)) < 0);
                }
                // Not-carry or zero is unsigned lower-or-same, so 132 to 143 sets R3. Values above
                // 143 fall through to the later tests, which they also fail.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225078, true);
                    goto label_0020A3BB6;
                }
            label_0020A3BA6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225056, 2, true);
                {
                    uint val1 = ctx.R4;
                    uint val2 = 95;
                    ctx.C = val1 >= val2;
                }
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225070, true);
                    goto label_0020A3BAE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34225056, 2, true);
                {
                    uint val1 = ctx.R4;
                    uint val2 = 100;
                    uint res = unchecked(val1 - val2);
                    ctx.Z = (res) == 0U;
                    ctx.C = val1 >= val2;
                    ctx.V = ((((int)val1 ^ (int)val2) & ((int)val1 ^ (int)res)) < 0);
                }
                // Values from 95 through 100 set R3. Values below 95 or above 100 go on to the
                // 127-to-128 test.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225078, true);
                    goto label_0020A3BB6;
                }
            label_0020A3BAE:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225056, 2, true);
                {
                    uint val1 = ctx.R4;
                    uint val2 = 127;
                    uint res = unchecked(val1 - val2);
                    ctx.N = ((int)res) < 0;
                    ctx.Z = (res) == 0U;
                    ctx.C = val1 >= val2;
                    ctx.V = ((((int)val1 ^ (int)val2) & ((int)val1 ^ (int)res)) < 0);
                }
                // Values below 127 leave R3 as the caller passed it.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225082, true);
                    goto label_0020A3BBA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34225056, 2, true);
                {
                    uint val1 = ctx.R4;
                    uint val2 = 128;
                    uint res = unchecked(val1 - val2);
                    ctx.N = ((int)res) < 0;
                    ctx.Z = (res) == 0U;
                    ctx.C = val1 >= val2;
                    ctx.V = ((((int)val1 ^ (int)val2) & ((int)val1 ^ (int)res)) < 0);
                }
                // Values above 128 also leave R3 unchanged, so only 127 and 128 fall through to
                // set it.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34225082, true);
                    goto label_0020A3BBA;
                }
            label_0020A3BB6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225056, 2, true);
                // R3 ends as 2 << 10 = 2048. For example, a byte of 97 gives 2048, while 101 keeps
                // the caller's R3. The shift sets N and Z from the result and takes C from bit 22
                // of the old value, which is clear for 2.
                ctx.R3 = 2;
                {
                    uint res = ctx.R3 << 10;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = (res) == 0U;
                    ctx.C = (ctx.R3 & 0x400000u) != 0U;
                    ctx.R3 = res;
                }
            // Reached both with and without the R3 change.
            label_0020A3BBA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34225056, 3, true) + CPUTiming.FetchCycles(34225088, 3, true);
                // The words at SP+24 and SP+28 are the first two words of the caller's stack just
                // above this frame. They are copied to SP and SP+4 as stack arguments for
                // FUN_020C499C, which overwrites the saved R1 and R2 slots.
                ctx.R4 = Loads.Word(ctx.R13 + 24);
                Memory.Write32(ctx.R13, ctx.R4);
                ctx.R4 = Loads.Word(ctx.R13 + 28);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(34359708, true);
                // The return address is the resume address plus one, so bit 0 is set and the
                // callee returns in the same instruction-set state.
                ctx.R14 = 34225095;
                // The call is bracketed by PushActiveCall and PopActiveCall using the same resume
                // address that the entry chain maps to label_0020A3BC6.
                Recomp.PushActiveCall(34225094);
                Funcs.FUN_020C499C(ctx);
                Recomp.PopActiveCall();
                // If the call is unwinding and TryResumeAt does not accept this address, the
                // routine returns at once without restoring registers or SP.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34225094))
                {
                    return;
                }
            // The epilogue charges one extra cycle on top of the fetch cost. Because R1 and R2
            // reload from slots that held the copied stack arguments, they get whatever those
            // slots hold now, not their entry values.
            label_0020A3BC6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34225088, 1, true);
                var sp = ctx.R13;
                ctx.R1 = Memory.Read32(sp);
                ctx.R2 = Memory.Read32(sp + 4);
                ctx.R3 = Memory.Read32(sp + 8);
                ctx.R4 = Memory.Read32(sp + 12);
                ctx.R5 = Memory.Read32(sp + 16);
                // The slot saved from R14 at entry becomes the return target.
                var jumpTarget = Memory.Read32(sp + 20);
                // This credits the six consecutive reads the same way the prologue credits its
                // stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = (sp + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0U);
                // A target equal to the entry R14 with bit 0 cleared is the normal return and
                // skips the rest of this block. Any other target is handled as a jump.
                if ((jumpTarget & ~1u) != link)
                {
                    // A target that matches a label in this routine continues at that label, the
                    // same as the entry resume chain.
                    switch (jumpTarget & ~1u)
                    {
                        case 34224974: goto label_0020A3B4E;
                        case 34224990: goto label_0020A3B5E;
                        case 34224996: goto label_0020A3B64;
                        case 34225004: goto label_0020A3B6C;
                        case 34225010: goto label_0020A3B72;
                        case 34225014: goto label_0020A3B76;
                        case 34225018: goto label_0020A3B7A;
                        case 34225022: goto label_0020A3B7E;
                        case 34225026: goto label_0020A3B82;
                        case 34225030: goto label_0020A3B86;
                        case 34225034: goto label_0020A3B8A;
                        case 34225038: goto label_0020A3B8E;
                        case 34225040: goto label_0020A3B90;
                        case 34225048: goto label_0020A3B98;
                        case 34225062: goto label_0020A3BA6;
                        case 34225070: goto label_0020A3BAE;
                        case 34225078: goto label_0020A3BB6;
                        case 34225082: goto label_0020A3BBA;
                    }
                    // Any other address inside the range tested here has no label to land on, so
                    // it is reported as a jump error naming this routine and the resume address.
                    if ((jumpTarget & ~1u) >= 34224942 && (jumpTarget & ~1u) < 34225096)
                    {
                        throw Recomp.JumpError("FUN_020A3B2C", 34225094, jumpTarget);
                    }
                    {
                        // For a target outside that range, R14 is captured before IndirectJump
                        // runs the target. TailJump then receives both that value and the entry
                        // link.
                        var thisLink = ctx.R14;
                        Recomp.IndirectJump(ctx, jumpTarget);
                        Recomp.TailJump(ctx, thisLink, link);
                    }
                }
                // This sets the CPSR T bit (bit 5) from bit 0 of the return address, so the state
                // after return matches the mode the caller was in.
                ctx.WriteCPSR((ctx.CPSR & ~(0b1u << 5)) | ((jumpTarget & 1u) << 5), 255);
            }
        }
    }
}
