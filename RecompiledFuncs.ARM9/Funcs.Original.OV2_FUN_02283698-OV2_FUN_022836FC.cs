/*
 * Six Thumb routines run as C# against one shared RecompContext. Each charges its instruction
 * fetches and memory accesses to the global Cycles counter and calls HandleEvents once Cycles
 * reaches NextEvent. Four of them have the same shape: push r4 and lr on the emulated stack, keep
 * r0 in r4, call FUN_0205799C, then return the saved r0. OV2_FUN_022836B0 first writes a constant
 * into the first word of the object at r0, then passes each nonzero word of twenty slots at
 * offsets 40 to 116 to OV2_FUN_02283470 and zeroes it. OV2_FUN_022836FC calls FUN_02023118 on
 * three addresses inside the object before the same final call. Every call registers a resume
 * address, so an unwinding pass can re-enter a routine just after the call it left from.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object address in r0, passes it to FUN_0205799C and returns the same address in
        /// r0; r4 is preserved across the routine through the stack.
        /// </summary>
        public static void OV2_FUN_02283698(RecompContext ctx)
        {
            NoteEntry(0x2283698);
            // Caller's return address with the Thumb bit cleared. The address popped at the end is
            // compared against it to tell a plain return from a redirected one.
            uint temp_lr = ctx.R14 & ~1U;
            // When a resume is pending at 0x22836a0, the address just after the call, the prologue
            // and the call are skipped and execution continues with the code after the call.
            if (!HasPendingResume || !TakePendingResume(0x22836a0))
            {
                // The four instructions from 0x2283698 up to the call are charged against the
                // fetch block starting at 0x2283680.
                Cycles += CPUTiming.FetchCycles(0x2283680, 4, true);
                NoteBlock(ctx, 0x2283698);
                // Pending scheduler events are handled before this block's effects, once the cycle
                // count has reached the next event.
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x2283698);
                }
                {
                    // push {r4, lr}: r4 goes to sp-8 and lr to sp-4, and sp is lowered by 8 only
                    // after both writes.
                    uint temp_sp = ctx.R13;
                    uint temp_r5_5 = temp_sp - 8;
                    Write32(temp_r5_5, ctx.R4);
                    Write32(temp_r5_5 + 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(temp_r5_5, 2, true);
                    ctx.R13 = temp_sp - 8;
                }
                {
                    // r4 = r0 + 0 with flags. The value is unchanged and N and Z follow it. C and
                    // V are always cleared, because r0 < r0 is false and r0 ^ r0 is zero; for
                    // example, r0 = 0x80000000 gives N = 1, Z = 0.
                    uint temp_r0 = ctx.R0;
                    uint temp_r3_20 = 0;
                    uint temp_lr_1 = temp_r0 + temp_r3_20;
                    ctx.N = (int)temp_lr_1 < 0;
                    ctx.Z = temp_lr_1 == 0;
                    ctx.C = temp_lr_1 < temp_r0;
                    ctx.V = (int)((temp_r0 ^ temp_lr_1) & (temp_r3_20 ^ temp_lr_1)) < 0;
                    ctx.R4 = temp_lr_1;
                }
                Cycles += CPUTiming.JumpCycles(0x205799c, true);
                // The return address 0x22836a0 with bit 0 set, so the callee comes back in Thumb
                // state.
                ctx.R14 = 0x22836a1;
                // The resume address is on the active-call stack while FUN_0205799C runs and is
                // popped once it returns.
                PushActiveCall(0x22836a0);
                RecompiledFuncs.ARM9.Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                // If the callee returned because of an unwind and this frame is not the resume
                // target, the routine leaves at once; otherwise it falls through to the code after
                // the call.
                if (IsUnwinding && !TryResumeAt(0x22836a0))
                {
                    return;
                }
            }
            // Post-call block at 0x22836a0, which lies in the next fetch block.
            Cycles += 1 + CPUTiming.FetchCycles(0x22836a0, 2, true);
            {
                // r0 = r4 + 0, so the address that came in is returned, with flags set as in the
                // earlier copy.
                uint temp_r4_3 = ctx.R4;
                uint temp_r3_21 = 0;
                uint temp_lr_2 = temp_r4_3 + temp_r3_21;
                ctx.N = (int)temp_lr_2 < 0;
                ctx.Z = temp_lr_2 == 0;
                ctx.C = temp_lr_2 < temp_r4_3;
                ctx.V = (int)((temp_r4_3 ^ temp_lr_2) & (temp_r3_21 ^ temp_lr_2)) < 0;
                ctx.R0 = temp_lr_2;
            }
            {
                // pop {r4, pc}: r4 and the return address are read from sp and sp+4, then sp rises
                // by 8, undoing the push.
                uint temp_sp_1 = ctx.R13;
                uint temp_r5_6 = temp_sp_1;
                ctx.R4 = Read32(temp_r5_6);
                uint temp_lr_3 = Read32(temp_r5_6 + 4);
                Cycles -= CPUTiming.SequentialSaving(temp_r5_6, 2, false);
                ctx.R13 = temp_sp_1 + 8;
                Cycles += CPUTiming.JumpCycles(temp_lr_3, (temp_lr_3 & 1) != 0);
                // A popped address equal to the entry lr, ignoring bit 0, is a plain return.
                // Anything else means the saved slot was changed, and the target has to be
                // dispatched.
                if ((temp_lr_3 & ~1U) != temp_lr)
                {
                    // Unsigned subtraction maps targets 0x228369a through 0x22836a3 to 0..9 and
                    // wraps lower addresses to large values. So only targets inside this routine
                    // after its entry raise JumpError, which reports the pop at 0x22836a2.
                    if ((temp_lr_3 & ~1U) - 0x228369a < 10)
                    {
                        throw JumpError("OV2_FUN_02283698", 0x22836a2, temp_lr_3);
                    }
                    {
                        // Any other target runs through IndirectJump; TailJump then gets the lr
                        // present after that jump and the original caller's address.
                        uint temp_lr_4 = ctx.R14;
                        IndirectJump(ctx, temp_lr_3);
                        TailJump(ctx, temp_lr_4, temp_lr);
                    }
                }
                // Bit 5 (0x20) of CPSR is replaced by bit 0 of the return address, which switches
                // between ARM and Thumb state for the code that follows.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((temp_lr_3 & 1) << 5), 0xff);
            }
        }
        /// <summary>
        /// Same shape as OV2_FUN_02283698, entered at 0x22836a4: the object in r0 goes to
        /// FUN_0205799C and comes back in r0, with its resume point at 0x22836ac.
        /// </summary>
        public static void OV2_FUN_022836A4(RecompContext ctx)
        {
            NoteEntry(0x22836a4);
            uint temp_lr = ctx.R14 & ~1U;
            if (!HasPendingResume || !TakePendingResume(0x22836ac))
            {
                // 0x22836a4 lies inside the fetch block at 0x22836a0, so both the entry and the
                // post-call instructions are charged there.
                Cycles += CPUTiming.FetchCycles(0x22836a0, 4, true);
                NoteBlock(ctx, 0x22836a4);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x22836a4);
                }
                {
                    uint temp_sp = ctx.R13;
                    uint temp_r5_5 = temp_sp - 8;
                    Write32(temp_r5_5, ctx.R4);
                    Write32(temp_r5_5 + 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(temp_r5_5, 2, true);
                    ctx.R13 = temp_sp - 8;
                }
                {
                    uint temp_r0 = ctx.R0;
                    uint temp_r3_20 = 0;
                    uint temp_lr_1 = temp_r0 + temp_r3_20;
                    ctx.N = (int)temp_lr_1 < 0;
                    ctx.Z = temp_lr_1 == 0;
                    ctx.C = temp_lr_1 < temp_r0;
                    ctx.V = (int)((temp_r0 ^ temp_lr_1) & (temp_r3_20 ^ temp_lr_1)) < 0;
                    ctx.R4 = temp_lr_1;
                }
                Cycles += CPUTiming.JumpCycles(0x205799c, true);
                // Return address 0x22836ac with the Thumb bit set.
                ctx.R14 = 0x22836ad;
                PushActiveCall(0x22836ac);
                RecompiledFuncs.ARM9.Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x22836ac))
                {
                    return;
                }
            }
            Cycles += 1 + CPUTiming.FetchCycles(0x22836a0, 2, true);
            {
                uint temp_r4_3 = ctx.R4;
                uint temp_r3_21 = 0;
                // Adding zero clears C and V and leaves r0 equal to the saved r4.
                uint temp_lr_2 = temp_r4_3 + temp_r3_21;
                ctx.N = (int)temp_lr_2 < 0;
                ctx.Z = temp_lr_2 == 0;
                ctx.C = temp_lr_2 < temp_r4_3;
                ctx.V = (int)((temp_r4_3 ^ temp_lr_2) & (temp_r3_21 ^ temp_lr_2)) < 0;
                ctx.R0 = temp_lr_2;
            }
            {
                uint temp_sp_1 = ctx.R13;
                uint temp_r5_6 = temp_sp_1;
                ctx.R4 = Read32(temp_r5_6);
                uint temp_lr_3 = Read32(temp_r5_6 + 4);
                Cycles -= CPUTiming.SequentialSaving(temp_r5_6, 2, false);
                ctx.R13 = temp_sp_1 + 8;
                Cycles += CPUTiming.JumpCycles(temp_lr_3, (temp_lr_3 & 1) != 0);
                if ((temp_lr_3 & ~1U) != temp_lr)
                {
                    // Targets 0x22836a6 through 0x22836af, the body after the entry, raise
                    // JumpError; anything outside is dispatched.
                    if ((temp_lr_3 & ~1U) - 0x22836a6 < 10)
                    {
                        throw JumpError("OV2_FUN_022836A4", 0x22836ae, temp_lr_3);
                    }
                    {
                        uint temp_lr_4 = ctx.R14;
                        IndirectJump(ctx, temp_lr_3);
                        TailJump(ctx, temp_lr_4, temp_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((temp_lr_3 & 1) << 5), 0xff);
            }
        }
        /// <summary>
        /// Resets the object at r0: stores a constant in its first word, then passes each nonzero
        /// word of twenty slots at offsets 40 to 116 to OV2_FUN_02283470 and zeroes it. It then
        /// hands the object to FUN_0205799C and returns it in r0.
        /// </summary>
        public static void OV2_FUN_022836B0(RecompContext ctx)
        {
            NoteEntry(0x22836b0);
            uint temp_lr = ctx.R14 & ~1U;
            // Resume points are the loop head 0x22836bc, the return from OV2_FUN_02283470 at
            // 0x22836ca, the index step 0x22836cc and the return from FUN_0205799C at 0x22836d8.
            // Registers come from ctx, so the loop picks up where it was left.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x22836bc))
                {
                    goto L0;
                }
                if (TakePendingResume(0x22836ca))
                {
                    goto L1;
                }
                if (TakePendingResume(0x22836cc))
                {
                    goto L2;
                }
                if (TakePendingResume(0x22836d8))
                {
                    goto L3;
                }
            }
            Cycles += CPUTiming.FetchCycles(0x22836a0, 6, true);
            NoteBlock(ctx, 0x22836b0);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x22836b0);
            }
            {
                // push {r3-r7, lr}: six words from sp-24 upward, with lr in the top slot at sp-4.
                uint temp_sp = ctx.R13;
                uint temp_r5_3 = temp_sp - 0x18;
                Write32(temp_r5_3, ctx.R3);
                Write32(temp_r5_3 + 4, ctx.R4);
                Write32(temp_r5_3 + 8, ctx.R5);
                Write32(temp_r5_3 + 12, ctx.R6);
                Write32(temp_r5_3 + 16, ctx.R7);
                Write32(temp_r5_3 + 20, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(temp_r5_3, 6, true);
                ctx.R13 = temp_sp - 0x18;
            }
            // r5 keeps the object address for the whole routine.
            ctx.R5 = ctx.R0;
            // The constant 0x22839f4 is loaded from the literal at 0x22836dc, which is charged as
            // a word read, and is then written to offset 0 of the object.
            Cycles += CPUTiming.ReadWordCycles(0x22836dc);
            ctx.R0 = 0x22839f4;
            // r4 is the slot index, starting at 0, and r7 holds the zero written back into each
            // processed slot.
            ctx.R4 = 0;
            Write32(ctx.R5, ctx.R0);
            ctx.R7 = ctx.R4;
            L0:
            Cycles += CPUTiming.FetchCycles(0x22836a0, 2, true) + CPUTiming.FetchCycles(0x22836c0, 3, true);
            NoteBlock(ctx, 0x22836bc);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x22836bc);
            }
            // Slot i sits at r5 + 40 + 4*i; with i = 3 the word is read from r5 + 52. r6 keeps r5
            // + 4*i so the later store hits the same slot.
            ctx.R0 = ctx.R4 << 2;
            ctx.R6 = ctx.R5 + ctx.R0;
            ctx.R0 = Word(ctx.R6 + 40);
            {
                uint temp_r0_1 = ctx.R0;
                uint temp_r3_22 = 0;
                // cmp r0, #0: C is always set and V always clear, so only Z decides. A zero slot
                // skips both the call and the store and goes straight to the index step.
                uint temp_lr_1 = temp_r0_1 - temp_r3_22;
                ctx.N = (int)temp_lr_1 < 0;
                ctx.Z = temp_lr_1 == 0;
                ctx.C = temp_r0_1 >= temp_r3_22;
                ctx.V = (int)((temp_r0_1 ^ temp_r3_22) & (temp_r0_1 ^ temp_lr_1)) < 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x22836cc, true);
                    goto L2;
                }
            }
            Cycles += CPUTiming.FetchCycles(0x22836c0, 2, true);
            // The nonzero slot value is passed to OV2_FUN_02283470 in r0.
            Cycles += CPUTiming.JumpCycles(0x2283470, true);
            ctx.R14 = 0x22836cb;
            PushActiveCall(0x22836ca);
            RecompiledFuncs.ARM9.Funcs.OV2_FUN_02283470(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x22836ca))
            {
                return;
            }
            L1:
            Cycles += CPUTiming.FetchCycles(0x22836c0, 1, true);
            // Once the call returns, the slot is overwritten with r7, which was set to 0 before
            // the loop.
            Write32(ctx.R6 + 40, ctx.R7);
            L2:
            Cycles += CPUTiming.FetchCycles(0x22836c0, 3, true);
            // The index goes up by one and is compared with 20 as a signed value; N != V means
            // less than.
            ctx.R4 = ctx.R4 + 1;
            {
                uint temp_r4_1 = ctx.R4;
                uint temp_r5_4 = 0x14;
                // After slot 19 the index is 20, and 20 - 20 = 0 gives N = V = 0, so the loop
                // ends. Slots 0 through 19 are each visited once.
                uint temp_r0_2 = temp_r4_1 - temp_r5_4;
                ctx.N = (int)temp_r0_2 < 0;
                ctx.V = (int)((temp_r4_1 ^ temp_r5_4) & (temp_r4_1 ^ temp_r0_2)) < 0;
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x22836bc, true);
                    goto L0;
                }
            }
            Cycles += CPUTiming.FetchCycles(0x22836c0, 3, true);
            {
                // r0 = r5 + 0: the object goes to FUN_0205799C, as in the smaller routines.
                uint temp_r0_3 = ctx.R5;
                uint temp_r3_23 = 0;
                uint temp_lr_2 = temp_r0_3 + temp_r3_23;
                ctx.N = (int)temp_lr_2 < 0;
                ctx.Z = temp_lr_2 == 0;
                ctx.C = temp_lr_2 < temp_r0_3;
                ctx.V = (int)((temp_r0_3 ^ temp_lr_2) & (temp_r3_23 ^ temp_lr_2)) < 0;
                ctx.R0 = temp_lr_2;
            }
            Cycles += CPUTiming.JumpCycles(0x205799c, true);
            // Return address 0x22836d8 with the Thumb bit set.
            ctx.R14 = 0x22836d9;
            PushActiveCall(0x22836d8);
            RecompiledFuncs.ARM9.Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x22836d8))
            {
                return;
            }
            L3:
            Cycles += 1 + CPUTiming.FetchCycles(0x22836c0, 2, true);
            {
                // The object address is returned in r0.
                uint temp_r0_4 = ctx.R5;
                uint temp_r3_24 = 0;
                uint temp_lr_3 = temp_r0_4 + temp_r3_24;
                ctx.N = (int)temp_lr_3 < 0;
                ctx.Z = temp_lr_3 == 0;
                ctx.C = temp_lr_3 < temp_r0_4;
                ctx.V = (int)((temp_r0_4 ^ temp_lr_3) & (temp_r3_24 ^ temp_lr_3)) < 0;
                ctx.R0 = temp_lr_3;
            }
            {
                // pop {r3-r7, pc}: five registers come back from sp to sp+16 and the return
                // address from sp+20, then sp rises by 24.
                uint temp_sp_1 = ctx.R13;
                uint temp_r5_5 = temp_sp_1;
                ctx.R3 = Read32(temp_r5_5);
                ctx.R4 = Read32(temp_r5_5 + 4);
                ctx.R5 = Read32(temp_r5_5 + 8);
                ctx.R6 = Read32(temp_r5_5 + 12);
                ctx.R7 = Read32(temp_r5_5 + 16);
                uint temp_lr_4 = Read32(temp_r5_5 + 20);
                Cycles -= CPUTiming.SequentialSaving(temp_r5_5, 6, false);
                ctx.R13 = temp_sp_1 + 0x18;
                Cycles += CPUTiming.JumpCycles(temp_lr_4, (temp_lr_4 & 1) != 0);
                if ((temp_lr_4 & ~1U) != temp_lr)
                {
                    // A popped address equal to one of the two loop branch targets continues
                    // inside this routine instead of leaving it.
                    switch (temp_lr_4 & ~1U)
                    {
                        case 0x22836bc:
                        {
                            goto L0;
                        }
                        case 0x22836cc:
                        {
                            goto L2;
                        }
                    }
                    // Other targets from 0x22836b2 through 0x22836df raise JumpError, reporting
                    // the pop at 0x22836da. Lower addresses wrap to large values and are
                    // dispatched.
                    if ((temp_lr_4 & ~1U) - 0x22836b2 < 46)
                    {
                        throw JumpError("OV2_FUN_022836B0", 0x22836da, temp_lr_4);
                    }
                    {
                        uint temp_lr_5 = ctx.R14;
                        IndirectJump(ctx, temp_lr_4);
                        TailJump(ctx, temp_lr_5, temp_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((temp_lr_4 & 1) << 5), 0xff);
            }
        }
        /// <summary>
        /// Same shape as OV2_FUN_02283698, entered at 0x22836e0: the object in r0 goes to
        /// FUN_0205799C and comes back in r0, with its resume point at 0x22836e8.
        /// </summary>
        public static void OV2_FUN_022836E0(RecompContext ctx)
        {
            NoteEntry(0x22836e0);
            uint temp_lr = ctx.R14 & ~1U;
            if (!HasPendingResume || !TakePendingResume(0x22836e8))
            {
                // The entry starts a new fetch block at 0x22836e0, and the post-call code stays in
                // it.
                Cycles += CPUTiming.FetchCycles(0x22836e0, 4, true);
                NoteBlock(ctx, 0x22836e0);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x22836e0);
                }
                {
                    uint temp_sp = ctx.R13;
                    uint temp_r5_5 = temp_sp - 8;
                    Write32(temp_r5_5, ctx.R4);
                    Write32(temp_r5_5 + 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(temp_r5_5, 2, true);
                    ctx.R13 = temp_sp - 8;
                }
                {
                    uint temp_r0 = ctx.R0;
                    uint temp_r3_20 = 0;
                    uint temp_lr_1 = temp_r0 + temp_r3_20;
                    ctx.N = (int)temp_lr_1 < 0;
                    ctx.Z = temp_lr_1 == 0;
                    ctx.C = temp_lr_1 < temp_r0;
                    ctx.V = (int)((temp_r0 ^ temp_lr_1) & (temp_r3_20 ^ temp_lr_1)) < 0;
                    ctx.R4 = temp_lr_1;
                }
                Cycles += CPUTiming.JumpCycles(0x205799c, true);
                // Return address 0x22836e8 with the Thumb bit set.
                ctx.R14 = 0x22836e9;
                PushActiveCall(0x22836e8);
                RecompiledFuncs.ARM9.Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x22836e8))
                {
                    return;
                }
            }
            Cycles += 1 + CPUTiming.FetchCycles(0x22836e0, 2, true);
            {
                uint temp_r4_3 = ctx.R4;
                uint temp_r3_21 = 0;
                // Adding zero clears C and V and returns the saved r4 in r0.
                uint temp_lr_2 = temp_r4_3 + temp_r3_21;
                ctx.N = (int)temp_lr_2 < 0;
                ctx.Z = temp_lr_2 == 0;
                ctx.C = temp_lr_2 < temp_r4_3;
                ctx.V = (int)((temp_r4_3 ^ temp_lr_2) & (temp_r3_21 ^ temp_lr_2)) < 0;
                ctx.R0 = temp_lr_2;
            }
            {
                uint temp_sp_1 = ctx.R13;
                uint temp_r5_6 = temp_sp_1;
                ctx.R4 = Read32(temp_r5_6);
                uint temp_lr_3 = Read32(temp_r5_6 + 4);
                Cycles -= CPUTiming.SequentialSaving(temp_r5_6, 2, false);
                ctx.R13 = temp_sp_1 + 8;
                Cycles += CPUTiming.JumpCycles(temp_lr_3, (temp_lr_3 & 1) != 0);
                if ((temp_lr_3 & ~1U) != temp_lr)
                {
                    // Targets 0x22836e2 through 0x22836eb raise JumpError; anything outside is
                    // dispatched.
                    if ((temp_lr_3 & ~1U) - 0x22836e2 < 10)
                    {
                        throw JumpError("OV2_FUN_022836E0", 0x22836ea, temp_lr_3);
                    }
                    {
                        uint temp_lr_4 = ctx.R14;
                        IndirectJump(ctx, temp_lr_3);
                        TailJump(ctx, temp_lr_4, temp_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((temp_lr_3 & 1) << 5), 0xff);
            }
        }
        /// <summary>
        /// Same shape again, entered at 0x22836ec, with its resume point at 0x22836f4.
        /// </summary>
        public static void OV2_FUN_022836EC(RecompContext ctx)
        {
            NoteEntry(0x22836ec);
            uint temp_lr = ctx.R14 & ~1U;
            if (!HasPendingResume || !TakePendingResume(0x22836f4))
            {
                // Entry and post-call instructions are both charged against the fetch block at
                // 0x22836e0.
                Cycles += CPUTiming.FetchCycles(0x22836e0, 4, true);
                NoteBlock(ctx, 0x22836ec);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x22836ec);
                }
                {
                    uint temp_sp = ctx.R13;
                    uint temp_r5_5 = temp_sp - 8;
                    Write32(temp_r5_5, ctx.R4);
                    Write32(temp_r5_5 + 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(temp_r5_5, 2, true);
                    ctx.R13 = temp_sp - 8;
                }
                {
                    uint temp_r0 = ctx.R0;
                    uint temp_r3_20 = 0;
                    uint temp_lr_1 = temp_r0 + temp_r3_20;
                    ctx.N = (int)temp_lr_1 < 0;
                    ctx.Z = temp_lr_1 == 0;
                    ctx.C = temp_lr_1 < temp_r0;
                    ctx.V = (int)((temp_r0 ^ temp_lr_1) & (temp_r3_20 ^ temp_lr_1)) < 0;
                    ctx.R4 = temp_lr_1;
                }
                Cycles += CPUTiming.JumpCycles(0x205799c, true);
                // Return address 0x22836f4 with the Thumb bit set.
                ctx.R14 = 0x22836f5;
                PushActiveCall(0x22836f4);
                RecompiledFuncs.ARM9.Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x22836f4))
                {
                    return;
                }
            }
            Cycles += 1 + CPUTiming.FetchCycles(0x22836e0, 2, true);
            {
                uint temp_r4_3 = ctx.R4;
                uint temp_r3_21 = 0;
                // Adding zero clears C and V and returns the saved r4 in r0.
                uint temp_lr_2 = temp_r4_3 + temp_r3_21;
                ctx.N = (int)temp_lr_2 < 0;
                ctx.Z = temp_lr_2 == 0;
                ctx.C = temp_lr_2 < temp_r4_3;
                ctx.V = (int)((temp_r4_3 ^ temp_lr_2) & (temp_r3_21 ^ temp_lr_2)) < 0;
                ctx.R0 = temp_lr_2;
            }
            {
                uint temp_sp_1 = ctx.R13;
                uint temp_r5_6 = temp_sp_1;
                ctx.R4 = Read32(temp_r5_6);
                uint temp_lr_3 = Read32(temp_r5_6 + 4);
                Cycles -= CPUTiming.SequentialSaving(temp_r5_6, 2, false);
                ctx.R13 = temp_sp_1 + 8;
                Cycles += CPUTiming.JumpCycles(temp_lr_3, (temp_lr_3 & 1) != 0);
                if ((temp_lr_3 & ~1U) != temp_lr)
                {
                    // The range here is 14 wide, so targets 0x22836ee through 0x22836fb raise
                    // JumpError. That covers everything up to the next routine's entry at
                    // 0x22836fc.
                    if ((temp_lr_3 & ~1U) - 0x22836ee < 14)
                    {
                        throw JumpError("OV2_FUN_022836EC", 0x22836f6, temp_lr_3);
                    }
                    {
                        uint temp_lr_4 = ctx.R14;
                        IndirectJump(ctx, temp_lr_3);
                        TailJump(ctx, temp_lr_4, temp_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((temp_lr_3 & 1) << 5), 0xff);
            }
        }
        /// <summary>
        /// Calls FUN_02023118 on three addresses inside the object at r0, at offsets 268, 240 and
        /// 212 in that order. It then passes the object to FUN_0205799C and returns it in r0.
        /// </summary>
        public static void OV2_FUN_022836FC(RecompContext ctx)
        {
            NoteEntry(0x22836fc);
            uint temp_lr = ctx.R14 & ~1U;
            // Each resume point is the return address of one of the four calls, so a resumed run
            // skips the calls already made.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x228370a))
                {
                    goto L0;
                }
                if (TakePendingResume(0x2283712))
                {
                    goto L1;
                }
                if (TakePendingResume(0x228371a))
                {
                    goto L2;
                }
                if (TakePendingResume(0x2283720))
                {
                    goto L3;
                }
            }
            // The entry block crosses 0x2283700: two instructions are charged against the fetch
            // block at 0x22836e0 and the remaining five against the block at 0x2283700.
            Cycles += CPUTiming.FetchCycles(0x22836e0, 2, true) + CPUTiming.FetchCycles(0x2283700, 5, true);
            NoteBlock(ctx, 0x22836fc);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x22836fc);
            }
            {
                // push {r4, lr}, as in the smaller routines.
                uint temp_sp = ctx.R13;
                uint temp_r5_4 = temp_sp - 8;
                Write32(temp_r5_4, ctx.R4);
                Write32(temp_r5_4 + 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(temp_r5_4, 2, true);
                ctx.R13 = temp_sp - 8;
            }
            // r4 keeps the object address; 0x43 << 2 = 0x10C, so the first call gets r4 + 268.
            ctx.R4 = ctx.R0;
            ctx.R0 = 0x43;
            ctx.R0 = ctx.R0 << 2;
            {
                uint temp_r4 = ctx.R4;
                uint temp_r0_2 = ctx.R0;
                // adds sets C only on wraparound: with r4 = 0xFFFFFF00, 0xFFFFFF00 + 0x10C wraps
                // to 0xC with C = 1.
                uint temp_r1_1 = temp_r4 + temp_r0_2;
                ctx.N = (int)temp_r1_1 < 0;
                ctx.Z = temp_r1_1 == 0;
                ctx.C = temp_r1_1 < temp_r4;
                ctx.V = (int)((temp_r4 ^ temp_r1_1) & (temp_r0_2 ^ temp_r1_1)) < 0;
                ctx.R0 = temp_r1_1;
            }
            Cycles += CPUTiming.JumpCycles(0x2023118, true);
            ctx.R14 = 0x228370b;
            PushActiveCall(0x228370a);
            RecompiledFuncs.ARM9.Funcs.FUN_02023118(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x228370a))
            {
                return;
            }
            L0:
            Cycles += CPUTiming.FetchCycles(0x2283700, 4, true);
            // r0 is rebuilt from r4, so whatever FUN_02023118 left in r0 is dropped. This relies
            // on r4 still holding the object after the call.
            ctx.R0 = ctx.R4;
            {
                uint temp_r0_3 = ctx.R0;
                // Second address is r4 + 240 (0xF0), 28 bytes below the first; for example, r4 =
                // 0x1000 gives 0x10F0.
                uint temp_r3_23 = 240;
                uint temp_lr_1 = temp_r0_3 + temp_r3_23;
                ctx.N = (int)temp_lr_1 < 0;
                ctx.Z = temp_lr_1 == 0;
                ctx.C = temp_lr_1 < temp_r0_3;
                ctx.V = (int)((temp_r0_3 ^ temp_lr_1) & (temp_r3_23 ^ temp_lr_1)) < 0;
                ctx.R0 = temp_lr_1;
            }
            Cycles += CPUTiming.JumpCycles(0x2023118, true);
            ctx.R14 = 0x2283713;
            PushActiveCall(0x2283712);
            RecompiledFuncs.ARM9.Funcs.FUN_02023118(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2283712))
            {
                return;
            }
            L1:
            Cycles += CPUTiming.FetchCycles(0x2283700, 4, true);
            ctx.R0 = ctx.R4;
            {
                uint temp_r0_4 = ctx.R0;
                // Third address is r4 + 212 (0xD4), another 28 bytes lower; for r4 = 0x1000 that
                // is 0x10D4.
                uint temp_r3_24 = 212;
                uint temp_lr_2 = temp_r0_4 + temp_r3_24;
                ctx.N = (int)temp_lr_2 < 0;
                ctx.Z = temp_lr_2 == 0;
                ctx.C = temp_lr_2 < temp_r0_4;
                ctx.V = (int)((temp_r0_4 ^ temp_lr_2) & (temp_r3_24 ^ temp_lr_2)) < 0;
                ctx.R0 = temp_lr_2;
            }
            Cycles += CPUTiming.JumpCycles(0x2023118, true);
            ctx.R14 = 0x228371b;
            PushActiveCall(0x228371a);
            RecompiledFuncs.ARM9.Funcs.FUN_02023118(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x228371a))
            {
                return;
            }
            L2:
            Cycles += CPUTiming.FetchCycles(0x2283700, 3, true);
            {
                // The object itself goes to FUN_0205799C in r0.
                uint temp_r0_5 = ctx.R4;
                uint temp_r3_25 = 0;
                uint temp_lr_3 = temp_r0_5 + temp_r3_25;
                ctx.N = (int)temp_lr_3 < 0;
                ctx.Z = temp_lr_3 == 0;
                ctx.C = temp_lr_3 < temp_r0_5;
                ctx.V = (int)((temp_r0_5 ^ temp_lr_3) & (temp_r3_25 ^ temp_lr_3)) < 0;
                ctx.R0 = temp_lr_3;
            }
            Cycles += CPUTiming.JumpCycles(0x205799c, true);
            ctx.R14 = 0x2283721;
            PushActiveCall(0x2283720);
            RecompiledFuncs.ARM9.Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2283720))
            {
                return;
            }
            L3:
            Cycles += 1 + CPUTiming.FetchCycles(0x2283720, 2, true);
            {
                // The object address is returned in r0.
                uint temp_r0_6 = ctx.R4;
                uint temp_r3_26 = 0;
                uint temp_lr_4 = temp_r0_6 + temp_r3_26;
                ctx.N = (int)temp_lr_4 < 0;
                ctx.Z = temp_lr_4 == 0;
                ctx.C = temp_lr_4 < temp_r0_6;
                ctx.V = (int)((temp_r0_6 ^ temp_lr_4) & (temp_r3_26 ^ temp_lr_4)) < 0;
                ctx.R0 = temp_lr_4;
            }
            {
                // pop {r4, pc} undoes the push from the entry block.
                uint temp_sp_1 = ctx.R13;
                uint temp_r5_5 = temp_sp_1;
                ctx.R4 = Read32(temp_r5_5);
                uint temp_lr_5 = Read32(temp_r5_5 + 4);
                Cycles -= CPUTiming.SequentialSaving(temp_r5_5, 2, false);
                ctx.R13 = temp_sp_1 + 8;
                Cycles += CPUTiming.JumpCycles(temp_lr_5, (temp_lr_5 & 1) != 0);
                if ((temp_lr_5 & ~1U) != temp_lr)
                {
                    // Targets 0x22836fe through 0x2283723, the whole body after the entry
                    // including the pop at 0x2283722, raise JumpError; anything outside is
                    // dispatched.
                    if ((temp_lr_5 & ~1U) - 0x22836fe < 38)
                    {
                        throw JumpError("OV2_FUN_022836FC", 0x2283722, temp_lr_5);
                    }
                    {
                        uint temp_lr_6 = ctx.R14;
                        IndirectJump(ctx, temp_lr_5);
                        TailJump(ctx, temp_lr_6, temp_lr);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((temp_lr_5 & 1) << 5), 0xff);
            }
        }
    }
}
