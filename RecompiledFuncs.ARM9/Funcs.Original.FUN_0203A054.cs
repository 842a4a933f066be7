/*
 * Runs a Thumb routine against a shared register context (ctx), guest memory and the scheduler's
 * cycle counter, charging cycles for each block fetch, call and stack transfer. It saves R3 to R7
 * and LR, reserves a 16-byte frame, calls FUN_020A532C with the incoming R0 kept in R4, then fills
 * the frame and asks FUN_02032D04 for a selector. Selector 0 runs a fixed chain of four calls; 1
 * makes four lookups against the frame with R1 = 1 to 4 and passes the results to FUN_0205D698; 2
 * calls FUN_0205E874; any other value goes straight to the exit. Every path ends at L14, which
 * returns 0 in R0 and restores the saved registers. Each call site is also a resume point: when a
 * resume is pending, entry jumps to the label after the matching call instead of running the
 * prologue.
 */
using System;
using global::LibRecomp;
using Ntr = global::NTRModern.ARM9;
using global::LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes all input through ctx: R0 is the argument, R13 the stack pointer and R14 the
            /// return address. On the normal exit R3 to R7 and SP come back as they were at entry,
            /// while R0 is 0 and R1, R2 and the flags are left as the body set them.
            /// </summary>
            public static void FUN_0203A054(RecompContext ctx)
            {
                // Entry is noted before the resume check, so resumed entries are recorded too.
                Recomp.NoteEntry(0x0203A054u);
                // The caller's return address with the Thumb bit cleared; the exit compares the
                // popped LR against it to tell a plain return from a jump elsewhere.
                uint gameReturn = ctx.R14 & ~1u;
                // Each address tested is the one passed to PushActiveCall at a call below, and its
                // label is the point right after that call. The first address TakePendingResume
                // accepts wins; if none matches, execution falls through to the normal prologue.
                // 0x0203A0CE is both the L13 call site and the exit label L14.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203A05Eu)) goto L0;
                    if (Recomp.TakePendingResume(0x0203A070u)) goto L1;
                    if (Recomp.TakePendingResume(0x0203A07Eu)) goto L2;
                    if (Recomp.TakePendingResume(0x0203A084u)) goto L3;
                    if (Recomp.TakePendingResume(0x0203A08Au)) goto L4;
                    if (Recomp.TakePendingResume(0x0203A08Eu)) goto L5;
                    if (Recomp.TakePendingResume(0x0203A094u)) goto L6;
                    if (Recomp.TakePendingResume(0x0203A096u)) goto L7;
                    if (Recomp.TakePendingResume(0x0203A09Eu)) goto L8;
                    if (Recomp.TakePendingResume(0x0203A0A8u)) goto L9;
                    if (Recomp.TakePendingResume(0x0203A0B2u)) goto L10;
                    if (Recomp.TakePendingResume(0x0203A0BCu)) goto L11;
                    if (Recomp.TakePendingResume(0x0203A0C8u)) goto L12;
                    if (Recomp.TakePendingResume(0x0203A0CAu)) goto L13;
                    if (Recomp.TakePendingResume(0x0203A0CEu)) goto L14;
                }
                // The entry block's fetch is charged before the event check, so an event that is
                // already due is handled before any register is saved.
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A040, 5, true);
                Recomp.NoteBlock(ctx, 0x0203A054u);
                // This is the only NextEvent check in this method; later blocks add cycles without
                // testing it.
                if (Ntr.Scheduler.Cycles >= Ntr.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203A054u);
                {
                    // Pushes six words below the entry SP: R3 at SP-24 up to LR at SP-4, the order
                    // the exit pops them in. For example, an SP of 0x1000 gives slots 0x0FE8 to
                    // 0x0FFC.
                    uint sp_18 = ctx.R13;
                    uint addr_0FE8 = sp_18 - 24u;
                    Ntr.Memory.Write32(addr_0FE8, ctx.R3);
                    Ntr.Memory.Write32(addr_0FE8 + 4u, ctx.R4);
                    Ntr.Memory.Write32(addr_0FE8 + 8u, ctx.R5);
                    Ntr.Memory.Write32(addr_0FE8 + 12u, ctx.R6);
                    Ntr.Memory.Write32(addr_0FE8 + 16u, ctx.R7);
                    Ntr.Memory.Write32(addr_0FE8 + 20u, ctx.R14);
                    // The six stores are sequential, so the amount from SequentialSaving is taken
                    // back off the cycles already charged.
                    Ntr.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0FE8, 6, true);
                    // SP moves down only after all six stores, which used the saved entry value
                    // sp_18.
                    ctx.R13 = sp_18 - 24u;
                }
                // Stack frame: 16 bytes
                ctx.R13 = ctx.R13 - 16u;
                {
                    // Copies the argument into R4 with flags as for an add of zero: N and Z follow
                    // the value, while C and V always end false. R4 is how the argument is carried
                    // past the call below.
                    uint old_0FF1 = ctx.R0;
                    uint val_0FF1 = 0u;
                    uint result_0FF1 = old_0FF1 + val_0FF1;
                    ctx.N = (int)result_0FF1 < 0;
                    ctx.Z = result_0FF1 == 0u;
                    ctx.C = result_0FF1 < old_0FF1;
                    ctx.V = (((old_0FF1 ^ result_0FF1) & (val_0FF1 ^ result_0FF1)) & 0x80000000u) != 0u;
                    ctx.R4 = result_0FF1;
                }
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                // LR gets the return site with bit 0 set, marking a Thumb return; the same address
                // without that bit is pushed as the active call and later tested by TryResumeAt.
                ctx.R14 = 0x0203A05Fu;
                Recomp.PushActiveCall(0x0203A05Eu);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // While the callee is unwinding, this method continues at L0 only if TryResumeAt
                // claims this call site; otherwise it returns at once, leaving the frame and saved
                // registers on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A05Eu)) return;
            L0:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A040, 1, true) + CPUTiming.FetchCycles(0x0203A060, 8, true);
                // R7 holds the frame base for the rest of the routine, and every later lookup
                // passes it again as R0.
                ctx.R7 = ctx.R13;
                // After these stores, frame words +0 and +8 hold the R0 left by FUN_020A532C, and
                // +4 and +12 hold the incoming argument from R4.
                Ntr.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Ntr.Memory.Write32(ctx.R13, ctx.R0);
                {
                    uint old_1033 = ctx.R7;
                    uint val_1033 = 0u;
                    uint result_1033 = old_1033 + val_1033;
                    ctx.C = result_1033 < old_1033;
                    ctx.V = (((old_1033 ^ result_1033) & (val_1033 ^ result_1033)) & 0x80000000u) != 0u;
                    ctx.R0 = result_1033;
                }
                {
                    uint result_103D = 0u;
                    ctx.N = (int)result_103D < 0;
                    ctx.Z = result_103D == 0u;
                    ctx.R1 = result_103D;
                }
                Ntr.Memory.Write32(ctx.R13 + 12u, ctx.R4);
                Ntr.Memory.Write32(ctx.R13 + 4u, ctx.R4);
                // Called with R0 = frame base and R1 = 0; the R0 it leaves is the selector tested
                // next.
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x0203A071u;
                Recomp.PushActiveCall(0x0203A070u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A070u)) return;
            L1:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A060, 2, true);
                {
                    // Selector dispatch: 0 goes to L2, 1 to L7, 2 to L13, and anything else, such
                    // as 3 or 0xFFFFFFFF, goes to L14 with no further call.
                    uint val1_1061 = ctx.R0;
                    uint val2_1061 = 0u;
                    uint result_1061 = val1_1061 - val2_1061;
                    ctx.Z = result_1061 == 0u;
                    ctx.C = val1_1061 >= val2_1061;
                    ctx.V = (((val1_1061 ^ val2_1061) & (val1_1061 ^ result_1061)) & 0x80000000u) != 0u;
                }
                if (ctx.Z)
                {
                    Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A07E, true);
                    goto L2;
                }
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A060, 2, true);
                {
                    // Only Z is updated for this compare. N, C and V keep their values from the
                    // compare with 0, and the compare with 2 rewrites all four before any use.
                    uint val1_106F = ctx.R0;
                    uint val2_106F = 1u;
                    uint result_106F = val1_106F - val2_106F;
                    ctx.Z = result_106F == 0u;
                }
                if (ctx.Z)
                {
                    Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A096, true);
                    goto L7;
                }
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A060, 2, true);
                {
                    uint val1_107D = ctx.R0;
                    uint val2_107D = 2u;
                    uint result_107D = val1_107D - val2_107D;
                    ctx.N = (int)result_107D < 0;
                    ctx.Z = result_107D == 0u;
                    ctx.C = val1_107D >= val2_107D;
                    ctx.V = (((val1_107D ^ val2_107D) & (val1_107D ^ result_107D)) & 0x80000000u) != 0u;
                }
                if (ctx.Z)
                {
                    Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A0CA, true);
                    goto L13;
                }
                // Charges the fallthrough fetch of the last compare before jumping to the shared
                // exit.
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A060, 1, true);
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A0CE, true);
                goto L14;
            L2:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A060, 1, true) + CPUTiming.FetchCycles(0x0203A080, 2, true);
                {
                    // Selector 0 path: four calls in a fixed order, with R0 = 1 for FUN_02062280,
                    // R0 = 2 and then R0 = 1 for FUN_0205E780, and no argument set for
                    // FUN_02074A08. None of their results are read.
                    uint result_1085 = 1u;
                    ctx.N = (int)result_1085 < 0;
                    ctx.Z = result_1085 == 0u;
                    ctx.R0 = result_1085;
                }
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x02062280, true);
                ctx.R14 = 0x0203A085u;
                Recomp.PushActiveCall(0x0203A084u);
                Funcs.FUN_02062280(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A084u)) return;
            L3:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A080, 3, true);
                {
                    uint result_108D = 2u;
                    ctx.N = (int)result_108D < 0;
                    ctx.Z = result_108D == 0u;
                    ctx.R0 = result_108D;
                }
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
                ctx.R14 = 0x0203A08Bu;
                Recomp.PushActiveCall(0x0203A08Au);
                Funcs.FUN_0205E780(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A08Au)) return;
            L4:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A080, 2, true);
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x02074A08, true);
                ctx.R14 = 0x0203A08Fu;
                Recomp.PushActiveCall(0x0203A08Eu);
                Funcs.FUN_02074A08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A08Eu)) return;
            L5:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A080, 3, true);
                {
                    uint result_109B = 1u;
                    ctx.N = (int)result_109B < 0;
                    ctx.Z = result_109B == 0u;
                    ctx.R0 = result_109B;
                }
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
                ctx.R14 = 0x0203A095u;
                Recomp.PushActiveCall(0x0203A094u);
                Funcs.FUN_0205E780(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A094u)) return;
            L6:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A080, 1, true);
                // Joins the exit at L14 and skips the L13 call that sits in between.
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A0CE, true);
                goto L14;
            L7:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A080, 4, true);
                // Selector 1 path: R0 = frame base and R1 = 1. The add of zero leaves C and V
                // false, and N and Z are then set from the constant moved into R1.
                uint old_10A8 = ctx.R7;
                uint val_10A8 = 0u;
                uint result_10A8 = old_10A8 + val_10A8;
                ctx.C = result_10A8 < old_10A8;
                ctx.V = (((old_10A8 ^ result_10A8) & (val_10A8 ^ result_10A8)) & 0x80000000u) != 0u;
                ctx.R0 = result_10A8;
                {
                    uint result_10B2 = 1u;
                    ctx.N = (int)result_10B2 < 0;
                    ctx.Z = result_10B2 == 0u;
                    ctx.R1 = result_10B2;
                }
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
                ctx.R14 = 0x0203A09Fu;
                Recomp.PushActiveCall(0x0203A09Eu);
                Funcs.FUN_02032CE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A09Eu)) return;
            L8:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A080, 1, true) + CPUTiming.FetchCycles(0x0203A0A0, 4, true);
                // R5 keeps the first lookup's result, and R0 is reloaded with the frame base for
                // the next lookup with R1 = 2.
                ctx.R5 = ctx.R0;
                uint old_10BC = ctx.R7;
                uint val_10BC = 0u;
                uint result_10BC = old_10BC + val_10BC;
                ctx.C = result_10BC < old_10BC;
                ctx.V = (((old_10BC ^ result_10BC) & (val_10BC ^ result_10BC)) & 0x80000000u) != 0u;
                ctx.R0 = result_10BC;
                {
                    uint result_10C6 = 2u;
                    ctx.N = (int)result_10C6 < 0;
                    ctx.Z = result_10C6 == 0u;
                    ctx.R1 = result_10C6;
                }
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x0203A0A9u;
                Recomp.PushActiveCall(0x0203A0A8u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A0A8u)) return;
            L9:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A0A0, 5, true);
                // R4 takes the second result, replacing the incoming argument, which now remains
                // only in frame words +4 and +12.
                ctx.R4 = ctx.R0;
                uint old_10D0 = ctx.R7;
                uint val_10D0 = 0u;
                uint result_10D0 = old_10D0 + val_10D0;
                ctx.C = result_10D0 < old_10D0;
                ctx.V = (((old_10D0 ^ result_10D0) & (val_10D0 ^ result_10D0)) & 0x80000000u) != 0u;
                ctx.R0 = result_10D0;
                {
                    uint result_10DA = 3u;
                    ctx.N = (int)result_10DA < 0;
                    ctx.Z = result_10DA == 0u;
                    ctx.R1 = result_10DA;
                }
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x0203A0B3u;
                Recomp.PushActiveCall(0x0203A0B2u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A0B2u)) return;
            L10:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A0A0, 5, true);
                // R6 takes the third result; the fourth lookup uses R1 = 4.
                ctx.R6 = ctx.R0;
                uint old_10E4 = ctx.R7;
                uint val_10E4 = 0u;
                uint result_10E4 = old_10E4 + val_10E4;
                ctx.C = result_10E4 < old_10E4;
                ctx.V = (((old_10E4 ^ result_10E4) & (val_10E4 ^ result_10E4)) & 0x80000000u) != 0u;
                ctx.R0 = result_10E4;
                {
                    uint result_10EE = 4u;
                    ctx.N = (int)result_10EE < 0;
                    ctx.Z = result_10EE == 0u;
                    ctx.R1 = result_10EE;
                }
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x0203A0BDu;
                Recomp.PushActiveCall(0x0203A0BCu);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A0BCu)) return;
            L11:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A0A0, 2, true) + CPUTiming.FetchCycles(0x0203A0C0, 4, true);
                // Arranges the four lookup results as arguments: R0 = result for 1, R1 = for 2, R2
                // = for 3, R3 = for 4. Only the move into R2 sets all four flags, from the third
                // result.
                ctx.R3 = ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                {
                    uint old_10F8 = ctx.R6;
                    uint val_10F8 = 0u;
                    uint result_10F8 = old_10F8 + val_10F8;
                    ctx.N = (int)result_10F8 < 0;
                    ctx.Z = result_10F8 == 0u;
                    ctx.C = result_10F8 < old_10F8;
                    ctx.V = (((old_10F8 ^ result_10F8) & (val_10F8 ^ result_10F8)) & 0x80000000u) != 0u;
                    ctx.R2 = result_10F8;
                }
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D698, true);
                ctx.R14 = 0x0203A0C9u;
                Recomp.PushActiveCall(0x0203A0C8u);
                Funcs.FUN_0205D698(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A0C8u)) return;
            L12:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A0C0, 1, true);
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A0CE, true);
                goto L14;
            L13:
                Ntr.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A0C0, 2, true);
                // Selector 2 path: R0 still holds 2 from the selector, and R1 is whatever
                // FUN_02032D04 left in it. The return site shares its address with L14, so a
                // resume at 0x0203A0CE lands directly at the exit.
                Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E874, true);
                ctx.R14 = 0x0203A0CFu;
                Recomp.PushActiveCall(0x0203A0CEu);
                Funcs.FUN_0205E874(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A0CEu)) return;
            L14:
                Ntr.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203A0C0, 3, true);
                {
                    // Every path returns 0 in R0, whatever the calls produced.
                    uint result_110D = 0u;
                    ctx.N = (int)result_110D < 0;
                    ctx.Z = result_110D == 0u;
                    ctx.R0 = result_110D;
                }
                // Stack teardown: 16 bytes
                ctx.R13 = ctx.R13 + 16u;
                // Releases the 16-byte frame, then pops the six words pushed at entry: R3 to R7
                // from the first five, and the sixth as the return target.
                ctx.R3 = ctx.R13;
                {
                    uint addr_1115 = ctx.R3;
                    ctx.R3 = Ntr.Memory.Read32(addr_1115);
                    ctx.R4 = Ntr.Memory.Read32(addr_1115 + 4u);
                    ctx.R5 = Ntr.Memory.Read32(addr_1115 + 8u);
                    ctx.R6 = Ntr.Memory.Read32(addr_1115 + 12u);
                    ctx.R7 = Ntr.Memory.Read32(addr_1115 + 16u);
                    // The saved LR goes to pop_value rather than a register, because its value
                    // decides where control goes next.
                    uint pop_value_1115 = Ntr.Memory.Read32(addr_1115 + 20u);
                    // The six loads are sequential, so their saving is subtracted just like the
                    // push's.
                    Ntr.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1115, 6, false);
                    ctx.R13 = addr_1115 + 24u;
                    // Bit 0 of the popped value selects Thumb or ARM timing for the jump.
                    Ntr.Scheduler.Cycles += CPUTiming.JumpCycles(pop_value_1115, (pop_value_1115 & 1u) != 0u);
                    // A popped address that differs from gameReturn is followed rather than
                    // returned to. The four labels in the switch are entered directly and run on
                    // to the exit again.
                    if ((pop_value_1115 & ~1u) != gameReturn)
                    {
                        switch (pop_value_1115 & ~1u)
                        {
                            case 0x0203A07E: goto L2;
                            case 0x0203A096: goto L7;
                            case 0x0203A0CA: goto L13;
                            case 0x0203A0CE: goto L14;
                            default:
                                // Any other address inside this routine is an error. The unsigned
                                // subtraction wraps addresses below 0x0203A056 to large values, so
                                // only 0x0203A056 to 0x0203A0D3 throw; for example, 0x0203A060
                                // gives 0xA, which is under 0x7E, and throws, while 0x0203A050
                                // wraps and does not.
                                if (((pop_value_1115 & ~1u) - 0x0203A056u) < 0x7Eu) throw Recomp.JumpError(nameof(FUN_0203A054), 0x0203A0D2, pop_value_1115);
                                // An address outside the routine runs through IndirectJump, then
                                // TailJump continues from the LR read before that jump and passes
                                // gameReturn along.
                                uint pop_target_1115 = ctx.R14;
                                Recomp.IndirectJump(ctx, pop_value_1115);
                                Recomp.TailJump(ctx, pop_target_1115, gameReturn);
                                break;
                        }
                    }
                    // CPSR bit 5 is the ARM Thumb state bit. It is set from bit 0 of the return
                    // address.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop_value_1115 & 1u) << 5), 0xFFu);
                }
                // Returns with R0 = 0, SP back at its entry value, and the Thumb bit taken from
                // the popped address.
                return;
                // Function end
            }
        }
    }
}
