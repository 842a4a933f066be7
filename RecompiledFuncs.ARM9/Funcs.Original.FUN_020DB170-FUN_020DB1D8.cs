/*
 * Emulates a run of small ARM9 routines at consecutive guest addresses. Each method works on the
 * shared RecompContext register file, on emulated memory, and on the scheduler's cycle counter.
 * Each method first notes its entry and records the caller's return address in n_old. Unless a
 * pending resume sends it past a call, it then charges fetch cycles and runs any due scheduler
 * events before touching registers. Routines that call out push registers below R13, follow a
 * pointer chain from R0 to a function pointer, call it through LookupFunc, then pop and dispatch
 * on the popped return address. On exit, bit 0 of the return address or R14 goes into the CPSR
 * Thumb bit.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls the function pointer at [[[R0+32]+12]+16] and returns with the callee's results,
        /// saving R3 and R14 around the call and restoring R3 afterwards.
        /// </summary>
        public static void FUN_020DB170(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB170u);
            // n_old is the caller's return address with bit 0 cleared; popping a matching address
            // later means a plain return, and anything else is treated as a jump.
            uint n_old = ctx.R14 & ~1u;
            // When a pending resume names 0x020DB17A, the return point of the call below, the
            // prologue and call are skipped. Control goes straight to the epilogue, which pops two
            // words from R13.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB17Au))
            {
                // The fetch block 0x020DB160 is 0x020DB170 rounded down to 32 bytes; five
                // instructions are charged against it.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB160u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB170u);
                // Due scheduler events run before any register or memory change, so they see the
                // state on entry.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB170u);
                }
                // Pushes R3 at R13-8 and the return address at R13-4; R13 is lowered only after
                // both writes, and the sequential saving for the two-word store is subtracted from
                // the charge.
                NTRModern.ARM9.Memory.Write32(ctx.R13 - 8u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(ctx.R13 - 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 8u, 2, true);
                ctx.R13 = ctx.R13 - 8u;
                // Walks the chain [[[R0+32]+12]+16] in R2 to get the call target; R0 and R1 reach
                // the callee unchanged.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 32u);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12u);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 16u);
                uint ea = ctx.R2;
                // 0x020DB17B is the resume point 0x020DB17A with bit 0 set, so the callee comes
                // back in Thumb state.
                ctx.R14 = 0x020DB17Bu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ea, (ea & 1u) != 0u);
                ctx.R14 = 0x020DB17Bu;
                // LookupFunc returns a callable for the target address, invoked on the same
                // context; the target's bit 0 also feeds JumpCycles.
                LibRecomp.ARM9.Recomp.LookupFunc(ea)(ctx);
                // If an unwind is under way and cannot resume at 0x020DB17A, the method returns at
                // once without running the epilogue, so R13 stays lowered.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB17AU))
                {
                    return;
                }
            }
            uint t1;
            // The epilogue pops R3 and the return address; the loop repeats only when the popped
            // address is this method's own return point, popping the next two words the same way.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB160u, 1, true);
                uint t0 = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(t0 + 0u);
                t1 = NTRModern.ARM9.Memory.Read32(t0 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = t0 + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t1, (t1 & 1u) != 0u);
                // A popped address equal to n_old ends the method normally; the checks below
                // handle every other target.
                if ((t1 & ~1u) != n_old)
                {
                    if ((t1 & ~1u) == 0x020DB17Au)
                    {
                        continue;
                    }
                    // Unsigned subtraction makes this a range test for 0x020DB172 to 0x020DB17B.
                    // For example, 0x020DB175 masks to 0x020DB174, gives 2 and throws, while
                    // 0x020DB160 wraps to a huge value and passes on.
                    if ((t1 & ~1u) - 0x020DB172u < 10u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020DB170), 0x020DB17Au, t1);
                    }
                    // Other addresses are entered through IndirectJump, then TailJump gets the
                    // current R14 and n_old before the method falls through to set the Thumb bit.
                    uint ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, t1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret, n_old);
                }
                break;
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (t1 & 1u) << 5, 255);
        }
        /// <summary>
        /// Calls the pointer at [[[R0+32]+12]+20] with R0 as the object. If that result is nonzero
        /// and [[R0+32]+8] is nonzero too, it calls that second pointer with R0 = 5 and R1 =
        /// object+16. It then returns the first call's result in R0, with R3, R4 and R5 restored.
        /// </summary>
        public static void FUN_020DB17C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB17Cu);
            uint n_old = ctx.R14 & ~1u;
            // There are two resume points, one after each call; a matching pending resume jumps to
            // the code right after that call and skips the prologue.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB188U))
                {
                    goto bl_20DB188_return;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB19CU))
                {
                    goto bl_20DB19C_return;
                }
            }
            // Six instructions are charged across two fetch blocks: two, at 0x020DB17C and
            // 0x020DB17E, under block 0x020DB160, and four from block 0x020DB180.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB160u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB180u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB17Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB17Cu);
            }
            // Pushes R3, R4, R5 and R14 at ascending addresses in the 16 bytes below R13, matching
            // the pop order in the epilogue.
            NTRModern.ARM9.Memory.Write32(ctx.R13 - 16u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R13 - 12u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 - 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R13 - 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 16u, 4, true);
            ctx.R13 = ctx.R13 - 16u;
            // Copies R0 into R5 by adding zero with flags: C and V always end false, N copies bit
            // 31, and Z is set when R0 is 0. R5 keeps the object for both pointer loads below.
            uint src = ctx.R0;
            uint zero = 0u;
            uint sum = src + zero;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < src;
            ctx.V = (int)((src ^ sum) & (zero ^ sum)) < 0;
            ctx.R5 = sum;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 20u);
            uint ea = ctx.R2;
            // 0x020DB189 is the resume point 0x020DB188 with bit 0 set.
            ctx.R14 = 0x020DB189u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ea, (ea & 1u) != 0u);
            ctx.R14 = 0x020DB189u;
            LibRecomp.ARM9.Recomp.LookupFunc(ea)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB188U))
            {
                return;
            }
        bl_20DB188_return:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB180u, 2, true);
            // R4 keeps the first call's result across the second call and becomes R0 on return; a
            // zero result skips straight to the epilogue.
            ctx.R4 = ctx.R0;
            ctx.Z = ctx.R4 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB19Cu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB180u, 4, true);
                // Reloads [R5+32] and reads offset 8 as the second target; a zero there also skips
                // the call, with R4 still holding the result.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
                uint callee = ctx.R2;
                ctx.Z = callee == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB19Cu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB180u, 4, true);
                    // R5 advances to object+16 and is copied into R1 with flags set as above, so
                    // the second callee gets R0 = 5 and R1 = object+16; the epilogue restores R5.
                    ctx.R5 = ctx.R5 + 16u;
                    ctx.R0 = 0x5u;
                    uint arg = ctx.R5;
                    uint argZero = 0u;
                    uint argSum = arg + argZero;
                    ctx.N = (int)argSum < 0;
                    ctx.Z = argSum == 0u;
                    ctx.C = argSum < arg;
                    ctx.V = (int)((arg ^ argSum) & (argZero ^ argSum)) < 0;
                    ctx.R1 = argSum;
                    uint target = ctx.R2;
                    ctx.R14 = 0x020DB19Du;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    ctx.R14 = 0x020DB19Du;
                    LibRecomp.ARM9.Recomp.LookupFunc(target)(ctx);
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB19CU))
                    {
                        return;
                    }
                }
            }
        bl_20DB19C_return:
            uint t3, returnAddr;
            // The epilogue moves R4 into R0 with flags, then pops R3, R4, R5 and the return
            // address from the 16-byte frame.
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB180u, 2, true);
                uint result = ctx.R4;
                uint resultZero = 0u;
                uint resultSum = result + resultZero;
                ctx.N = (int)resultSum < 0;
                ctx.Z = resultSum == 0u;
                ctx.C = resultSum < result;
                ctx.V = (int)((result ^ resultSum) & (resultZero ^ resultSum)) < 0;
                ctx.R0 = resultSum;
                uint t2 = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(t2 + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(t2 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(t2 + 8u);
                t3 = NTRModern.ARM9.Memory.Read32(t2 + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 4, false);
                ctx.R13 = t2 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t3, (t3 & 1u) != 0u);
                // n_old returns to the caller; 0x020DB188 re-enters after the first call, and
                // 0x020DB19C repeats this epilogue on the next 16 bytes of stack.
                if ((t3 & ~1u) == n_old)
                {
                    goto bl_20DB17C_return;
                }
                returnAddr = t3 & ~1u;
                if (returnAddr == 0x020DB188U)
                {
                    goto bl_20DB188_return;
                }
            } while (returnAddr == 0x020DB19CU);
            // Range test for 0x020DB17E to 0x020DB19F; for example, 0x020DB190 gives 18, below 34,
            // and throws.
            if ((t3 & ~1u) - 0x020DB17Eu < 34u)
            {
                throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020DB17C), 0x020DB19EU, t3);
            }
            // Other addresses go through IndirectJump and TailJump, then fall into the label below
            // to set the Thumb bit.
            uint ret = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, t3);
            LibRecomp.ARM9.Recomp.TailJump(ctx, ret, n_old);
        bl_20DB17C_return:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (t3 & 1u) << 5, 255);
        }
        /// <summary>
        /// A one-instruction return: it charges one fetch and any due events. When R14 still
        /// matches n_old, it only sets the Thumb bit from R14 and leaves registers and memory
        /// otherwise as they were.
        /// </summary>
        public static void FUN_020DB1A0(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB1A0u);
            uint n_old = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1A0u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB1A0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB1A0u);
            }
            uint t0 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t0, (t0 & 1u) != 0u);
            if ((t0 & ~1u) != n_old)
            {
                uint ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, t0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ret, n_old);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 255);
        }
        /// <summary>
        /// Follows the same steps as FUN_020DB1A0 and differs only in the entry address it notes
        /// and passes to event handling.
        /// </summary>
        public static void FUN_020DB1A4(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB1A4u);
            uint n_old = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1A0u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB1A4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB1A4u);
            }
            uint t0 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t0, (t0 & 1u) != 0u);
            if ((t0 & ~1u) != n_old)
            {
                uint ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, t0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ret, n_old);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 255);
        }
        /// <summary>
        /// Calls the pointer at [[[R0+32]+12]+12] only when it is nonzero, saving R3 and R14 around
        /// the call. With a zero pointer it just pops and returns; R3 ends restored either way.
        /// </summary>
        public static void FUN_020DB1A8(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB1A8u);
            uint n_old = ctx.R14 & ~1u;
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB1B6u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1A0u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB1A8u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB1A8u);
                }
                NTRModern.ARM9.Memory.Write32(ctx.R13 - 8u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(ctx.R13 - 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 8u, 2, true);
                ctx.R13 = ctx.R13 - 8u;
                // Builds the chain in R3 so R0, R1 and R2 reach the callee unchanged.
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 32u);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 12u);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 12u);
                // In this compare with zero, C is always true because any value is at least 0, V
                // is always false, and Z alone decides whether the call is made.
                uint lhs = ctx.R3;
                uint rhs = 0u;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB1B6u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1A0u, 1, true);
                    uint ea = ctx.R3;
                    // 0x020DB1B7 is the resume point 0x020DB1B6 with bit 0 set.
                    ctx.R14 = 0x020DB1B7u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ea, (ea & 1u) != 0u);
                    ctx.R14 = 0x020DB1B7u;
                    LibRecomp.ARM9.Recomp.LookupFunc(ea)(ctx);
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB1B6U))
                    {
                        return;
                    }
                }
            }
            uint t2;
            // Uses the same pop-and-dispatch loop as FUN_020DB170: n_old returns, 0x020DB1B6 pops
            // again, 0x020DB1AA to 0x020DB1B7 throw, and other addresses jump.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1A0u, 1, true);
                uint t1 = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(t1 + 0u);
                t2 = NTRModern.ARM9.Memory.Read32(t1 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = t1 + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t2, (t2 & 1u) != 0u);
                if ((t2 & ~1u) != n_old)
                {
                    if ((t2 & ~1u) == 0x020DB1B6u)
                    {
                        continue;
                    }
                    if ((t2 & ~1u) - 0x020DB1AAu < 14u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020DB1A8), 0x020DB1B6u, t2);
                    }
                    uint ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, t2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret, n_old);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (t2 & 1u) << 5, 255);
        }
        /// <summary>
        /// Initializes the structure at R0: R1, R2 and R3 go to offsets 4, 8 and 12, and offsets
        /// 16, 20, 32 and 36 are zeroed. Offsets 0, 24 and 28 are not written, and R1 ends as zero
        /// with Z set.
        /// </summary>
        public static void FUN_020DB1B8(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB1B8u);
            uint n_old = ctx.R14 & ~1u;
            // Nine instructions are split as four, 0x020DB1B8 to 0x020DB1BE, in block 0x020DB1A0
            // and five in block 0x020DB1C0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1A0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1C0u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB1B8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB1B8u);
            }
            // Offset 4 is stored before R1 is zeroed, so it gets the caller's R1 and the later
            // stores get zero.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0u;
            ctx.R1 = zero;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 8u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 12u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 20u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 36u, ctx.R1);
            uint t0 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t0, (t0 & 1u) != 0u);
            if ((t0 & ~1u) != n_old)
            {
                // Addresses 0x020DB1BA to 0x020DB1C9 lie inside this routine and throw.
                if ((t0 & ~1u) - 0x020DB1BAu < 16u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020DB1B8), 0x020DB1C8u, t0);
                }
                uint ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, t0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ret, n_old);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 255);
        }
        /// <summary>
        /// Fills offsets 16, 20, 32 and 36 of the structure at R0, the same four that FUN_020DB1B8
        /// zeroes. R1, R2 and R3 go to the first three, and the word at the top of the stack goes
        /// to offset 36.
        /// </summary>
        public static void FUN_020DB1CC(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB1CCu);
            uint n_old = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1C0u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB1CCu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB1CCu);
            }
            // R1 is stored before it is reused to carry the stack word, so both values reach
            // memory; R13 is not changed.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 20u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 36u, ctx.R1);
            uint t0 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t0, (t0 & 1u) != 0u);
            if ((t0 & ~1u) != n_old)
            {
                // Addresses 0x020DB1CE to 0x020DB1D7 count as inside this routine and throw.
                if ((t0 & ~1u) - 0x020DB1CEu < 10u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020DB1CC), 0x020DB1D6u, t0);
                }
                uint ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, t0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ret, n_old);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 255);
        }
        /// <summary>
        /// If the word at R0+0x50F0 equals 1, replaces it with the word at R0+0x50F4. It then sets
        /// R1 to 0 and jumps to the fixed address 0x020DBDB5, whose bit 0 is set, with R0
        /// unchanged. For example, values 1 and 7 leave 7 at offset 0x50F0, while a 0 or 2 stays as
        /// it is.
        /// </summary>
        public static void FUN_020DB1D8(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB1D8u);
            uint n_old = ctx.R14 & ~1u;
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB1E6u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1C0u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB1D8u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB1D8u);
                }
                // Charges a word read at 0x020DB1EC along with setting R2 to the offset.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB1ECu);
                ctx.R2 = 0x50F0u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
                uint lhs = ctx.R1;
                uint rhs = 0x1u;
                // In this compare with 1, Z is set only when the word equals 1, and C is clear
                // only for a word of 0.
                uint diff = lhs - rhs;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB1E6u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1E0u, 3, true);
                    // R1 becomes 0x50F0 + 4 = 0x50F4, the word after the checked one; R2 still
                    // holds 0x50F0, so the loaded word is written over the checked slot.
                    uint offset = ctx.R2;
                    uint step = 0x4u;
                    uint sum = offset + step;
                    ctx.C = sum < offset;
                    ctx.V = (int)((offset ^ sum) & (step ^ sum)) < 0;
                    ctx.R1 = sum;
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
                }
            }
            // Both paths meet at 0x020DB1E6: R3 gets 0x020DBDB5 with a word read charged at
            // 0x020DB1F0, and R1 becomes 0 with Z set. Control then leaves through IndirectJump
            // unless the masked target equals n_old.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB1E0u, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB1F0u);
                ctx.R3 = 0x020DBDB5u;
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0u;
                ctx.R1 = zero;
                uint target = ctx.R3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != n_old)
                {
                    if ((target & ~1u) == 0x020DB1E6u)
                    {
                        continue;
                    }
                    // Addresses 0x020DB1DA to 0x020DB1F3 would throw; the masked target 0x020DBDB4
                    // lies above that range.
                    if ((target & ~1u) - 0x020DB1DAu < 26u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020DB1D8), 0x020DB1EAu, target);
                    }
                    uint ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret, n_old);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
