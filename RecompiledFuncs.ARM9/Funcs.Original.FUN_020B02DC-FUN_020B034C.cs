/*
 * Emulates three ARM9 Thumb routines by driving a RecompContext. Each method charges cycle costs
 * to Scheduler, pushes registers onto the emulated stack at R13, calls other routines with the
 * return address in R14, then pops its frame and continues at the popped address. FUN_020B034C
 * keeps its R0 argument in R4 and passes it to three routines in turn, handing over the addresses
 * FUN_020B0324 and FUN_020B02DC give to Recomp.NoteEntry, plus 1, in R1. The other two methods
 * each call FUN_020A624C and, when it returns nonzero, call that value indirectly as a routine
 * address. Every call site doubles as a resume point: a pending resume jumps straight to the
 * matching label, and an unwind that cannot resume at a call site makes the method return at once.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the incoming R0 in R5 across its calls and calls FUN_020A624C, whose result is
        /// kept in R4. A zero result goes straight to the exit. Otherwise it calls FUN_020A532C
        /// with R0 = R5. If that returns at least 1, it calls FUN_020A5134 with R0 = R5, R1 = 2 and
        /// R2 = R13. Then it calls the R4 address indirectly and finally FUN_020B0050 with R0 = R5.
        /// R0 is 0 on every normal return.
        /// </summary>
        public static void FUN_020B02DC(RecompContext ctx)
        {
            Recomp.NoteEntry(34276060u);
            // Caller's return address with the Thumb bit cleared; the exit compares the popped
            // return address against it to tell a plain return from a jump elsewhere.
            uint original = ctx.R14 & ~(uint)1;
            // Each TakePendingResume tests one return address inside this method and, on a match,
            // jumps past the prologue to the code after that call, so the frame already on the
            // emulated stack is reused rather than pushed again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34276068u))
                {
                    goto resume_L0;
                }
                if (Recomp.TakePendingResume(34276082u))
                {
                    goto resume_L1;
                }
                if (Recomp.TakePendingResume(34276096u))
                {
                    goto resume_L2;
                }
                if (Recomp.TakePendingResume(34276108u))
                {
                    goto L_6100003;
                }
                if (Recomp.TakePendingResume(34276112u))
                {
                    goto L_6100004;
                }
                if (Recomp.TakePendingResume(34276114u))
                {
                    goto resume_L5;
                }
                if (Recomp.TakePendingResume(34276120u))
                {
                    goto L_6100008;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276032u, 2, true) + CPUTiming.FetchCycles(34276064u, 2, true);
            Recomp.NoteBlock(ctx, 34276060u);
            // Runs due scheduler events once the cycle count reaches the next event time, before
            // any of this routine's memory writes.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34276060u);
            }
            // Pushes R3, R4, R5 and R14 in ascending address order below R13, as a Thumb PUSH
            // does; SequentialSaving credits back cycles for the four sequential stores.
            uint r13 = ctx.R13;
            uint num = r13 - 16u;
            Memory.Write32(num, ctx.R3);
            Memory.Write32(num + 4u, ctx.R4);
            Memory.Write32(num + 8u, ctx.R5);
            Memory.Write32(num + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num, 4, true);
            ctx.R13 = r13 - 16u;
            uint num2 = ctx.R0;
            uint num3 = 0u;
            // Adding zero copies R0 into R5 while setting N and Z from the value and always
            // clearing C and V, as a flag-setting move does.
            uint num4 = num2 + num3;
            ctx.N = (int)num4 < 0;
            ctx.Z = num4 == 0;
            ctx.C = num4 < num2;
            ctx.V = (int)((num2 ^ num4) & (num3 ^ num4)) < 0;
            ctx.R5 = num4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34234956u, true);
            // 34276069 is the resume address 34276068 with bit 0 set, so a return through it stays
            // in Thumb state.
            ctx.R14 = 34276069u;
            Recomp.PushActiveCall(34276068u);
            FUN_020A624C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is running and this call site cannot take it over, return without
            // running the rest so the unwind carries on outward.
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276068u) == false)
            {
                return;
            }
        resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276064u, 2, true);
            uint num5 = ctx.R0;
            uint num6 = 0u;
            uint num7 = num5 + num6;
            ctx.Z = num7 == 0;
            ctx.C = num7 < num5;
            ctx.V = (int)((num5 ^ num7) & (num6 ^ num7)) < 0;
            ctx.R4 = num7;
            // A zero routine address skips every remaining call and goes straight to the exit,
            // which returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276120u, true);
                goto L_6100008;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276064u, 5, true);
            ctx.R0 = 0u;
            // Zeroes the stack word at R13, the slot holding the saved R3. Its address is later
            // passed to FUN_020A5134 and it is read back afterwards. The exit restores R3 from
            // this slot, so the caller gets that word in R3 rather than its own R3.
            Memory.Write32(ctx.R13, ctx.R0);
            uint num8 = ctx.R5;
            uint num9 = 0u;
            uint num10 = num8 + num9;
            ctx.N = (int)num10 < 0;
            ctx.Z = num10 == 0;
            ctx.C = num10 < num8;
            ctx.V = (int)((num8 ^ num10) & (num9 ^ num10)) < 0;
            ctx.R0 = num10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 34276083u;
            Recomp.PushActiveCall(34276082u);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276082u) == false)
            {
                return;
            }
        resume_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276064u, 2, true);
            uint num11 = ctx.R0;
            uint num12 = 1u;
            uint num13 = num11 - num12;
            ctx.N = (int)num13 < 0;
            ctx.C = num11 >= num12;
            ctx.V = (int)((num11 ^ num12) & (num11 ^ num13)) < 0;
            // Signed compare with 1, where N != V means R0 < 1. E.g. R0 = 0 gives 0xFFFFFFFF with
            // N set and V clear, so it branches to the exit; R0 = 1 gives 0 and carries on.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276120u, true);
                goto L_6100008;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276064u, 5, true);
            uint num14 = ctx.R5;
            uint num15 = 0u;
            uint num16 = num14 + num15;
            ctx.C = num16 < num14;
            ctx.V = (int)((num14 ^ num16) & (num15 ^ num16)) < 0;
            ctx.R0 = num16;
            uint num17 = 2u;
            ctx.N = (int)num17 < 0;
            ctx.Z = num17 == 0u;
            ctx.R1 = num17;
            // R2 is the address of the stack word zeroed before the FUN_020A532C call.
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230580u, true);
            ctx.R14 = 34276097u;
            Recomp.PushActiveCall(34276096u);
            FUN_020A5134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276096u) == false)
            {
                return;
            }
        resume_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276096u, 2, true);
            uint num18 = ctx.R0;
            uint num19 = 0u;
            uint num20 = num18 - num19;
            ctx.N = (int)num20 < 0;
            ctx.V = (int)((num18 ^ num19) & (num18 ^ num20)) < 0;
            // Subtracting zero never overflows, so V is always clear and this branch is taken
            // exactly when R0 has bit 31 set.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276108u, true);
                goto L_6100003;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276096u, 4, true);
            uint num21 = ctx.R5;
            uint num22 = 0u;
            uint num23 = num21 + num22;
            ctx.N = (int)num23 < 0;
            ctx.Z = num23 == 0;
            ctx.C = num23 < num21;
            ctx.V = (int)((num21 ^ num23) & (num22 ^ num23)) < 0;
            ctx.R0 = num23;
            // Non-negative result: R1 takes the constant 34645700 and R2 the stack word, and the
            // code jumps to the indirect call with R0 = R5.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276124u);
            ctx.R1 = 34645700u;
            ctx.R2 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(34276112u, true);
            goto L_6100004;
        // Negative result: R1 takes a different constant and R0 = R5, while R2 stays as
        // FUN_020A5134 left it.
        L_6100003:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276096u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276128u);
            ctx.R1 = 34645728u;
            uint num24 = ctx.R5;
            uint num25 = 0u;
            uint num26 = num24 + num25;
            ctx.N = (int)num26 < 0;
            ctx.Z = num26 == 0;
            ctx.C = num26 < num24;
            ctx.V = (int)((num24 ^ num26) & (num25 ^ num26)) < 0;
            ctx.R0 = num26;
        L_6100004:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276096u, 1, true);
            // Calls the address FUN_020A624C returned through Recomp.LookupFunc; bit 0 of that
            // address tells JumpCycles whether the target is Thumb. Unlike the direct calls, no
            // active-call entry is pushed.
            uint num27 = ctx.R4;
            ctx.R14 = 34276115u;
            Scheduler.Cycles += CPUTiming.JumpCycles(num27, (num27 & 1) != 0);
            ctx.R14 = 34276115u;
            Recomp.LookupFunc(num27)(ctx);
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276114u) == false)
            {
                return;
            }
        resume_L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276096u, 3, true);
            uint num28 = ctx.R5;
            uint num29 = 0u;
            uint num30 = num28 + num29;
            ctx.N = (int)num30 < 0;
            ctx.Z = num30 == 0;
            ctx.C = num30 < num28;
            ctx.V = (int)((num28 ^ num30) & (num29 ^ num30)) < 0;
            ctx.R0 = num30;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275408u, true);
            ctx.R14 = 34276121u;
            Recomp.PushActiveCall(34276120u);
            FUN_020B0050(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276120u) == false)
            {
                return;
            }
        L_6100008:
            uint num33;
            // Sets R0 = 0, pops R3-R5 and the return address, and restores R13. A popped address
            // that is not the caller's is handled case by case. Labels in this method jump back
            // into the body, and 34276120 runs this exit again. Other addresses in
            // 34276062..34276131 throw a JumpError, and anything else is followed through
            // IndirectJump and TailJump.
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276096u, 2, true);
                uint num31 = 0u;
                ctx.N = (int)num31 < 0;
                ctx.Z = num31 == 0;
                ctx.R0 = num31;
                uint r16 = ctx.R13;
                uint num32 = r16;
                ctx.R3 = Memory.Read32(num32);
                ctx.R4 = Memory.Read32(num32 + 4);
                ctx.R5 = Memory.Read32(num32 + 8);
                num33 = Memory.Read32(num32 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(num32, 4, false);
                ctx.R13 = r16 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(num33, (num33 & 1) != 0);
                if ((num33 & ~(uint)1) == original)
                {
                    break;
                }
                switch (num33 & ~(uint)1)
                {
                    case 34276108u:
                        goto L_6100003;
                    case 34276112u:
                        goto L_6100004;
                    case 34276114u:
                        goto resume_L5;
                    case 34276120u:
                        continue;
                }
                // Unsigned subtraction makes this a single range test: addresses below 34276062
                // wrap to large values and fail it. E.g. 34276100 gives 38 < 70 and throws.
                if ((num33 & ~(uint)1) - 34276062u < 70u)
                {
                    throw Recomp.JumpError("FUN_020B02DC", 34276122u, num33);
                }
                // R14 is read before IndirectJump so TailJump gets the link value from before that
                // jump together with the caller's return address.
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, num33);
                Recomp.TailJump(ctx, lr, original);
                break;
            }
            // Copy bit 0 of the return address into the CPSR T bit (bit 5) so the mode matches the
            // return address.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((num33 & 1u) << 5), 255);
        }

        /// <summary>
        /// Moves its R0, R1 and R2 arguments into R5, R4 and R7 and keeps R3 in the frame, then
        /// calls FUN_020A624C. A nonzero result is called indirectly with R0 = R5, R1 = a constant,
        /// R2 = R7 and R3 = the stored R3. Two stack arguments go with it: the caller's first stack
        /// word, then R4. R0 comes back as that call leaves it, or 0 when it is skipped.
        /// </summary>
        public static void FUN_020B0324(RecompContext ctx)
        {
            Recomp.NoteEntry(34276132u);
            uint original = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34276146u))
                {
                    goto resume_L0;
                }
                if (Recomp.TakePendingResume(34276166u))
                {
                    goto prologue_L1;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276128u, 7, true);
            Recomp.NoteBlock(ctx, 34276132u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34276132u);
            }
            // Pushes R1-R7 and R14, 32 bytes; the R1 and R2 slots at R13 and R13+4 are reused
            // below as outgoing stack arguments.
            uint r13 = ctx.R13;
            uint num = r13 - 32u;
            Memory.Write32(num, ctx.R1);
            Memory.Write32(num + 4u, ctx.R2);
            Memory.Write32(num + 8u, ctx.R3);
            Memory.Write32(num + 12u, ctx.R4);
            Memory.Write32(num + 16u, ctx.R5);
            Memory.Write32(num + 20u, ctx.R6);
            Memory.Write32(num + 24u, ctx.R7);
            Memory.Write32(num + 28u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num, 8, true);
            ctx.R13 = r13 - 32u;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            uint num2 = ctx.R2;
            uint num3 = 0u;
            uint num4 = num2 + num3;
            ctx.N = (int)num4 < 0;
            ctx.Z = num4 == 0;
            ctx.C = num4 < num2;
            ctx.V = (int)((num2 ^ num4) & (num3 ^ num4)) < 0;
            ctx.R7 = num4;
            // Writes R3 into its own saved slot at R13+8 so it can be reloaded after the
            // FUN_020A624C call.
            Memory.Write32(ctx.R13 + 8u, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(34234956u, true);
            ctx.R14 = 34276147u;
            Recomp.PushActiveCall(34276146u);
            FUN_020A624C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276146u) == false)
            {
                return;
            }
        resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276128u, 2, true);
            uint num5 = ctx.R0;
            uint num6 = 0u;
            uint num7 = num5 + num6;
            ctx.N = (int)num7 < 0;
            ctx.Z = num7 == 0;
            ctx.C = num7 < num5;
            ctx.V = (int)((num5 ^ num7) & (num6 ^ num7)) < 0;
            ctx.R6 = num7;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276166u, true);
                goto prologue_L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276128u, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34276160u, 3, true);
            // R13+32 lies just above this 32-byte frame, the first word the caller left on its
            // stack. It is copied to R13 as the first outgoing stack argument, and R4, the
            // incoming R1, goes to R13+4 as the second.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276168u);
            ctx.R1 = 34645761u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R3 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R5;
            uint num8 = ctx.R7;
            uint num9 = 0u;
            uint num10 = num8 + num9;
            ctx.N = (int)num10 < 0;
            ctx.Z = num10 == 0;
            ctx.C = num10 < num8;
            ctx.V = (int)((num8 ^ num10) & (num9 ^ num10)) < 0;
            ctx.R2 = num10;
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            uint num11 = ctx.R6;
            ctx.R14 = 34276167u;
            Scheduler.Cycles += CPUTiming.JumpCycles(num11, (num11 & 1) != 0);
            ctx.R14 = 34276167u;
            Recomp.LookupFunc(num11)(ctx);
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276166u) == false)
            {
                return;
            }
        prologue_L1:
            uint num13;
            // R1 and R2 are reloaded from the slots used for the stack arguments, so they return
            // holding those words rather than the caller's R1 and R2. A popped 34276166 runs this
            // exit again, one in 34276134..34276171 throws, and any other is followed through
            // IndirectJump.
            while (true)
            {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276160u, 1, true);
                    uint r16 = ctx.R13;
                    uint num12 = r16;
                    ctx.R1 = Memory.Read32(num12);
                    ctx.R2 = Memory.Read32(num12 + 4);
                    ctx.R3 = Memory.Read32(num12 + 8);
                    ctx.R4 = Memory.Read32(num12 + 12);
                    ctx.R5 = Memory.Read32(num12 + 16);
                    ctx.R6 = Memory.Read32(num12 + 20);
                    ctx.R7 = Memory.Read32(num12 + 24);
                    num13 = Memory.Read32(num12 + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(num12, 8, false);
                    ctx.R13 = r16 + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(num13, (num13 & 1) != 0);
                    if ((num13 & ~1u) != original)
                    {
                        if ((num13 & ~1u) == 34276166u)
                        {
                            continue;
                        }
                        // E.g. 34276150 gives 16 < 38 and throws, while 34276100 wraps to a huge
                        // value and is followed instead.
                        if ((num13 & ~1u) - 34276134u < 38u)
                        {
                            throw Recomp.JumpError("FUN_020B0324", 34276166u, num13);
                        }
                        uint lr = ctx.R14;
                        Recomp.IndirectJump(ctx, num13);
                        Recomp.TailJump(ctx, lr, original);
                    }
                    break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((num13 & 1u) << 5), 255);
        }

        /// <summary>
        /// Saves R4 and R14, keeps the R0 argument in R4 and passes it as R0 to FUN_020A5D44,
        /// FUN_020A4980 and FUN_020A430C in turn. R0 is returned as FUN_020A430C leaves it.
        /// </summary>
        public static void FUN_020B034C(RecompContext ctx)
        {
            Recomp.NoteEntry(34276172u);
            uint original = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34276182u))
                {
                    goto resume_L0;
                }
                if (Recomp.TakePendingResume(34276192u))
                {
                    goto resume_L1;
                }
                if (Recomp.TakePendingResume(34276198u))
                {
                    goto epilogue_L2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276160u, 5, true);
            Recomp.NoteBlock(ctx, 34276172u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34276172u);
            }
            uint r13 = ctx.R13;
            uint num = r13 - 8u;
            Memory.Write32(num, ctx.R4);
            Memory.Write32(num + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num, 2, true);
            ctx.R13 = r13 - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276200u);
            // 34276133 is the address FUN_020B0324 passes to Recomp.NoteEntry plus 1, so R1
            // carries that routine's entry with the Thumb bit set.
            ctx.R1 = 34276133u;
            uint num2 = ctx.R0;
            uint num3 = 0u;
            uint num4 = num2 + num3;
            ctx.N = (int)num4 < 0;
            ctx.Z = num4 == 0;
            ctx.C = num4 < num2;
            ctx.V = (int)((num2 ^ num4) & (num3 ^ num4)) < 0;
            ctx.R4 = num4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233668u, true);
            ctx.R14 = 34276183u;
            Recomp.PushActiveCall(34276182u);
            FUN_020A5D44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276182u) == false)
            {
                return;
            }
        resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276160u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276204u);
            // Likewise 34276061 is the address FUN_020B02DC notes on entry with bit 0 set; R2 = 0
            // is the third argument to FUN_020A4980.
            ctx.R1 = 34276061u;
            uint num5 = ctx.R4;
            uint num6 = 0u;
            uint num7 = num5 + num6;
            ctx.C = num7 < num5;
            ctx.V = (int)((num5 ^ num7) & (num6 ^ num7)) < 0;
            ctx.R0 = num7;
            uint num8 = 0u;
            ctx.N = (int)num8 < 0;
            ctx.Z = num8 == 0u;
            ctx.R2 = num8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34228608u, true);
            ctx.R14 = 34276193u;
            Recomp.PushActiveCall(34276192u);
            FUN_020A4980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276192u) == false)
            {
                return;
            }
        resume_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276192u, 3, true);
            uint num9 = ctx.R4;
            uint num10 = 0u;
            uint num11 = num9 + num10;
            ctx.N = (int)num11 < 0;
            ctx.Z = num11 == 0;
            ctx.C = num11 < num9;
            ctx.V = (int)((num9 ^ num11) & (num10 ^ num11)) < 0;
            ctx.R0 = num11;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226956u, true);
            ctx.R14 = 34276199u;
            Recomp.PushActiveCall(34276198u);
            FUN_020A430C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && Recomp.TryResumeAt(34276198u) == false)
            {
                return;
            }
        // Pops R4 and the return address. This method has no label to re-enter, so any popped
        // address in 34276174..34276207 throws, and one outside that range is followed.
        epilogue_L2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276192u, 1, true);
            uint r16 = ctx.R13;
            uint num12 = r16;
            ctx.R4 = Memory.Read32(num12);
            uint num13 = Memory.Read32(num12 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num12, 2, false);
            ctx.R13 = r16 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(num13, (num13 & 1) != 0);
            if ((num13 & ~1u) != original)
            {
                if ((num13 & ~1u) - 34276174u < 34u)
                {
                    throw Recomp.JumpError("FUN_020B034C", 34276198u, num13);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, num13);
                Recomp.TailJump(ctx, lr, original);
            }
            // A return address with bit 0 clear leaves the T bit cleared, switching to ARM state;
            // with bit 0 set it stays Thumb.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((num13 & 1u) << 5), 255);
        }
    }
}
