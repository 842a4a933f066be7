/*
 * Runs the Thumb routine at 0x2008c64 on the register context ctx, keeping the guest stack frame
 * at R13, the cycle counter and the Recomp call and resume bookkeeping in step. The routine saves
 * the halfword at 0x4000208 and the words at 0x4000000 and 0x4001000, then calls a fixed series of
 * helpers. It trims flag bits 0x8 and 0x10 of its R0 argument according to helper results and
 * polls several helpers in loops until they report done. It passes a 16-bit value built from those
 * flags to FUN_02008990 and waits for the field at 0x2115cbc+0xc to become nonzero. It then
 * restores what it saved and returns through the address popped from its frame, jumping within the
 * routine or elsewhere if that address was changed.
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
            /// <summary>
            /// Inputs arrive in ctx.R0, a flag word whose 0x8 and 0x10 bits are tested and may be
            /// cleared, and in ctx.R1 and ctx.R2, which are ORed and cut to 16 bits to form
            /// FUN_02008990's second argument. R3 to R7 are reloaded from the guest frame on exit,
            /// and R13 comes back to its entry value.
            /// </summary>
            public static void FUN_02008C64(RecompContext ctx)
            {
                // Scratch values shared by every emulated instruction: operands and result for
                // flag formulas, the frame base in the prologue and epilogue, and in tmp2 the
                // return address popped at the end.
                uint tmp;
                uint tmp2;
                uint tmp3;
                
                // The hex addresses used with NoteEntry, TakePendingResume and the resume labels
                // appear in decimal in the cycle and NoteBlock calls: 0x2008c64 is 33590372,
                // 0x2008c60 is 33590368.
                Recomp.NoteEntry(0x2008c64);
                // Bit 0 of the link register marks a Thumb caller. Clearing it gives the plain
                // address that the popped return address is compared with in the epilogue: an R14
                // of 0x2001235 yields 0x2001234.
                uint __target_ra = ctx.R14 & ~(uint)1;
                // With a resume pending, control re-enters at the label after the call that was in
                // progress instead of running the prologue again. The code there reads locals
                // through R13, so the frame built by the earlier run must still be in place. The
                // labels are tried in address order, and the first one TakePendingResume accepts
                // wins.
                if (Recomp.HasPendingResume)
                {
                    // Each address in this list has a matching resume_ label below. It is either a
                    // call's return address (the R14 value set before that call, bit 0 cleared) or
                    // a branch target inside the routine.
                    if (Recomp.TakePendingResume(0x2008c78))
                    {
                        goto resume_0x2008c78;
                    }
                    if (Recomp.TakePendingResume(0x2008c84))
                    {
                        goto resume_0x2008c84;
                    }
                    if (Recomp.TakePendingResume(0x2008c8c))
                    {
                        goto resume_0x2008c8c;
                    }
                    if (Recomp.TakePendingResume(0x2008c92))
                    {
                        goto resume_0x2008c92;
                    }
                    if (Recomp.TakePendingResume(0x2008c9a))
                    {
                        goto resume_0x2008c9a;
                    }
                    if (Recomp.TakePendingResume(0x2008ca4))
                    {
                        goto resume_0x2008ca4;
                    }
                    if (Recomp.TakePendingResume(0x2008caa))
                    {
                        goto resume_0x2008caa;
                    }
                    if (Recomp.TakePendingResume(0x2008cbc))
                    {
                        goto resume_0x2008cbc;
                    }
                    if (Recomp.TakePendingResume(0x2008ccc))
                    {
                        goto resume_0x2008ccc;
                    }
                    if (Recomp.TakePendingResume(0x2008cd6))
                    {
                        goto resume_0x2008cd6;
                    }
                    if (Recomp.TakePendingResume(0x2008cde))
                    {
                        goto resume_0x2008cde;
                    }
                    if (Recomp.TakePendingResume(0x2008cf0))
                    {
                        goto resume_0x2008cf0;
                    }
                    if (Recomp.TakePendingResume(0x2008cfc))
                    {
                        goto resume_0x2008cfc;
                    }
                    if (Recomp.TakePendingResume(0x2008d02))
                    {
                        goto resume_0x2008d02;
                    }
                    if (Recomp.TakePendingResume(0x2008d08))
                    {
                        goto resume_0x2008d08;
                    }
                    if (Recomp.TakePendingResume(0x2008d10))
                    {
                        goto resume_0x2008d10;
                    }
                    if (Recomp.TakePendingResume(0x2008d14))
                    {
                        goto resume_0x2008d14;
                    }
                    if (Recomp.TakePendingResume(0x2008d1c))
                    {
                        goto resume_0x2008d1c;
                    }
                    if (Recomp.TakePendingResume(0x2008d24))
                    {
                        goto resume_0x2008d24;
                    }
                    if (Recomp.TakePendingResume(0x2008d2a))
                    {
                        goto resume_0x2008d2a;
                    }
                    if (Recomp.TakePendingResume(0x2008d32))
                    {
                        goto resume_0x2008d32;
                    }
                    if (Recomp.TakePendingResume(0x2008d36))
                    {
                        goto resume_0x2008d36;
                    }
                    if (Recomp.TakePendingResume(0x2008d3a))
                    {
                        goto resume_0x2008d3a;
                    }
                    if (Recomp.TakePendingResume(0x2008d54))
                    {
                        goto resume_0x2008d54;
                    }
                    if (Recomp.TakePendingResume(0x2008d58))
                    {
                        goto resume_0x2008d58;
                    }
                    if (Recomp.TakePendingResume(0x2008d5c))
                    {
                        goto resume_0x2008d5c;
                    }
                    if (Recomp.TakePendingResume(0x2008d6a))
                    {
                        goto resume_0x2008d6a;
                    }
                    if (Recomp.TakePendingResume(0x2008d74))
                    {
                        goto resume_0x2008d74;
                    }
                    if (Recomp.TakePendingResume(0x2008d7c))
                    {
                        goto resume_0x2008d7c;
                    }
                    if (Recomp.TakePendingResume(0x2008d94))
                    {
                        goto resume_0x2008d94;
                    }
                    if (Recomp.TakePendingResume(0x2008d9c))
                    {
                        goto resume_0x2008d9c;
                    }
                    if (Recomp.TakePendingResume(0x2008da0))
                    {
                        goto resume_0x2008da0;
                    }
                    if (Recomp.TakePendingResume(0x2008da6))
                    {
                        goto resume_0x2008da6;
                    }
                    if (Recomp.TakePendingResume(0x2008daa))
                    {
                        goto resume_0x2008daa;
                    }
                    if (Recomp.TakePendingResume(0x2008db2))
                    {
                        goto resume_0x2008db2;
                    }
                    if (Recomp.TakePendingResume(0x2008dbc))
                    {
                        goto resume_0x2008dbc;
                    }
                    if (Recomp.TakePendingResume(0x2008dd0))
                    {
                        goto resume_0x2008dd0;
                    }
                    if (Recomp.TakePendingResume(0x2008ddc))
                    {
                        goto resume_0x2008ddc;
                    }
                    if (Recomp.TakePendingResume(0x2008de8))
                    {
                        goto resume_0x2008de8;
                    }
                    if (Recomp.TakePendingResume(0x2008dee))
                    {
                        goto resume_0x2008dee;
                    }
                    if (Recomp.TakePendingResume(0x2008df4))
                    {
                        goto resume_0x2008df4;
                    }
                    if (Recomp.TakePendingResume(0x2008dfc))
                    {
                        goto resume_0x2008dfc;
                    }
                    if (Recomp.TakePendingResume(0x2008e02))
                    {
                        goto resume_0x2008e02;
                    }
                    if (Recomp.TakePendingResume(0x2008e08))
                    {
                        goto resume_0x2008e08;
                    }
                    if (Recomp.TakePendingResume(0x2008e0c))
                    {
                        goto resume_0x2008e0c;
                    }
                    if (Recomp.TakePendingResume(0x2008e1a))
                    {
                        goto resume_0x2008e1a;
                    }
                    if (Recomp.TakePendingResume(0x2008e22))
                    {
                        goto resume_0x2008e22;
                    }
                    if (Recomp.TakePendingResume(0x2008e30))
                    {
                        goto resume_0x2008e30;
                    }
                    if (Recomp.TakePendingResume(0x2008e36))
                    {
                        goto resume_0x2008e36;
                    }
                    if (Recomp.TakePendingResume(0x2008e44))
                    {
                        goto resume_0x2008e44;
                    }
                    if (Recomp.TakePendingResume(0x2008e4c))
                    {
                        goto resume_0x2008e4c;
                    }
                }
                // Cycles are charged before each block runs. The first argument is the 32-byte
                // line being fetched, and later blocks step through 0x2008c80, 0x2008ca0 and so
                // on. The second argument is the count charged for that line.
                Scheduler.Cycles += CPUTiming.FetchCycles(33590368, 10, true);
                // At the entry block boundary, any events due are handled before guest state
                // changes. The same check is repeated at the heads of the five polling loops
                // below, so events are handled on each pass while those loops spin.
                Recomp.NoteBlock(ctx, 33590372);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33590372);
                }
                // The push of R3–R7 and R14 stores six words upward from R13 - 0x18, with the
                // saved R14 in the top slot at R13 - 4. The epilogue reads them back in the same
                // order from the same base.
                tmp = ctx.R13;
                tmp2 = tmp - 0x18;
                Memory.Write32(tmp2, ctx.R3);
                Memory.Write32(tmp2 + 4, ctx.R4);
                Memory.Write32(tmp2 + 8, ctx.R5);
                Memory.Write32(tmp2 + 12, ctx.R6);
                Memory.Write32(tmp2 + 16, ctx.R7);
                Memory.Write32(tmp2 + 20, ctx.R14);
                // The credit for six back-to-back stores is subtracted after the individual
                // writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 6, true);
                // R13 drops 0x18 for the saved registers and then 0x28 more for locals. Local
                // slots, by offset: 0 and 4 hold the R1 and R2 arguments, 8 the saved halfword,
                // 0xc FUN_02008FDC's result, and 0x10 and 0x14 the saved words. 0x18 and 0x1c hold
                // results from FUN_02002C44 and FUN_02004984, and 0x20 and 0x24 are filled through
                // pointers passed to FUN_02008B9C.
                ctx.R13 = tmp - 0x18;
                ctx.R13 = ctx.R13 - 0x28;
                // R0 is copied into R5, which holds the flag word until its last test at
                // 0x2008dbc. R5 is reused for constants only after that point.
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                // Adding 0 copies the value unchanged, so tmp3 equals tmp and both formulas give
                // false. C and V end up clear whenever a register is moved this way.
                ctx.C = tmp3 < tmp;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R5 = tmp3;
                // The constant 0x2115cbc comes from the literal word at 33590864 (0x2008e50),
                // charged as a word read. This routine uses its fields at offsets 0x10, 0xc and
                // 0x18.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590864);
                ctx.R0 = 0x2115cbc;
                // The second and third arguments are parked at locals 4 and 0, because the calls
                // below may change R1 and R2. They are read back only to build FUN_02008990's
                // second argument.
                Memory.Write32(ctx.R13 + 4, ctx.R2);
                ctx.R0 = Loads.Word(ctx.R0 + 0x10);
                Memory.Write32(ctx.R13, ctx.R1);
                // R4 starts at 0 and becomes 1 only in the test after 0x2008dbc. It supplies the
                // halfword written to 0x4000208 just below. Near the end it decides whether the
                // restore block is skipped and whether FUN_02008B50 is called.
                tmp = 0x0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R4 = tmp;
                // Every call follows this pattern. JumpCycles charges the branch, and R14 gets the
                // return address with bit 0 set (0x2008c78 | 1 = 0x2008c79). The return address is
                // pushed with PushActiveCall around the call. If the callee leaves the runtime
                // unwinding and TryResumeAt rejects this address, the method returns at once and
                // the guest frame stays on the stack.
                Scheduler.Cycles += CPUTiming.JumpCycles(33591424, true);
                ctx.R14 = 0x2008c79;
                // Possible jump to FUN_02009080
                Recomp.PushActiveCall(0x2008c78);
                // FUN_02009080 gets the word at 0x2115cbc+0x10 here, and the routine ends by
                // calling it again with the word at +0x18.
                Funcs.FUN_02009080(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008c78))
                {
                    return;
                }
            // Reached by falling through after the call or by a pending resume at entry. In the
            // resume case every register comes from ctx as left by the interrupted run.
            resume_0x2008c78:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590368, 4, true) + CPUTiming.FetchCycles(33590400, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590868);
                // The current halfword at 0x4000208 is saved to local 8, and then R4 (0) is stored
                // over it. Local 8 is written back after the final FUN_02004998 call, and every
                // normal path to the epilogue passes through that restore.
                ctx.R1 = 0x4000208;
                ctx.R0 = Loads.Halfword(ctx.R1);
                Memory.Write32(ctx.R13 + 0x8, ctx.R0);
                Memory.Write16(ctx.R1, (ushort)ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573252, false);
                ctx.R14 = 0x2008c85;
                // Possible jump to FUN_02004984
                Recomp.PushActiveCall(0x2008c84);
                // FUN_02004984's result is saved in local 0x1c and given back to FUN_02004998
                // twice: once before the flag tests and once near the end.
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008c84))
                {
                    return;
                }
            resume_0x2008c84:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590400, 4, true);
                Memory.Write32(ctx.R13 + 0x1c, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590872);
                // FUN_02002C44 gets 0x3fffff, and its result is saved in local 0x18. That result
                // is passed to FUN_02002C00 near the end, after the calls with 0x40000-based
                // arguments.
                ctx.R0 = 0x3fffff;
                Scheduler.Cycles += CPUTiming.JumpCycles(33565764, true);
                ctx.R14 = 0x2008c8d;
                // Possible jump to FUN_02002C44
                Recomp.PushActiveCall(0x2008c8c);
                Funcs.FUN_02002C44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008c8c))
                {
                    return;
                }
            resume_0x2008c8c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590400, 3, true);
                Memory.Write32(ctx.R13 + 0x18, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33571680, true);
                ctx.R14 = 0x2008c93;
                // Possible jump to FUN_02004360
                Recomp.PushActiveCall(0x2008c92);
                Funcs.FUN_02004360(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008c92))
                {
                    return;
                }
            resume_0x2008c92:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590400, 3, true);
                // R1 is preset to 8 and replaced by R4 (0) only when FUN_02004360 returned zero.
                // So the next call gets 0x40008 for a nonzero result and 0x40000 for zero.
                ctx.R1 = 0x8;
                tmp = ctx.R0;
                tmp2 = 0x0;
                // Subtracting 0 sets Z exactly when R0 is 0. V always works out false, and C,
                // where it is computed, true, since nothing is borrowed.
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                // A taken branch charges JumpCycles at its target (33590426 is 0x2008c9a). The
                // fall-through path instead charges one more fetch before its single instruction.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590426, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33590400, 1, true);
                    tmp = ctx.R4;
                    tmp2 = 0x0;
                    tmp3 = tmp + tmp2;
                    ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                    ctx.R1 = tmp3;
                }
            resume_0x2008c9a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590400, 3, true) + CPUTiming.FetchCycles(33590432, 2, true);
                ctx.R0 = 0x1;
                // 1 << 0x12 is 0x40000, and ORing in R1 gives 0x40000 or 0x40008 for FUN_02002C00.
                // The carry is bit 14 of the value 1, the last bit shifted out, so it is false.
                tmp = ctx.R0 << 0x12;
                ctx.C = (ctx.R0 & 0x4000) != 0;
                ctx.R0 = tmp;
                tmp = ctx.R0 | ctx.R1;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R0 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(33565696, true);
                ctx.R14 = 0x2008ca5;
                // Possible jump to FUN_02002C00
                Recomp.PushActiveCall(0x2008ca4);
                Funcs.FUN_02002C00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008ca4))
                {
                    return;
                }
            resume_0x2008ca4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590432, 3, true);
                // Hands the FUN_02004984 result saved in local 0x1c to FUN_02004998, pairing the
                // two calls.
                ctx.R0 = Loads.Word(ctx.R13 + 0x1c);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573272, false);
                ctx.R14 = 0x2008cab;
                // Possible jump to FUN_02004998
                Recomp.PushActiveCall(0x2008caa);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008caa))
                {
                    return;
                }
            resume_0x2008caa:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590432, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590868);
                ctx.R1 = 0x4000208;
                // The loaded halfword is replaced before use. 1 is then stored at 0x4000208 and
                // stays there until 0 is stored at 0x2008e22.
                ctx.R0 = Loads.Halfword(ctx.R1);
                ctx.R0 = 0x1;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                // Flag bit 0x8 of R5 gates the FUN_02004A24 call. When the bit is clear, control
                // jumps straight to the 0x10 test at 0x2008ccc.
                ctx.R0 = 0x8;
                tmp = ctx.R0 & ctx.R5;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590476, true);
                    goto resume_0x2008ccc;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33590432, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573412, true);
                ctx.R14 = 0x2008cbd;
                // Possible jump to FUN_02004A24
                Recomp.PushActiveCall(0x2008cbc);
                Funcs.FUN_02004A24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008cbc))
                {
                    return;
                }
            resume_0x2008cbc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590432, 2, true) + CPUTiming.FetchCycles(33590464, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590876);
                // Adding 0xfffe and keeping the low 16 bits gives (R0 - 2) mod 0x10000, and bit
                // 0x8 survives only if that is above 1 unsigned. Traced: R0 = 4 gives 0x10002 → 2,
                // kept. R0 = 3 gives 0x10001 → 1, cleared. R0 = 2 gives 0, cleared. R0 = 0 gives
                // 0xfffe, kept. So only low halfwords 2 and 3 clear the bit.
                ctx.R1 = 0xfffe;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = ctx.R0 << 0x10;
                ctx.R0 = ctx.R0 >> 0x10;
                tmp = ctx.R0;
                tmp2 = 0x1;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp >= tmp2;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                // C set with Z clear is the unsigned-higher condition for the compare with 1.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590476, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33590464, 2, true);
                    ctx.R0 = 0x8;
                    ctx.R5 = ctx.R5 & ~ctx.R0;
                }
            resume_0x2008ccc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590464, 3, true);
                // Bit 0x10 is tested the same way. When it is set, FUN_0200C514 runs, and a zero
                // result clears the bit. When it is already clear, the call is skipped.
                ctx.R0 = 0x10;
                tmp = ctx.R0 & ctx.R5;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590494, true);
                    goto resume_0x2008cde;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33590464, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33604884, true);
                ctx.R14 = 0x2008cd7;
                // Possible jump to FUN_0200C514
                Recomp.PushActiveCall(0x2008cd6);
                Funcs.FUN_0200C514(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008cd6))
                {
                    return;
                }
            resume_0x2008cd6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590464, 2, true);
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590494, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33590464, 2, true);
                    ctx.R0 = 0x10;
                    ctx.R5 = ctx.R5 & ~ctx.R0;
                }
            resume_0x2008cde:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590464, 1, true) + CPUTiming.FetchCycles(33590496, 8, true);
                // 1 << 0x1a is 0x4000000. The words at 0x4000000 and 0x4001000 are saved to locals
                // 0x14 and 0x10, masked after the polling loops and restored at 0x2008e0c. When R4
                // ends as 1, the restore is skipped and the masked values stay.
                ctx.R0 = 0x1;
                tmp = ctx.R0 << 0x1a;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.C = (ctx.R0 & 0x40) != 0;
                ctx.R0 = tmp;
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R13 + 0x14, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590880);
                ctx.R0 = 0x4001000;
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R13 + 0x10, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33591260, true);
                ctx.R14 = 0x2008cf1;
                // Possible jump to FUN_02008FDC
                Recomp.PushActiveCall(0x2008cf0);
                // FUN_02008FDC's result is saved in local 0xc. It is later compared with 1 to
                // choose between the FUN_02008E74 loop and the FUN_02008A74 loop.
                Funcs.FUN_02008FDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008cf0))
                {
                    return;
                }
            resume_0x2008cf0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590496, 6, true);
                // R7 keeps the address R13+0x24 so each pass can pass it again, with R1 rebuilt as
                // R13+0x20. The two slots filled through them decide the 0x40 and 0x80 bits given
                // to FUN_02008990.
                ctx.R7 = ctx.R13 + 0x24;
                Memory.Write32(ctx.R13 + 0xc, ctx.R0);
                tmp = ctx.R7;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp3 < tmp;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R0 = tmp3;
                ctx.R1 = ctx.R13 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(33590172, true);
                ctx.R14 = 0x2008cfd;
                // Possible jump to FUN_02008B9C
                Recomp.PushActiveCall(0x2008cfc);
                Funcs.FUN_02008B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008cfc))
                {
                    return;
                }
            resume_0x2008cfc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590496, 2, true);
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp >= tmp2;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                // A zero result skips the loop. Otherwise FUN_02004A00(0x51d23) and FUN_02008B9C
                // with the same two slots repeat until FUN_02008B9C returns 0. Apart from
                // unwinding, nothing else ends the loop.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590548, true);
                    goto resume_0x2008d14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33590528, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590884);
                // R6 carries 0x51d23, read from the literal at 0x2008e64, across the calls so each
                // pass can copy it into R0.
                ctx.R6 = 0x51d23;
            // Loop head: the event check runs on every pass before FUN_02004A00 is called.
            resume_0x2008d02:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590528, 3, true);
                Recomp.NoteBlock(ctx, 33590530);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33590530);
                }
                tmp = ctx.R6;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp3 < tmp;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R0 = tmp3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33573376, true);
                ctx.R14 = 0x2008d09;
                // Possible jump to FUN_02004A00
                Recomp.PushActiveCall(0x2008d08);
                Funcs.FUN_02004A00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d08))
                {
                    return;
                }
            resume_0x2008d08:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590528, 4, true);
                tmp = ctx.R7;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp3 < tmp;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R0 = tmp3;
                // R1 is rebuilt from R13 on each pass, because the previous call may have changed
                // it.
                ctx.R1 = ctx.R13 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(33590172, true);
                ctx.R14 = 0x2008d11;
                // Possible jump to FUN_02008B9C
                Recomp.PushActiveCall(0x2008d10);
                Funcs.FUN_02008B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d10))
                {
                    return;
                }
            resume_0x2008d10:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590528, 2, true);
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp >= tmp2;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590530, true);
                    goto resume_0x2008d02;
                }
            resume_0x2008d14:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590528, 4, true);
                // Same polling shape with FUN_02008AEC(2, 0): it runs once, and while it returns
                // nonzero, FUN_02004A00(0x51d23) and FUN_02008AEC(2, 0) repeat.
                ctx.R0 = 0x2;
                tmp = 0x0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R1 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(33589996, true);
                ctx.R14 = 0x2008d1d;
                // Possible jump to FUN_02008AEC
                Recomp.PushActiveCall(0x2008d1c);
                Funcs.FUN_02008AEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d1c))
                {
                    return;
                }
            resume_0x2008d1c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590528, 2, true);
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp >= tmp2;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590582, true);
                    goto resume_0x2008d36;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33590560, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590884);
                ctx.R6 = 0x51d23;
                // R7 is overwritten with 2 here, so the R13+0x24 address it held is lost. The two
                // slots are read later directly through R13.
                ctx.R7 = 0x2;
            // Second loop head, with an event check on every pass.
            resume_0x2008d24:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590560, 3, true);
                Recomp.NoteBlock(ctx, 33590564);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33590564);
                }
                tmp = ctx.R6;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp3 < tmp;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R0 = tmp3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33573376, true);
                ctx.R14 = 0x2008d2b;
                // Possible jump to FUN_02004A00
                Recomp.PushActiveCall(0x2008d2a);
                Funcs.FUN_02004A00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d2a))
                {
                    return;
                }
            resume_0x2008d2a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590560, 4, true);
                tmp = ctx.R7;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                ctx.C = tmp3 < tmp;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R0 = tmp3;
                // R1 = 0 sets N clear and Z set, as the flag formulas show. R0 is taken from R7,
                // which is 2.
                tmp = 0x0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R1 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(33589996, true);
                ctx.R14 = 0x2008d33;
                // Possible jump to FUN_02008AEC
                Recomp.PushActiveCall(0x2008d32);
                Funcs.FUN_02008AEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d32))
                {
                    return;
                }
            resume_0x2008d32:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590560, 2, true);
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp >= tmp2;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590564, true);
                    goto resume_0x2008d24;
                }
            resume_0x2008d36:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590560, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33589236, true);
                ctx.R14 = 0x2008d3b;
                // Possible jump to FUN_020087F4
                Recomp.PushActiveCall(0x2008d3a);
                Funcs.FUN_020087F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d3a))
                {
                    return;
                }
            resume_0x2008d3a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590560, 3, true) + CPUTiming.FetchCycles(33590592, 10, true);
                ctx.R2 = 0x1;
                tmp = ctx.R2 << 0x1a;
                ctx.C = (ctx.R2 & 0x40) != 0;
                ctx.R2 = tmp;
                ctx.R1 = Loads.Word(ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590888);
                // 0xfffcffff clears bits 16 and 17 of the word at 0x4000000; for example,
                // 0x00031234 becomes 0x00001234.
                ctx.R0 = 0xfffcffff;
                ctx.R0 = ctx.R0 & ctx.R1;
                Memory.Write32(ctx.R2, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590880);
                ctx.R2 = 0x4001000;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590892);
                // 0xfffeffff clears only bit 16 of the word at 0x4001000. The masked result stays
                // in R0 when FUN_020087F4 is called next.
                ctx.R0 = 0xfffeffff;
                ctx.R1 = Loads.Word(ctx.R2);
                tmp = ctx.R0 & ctx.R1;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R0 = tmp;
                Memory.Write32(ctx.R2, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33589236, true);
                ctx.R14 = 0x2008d55;
                // Possible jump to FUN_020087F4
                Recomp.PushActiveCall(0x2008d54);
                Funcs.FUN_020087F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d54))
                {
                    return;
                }
            resume_0x2008d54:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590592, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33589236, true);
                ctx.R14 = 0x2008d59;
                // Possible jump to FUN_020087F4
                Recomp.PushActiveCall(0x2008d58);
                Funcs.FUN_020087F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d58))
                {
                    return;
                }
            resume_0x2008d58:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590592, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33590264, true);
                ctx.R14 = 0x2008d5d;
                // Possible jump to FUN_02008BF8
                Recomp.PushActiveCall(0x2008d5c);
                Funcs.FUN_02008BF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d5c))
                {
                    return;
                }
            resume_0x2008d5c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590592, 2, true) + CPUTiming.FetchCycles(33590624, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590864);
                // The field at 0x2115cbc+0xc is cleared here. The wait loop after FUN_02008990
                // spins until it reads nonzero, and this routine never writes it nonzero itself.
                ctx.R0 = 0x2115cbc;
                ctx.R7 = 0x0;
                Memory.Write32(ctx.R0 + 0xc, ctx.R7);
                // R7 becomes 0x80 when local 0x20 is nonzero and stays 0 otherwise.
                ctx.R0 = Loads.Word(ctx.R13 + 0x20);
                tmp = ctx.R0;
                ctx.Z = tmp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590634, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33590624, 1, true);
                    ctx.R7 = 0x80;
                }
            resume_0x2008d6a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590624, 4, true);
                // R6 is 0x40 when local 0x24 is nonzero and 0 otherwise.
                ctx.R0 = Loads.Word(ctx.R13 + 0x24);
                ctx.R6 = 0x40;
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590644, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33590624, 1, true);
                    ctx.R6 = 0x0;
                }
            resume_0x2008d74:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590624, 4, true);
                // This FUN_02002C00 call gets plain 0x40000, without the 0x8 bit that the calls
                // around it may add.
                ctx.R0 = 0x1;
                tmp = ctx.R0 << 0x12;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.C = (ctx.R0 & 0x4000) != 0;
                ctx.R0 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(33565696, true);
                ctx.R14 = 0x2008d7d;
                // Possible jump to FUN_02002C00
                Recomp.PushActiveCall(0x2008d7c);
                Funcs.FUN_02002C00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d7c))
                {
                    return;
                }
            resume_0x2008d7c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590624, 2, true) + CPUTiming.FetchCycles(33590656, 10, true);
                // R0 = (R5 | R6 | R7) & 0xffff and R1 = (saved R2 | saved R1) & 0xffff, with each
                // shift pair doing the 16-bit cut. Example: flags 0x18 with both slots nonzero
                // give 0x18 | 0x40 | 0x80 = 0xd8. Saved R1 0x12345 with saved R2 0 gives 0x2345.
                tmp = ctx.R5;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R0 = tmp3;
                ctx.R0 = ctx.R0 | ctx.R6;
                ctx.R0 = ctx.R0 | ctx.R7;
                ctx.R0 = ctx.R0 << 0x10;
                ctx.R2 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Word(ctx.R13 + 0x4);
                ctx.R0 = ctx.R0 >> 0x10;
                ctx.R1 = ctx.R1 | ctx.R2;
                ctx.R1 = ctx.R1 << 0x10;
                tmp = ctx.R1 >> 0x10;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                // C takes bit 15 of the left-shifted value, the last bit the right shift drops.
                ctx.C = (ctx.R1 & 0x8000) != 0;
                ctx.R1 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(33589648, true);
                ctx.R14 = 0x2008d95;
                // Possible jump to FUN_02008990
                Recomp.PushActiveCall(0x2008d94);
                Funcs.FUN_02008990(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008d94))
                {
                    return;
                }
            resume_0x2008d94:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590656, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590864);
                // If the field at 0x2115cbc+0xc is already nonzero, the wait is skipped. Otherwise
                // FUN_02004CA4 is called and the field re-read until it is nonzero. R6 keeps the
                // base so the re-read still works after the call.
                ctx.R6 = 0x2115cbc;
                ctx.R0 = Loads.Word(ctx.R6 + 0xc);
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp >= tmp2;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590694, true);
                    goto resume_0x2008da6;
                }
            // Wait loop head: events are handled here on each pass while the field stays 0.
            resume_0x2008d9c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590656, 2, true);
                Recomp.NoteBlock(ctx, 33590684);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33590684);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33574052, false);
                ctx.R14 = 0x2008da1;
                // Possible jump to FUN_02004CA4
                Recomp.PushActiveCall(0x2008da0);
                Funcs.FUN_02004CA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008da0))
                {
                    return;
                }
            resume_0x2008da0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590688, 3, true);
                ctx.R0 = Loads.Word(ctx.R6 + 0xc);
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp >= tmp2;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590684, true);
                    goto resume_0x2008d9c;
                }
            resume_0x2008da6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590688, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33571680, true);
                ctx.R14 = 0x2008dab;
                // Possible jump to FUN_02004360
                Recomp.PushActiveCall(0x2008daa);
                Funcs.FUN_02004360(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008daa))
                {
                    return;
                }
            resume_0x2008daa:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590688, 3, true);
                // Repeats the earlier pattern: a nonzero FUN_02004360 result gives
                // FUN_02002C00(0x40008), and zero gives 0x40000.
                ctx.R1 = 0x8;
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590706, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33590688, 1, true);
                    ctx.R1 = 0x0;
                }
            resume_0x2008db2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590688, 5, true);
                ctx.R0 = 0x1;
                tmp = ctx.R0 << 0x12;
                ctx.C = (ctx.R0 & 0x4000) != 0;
                ctx.R0 = tmp;
                tmp = ctx.R0 | ctx.R1;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R0 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(33565696, true);
                ctx.R14 = 0x2008dbd;
                // Possible jump to FUN_02002C00
                Recomp.PushActiveCall(0x2008dbc);
                Funcs.FUN_02002C00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008dbc))
                {
                    return;
                }
            resume_0x2008dbc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590688, 2, true) + CPUTiming.FetchCycles(33590720, 2, true);
                // R4 becomes 1 only when flag bit 0x8 is still set and bit 20 of the word at
                // 0x4000214 is set (8 << 0x11 = 0x100000). If either test fails, R4 stays 0.
                ctx.R0 = 0x8;
                ctx.R1 = ctx.R5;
                tmp = ctx.R1 & ctx.R0;
                ctx.Z = tmp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590736, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33590720, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33590896);
                    ctx.R1 = 0x4000214;
                    ctx.R0 = ctx.R0 << 0x11;
                    ctx.R1 = Loads.Word(ctx.R1);
                    tmp = ctx.R0 & ctx.R1;
                    ctx.Z = tmp == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33590736, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33590720, 1, true);
                        ctx.R4 = 0x1;
                    }
                }
            resume_0x2008dd0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590720, 2, true);
                // A nonzero R4 skips both wait loops and the restore of the two saved words, going
                // straight to the FUN_02004A00(0x360000) call.
                tmp = ctx.R4;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590810, true);
                    goto resume_0x2008e1a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33590720, 3, true);
                // Local 0xc, FUN_02008FDC's result, picks the branch: exactly 1 runs the
                // FUN_02008E74 loop, and any other value the FUN_02008A74 loop.
                ctx.R0 = Loads.Word(ctx.R13 + 0xc);
                tmp = ctx.R0;
                tmp2 = 0x1;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp >= tmp2;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590766, true);
                    goto resume_0x2008dee;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33590720, 1, true);
                ctx.R5 = 0x1;
            resume_0x2008ddc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590720, 2, true) + CPUTiming.FetchCycles(33590752, 4, true);
                Recomp.NoteBlock(ctx, 33590748);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33590748);
                }
                // Calls FUN_02008E74 with R0 to R3 all copied from R5 = 1, repeating until it
                // returns exactly 1. Any other result, 0 included, loops back to the event check.
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                ctx.R2 = ctx.R5;
                tmp = ctx.R5;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp3 < tmp;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R3 = tmp3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33590900, true);
                ctx.R14 = 0x2008de9;
                // Possible jump to FUN_02008E74
                Recomp.PushActiveCall(0x2008de8);
                Funcs.FUN_02008E74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008de8))
                {
                    return;
                }
            resume_0x2008de8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590752, 2, true);
                tmp = ctx.R0;
                tmp2 = 0x1;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590748, true);
                    goto resume_0x2008ddc;
                }
                // A result of 1 jumps to the restore of the saved words at 0x2008e0c.
                Scheduler.Cycles += CPUTiming.FetchCycles(33590752, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33590796, true);
                goto resume_0x2008e0c;
            resume_0x2008dee:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590752, 3, true);
                // FUN_02008A74(1) is tried once, and 0 skips to the restore. Otherwise
                // FUN_02004A00(0x51d23) and FUN_02008A74(1) repeat until it returns 0, with R5 and
                // R6 carrying the two constants across the calls.
                tmp = 0x1;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R0 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(33589876, true);
                ctx.R14 = 0x2008df5;
                // Possible jump to FUN_02008A74
                Recomp.PushActiveCall(0x2008df4);
                Funcs.FUN_02008A74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008df4))
                {
                    return;
                }
            resume_0x2008df4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590752, 2, true);
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590796, true);
                    goto resume_0x2008e0c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33590752, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590884);
                ctx.R5 = 0x51d23;
                ctx.R6 = 0x1;
            // Loop head of the FUN_02008A74 loop, with an event check on every pass.
            resume_0x2008dfc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590752, 2, true) + CPUTiming.FetchCycles(33590784, 1, true);
                Recomp.NoteBlock(ctx, 33590780);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33590780);
                }
                tmp = ctx.R5;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp3 < tmp;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R0 = tmp3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33573376, true);
                ctx.R14 = 0x2008e03;
                // Possible jump to FUN_02004A00
                Recomp.PushActiveCall(0x2008e02);
                Funcs.FUN_02004A00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008e02))
                {
                    return;
                }
            resume_0x2008e02:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590784, 3, true);
                tmp = ctx.R6;
                tmp2 = 0x0;
                tmp3 = tmp + tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp3 < tmp;
                ctx.V = ((tmp ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0;
                ctx.R0 = tmp3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33589876, true);
                ctx.R14 = 0x2008e09;
                // Possible jump to FUN_02008A74
                Recomp.PushActiveCall(0x2008e08);
                Funcs.FUN_02008A74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008e08))
                {
                    return;
                }
            resume_0x2008e08:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590784, 2, true);
                tmp = ctx.R0;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.Z = tmp3 == 0;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590780, true);
                    goto resume_0x2008dfc;
                }
            resume_0x2008e0c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590784, 7, true);
                ctx.R1 = 0x1;
                ctx.R0 = Loads.Word(ctx.R13 + 0x14);
                ctx.R1 = ctx.R1 << 0x1a;
                Memory.Write32(ctx.R1, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590880);
                ctx.R1 = 0x4001000;
                ctx.R0 = Loads.Word(ctx.R13 + 0x10);
                Memory.Write32(ctx.R1, ctx.R0);
            resume_0x2008e1a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590784, 3, true) + CPUTiming.FetchCycles(33590816, 1, true);
                // 0x36 << 0x10 is 0x360000, the argument FUN_02004A00 gets on every path through
                // here.
                ctx.R0 = 0x36;
                tmp = ctx.R0 << 0x10;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.C = (ctx.R0 & 0x10000) != 0;
                ctx.R0 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(33573376, true);
                ctx.R14 = 0x2008e23;
                // Possible jump to FUN_02004A00
                Recomp.PushActiveCall(0x2008e22);
                Funcs.FUN_02004A00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008e22))
                {
                    return;
                }
            resume_0x2008e22:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590816, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590868);
                // R5 holds 0x4000208 from here on. 0 is stored there before FUN_02002C00 gets the
                // FUN_02002C44 result from local 0x18 and FUN_02004998 gets the FUN_02004984
                // result from local 0x1c.
                ctx.R5 = 0x4000208;
                ctx.R0 = Loads.Halfword(ctx.R5);
                tmp = 0x0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R0 = tmp;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x18);
                Scheduler.Cycles += CPUTiming.JumpCycles(33565696, true);
                ctx.R14 = 0x2008e31;
                // Possible jump to FUN_02002C00
                Recomp.PushActiveCall(0x2008e30);
                Funcs.FUN_02002C00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008e30))
                {
                    return;
                }
            resume_0x2008e30:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590816, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x1c);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573272, false);
                ctx.R14 = 0x2008e37;
                // Possible jump to FUN_02004998
                Recomp.PushActiveCall(0x2008e36);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008e36))
                {
                    return;
                }
            resume_0x2008e36:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590816, 5, true);
                // The flags come from R4 before the load and store, which leave them unchanged.
                // The halfword at 0x4000208 then gets back the value saved at entry in local 8.
                ctx.R0 = Loads.Halfword(ctx.R5);
                tmp = ctx.R4;
                tmp2 = 0x0;
                tmp3 = tmp - tmp2;
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = tmp >= tmp2;
                ctx.V = ((tmp ^ tmp2) & (tmp ^ tmp3)) >> 31 != 0;
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                // FUN_02008B50 runs only when R4 is 1, that is, when both the flag-0x8 test and
                // the 0x4000214 test passed.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590852, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33590848, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33590096, true);
                    ctx.R14 = 0x2008e45;
                    // Possible jump to FUN_02008B50
                    Recomp.PushActiveCall(0x2008e44);
                    Funcs.FUN_02008B50(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008e44))
                    {
                        return;
                    }
                }
            resume_0x2008e44:
                Scheduler.Cycles += CPUTiming.FetchCycles(33590848, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33590864);
                // Mirrors the entry call, passing the word at 0x2115cbc+0x18 instead of +0x10.
                ctx.R0 = 0x2115cbc;
                ctx.R0 = Loads.Word(ctx.R0 + 0x18);
                Scheduler.Cycles += CPUTiming.JumpCycles(33591424, true);
                ctx.R14 = 0x2008e4d;
                // Possible jump to FUN_02009080
                Recomp.PushActiveCall(0x2008e4c);
                Funcs.FUN_02009080(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008e4c))
                {
                    return;
                }
            resume_0x2008e4c:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33590848, 2, true);
                // The pop of R3–R7 and PC first drops the 0x28 of locals, then reads the six words
                // from the frame base in push order. R13 ends 0x18 higher, equal to its entry
                // value, and the popped PC goes into tmp2.
                ctx.R13 = ctx.R13 + 0x28;
                tmp = ctx.R13;
                ctx.R3 = Memory.Read32(tmp);
                ctx.R4 = Memory.Read32(tmp + 4);
                ctx.R5 = Memory.Read32(tmp + 8);
                ctx.R6 = Memory.Read32(tmp + 12);
                ctx.R7 = Memory.Read32(tmp + 16);
                tmp2 = Memory.Read32(tmp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 6, false);
                ctx.R13 = tmp + 0x18;
                // The branch is charged at the popped address, with bit 0 telling whether the
                // target is Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp2, (tmp2 & 1) != 0);
                // When the popped address with bit 0 cleared equals the return address noted at
                // entry, the method just returns. A different value means the saved return slot
                // changed while the frame was live, and execution continues from that address
                // instead.
                if ((tmp2 & ~(uint)1) != __target_ra)
                {
                    // The cases are the routine's in-body branch targets. A popped address equal
                    // to one of them continues at that label.
                    switch (tmp2 & ~(uint)1)
                    {
                        case 0x2008c9a:
                            goto resume_0x2008c9a;
                        case 0x2008ccc:
                            goto resume_0x2008ccc;
                        case 0x2008cde:
                            goto resume_0x2008cde;
                        case 0x2008d02:
                            goto resume_0x2008d02;
                        case 0x2008d14:
                            goto resume_0x2008d14;
                        case 0x2008d24:
                            goto resume_0x2008d24;
                        case 0x2008d36:
                            goto resume_0x2008d36;
                        case 0x2008d6a:
                            goto resume_0x2008d6a;
                        case 0x2008d74:
                            goto resume_0x2008d74;
                        case 0x2008d9c:
                            goto resume_0x2008d9c;
                        case 0x2008da6:
                            goto resume_0x2008da6;
                        case 0x2008db2:
                            goto resume_0x2008db2;
                        case 0x2008dd0:
                            goto resume_0x2008dd0;
                        case 0x2008ddc:
                            goto resume_0x2008ddc;
                        case 0x2008dee:
                            goto resume_0x2008dee;
                        case 0x2008dfc:
                            goto resume_0x2008dfc;
                        case 0x2008e0c:
                            goto resume_0x2008e0c;
                        case 0x2008e1a:
                            goto resume_0x2008e1a;
                        case 0x2008e44:
                            goto resume_0x2008e44;
                    }
                    // Any other address from 0x2008c66 through 0x2008e73, covering this routine's
                    // code and literal words, has no label and raises JumpError. The unsigned
                    // subtraction also sends lower addresses elsewhere: 0x2008c64 - 0x2008c66
                    // wraps to 0xfffffffe, which is not below 0x20e, so that value goes to
                    // IndirectJump.
                    if ((tmp2 & ~(uint)1) - 0x2008c66 < 0x20e)
                    {
                        throw Recomp.JumpError("FUN_02008C64", 0x2008e4e, tmp2);
                    }
                    // Addresses outside the routine run through IndirectJump. TailJump then gets
                    // the R14 value from before that jump together with the return address noted
                    // at entry.
                    uint __recomp_old_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp2);
                    Recomp.TailJump(ctx, __recomp_old_lr, __target_ra);
                }
                // Bit 5 of CPSR, the Thumb state bit, is cleared by the 0xffffffdf mask and then
                // set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((tmp2 & 1) << 5), 255);
            }
        }
    }
}
