/*
 * Emulates three short ARM9 routines on a RecompContext register file: a read-modify-write of one
 * bit in a 16-bit memory value, a walk over linked lists that calls a function for each node, and
 * a bare return. Every instruction fetch, load and branch is charged to the shared
 * Scheduler.Cycles counter, and HandleEvents runs whenever that counter reaches NextEvent. Each
 * routine records its return address on entry. At exit it returns normally if the jump target
 * matches that address, and otherwise dispatches through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads the halfword at the address in R3, keeps every bit except bit 15, sets bit 15
            /// from bit 0 of R0, and writes the halfword back; N and Z reflect the 32-bit OR before
            /// it is truncated.
            /// </summary>
            public static void FUN_02028458(RecompContext ctx)
            {
                NoteEntry(0x02028458);
                // Return address with the Thumb bit cleared; the exit path compares the jump
                // target against it to tell a plain return from a jump elsewhere.
                uint startingMode = ctx.R14 & ~(uint)0x1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02028440, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02028460, 4, true);
                NoteBlock(ctx, 0x02028458);
                // Lets pending scheduler events run before this block's loads and stores once the
                // cycle budget is used up.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02028458);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02028468);
                ctx.R3 = 67109636U;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0202846c);
                // 0xFFFF7FFF: ANDed with the loaded halfword, it clears bit 15 only.
                ctx.R1 = 4294934527U;
                ctx.R2 = Loads.Halfword(ctx.R3);
                uint shifted = ctx.R0 << 15;
                // LSL by 15 moves bit 0 of R0 to bit 15, and the carry takes bit 17 (mask 131072),
                // the last bit shifted out. Example: R0 = 1 and a stored halfword of 0x0003 give
                // 0x8003.
                ctx.C = (ctx.R0 & 131072U) != 0U;
                ctx.R0 = shifted;
                ctx.R1 = ctx.R1 & ctx.R2;
                uint result = ctx.R0 | ctx.R1;
                ctx.N = (((int)(result))) < 0;
                ctx.Z = (result) == 0;
                ctx.R0 = result;
                // Only the low 16 bits are written, so bits of R0 that the shift moved to bit 16
                // and above are dropped.
                NTRModern.ARM9.Memory.Write16(ctx.R3, (ushort)((uint)ctx.R0));
                uint target = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~(uint)1) != startingMode)
                {
                    // Unsigned subtraction folds a two-sided range test into one compare. A target
                    // from 0x202845a through 0x202846f lies inside this routine's body and raises
                    // JumpError. A target below 0x202845a wraps to a huge value and passes.
                    if ((target & ~(uint)1) - 0x202845aU < (0x2028470U - 0x202845aU))
                    {
                        throw JumpError(nameof(FUN_02028458), 0x2028466U, target);
                    }
                    uint __tailTarget = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, __tailTarget, startingMode);
                }
                // Sets CPSR bit 5, the ARM Thumb state flag, from bit 0 of the return address, so
                // execution continues in the caller's instruction set.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 0x1U) << 5), 0x000000ff);
            }

            /// <summary>
            /// Pushes R3–R7 and R14, then walks one list for each R6 = 1, 2 and 3. Each list head
            /// comes from a 64-byte record selected by the halfword at R4 and a 16-byte slot
            /// selected by R6. Every node is passed in R0 to a function found through the node's
            /// first word, and the word at node offset 12 gives the next node.
            /// </summary>
            public static void FUN_02028470(RecompContext ctx)
            {
                NoteEntry(0x02028470);
                uint startingMode = ctx.R14 & ~(uint)0x1;
                // When a deeper call is being resumed after an unwind, jumps straight to the label
                // that matches the saved resume address, so the prologue is not run again.
                if(HasPendingResume) {
                    if (TakePendingResume(0x02028480)) goto L_02028480;
                    if (TakePendingResume(0x02028494)) goto L_02028494;
                    if (TakePendingResume(0x020284a4)) goto L_020284a4;
                    if (TakePendingResume(0x020284a8)) goto L_020284a8;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02028460, 4, false);
                NoteBlock(ctx, 0x02028470);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02028470);
                // Stores six registers below the stack pointer, lowest register at the lowest
                // address, forming the 24-byte frame that the epilogue reads back in the same
                // order.
                uint spill0 = ctx.R13;
                uint spill1 = spill0 - 0x18;
                NTRModern.ARM9.Memory.Write32(spill1, ctx.R3);
                NTRModern.ARM9.Memory.Write32(spill1 + 0x4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(spill1 + 0x8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(spill1 + 0xc, ctx.R6);
                NTRModern.ARM9.Memory.Write32(spill1 + 0x10, ctx.R7);
                NTRModern.ARM9.Memory.Write32(spill1 + 0x14, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill1, 6, true);
                ctx.R13 = spill0 - 0x18;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020284c0);
                // R5 and R4 hold fixed base addresses in callee-saved registers, so they survive
                // the calls below.
                ctx.R5 = 34768824U;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020284c4);
                ctx.R4 = 34768708U;
                // The slot index starts at 1, so the slot at record offset 0 is never read.
                ctx.R6 = 1U;
                L_02028480:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02028480, 5, false);
                NoteBlock(ctx, 0x02028480);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02028480);
                ctx.R0 = Loads.Halfword(ctx.R4);
                // Address = R5 + index*64 + R6*16, and the head pointer is the word at +4.
                // Example: index 2 and R6 = 3 give R5 + 128 + 48 + 4 = R5 + 180.
                ctx.R0 = ctx.R5 + (ctx.R0 << 6);
                ctx.R0 = ctx.R0 + (ctx.R6 << 4);
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020284a8, false);
                // Enters at the null test first, so an empty list (head 0) makes no calls.
                goto L_020284a8;
                L_02028494:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02028480, 3, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020284a0, 1, false);
                NoteBlock(ctx, 0x02028494);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02028494);
                ctx.R1 = Loads.Word(ctx.R0);
                // R7 keeps the next-node pointer across the call, because the ARM calling
                // convention does not preserve R0 through R3.
                ctx.R7 = Loads.Word(ctx.R0 + 12);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                // The call target is the word at offset 8 of the table that the node's first word
                // points to; R0 still holds the node, so the callee gets it as its first argument.
                uint target = ctx.R1;
                ctx.R14 = 0x020284a4U;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 0x020284a4U;
                LookupFunc(target).Invoke(ctx);
                // If the callee started an unwind and this routine cannot resume at the return
                // point, it leaves at once so the unwind keeps propagating.
                if (IsUnwinding && !TryResumeAt(0x020284a4U)) return;
                L_020284a4:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020284a0, 1, false);
                ctx.R0 = ctx.R7;
                L_020284a8:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020284a0, 2, false);
                uint __subOp1_1tmp = ctx.R0;
                uint __subOp2_1tmp = 0;
                uint __sub1_1tmp = __subOp1_1tmp - __subOp2_1tmp;
                ctx.N = (((int)(__sub1_1tmp))) < 0;
                ctx.Z = (__sub1_1tmp) == 0;
                ctx.C = __subOp1_1tmp >= __subOp2_1tmp;
                ctx.V = ((int)((__subOp1_1tmp ^ __subOp2_1tmp) & (__subOp1_1tmp ^ __sub1_1tmp))) < 0;
                // Compares with zero: a nonzero R0 loops back to call the next node, and a null
                // pointer ends this list.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02028494, false);
                    goto L_02028494;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020284a0, 3, false);
                ctx.R6 = ctx.R6 + 1;
                uint __subOp1_2tmp = ctx.R6;
                uint __subOp2_2tmp = 4;
                uint __sub1_2tmp = __subOp1_2tmp - __subOp2_2tmp;
                ctx.N = (((int)(__sub1_2tmp))) < 0;
                ctx.Z = (__sub1_2tmp) == 0;
                ctx.C = __subOp1_2tmp >= __subOp2_2tmp;
                ctx.V = ((int)((__subOp1_2tmp ^ __subOp2_2tmp) & (__subOp1_2tmp ^ __sub1_2tmp))) < 0;
                // Signed less-than (N differs from V) keeps the loop running for R6 = 1, 2 and 3.
                // At R6 = 4 the difference is 0 with N and V both clear, so control falls through.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02028480, false);
                    goto L_02028480;
                }
                // Adds one extra cycle for the load-multiple, then pops the frame; the saved R14
                // slot becomes the jump target rather than being reloaded into R14.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020284a0, 1, false);
                uint spill7 = ctx.R13;
                uint spill8 = spill7;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(spill8);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(spill8 + 0x4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(spill8 + 0x8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(spill8 + 0xc);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(spill8 + 0x10);
                uint returnTarget = NTRModern.ARM9.Memory.Read32(spill8 + 0x14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill8, 6, false);
                ctx.R13 = spill7 + 0x18;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
                if ((returnTarget & ~(uint)1) == startingMode)
                {
                    goto L_exit;
                }
                // A popped address that names one of this routine's own labels continues there.
                // Any other address inside the body raises JumpError, and addresses outside the
                // body go through IndirectJump and TailJump.
                switch (returnTarget & ~(uint)1)
                {
                    case 0x02028480:
                        goto L_02028480;
                    case 0x02028494:
                        goto L_02028494;
                    case 0x020284a4:
                        goto L_020284a4;
                    case 0x020284a8:
                        goto L_020284a8;
                    default:
                        if ((returnTarget & ~(uint)1) - 0x2028472U < (0x20284c8U - 0x2028472U))
                        {
                            throw JumpError(nameof(FUN_02028470), 0x20284bcU, returnTarget);
                        }
                        uint __tailTarget = ctx.R14;
                        IndirectJump(ctx, returnTarget);
                        TailJump(ctx, __tailTarget, startingMode);
                        break;
                }
                L_exit:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((returnTarget & 0x1U) << 5), 0x000000ff);
            }

            /// <summary>
            /// Performs only a return: charges one fetch, lets the scheduler run if it is due, and
            /// hands control back through R14.
            /// </summary>
            public static void FUN_020284C8(RecompContext ctx)
            {
                NoteEntry(0x020284c8);
                uint startingMode = ctx.R14 & ~(uint)0x1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020284c0, 1, true);
                NoteBlock(ctx, 0x020284c8);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020284c8);
                uint target = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~(uint)1) != startingMode)
                {
                    uint __tailTarget = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, __tailTarget, startingMode);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 0x1U) << 5), 0x000000ff);
            }
        }
    }
}
