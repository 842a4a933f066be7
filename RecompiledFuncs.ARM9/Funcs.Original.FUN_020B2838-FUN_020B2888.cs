/*
 * Two Thumb routines run as C# against an emulated register context, emulated memory and a
 * cycle-counting scheduler. Each one pushes R1–R7 and LR, keeps its arguments in R6, R7 and two
 * stack slots, then makes a fixed series of calls, reloading R0 from the word at 0x21a77f0 before
 * each one. The series is FUN_020A532C, then FUN_020A5B2C and FUN_020A4490 on words read from the
 * arguments, then FUN_020A5518 with R1 = R5 − 3, and last FUN_020A5334 with the first call's
 * result. Each routine returns 1 in R0 when FUN_020A5518's result is non-negative, and 0
 * otherwise. Every call site has a resume label, so an unwinding callee can re-enter the routine
 * there through TakePendingResume or TryResumeAt. The popped PC is checked against the entry
 * return address to choose between a native return, a jump to a label, an error and an indirect
 * jump.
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
            /// R0 is a base whose words at +4 and +8 go to FUN_020A5B2C. R1 is passed to
            /// FUN_020A4490. R2 is a second base for FUN_020A5B2C. R13 must point at memory with 32
            /// writable bytes below it, because the frame is built there.
            /// </summary>
            public static void FUN_020B2838(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20b2838);
                // Bit 0, the Thumb bit, is cleared so that the final return check matches the
                // entry return address whether the caller ran in ARM or Thumb state.
                var entryLR = ctx.R14 & ~1u;

                // On re-entry after an unwind, the prologue is skipped and control goes straight
                // to the label after the call whose return address is pending; the stack frame
                // built earlier is read through R13 as it stands.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20b284a)) goto resume0;
                    if (Recomp.TakePendingResume(0x20b2856)) goto resume1;
                    if (Recomp.TakePendingResume(0x20b285e)) goto resume2;
                    if (Recomp.TakePendingResume(0x20b2868)) goto resume3;
                    if (Recomp.TakePendingResume(0x20b2870)) goto resume4;
                    if (Recomp.TakePendingResume(0x20b2876)) goto resume5;
                    if (Recomp.TakePendingResume(0x20b2880)) goto resume6;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2820, 4, thumb: true) + CPUTiming.FetchCycles(0x20b2840, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x20b2838);
                // Scheduler events that have come due are run before any memory is touched.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20b2838);
                // Emulates push {r1-r7, lr}: eight words go upward from R13 − 0x20 in register
                // order, with LR last at +0x1c, and R13 is lowered only after the stores. Example:
                // R13 = 0x027E0100 fills 0x027E00E0..0x027E00FC and leaves R13 = 0x027E00E0.
                uint ptr_00_1 = ctx.R13;
                uint ptr_00_2 = ptr_00_1 - 0x20;
                Memory.Write32(ptr_00_2, ctx.R1);
                Memory.Write32((ptr_00_2 + 0x4), ctx.R2);
                Memory.Write32((ptr_00_2 + 0x8), ctx.R3);
                Memory.Write32((ptr_00_2 + 0xc), ctx.R4);
                Memory.Write32((ptr_00_2 + 0x10), ctx.R5);
                Memory.Write32((ptr_00_2 + 0x14), ctx.R6);
                Memory.Write32((ptr_00_2 + 0x18), ctx.R7);
                Memory.Write32((ptr_00_2 + 0x1c), ctx.R14);
                // The eight stores are consecutive words, so a sequential-access saving is taken
                // off the cycles already charged for them.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_00_2, 8, true);
                ctx.R13 = ptr_00_1 - 0x20;
                // The constant 0x21a77f0 is charged as a literal word read at 0x20b2884, and R4
                // keeps it so R0 can be reloaded from that address before each later call.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b2884);
                ctx.R4 = 0x21a77f0;
                ctx.R6 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4);
                // R1 is stored again into the [SP] slot where the push already put it; the slot is
                // read back before FUN_020A4490 and popped into R1 at exit.
                Memory.Write32(ctx.R13, ctx.R1);
                {
                    // R2 is copied into R7 so it survives the calls; an add of zero can neither
                    // carry nor overflow, so C and V always end false.
                    var lhs = ctx.R2;
                    var rhs = 0u;
                    var res = unchecked(lhs + rhs);
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R7 = res;
                }
                {
                    // R5 starts at 0 and is raised to 1 only after the FUN_020A5518 test; it
                    // becomes the return value.
                    var res = 0u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R5 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, thumb: true);
                // R14 is the return address 0x20b284a with bit 0 set for Thumb; PushActiveCall
                // records the same address, which is the resume0 label.
                ctx.R14 = 0x20b284b;
                Recomp.PushActiveCall(0x20b284a);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If a callee is unwinding, the method returns unless TryResumeAt claims this
                // return address, in which case execution goes on at the next label as if the call
                // had returned.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b284a))
                    return;
            resume0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b2840, 6, thumb: true);
                var tmp = ctx.R6;
                var tmp1 = (uint)4;
                var res2 = unchecked(tmp + tmp1);
                ctx.N = ((int)res2) < 0;
                ctx.Z = res2 == 0;
                ctx.C = res2 < tmp;
                ctx.V = (int)((tmp ^ res2) & (tmp1 ^ res2)) < 0;
                ctx.R3 = res2;
                // FUN_020A532C's result is saved at [SP+4], over the pushed R2 slot; it is read
                // back as R1 for FUN_020A5334 and is popped into R2 at exit.
                Memory.Write32((ctx.R13 + 0x4), ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4);
                // Emulates ldmia R3!, {R1, R2}: R1 = word at R6+4, R2 = word at R6+8, and R3
                // advances to R6+12. Example: R6 = 0x02100000 reads 0x02100004 and 0x02100008,
                // leaving R3 = 0x0210000C.
                var addr = ctx.R3;
                var addr2 = addr;
                ctx.R1 = Memory.Read32(addr2);
                ctx.R2 = Memory.Read32(addr2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
                ctx.R3 = addr + (uint)8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5b2c, thumb: true);
                ctx.R14 = 0x20b2857;
                Recomp.PushActiveCall(0x20b2856);
                Funcs.FUN_020A5B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2856))
                    return;
            resume1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2840, 4, thumb: true);
                // FUN_020A4490 receives the shared word in R0 and the original R1 argument from
                // [SP].
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R1 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4490, thumb: true);
                ctx.R14 = 0x20b285f;
                Recomp.PushActiveCall(0x20b285e);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b285e))
                    return;
            resume2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b2840, 1, thumb: true) + CPUTiming.FetchCycles(0x20b2860, 4, thumb: true);
                // Same pattern as the first FUN_020A5B2C call, but based on R7, the original R2:
                // R1 and R2 are the words at R7+4 and R7+8, and R3 ends at R7+12.
                var tmp2 = ctx.R7;
                var tmp3 = (uint)4;
                var res3 = unchecked(tmp2 + tmp3);
                ctx.N = ((int)res3) < 0;
                ctx.Z = res3 == 0;
                ctx.C = res3 < tmp2;
                ctx.V = (int)((tmp2 ^ res3) & (tmp3 ^ res3)) < 0;
                ctx.R3 = res3;
                ctx.R0 = Loads.Word(ctx.R4);
                var addr3 = ctx.R3;
                var addr4 = addr3;
                ctx.R1 = Memory.Read32(addr4);
                ctx.R2 = Memory.Read32(addr4 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr4, 2, false);
                ctx.R3 = addr3 + (uint)8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5b2c, thumb: true);
                ctx.R14 = 0x20b2869;
                Recomp.PushActiveCall(0x20b2868);
                Funcs.FUN_020A5B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2868))
                    return;
            resume3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2860, 4, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4);
                // R1 = R5 − 3 with subtract flags; if R5 still holds the 0 set before the first
                // call, this passes 0xFFFFFFFD, which is −3 as signed.
                var tmp4 = ctx.R5;
                var tmp5 = (uint)3;
                var res4 = unchecked(tmp4 - tmp5);
                ctx.N = ((int)res4) < 0;
                ctx.Z = res4 == 0;
                ctx.C = tmp4 >= tmp5;
                ctx.V = (int)((tmp4 ^ tmp5) & (tmp4 ^ res4)) < 0;
                ctx.R1 = res4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5518, thumb: true);
                ctx.R14 = 0x20b2871;
                Recomp.PushActiveCall(0x20b2870);
                Funcs.FUN_020A5518(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2870))
                    return;
            resume4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2860, 2, thumb: true);
                // R0 is compared with 0. Subtracting zero never overflows, so V is false and N !=
                // V holds exactly when bit 31 of R0 is set. Example: R0 = 0xFFFFFFFF jumps to
                // resume5 and leaves R5 at 0, while R0 = 0 or 5 sets R5 = 1.
                var tmp6 = ctx.R0;
                var tmp7 = (uint)0;
                var res5 = unchecked(tmp6 - tmp7);
                ctx.N = ((int)res5) < 0;
                ctx.Z = res5 == 0;
                ctx.C = tmp6 >= tmp7;
                ctx.V = (int)((tmp6 ^ tmp7) & (tmp6 ^ res5)) < 0;
                if (ctx.N != ctx.V)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20b2876, thumb: true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2860, 1, thumb: true);
                    var res7 = (uint)1;
                    ctx.N = ((int)res7) < 0;
                    ctx.Z = res7 == 0;
                    ctx.R5 = res7;
                }
            // Reached by fall-through from both branches and by the pop handler. R0 is rebuilt
            // from the literal rather than from R4, and R1 is FUN_020A532C's result saved at
            // [SP+4].
            resume5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2860, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b2884);
                ctx.R0 = 0x21a77f0;
                ctx.R1 = Loads.Word(ctx.R13 + 0x4);
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5334, thumb: true);
                ctx.R14 = 0x20b2881;
                Recomp.PushActiveCall(0x20b2880);
                Funcs.FUN_020A5334(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2880))
                    return;
            resume6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b2880, 2, thumb: true);
                // The return value is set here: R0 = R5, which is 0 or 1 as decided after
                // FUN_020A5518.
                var tmp8 = ctx.R5;
                var tmp9 = (uint)0;
                var res8 = unchecked(tmp8 + tmp9);
                ctx.N = ((int)res8) < 0;
                ctx.Z = res8 == 0;
                ctx.C = res8 < tmp8;
                ctx.V = (int)((tmp8 ^ res8) & (tmp9 ^ res8)) < 0;
                ctx.R0 = res8;
                // Emulates pop {r1-r7, pc}: R1 comes from [SP], R2 gets FUN_020A532C's result from
                // [SP+4], and R3–R7 get their pushed values back. The popped PC is held in tmp10,
                // and R13 rises by 32.
                var ptr_20_1 = ctx.R13;
                var ptr_20_2 = ptr_20_1;
                ctx.R1 = Memory.Read32(ptr_20_2);
                ctx.R2 = Memory.Read32(ptr_20_2 + 4);
                ctx.R3 = Memory.Read32(ptr_20_2 + 8);
                ctx.R4 = Memory.Read32(ptr_20_2 + 12);
                ctx.R5 = Memory.Read32(ptr_20_2 + 16);
                ctx.R6 = Memory.Read32(ptr_20_2 + 20);
                ctx.R7 = Memory.Read32(ptr_20_2 + 24);
                var tmp10 = Memory.Read32(ptr_20_2 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_20_2, 8, false);
                ctx.R13 = ptr_20_1 + 32;
                // The jump cost uses Thumb timing when bit 0 of the popped address is set.
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp10, thumb: (tmp10 & 1) != 0);
                // A match with the entry return address falls through to the native return below.
                // A popped 0x20b2876 re-enters resume5, and addresses elsewhere inside this
                // routine throw.
                if ((tmp10 & ~1u) != entryLR)
                {
                    if ((tmp10 & ~1u) == 0x20b2876)
                    {
                        goto resume5;
                    }
                    else if ((tmp10 & ~1u) - 0x20b283a < 0x4e)
                        throw Recomp.JumpError(nameof(FUN_020B2838), 0x20b2882, tmp10);
                    // The unsigned range check wraps for addresses below 0x20b283a, so only
                    // 0x20b283a..0x20b2887 throw. Example: 0x20b2850 − 0x20b283a = 0x16 < 0x4e
                    // throws, while 0x02000800 wraps to a large value and reaches here. R14 is
                    // captured before IndirectJump and handed to TailJump along with entryLR.
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp10);
                    Recomp.TailJump(ctx, lr, entryLR);
                }
                // Copy bit 0 of the return address into the CPSR T bit (bit 5). The 0xFF mask
                // limits the write to the control byte. For example, the return address =
                // 0x02001235 sets T, and an even return address clears it.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((tmp10 & 0x00000001u) << 5), 0x000000FFu);

                return;
            }

            /// <summary>
            /// Uses the same frame and flow as FUN_020B2838, except that only R0 serves as a base
            /// for FUN_020A5B2C, while R1 and R2 are passed in turn to two FUN_020A4490 calls;
            /// returns 0 or 1 in R0.
            /// </summary>
            public static void FUN_020B2888(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20b2888);
                var entryLR = ctx.R14 & ~1u;

                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20b289a)) goto resume0;
                    if (Recomp.TakePendingResume(0x20b28a6)) goto resume1;
                    if (Recomp.TakePendingResume(0x20b28ae)) goto resume2;
                    if (Recomp.TakePendingResume(0x20b28b6)) goto resume3;
                    if (Recomp.TakePendingResume(0x20b28be)) goto resume4;
                    if (Recomp.TakePendingResume(0x20b28c4)) goto resume5;
                    if (Recomp.TakePendingResume(0x20b28ce)) goto resume6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2880, 9, thumb: true);
                Recomp.NoteBlock(ctx, 0x20b2888);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20b2888);
                uint ptr_00_1_2 = ctx.R13;
                uint ptr_00_2_2 = ptr_00_1_2 - 0x20;
                Memory.Write32(ptr_00_2_2, ctx.R1);
                Memory.Write32((ptr_00_2_2 + 0x4), ctx.R2);
                Memory.Write32((ptr_00_2_2 + 0x8), ctx.R3);
                Memory.Write32((ptr_00_2_2 + 0xc), ctx.R4);
                Memory.Write32((ptr_00_2_2 + 0x10), ctx.R5);
                Memory.Write32((ptr_00_2_2 + 0x14), ctx.R6);
                Memory.Write32((ptr_00_2_2 + 0x18), ctx.R7);
                Memory.Write32((ptr_00_2_2 + 0x1c), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_00_2_2, 8, true);
                ctx.R13 = ptr_00_1_2 - 0x20;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b28d4);
                ctx.R4 = 0x21a77f0;
                // R6 keeps the R0 base and R7 keeps R1; the add of zero leaves C and V always
                // false.
                ctx.R6 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4);
                {
                    var lhs = ctx.R1;
                    var rhs = 0u;
                    var res = unchecked(lhs + rhs);
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R7 = res;
                }
                // The original R2 is stored over the pushed R1 slot at [SP], so it is read back
                // for the second FUN_020A4490 call and comes back in R1 at exit.
                Memory.Write32(ctx.R13, ctx.R2);
                {
                    var res = 0u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R5 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, thumb: true);
                ctx.R14 = 0x20b289b;
                Recomp.PushActiveCall(0x20b289a);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b289a))
                    return;
            resume0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b2880, 3, thumb: true) + CPUTiming.FetchCycles(0x20b28a0, 3, thumb: true);
                var tmp = ctx.R6;
                var tmp1 = (uint)4;
                var res2 = unchecked(tmp + tmp1);
                ctx.N = ((int)res2) < 0;
                ctx.Z = res2 == 0;
                ctx.C = res2 < tmp;
                ctx.V = (int)((tmp ^ res2) & (tmp1 ^ res2)) < 0;
                ctx.R3 = res2;
                // FUN_020A532C's result goes over the pushed R2 slot at [SP+4]; it is used for
                // FUN_020A5334 and is popped into R2.
                Memory.Write32((ctx.R13 + 0x4), ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4);
                // R1 and R2 are the words at R6+4 and R6+8, and R3 ends at R6+12.
                var addr = ctx.R3;
                var addr2 = addr;
                ctx.R1 = Memory.Read32(addr2);
                ctx.R2 = Memory.Read32(addr2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
                ctx.R3 = addr + (uint)8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5b2c, thumb: true);
                ctx.R14 = 0x20b28a7;
                Recomp.PushActiveCall(0x20b28a6);
                Funcs.FUN_020A5B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b28a6))
                    return;
            resume1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b28a0, 4, thumb: true);
                // The first FUN_020A4490 call takes the original R1 from R7.
                ctx.R0 = Loads.Word(ctx.R4);
                var tmp2 = ctx.R7;
                var tmp3 = (uint)0;
                var res3 = unchecked(tmp2 + tmp3);
                ctx.N = ((int)res3) < 0;
                ctx.Z = res3 == 0;
                ctx.C = res3 < tmp2;
                ctx.V = (int)((tmp2 ^ res3) & (tmp3 ^ res3)) < 0;
                ctx.R1 = res3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4490, thumb: true);
                ctx.R14 = 0x20b28af;
                Recomp.PushActiveCall(0x20b28ae);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b28ae))
                    return;
            resume2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b28a0, 4, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4);
                // The second FUN_020A4490 call takes the original R2 saved at [SP].
                ctx.R1 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4490, thumb: true);
                ctx.R14 = 0x20b28b7;
                Recomp.PushActiveCall(0x20b28b6);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b28b6))
                    return;
            resume3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b28a0, 4, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4);
                // With R5 still 0, R1 = 0xFFFFFFFD.
                var tmp4 = ctx.R5;
                var tmp5 = (uint)3;
                var res4 = unchecked(tmp4 - tmp5);
                ctx.N = ((int)res4) < 0;
                ctx.Z = res4 == 0;
                ctx.C = tmp4 >= tmp5;
                ctx.V = (int)((tmp4 ^ tmp5) & (tmp4 ^ res4)) < 0;
                ctx.R1 = res4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5518, thumb: true);
                ctx.R14 = 0x20b28bf;
                Recomp.PushActiveCall(0x20b28be);
                Funcs.FUN_020A5518(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b28be))
                    return;
            resume4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b28a0, 1, thumb: true) + CPUTiming.FetchCycles(0x20b28c0, 1, thumb: true);
                // A negative FUN_020A5518 result (bit 31 set) skips setting R5, so the routine
                // returns 0; otherwise it returns 1.
                var tmp6 = ctx.R0;
                var tmp7 = (uint)0;
                var res5 = unchecked(tmp6 - tmp7);
                ctx.N = ((int)res5) < 0;
                ctx.Z = res5 == 0;
                ctx.C = tmp6 >= tmp7;
                ctx.V = (int)((tmp6 ^ tmp7) & (tmp6 ^ res5)) < 0;
                if (ctx.N != ctx.V)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20b28c4, thumb: true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20b28c0, 1, thumb: true);
                    var res7 = (uint)1;
                    ctx.N = ((int)res7) < 0;
                    ctx.Z = res7 == 0;
                    ctx.R5 = res7;
                }
            // Entered by fall-through and by the pop handler when the popped address is 0x20b28c4.
            resume5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b28c0, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b28d4);
                ctx.R0 = 0x21a77f0;
                ctx.R1 = Loads.Word(ctx.R13 + 0x4);
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5334, thumb: true);
                ctx.R14 = 0x20b28cf;
                Recomp.PushActiveCall(0x20b28ce);
                Funcs.FUN_020A5334(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b28ce))
                    return;
            resume6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b28c0, 2, thumb: true);
                var tmp8 = ctx.R5;
                var tmp9 = (uint)0;
                var res8 = unchecked(tmp8 + tmp9);
                ctx.N = ((int)res8) < 0;
                ctx.Z = res8 == 0;
                ctx.C = res8 < tmp8;
                ctx.V = (int)((tmp8 ^ res8) & (tmp9 ^ res8)) < 0;
                ctx.R0 = res8;
                // The pop returns the original R2 in R1 and the first call's result in R2; R3–R7
                // are restored as pushed.
                var ptr_20_1_2 = ctx.R13;
                var ptr_20_2_2 = ptr_20_1_2;
                ctx.R1 = Memory.Read32(ptr_20_2_2);
                ctx.R2 = Memory.Read32(ptr_20_2_2 + 4);
                ctx.R3 = Memory.Read32(ptr_20_2_2 + 8);
                ctx.R4 = Memory.Read32(ptr_20_2_2 + 12);
                ctx.R5 = Memory.Read32(ptr_20_2_2 + 16);
                ctx.R6 = Memory.Read32(ptr_20_2_2 + 20);
                ctx.R7 = Memory.Read32(ptr_20_2_2 + 24);
                var tmp10 = Memory.Read32(ptr_20_2_2 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_20_2_2, 8, false);
                ctx.R13 = ptr_20_1_2 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp10, thumb: (tmp10 & 1) != 0);
                // This routine's body spans 0x20b288a..0x20b28d7 (0x20b288a + 0x4e = 0x20b28d8).
                // Only 0x20b28c4 inside it resumes; any other address inside it throws, and
                // addresses outside go through IndirectJump and TailJump.
                if ((tmp10 & ~1u) != entryLR)
                {
                    if ((tmp10 & ~1u) == 0x20b28c4)
                    {
                        goto resume5;
                    }
                    else if ((tmp10 & ~1u) - 0x20b288a < 0x4e)
                        throw Recomp.JumpError(nameof(FUN_020B2888), 0x20b28d0, tmp10);
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp10);
                    Recomp.TailJump(ctx, lr, entryLR);
                }
                // Same T-bit update as the CPSR write at the end of FUN_020B2838.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((tmp10 & 0x00000001u) << 5), 0x000000FFu);
                return;
            }
        }
    }
}
