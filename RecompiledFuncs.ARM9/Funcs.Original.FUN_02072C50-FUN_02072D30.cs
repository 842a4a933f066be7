/*
 * Emulates nine short Thumb routines on a shared RecompContext. Each one reads and writes the
 * context's registers and flags and the emulated ARM9 memory, and adds the cost of each step to
 * the global scheduler cycle counter. The first eight have one shape: they add 4294967224 (−72
 * modulo 2^32) to R0 with flags, then leave by popping a fixed odd value into the program counter,
 * with R2 and R13 back at their entry values. The last one saves R3–R5 and R14 and shifts R1–R3
 * plus a stack word into R0–R3. It then calls an entry chosen from a word table by R0 and pops the
 * saved words to return. Each method compares its exit target with the R14 it was entered with: a
 * match returns, a target inside the method's own body throws, and anything else goes through
 * IndirectJump and TailJump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Thunk that lowers R0 by 72 and passes control to a fixed odd target. On exit R0 and
        /// N/Z/C/V hold the sum and R12 holds the caller's R2. R2 and R13 are back at their entry
        /// values, and R14 is never written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02072C50(RecompContext ctx)
        {
            Recomp.NoteEntry(34024528u);
            // The caller's return address with bit 0 cleared, taken before anything runs. At the
            // end it decides whether the popped target is an ordinary return.
            var returnAddress_1 = ctx.R14 & 0xFFFFFFFEu;
            // Charges a fixed 2 cycles plus fetch cost over the two address spans passed (8 + 1
            // instructions). The fetch-span counts total 9 in every thunk here.
            NTRModern.ARM9.Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34024512u, 8, true) + CPUTiming.FetchCycles(34024544u, 1, true);
            Recomp.NoteBlock(ctx, 34024528u);
            // Once the accumulated cycles reach the scheduler's next event deadline, events are
            // handled before the body runs, with this entry address as the location.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024528u);
            }
            // Pushes R2 (decrement by 4, then store) so R2 can carry the constant below and be
            // restored afterwards.
            uint t4 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t4 - 4u, ctx.R2);
            ctx.R13 = t4 - 4u;
            // Cost of reading the word at this address inside the routine; the value that read
            // yields appears as the constant on the next line.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024548u);
            ctx.R2 = 4294967224u;
            {
                // Flag-setting add. R0 = 256 gives 184 with C set by the unsigned wrap and V
                // clear. R0 = 72 gives 0 with Z and C set. R0 = 0 gives 4294967224 with N set and
                // C clear.
                uint temp_11 = ctx.R2;
                uint temp_12 = ctx.R0;
                uint result_5 = temp_11 + temp_12;
                ctx.N = (int)(result_5) < 0;
                ctx.Z = result_5 == 0u;
                ctx.C = result_5 < temp_11;
                ctx.V = (int)((temp_11 ^ result_5) & (temp_12 ^ result_5)) < 0;
                ctx.R0 = result_5;
            }
            {
                // Pops the pushed word back into R2, restoring the caller's R2 and the stack
                // pointer.
                uint t10 = ctx.R13;
                uint t11 = t10;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R13 = t10 + 4u;
            }
            // R12 keeps the caller's R2 while R2 carries the jump target; apart from R0 and the
            // flags, this is the only register left changed.
            ctx.R12 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024552u);
            // Bit 0 of this odd value is set. It goes through the push and pop below and reaches
            // JumpCycles and the dispatch as the popped program-counter value.
            ctx.R2 = 34024021u;
            uint t23 = ctx.R13;
            // Push the target, restore R2 from R12, then pop the target. The net stack effect is
            // zero and R2 ends as it was on entry.
            NTRModern.ARM9.Memory.Write32(t23 - 4u, ctx.R2);
            ctx.R13 = t23 - 4u;
            ctx.R2 = ctx.R12;
            uint t29 = ctx.R13;
            uint jumpTarget_1 = NTRModern.ARM9.Memory.Read32(t29);
            ctx.R13 = t29 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1u) != 0u);
            // A target equal to the entry-time return address is an ordinary return and skips
            // dispatch; any other target is first checked against this method's own body.
            if ((jumpTarget_1 & 0xFFFFFFFEu) != returnAddress_1)
            {
                // Unsigned range test: (target − 34024530) < 26 holds only for 34024530..34024555,
                // the halfwords after this entry up to where FUN_02072C6C begins. Lower targets
                // wrap to huge values and fail. A jump into that range has no entry here, so it
                // throws with 34024544 as the reported site.
                if (((jumpTarget_1 & 0xFFFFFFFEu) - 34024530u) < 0x1Au)
                {
                    throw Recomp.JumpError(nameof(FUN_02072C50), 34024544u, jumpTarget_1);
                }
                // R14 is read before IndirectJump gets the same context. TailJump therefore
                // receives the pre-dispatch R14 together with the entry-time return address.
                uint expectedReturnAddress_1 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget_1);
                Recomp.TailJump(ctx, expectedReturnAddress_1, returnAddress_1);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 and keeps the other bits.
            // This runs whether or not the dispatch above was taken.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Same thunk shape as FUN_02072C50: R0 lowered by 72 with flags, R12 set to the caller's
        /// R2, then a jump to the odd target loaded below.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02072C6C(RecompContext ctx)
        {
            Recomp.NoteEntry(34024556u);
            var returnAddress_1 = ctx.R14 & 0xFFFFFFFEu;
            // Fetch cost here is one span of 9 instructions rather than two spans.
            NTRModern.ARM9.Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34024544u, 9, true);
            Recomp.NoteBlock(ctx, 34024556u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024556u);
            }
            uint t4 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t4 - 4u, ctx.R2);
            ctx.R13 = t4 - 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024576u);
            ctx.R2 = 4294967224u;
            {
                uint temp_11 = ctx.R2;
                uint temp_12 = ctx.R0;
                uint result_5 = temp_11 + temp_12;
                ctx.N = (int)(result_5) < 0;
                ctx.Z = result_5 == 0u;
                ctx.C = result_5 < temp_11;
                ctx.V = (int)((temp_11 ^ result_5) & (temp_12 ^ result_5)) < 0;
                ctx.R0 = result_5;
            }
            {
                uint t10 = ctx.R13;
                uint t11 = t10;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R13 = t10 + 4u;
            }
            ctx.R12 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024580u);
            // Only the pushed target differs from FUN_02072C50; bit 0 is set again.
            ctx.R2 = 34023989u;
            uint t23 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t23 - 4u, ctx.R2);
            ctx.R13 = t23 - 4u;
            ctx.R2 = ctx.R12;
            uint t29 = ctx.R13;
            uint jumpTarget_1 = NTRModern.ARM9.Memory.Read32(t29);
            ctx.R13 = t29 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1u) != 0u);
            if ((jumpTarget_1 & 0xFFFFFFFEu) != returnAddress_1)
            {
                // The rejected range here is 34024558..34024583, ending where FUN_02072C88 begins.
                if (((jumpTarget_1 & 0xFFFFFFFEu) - 34024558u) < 0x1Au)
                {
                    throw Recomp.JumpError(nameof(FUN_02072C6C), 34024572u, jumpTarget_1);
                }
                uint expectedReturnAddress_1 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget_1);
                Recomp.TailJump(ctx, expectedReturnAddress_1, returnAddress_1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// The same sequence with its own entry address, cost addresses and target constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02072C88(RecompContext ctx)
        {
            Recomp.NoteEntry(34024584u);
            var returnAddress_1 = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM9.Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34024576u, 9, true);
            Recomp.NoteBlock(ctx, 34024584u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024584u);
            }
            uint t4 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t4 - 4u, ctx.R2);
            ctx.R13 = t4 - 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024604u);
            // Example: R0 = 100 becomes 28 with C set; R0 = 50 becomes 4294967274 with N set and C
            // clear.
            ctx.R2 = 4294967224u;
            {
                uint temp_11 = ctx.R2;
                uint temp_12 = ctx.R0;
                uint result_5 = temp_11 + temp_12;
                ctx.N = (int)(result_5) < 0;
                ctx.Z = result_5 == 0u;
                ctx.C = result_5 < temp_11;
                ctx.V = (int)((temp_11 ^ result_5) & (temp_12 ^ result_5)) < 0;
                ctx.R0 = result_5;
            }
            {
                uint t10 = ctx.R13;
                uint t11 = t10;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R13 = t10 + 4u;
            }
            ctx.R12 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024608u);
            // Odd target for this thunk, pushed and popped into the jump variable exactly as in
            // the others.
            ctx.R2 = 34023977u;
            uint t23 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t23 - 4u, ctx.R2);
            ctx.R13 = t23 - 4u;
            ctx.R2 = ctx.R12;
            uint t29 = ctx.R13;
            uint jumpTarget_1 = NTRModern.ARM9.Memory.Read32(t29);
            ctx.R13 = t29 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1u) != 0u);
            if ((jumpTarget_1 & 0xFFFFFFFEu) != returnAddress_1)
            {
                // The rejected range here is 34024586..34024611; such a target would re-enter
                // mid-routine, which this method has no entry for.
                if (((jumpTarget_1 & 0xFFFFFFFEu) - 34024586u) < 0x1Au)
                {
                    throw Recomp.JumpError(nameof(FUN_02072C88), 34024600u, jumpTarget_1);
                }
                uint expectedReturnAddress_1 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget_1);
                Recomp.TailJump(ctx, expectedReturnAddress_1, returnAddress_1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Another −72 thunk; the surrounding code sees R0 changed, R12 set to the old R2, and the
        /// stack unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02072CA4(RecompContext ctx)
        {
            Recomp.NoteEntry(34024612u);
            var returnAddress_1 = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM9.Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34024608u, 9, true);
            Recomp.NoteBlock(ctx, 34024612u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024612u);
            }
            uint t4 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t4 - 4u, ctx.R2);
            ctx.R13 = t4 - 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024632u);
            ctx.R2 = 4294967224u;
            {
                uint temp_11 = ctx.R2;
                uint temp_12 = ctx.R0;
                uint result_5 = temp_11 + temp_12;
                ctx.N = (int)(result_5) < 0;
                ctx.Z = result_5 == 0u;
                ctx.C = result_5 < temp_11;
                ctx.V = (int)((temp_11 ^ result_5) & (temp_12 ^ result_5)) < 0;
                ctx.R0 = result_5;
            }
            {
                uint t10 = ctx.R13;
                uint t11 = t10;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R13 = t10 + 4u;
            }
            ctx.R12 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024636u);
            // Target constant for this thunk; bit 0 set.
            ctx.R2 = 34023957u;
            uint t23 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t23 - 4u, ctx.R2);
            ctx.R13 = t23 - 4u;
            ctx.R2 = ctx.R12;
            uint t29 = ctx.R13;
            uint jumpTarget_1 = NTRModern.ARM9.Memory.Read32(t29);
            ctx.R13 = t29 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1u) != 0u);
            if ((jumpTarget_1 & 0xFFFFFFFEu) != returnAddress_1)
            {
                // The rejected range here is 34024614..34024639, ending at FUN_02072CC0's entry.
                if (((jumpTarget_1 & 0xFFFFFFFEu) - 34024614u) < 0x1Au)
                {
                    throw Recomp.JumpError(nameof(FUN_02072CA4), 34024628u, jumpTarget_1);
                }
                uint expectedReturnAddress_1 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget_1);
                Recomp.TailJump(ctx, expectedReturnAddress_1, returnAddress_1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Another −72 thunk with its own target constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02072CC0(RecompContext ctx)
        {
            Recomp.NoteEntry(34024640u);
            var returnAddress_1 = ctx.R14 & 0xFFFFFFFEu;
            // The whole fetch is charged as one span of 9 starting at this entry address itself.
            NTRModern.ARM9.Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34024640u, 9, true);
            Recomp.NoteBlock(ctx, 34024640u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024640u);
            }
            uint t4 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t4 - 4u, ctx.R2);
            ctx.R13 = t4 - 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024660u);
            ctx.R2 = 4294967224u;
            {
                uint temp_11 = ctx.R2;
                uint temp_12 = ctx.R0;
                uint result_5 = temp_11 + temp_12;
                ctx.N = (int)(result_5) < 0;
                ctx.Z = result_5 == 0u;
                ctx.C = result_5 < temp_11;
                ctx.V = (int)((temp_11 ^ result_5) & (temp_12 ^ result_5)) < 0;
                ctx.R0 = result_5;
            }
            {
                uint t10 = ctx.R13;
                uint t11 = t10;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R13 = t10 + 4u;
            }
            ctx.R12 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024664u);
            ctx.R2 = 34023945u;
            uint t23 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t23 - 4u, ctx.R2);
            ctx.R13 = t23 - 4u;
            ctx.R2 = ctx.R12;
            uint t29 = ctx.R13;
            uint jumpTarget_1 = NTRModern.ARM9.Memory.Read32(t29);
            ctx.R13 = t29 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1u) != 0u);
            if ((jumpTarget_1 & 0xFFFFFFFEu) != returnAddress_1)
            {
                // The rejected range here is 34024642..34024667, ending at FUN_02072CDC's entry.
                if (((jumpTarget_1 & 0xFFFFFFFEu) - 34024642u) < 0x1Au)
                {
                    throw Recomp.JumpError(nameof(FUN_02072CC0), 34024656u, jumpTarget_1);
                }
                uint expectedReturnAddress_1 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget_1);
                Recomp.TailJump(ctx, expectedReturnAddress_1, returnAddress_1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Another −72 thunk with its own target constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02072CDC(RecompContext ctx)
        {
            Recomp.NoteEntry(34024668u);
            var returnAddress_1 = ctx.R14 & 0xFFFFFFFEu;
            // Fetch cost is split into 2 instructions from 34024640 and 7 from 34024672, totalling
            // 9.
            NTRModern.ARM9.Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34024640u, 2, true) + CPUTiming.FetchCycles(34024672u, 7, true);
            Recomp.NoteBlock(ctx, 34024668u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024668u);
            }
            uint t4 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t4 - 4u, ctx.R2);
            ctx.R13 = t4 - 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024688u);
            ctx.R2 = 4294967224u;
            {
                uint temp_11 = ctx.R2;
                uint temp_12 = ctx.R0;
                uint result_5 = temp_11 + temp_12;
                ctx.N = (int)(result_5) < 0;
                ctx.Z = result_5 == 0u;
                ctx.C = result_5 < temp_11;
                ctx.V = (int)((temp_11 ^ result_5) & (temp_12 ^ result_5)) < 0;
                ctx.R0 = result_5;
            }
            {
                uint t10 = ctx.R13;
                uint t11 = t10;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R13 = t10 + 4u;
            }
            ctx.R12 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024692u);
            ctx.R2 = 34023921u;
            uint t23 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t23 - 4u, ctx.R2);
            ctx.R13 = t23 - 4u;
            ctx.R2 = ctx.R12;
            uint t29 = ctx.R13;
            uint jumpTarget_1 = NTRModern.ARM9.Memory.Read32(t29);
            ctx.R13 = t29 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1u) != 0u);
            if ((jumpTarget_1 & 0xFFFFFFFEu) != returnAddress_1)
            {
                // The rejected range here is 34024670..34024695.
                if (((jumpTarget_1 & 0xFFFFFFFEu) - 34024670u) < 0x1Au)
                {
                    throw Recomp.JumpError(nameof(FUN_02072CDC), 34024684u, jumpTarget_1);
                }
                uint expectedReturnAddress_1 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget_1);
                Recomp.TailJump(ctx, expectedReturnAddress_1, returnAddress_1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Another −72 thunk with its own target constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02072CF8(RecompContext ctx)
        {
            Recomp.NoteEntry(34024696u);
            var returnAddress_1 = ctx.R14 & 0xFFFFFFFEu;
            // The split here is 4 + 5 instructions across the two spans.
            NTRModern.ARM9.Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34024672u, 4, true) + CPUTiming.FetchCycles(34024704u, 5, true);
            Recomp.NoteBlock(ctx, 34024696u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024696u);
            }
            uint t4 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t4 - 4u, ctx.R2);
            ctx.R13 = t4 - 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024716u);
            ctx.R2 = 4294967224u;
            {
                uint temp_11 = ctx.R2;
                uint temp_12 = ctx.R0;
                uint result_5 = temp_11 + temp_12;
                ctx.N = (int)(result_5) < 0;
                ctx.Z = result_5 == 0u;
                ctx.C = result_5 < temp_11;
                ctx.V = (int)((temp_11 ^ result_5) & (temp_12 ^ result_5)) < 0;
                ctx.R0 = result_5;
            }
            {
                uint t10 = ctx.R13;
                uint t11 = t10;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R13 = t10 + 4u;
            }
            ctx.R12 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024720u);
            ctx.R2 = 34023909u;
            uint t23 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t23 - 4u, ctx.R2);
            ctx.R13 = t23 - 4u;
            ctx.R2 = ctx.R12;
            uint t29 = ctx.R13;
            uint jumpTarget_1 = NTRModern.ARM9.Memory.Read32(t29);
            ctx.R13 = t29 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1u) != 0u);
            if ((jumpTarget_1 & 0xFFFFFFFEu) != returnAddress_1)
            {
                // The rejected range here is 34024698..34024723, ending at FUN_02072D14's entry.
                if (((jumpTarget_1 & 0xFFFFFFFEu) - 34024698u) < 0x1Au)
                {
                    throw Recomp.JumpError(nameof(FUN_02072CF8), 34024712u, jumpTarget_1);
                }
                uint expectedReturnAddress_1 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget_1);
                Recomp.TailJump(ctx, expectedReturnAddress_1, returnAddress_1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// The last −72 thunk in the sequence, with its own target constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02072D14(RecompContext ctx)
        {
            Recomp.NoteEntry(34024724u);
            var returnAddress_1 = ctx.R14 & 0xFFFFFFFEu;
            // The split here is 6 + 3 instructions across the two spans.
            NTRModern.ARM9.Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34024704u, 6, true) + CPUTiming.FetchCycles(34024736u, 3, true);
            Recomp.NoteBlock(ctx, 34024724u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024724u);
            }
            uint t4 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t4 - 4u, ctx.R2);
            ctx.R13 = t4 - 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024744u);
            ctx.R2 = 4294967224u;
            {
                uint temp_11 = ctx.R2;
                uint temp_12 = ctx.R0;
                uint result_5 = temp_11 + temp_12;
                ctx.N = (int)(result_5) < 0;
                ctx.Z = result_5 == 0u;
                ctx.C = result_5 < temp_11;
                ctx.V = (int)((temp_11 ^ result_5) & (temp_12 ^ result_5)) < 0;
                ctx.R0 = result_5;
            }
            {
                uint t10 = ctx.R13;
                uint t11 = t10;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R13 = t10 + 4u;
            }
            ctx.R12 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024748u);
            ctx.R2 = 34023889u;
            uint t23 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(t23 - 4u, ctx.R2);
            ctx.R13 = t23 - 4u;
            ctx.R2 = ctx.R12;
            uint t29 = ctx.R13;
            uint jumpTarget_1 = NTRModern.ARM9.Memory.Read32(t29);
            ctx.R13 = t29 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1u) != 0u);
            if ((jumpTarget_1 & 0xFFFFFFFEu) != returnAddress_1)
            {
                // The rejected range here is 34024726..34024751, ending at FUN_02072D30's entry.
                if (((jumpTarget_1 & 0xFFFFFFFEu) - 34024726u) < 0x1Au)
                {
                    throw Recomp.JumpError(nameof(FUN_02072D14), 34024740u, jumpTarget_1);
                }
                uint expectedReturnAddress_1 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget_1);
                Recomp.TailJump(ctx, expectedReturnAddress_1, returnAddress_1);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Calls one entry of a word table indexed by R0, passing the caller's R1–R3 and the word
        /// at the caller's stack pointer as R0–R3. It then restores R3–R5 and returns through the
        /// saved R14. A pending resume at 34024772 skips the prologue and call and goes straight to
        /// the restore loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02072D30(RecompContext ctx)
        {
            Recomp.NoteEntry(34024752u);
            var returnAddress_1 = ctx.R14 & 0xFFFFFFFEu;
            // The prologue and call run only when there is no pending resume or it is not taken
            // for 34024772.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34024772u))
            {
                // Unlike the thunks, there is no fixed 2-cycle term here, only fetch cost for 8 +
                // 2 instructions.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34024736u, 8, true) + CPUTiming.FetchCycles(34024768u, 2, true);
                Recomp.NoteBlock(ctx, 34024752u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34024752u);
                }
                // Stores R3, R4, R5, R14 upward from SP − 16, the layout the restore loop reads
                // back. SequentialSaving then subtracts a discount for the four back-to-back
                // stores.
                uint t6 = ctx.R13;
                uint t7 = t6 - 16u;
                NTRModern.ARM9.Memory.Write32(t7, ctx.R3);
                NTRModern.ARM9.Memory.Write32(t7 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(t7 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(t7 + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t7, 4, true);
                ctx.R13 = t6 - 16u;
                // The index in R0 becomes a byte offset: R0 = 3 gives R5 = 12, so the entry is
                // read 12 bytes past the table base.
                ctx.R4 = ctx.R0;
                ctx.R5 = ctx.R4 << 2;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34024776u);
                // Table base, whose load cost is charged on the line above.
                ctx.R4 = 34495236u;
                // Arguments shift down one register, so the callee sees the caller's R1–R3 in
                // R0–R2.
                ctx.R0 = ctx.R1;
                ctx.R1 = ctx.R2;
                {
                    // Register copy with flags: adding 0 yields R3 itself, so N and Z follow R3
                    // while C and V always come out clear.
                    uint temp_23 = ctx.R3;
                    uint temp_24 = 0u;
                    uint result_17 = temp_23 + temp_24;
                    ctx.N = (int)(result_17) < 0;
                    ctx.Z = result_17 == 0u;
                    ctx.C = result_17 < temp_23;
                    ctx.V = (int)((temp_23 ^ result_17) & (temp_24 ^ result_17)) < 0;
                    ctx.R2 = result_17;
                }
                // SP + 16 skips the four words just stored, reaching the word at the caller's
                // stack pointer, which becomes the callee's R3.
                uint temp_25 = ctx.R13 + 16u;
                ctx.R3 = Loads.Word(temp_25);
                ctx.R4 = Loads.Word(ctx.R4 + ctx.R5);
                {
                    uint t30 = ctx.R4;
                    // Return address with bit 0 set, so a return through R14 lands at 34024772
                    // with bit 0 marking Thumb.
                    ctx.R14 = 34024773u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(t30, (t30 & 1u) != 0u);
                    ctx.R14 = 34024773u;
                    // Runs the emulated function found for the table entry's address on the shared
                    // context.
                    Recomp.LookupFunc(t30)(ctx);
                }
                // After an unwind starts in the callee, execution continues here only if
                // TryResumeAt accepts 34024772. Otherwise the method returns at once, leaving its
                // 16-byte frame on the stack.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34024772u))
                    {
                        return;
                    }
                }
            }
            // Restore loop: pops R3, R4, R5 and the saved R14 as the jump target, releasing the
            // frame.
            uint jumpTarget_1;
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34024768u, 1, true);
                uint t10 = ctx.R13;
                uint t11 = t10;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(t11 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(t11 + 8u);
                jumpTarget_1 = NTRModern.ARM9.Memory.Read32(t11 + 12u);
                // Discount for the four back-to-back loads, matching the store burst in the
                // prologue.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t11, 4, false);
                ctx.R13 = t10 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1u) != 0u);
                if ((jumpTarget_1 & 0xFFFFFFFEu) != returnAddress_1)
                {
                    // A popped target equal to 34024772, the point just after this method's own
                    // call, repeats the pop on the next 16 bytes of stack instead of jumping.
                    if ((jumpTarget_1 & 0xFFFFFFFEu) == 34024772u)
                    {
                        continue;
                    }
                    // Any other target within 34024754..34024779 would land mid-routine and
                    // throws, with 34024772 as the reported site.
                    if (((jumpTarget_1 & 0xFFFFFFFEu) - 34024754u) < 0x1Au)
                    {
                        throw Recomp.JumpError(nameof(FUN_02072D30), 34024772u, jumpTarget_1);
                    }
                    uint expectedReturnAddress_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget_1);
                    Recomp.TailJump(ctx, expectedReturnAddress_1, returnAddress_1);
                }
                break;
            }
            // Here the Thumb bit comes from the popped target rather than from R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((jumpTarget_1 & 1u) << 5), 255);
        }
    }
}
