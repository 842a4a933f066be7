/*
 * Three ARM9 guest routines run as C# over a shared RecompContext, with register, flag and cycle
 * state kept in ctx and Scheduler. The first two are classifiers: each reads a halfword field from
 * a 176-byte-stride record table, compares it against fixed thresholds, and returns a small code
 * in R0, with flags set to match. The third clears several byte and halfword fields of the record
 * picked by a word loaded from memory, then clears one byte in a second table with a 112-byte
 * stride. The two branching routines run a block-dispatch loop and can resume mid-function through
 * TakePendingResume. They leave through a local Leave helper that either continues at an internal
 * block or hands off to the return target in R14.
 */
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /* Address: 0x020875E8 */
        public static void FUN_020875E8(RecompContext ctx) {
            // 34108904 is the decimal form of 0x020875E8, this routine's entry address.
            NoteEntry(34108904);
            // The caller's return address is captured once, with the Thumb bit cleared, so Leave
            // can tell a plain return from a jump elsewhere.
            uint HandlerRet = ctx.R14 & ~1u;

            // Leave charges branch cycles to the target in R14 and returns the next block to run,
            // or 0 to end the dispatch loop. A target equal to HandlerRet is a normal return.
            uint Leave(uint ErrorPc) {
                uint Target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(Target, (Target & 1u) != 0u);
                // A target inside this routine is accepted only at a known block start; any other
                // address in [0x020875EA, 0x02087620) throws. The unsigned subtraction makes
                // addresses below the base wrap to huge values, so one comparison covers both ends
                // of the range.
                if ((Target & ~1u) != HandlerRet) {
                    switch (Target & ~1u) {
                        case 34108928: return 0x02087600;
                        case 34108936: return 0x02087608;
                        case 34108946: return 0x02087612;
                    }
                    if (((Target & ~1u) - 34108906) < 54) throw JumpError("FUN_020875E8", ErrorPc, Target);
                    uint TailRet = ctx.R14;
                    // Targets outside the routine are dispatched indirectly. TailJump then
                    // receives both the R14 read here and the entry return address.
                    IndirectJump(ctx, Target);
                    TailJump(ctx, TailRet, HandlerRet);
                }
                // CPSR bit 5 (the Thumb state bit) is set from bit 0 of R14 before returning 0,
                // which stops the loop.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return 0;
            }

            uint Block = 0x020875E8;
            // Each resume address is the decimal form of the block it selects; for example,
            // 34108928 is 0x02087600. Without a pending resume, execution starts at the entry
            // block.
            if (HasPendingResume) {
                if (TakePendingResume(34108928)) Block = 0x02087600;
                else if (TakePendingResume(34108936)) Block = 0x02087608;
                else if (TakePendingResume(34108946)) Block = 0x02087612;
            }
            while (Block != 0) {
                switch (Block) {
                    case 0x020875E8:
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x020875E0, 10, true);
                        NoteBlock(ctx, 34108904);
                        // Scheduled events are polled only on entry to the routine, not inside
                        // later blocks.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34108904);
                        ctx.R2 = ctx.R0;
                        ctx.R1 = 176;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x02087618);
                        ctx.R0 = 35282734;
                        // R2 holds the record index passed in R0, so the halfword is read at base
                        // + index * 176. For example, index 2 reads 0x0219D... + 352, that is,
                        // base plus 352.
                        ctx.R2 = ctx.R1 * ctx.R2;
                        ctx.R2 = Halfword(ctx.R0 + ctx.R2);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x0208761C);
                        ctx.R0 = 35282728;
                        // 35282728 + 6 equals the base used above, so R0 becomes the same field of
                        // record 0.
                        ctx.R0 = Halfword(ctx.R0 + 6);
                        // The result is the index record's field minus record 0's field, treated
                        // as signed by the comparisons below.
                        ctx.R0 = ctx.R2 - ctx.R0;
                        {
                            uint OpV1 = ctx.R0;
                            uint OpV2 = 6u;
                            uint result = OpV1 - OpV2;
                            // Only N, C and V are updated here, because the branch tests signed
                            // less-than (N != V) and never reads Z.
                            ctx.N = (((int)result) < 0);
                            ctx.C = (OpV1 >= OpV2);
                            ctx.V = (((int)((OpV1 ^ OpV2) & (OpV1 ^ result))) < 0);
                        }
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x02087600, true);
                            Block = 0x02087600;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x020875E0, 2, true);
                        // A difference of 6 or more yields 2. N and Z are cleared to match a
                        // nonzero result.
                        ctx.R0 = 2;
                        ctx.N = false;
                        ctx.Z = false;
                        Block = Leave(34108926);
                        break;
                    case 0x02087600:
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087600, 2, true);
                        {
                            uint OpV1 = ctx.R0;
                            uint OpV2 = 3u;
                            uint result = OpV1 - OpV2;
                            ctx.N = (((int)result) < 0);
                            ctx.C = (OpV1 >= OpV2);
                            ctx.V = (((int)((OpV1 ^ OpV2) & (OpV1 ^ result))) < 0);
                        }
                        // A difference from 3 to 5 falls through to return 1.
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x02087608, true);
                            Block = 0x02087608;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087600, 2, true);
                        ctx.R0 = 1;
                        ctx.N = false;
                        ctx.Z = false;
                        Block = Leave(34108934);
                        break;
                    case 0x02087608:
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087600, 3, true);
                        // R1 still holds 176, so it becomes 0xFFFFFFFD, which is -3 as a signed
                        // value.
                        ctx.R1 = ctx.R1 - 179u;
                        {
                            uint OpV1 = ctx.R0;
                            uint OpV2 = ctx.R1;
                            uint result = OpV1 - OpV2;
                            ctx.N = (((int)result) < 0);
                            ctx.Z = (result == 0u);
                            ctx.C = (OpV1 >= OpV2);
                            ctx.V = (((int)((OpV1 ^ OpV2) & (OpV1 ^ result))) < 0);
                        }
                        // Signed greater-than: a difference above -3 (that is, -2 to 2) goes on to
                        // return 0, and -3 or below returns 3. For example, a difference of -3
                        // sets Z and returns 3.
                        if (!ctx.Z && (ctx.N == ctx.V)) {
                            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x02087612, true);
                            Block = 0x02087612;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087600, 2, true);
                        ctx.R0 = 3;
                        ctx.N = false;
                        ctx.Z = false;
                        Block = Leave(34108944);
                        break;
                    case 0x02087612:
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087600, 2, true);
                        ctx.R0 = 0;
                        ctx.N = false;
                        // Z is set because the result in R0 is zero.
                        ctx.Z = true;
                        Block = Leave(34108948);
                        break;
                }
            }
        }

        /* Address: 0x02087620 */
        public static void FUN_02087620(RecompContext ctx) {
            // 34108960 is the decimal form of 0x02087620, this routine's entry address.
            NoteEntry(34108960);
            uint HandlerRet = ctx.R14 & ~1u;

            uint Leave(uint ErrorPc) {
                uint Target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(Target, (Target & 1u) != 0u);
                if ((Target & ~1u) != HandlerRet) {
                    switch (Target & ~1u) {
                        case 34108980: return 0x02087634;
                        case 34108988: return 0x0208763C;
                        case 34108996: return 0x02087644;
                        case 34109004: return 0x0208764C;
                    }
                    // The guarded range is [0x02087622, 0x02087654); only the four listed block
                    // starts may be reentered.
                    if (((Target & ~1u) - 34108962) < 50) throw JumpError("FUN_02087620", ErrorPc, Target);
                    uint TailRet = ctx.R14;
                    IndirectJump(ctx, Target);
                    TailJump(ctx, TailRet, HandlerRet);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return 0;
            }

            uint Block = 0x02087620;
            if (HasPendingResume) {
                if (TakePendingResume(34108980)) Block = 0x02087634;
                else if (TakePendingResume(34108988)) Block = 0x0208763C;
                else if (TakePendingResume(34108996)) Block = 0x02087644;
                else if (TakePendingResume(34109004)) Block = 0x0208764C;
            }
            while (Block != 0) {
                switch (Block) {
                    case 0x02087620:
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087620, 8, true);
                        NoteBlock(ctx, 34108960);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34108960);
                        ctx.R2 = 176;
                        ctx.R2 = ctx.R0 * ctx.R2;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x02087650);
                        ctx.R0 = 35282758;
                        ctx.R1 = ctx.R1 << 1;
                        ctx.R0 = ctx.R0 + ctx.R2;
                        // The address is 35282758 + R0 * 176 + R1 * 2, so R1 indexes a halfword
                        // array inside record R0. The value is sign-extended, so negative fields
                        // compare as negative.
                        ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
                        {
                            uint OpV1 = ctx.R0;
                            uint OpV2 = 150u;
                            uint result = OpV1 - OpV2;
                            ctx.N = (((int)result) < 0);
                            ctx.C = (OpV1 >= OpV2);
                            ctx.V = (((int)((OpV1 ^ OpV2) & (OpV1 ^ result))) < 0);
                        }
                        // The value is tested against four thresholds in turn. Results are: 150 or
                        // above gives 1, 120 to 149 gives 2, 20 or below gives 4, 21 to 70 gives
                        // 3, and 71 to 119 gives 0. For example, 100 passes every branch to the
                        // final block and returns 0, while 50 stops at the 70 test and returns 3.
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x02087634, true);
                            Block = 0x02087634;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087620, 2, true);
                        ctx.R0 = 1;
                        ctx.N = false;
                        ctx.Z = false;
                        Block = Leave(34108978);
                        break;
                    case 0x02087634:
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087620, 2, true);
                        {
                            uint OpV1 = ctx.R0;
                            uint OpV2 = 120u;
                            uint result = OpV1 - OpV2;
                            ctx.N = (((int)result) < 0);
                            ctx.C = (OpV1 >= OpV2);
                            ctx.V = (((int)((OpV1 ^ OpV2) & (OpV1 ^ result))) < 0);
                        }
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x0208763C, true);
                            Block = 0x0208763C;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087620, 2, true);
                        ctx.R0 = 2;
                        ctx.N = false;
                        ctx.Z = false;
                        Block = Leave(34108986);
                        break;
                    case 0x0208763C:
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087620, 2, true);
                        {
                            uint OpV1 = ctx.R0;
                            uint OpV2 = 20u;
                            uint result = OpV1 - OpV2;
                            ctx.N = (((int)result) < 0);
                            ctx.Z = (result == 0u);
                            ctx.C = (OpV1 >= OpV2);
                            ctx.V = (((int)((OpV1 ^ OpV2) & (OpV1 ^ result))) < 0);
                        }
                        // This branch is taken only when the value is strictly greater than 20, so
                        // exactly 20 returns 4.
                        if (!ctx.Z && (ctx.N == ctx.V)) {
                            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x02087644, true);
                            Block = 0x02087644;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087640, 2, true);
                        ctx.R0 = 4;
                        ctx.N = false;
                        ctx.Z = false;
                        Block = Leave(34108994);
                        break;
                    case 0x02087644:
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087640, 2, true);
                        {
                            uint OpV1 = ctx.R0;
                            uint OpV2 = 70u;
                            uint result = OpV1 - OpV2;
                            ctx.N = (((int)result) < 0);
                            ctx.Z = (result == 0u);
                            ctx.C = (OpV1 >= OpV2);
                            ctx.V = (((int)((OpV1 ^ OpV2) & (OpV1 ^ result))) < 0);
                        }
                        // This branch is taken only when the value is strictly greater than 70, so
                        // exactly 70 returns 3.
                        if (!ctx.Z && (ctx.N == ctx.V)) {
                            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x0208764C, true);
                            Block = 0x0208764C;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087640, 2, true);
                        ctx.R0 = 3;
                        ctx.N = false;
                        ctx.Z = false;
                        Block = Leave(34109002);
                        break;
                    case 0x0208764C:
                        Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087640, 2, true);
                        ctx.R0 = 0;
                        ctx.N = false;
                        ctx.Z = true;
                        Block = Leave(34109006);
                        break;
                }
            }
        }

        /* Address: 0x02087654 */
        public static void FUN_02087654(RecompContext ctx) {
            // This routine is straight-line, so there is no Leave helper or resume handling. Fetch
            // cycles for all its instructions are charged up front.
            NoteEntry(34109012);
            uint HandlerRet = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02087640, 6, true) + CPUTiming.FetchCycles((uint)0x02087660, 16, true) + CPUTiming.FetchCycles((uint)0x02087680, 4, true);
            NoteBlock(ctx, 34109012);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34109012);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x02087688);
            ctx.R0 = 35282072;
            // The word at offset 100 of the structure at 35282072 selects the record; multiplying
            // by 176 turns it into a byte offset in the same stride the other routines use.
            ctx.R2 = Word(ctx.R0 + 100);
            ctx.R0 = 176;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x0208768C);
            ctx.R2 = 35282698;
            // R0 stays zero for all the stores below, so every field written is cleared.
            ctx.R0 = 0;
            // Two halfword fields and four byte fields at fixed offsets from the record start are
            // zeroed, in this order. The order matters only if fields overlap, and the offsets
            // shown do not.
            Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x02087690);
            ctx.R2 = 35282704;
            Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x02087694);
            ctx.R2 = 35282700;
            Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x02087698);
            ctx.R2 = 35282705;
            Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x0208769C);
            ctx.R2 = 35282832;
            Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x020876A0);
            ctx.R2 = 35282838;
            Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x020876A4);
            ctx.R2 = 35282666;
            // A sign-extended halfword from the same record picks an entry in a second table.
            ctx.R2 = SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R1 = 112;
            {
                // Adding 0 leaves the value unchanged, so C and V always end up false here. Only
                // the copy into R3 and the flag state carry forward.
                uint OpV1 = ctx.R2;
                uint OpV2 = 0u;
                uint result = OpV1 + OpV2;
                ctx.C = (result < OpV1);
                ctx.V = (((int)((OpV1 ^ result) & (OpV2 ^ result))) < 0);
                ctx.R3 = result;
            }
            // N and Z come from the product. A negative index, through unsigned wraparound, gives
            // an offset below 35261401.
            ctx.R3 = ctx.R1 * ctx.R3;
            ctx.N = (((int)ctx.R3) < 0);
            ctx.Z = (ctx.R3 == 0u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x020876A8);
            ctx.R1 = 35261401;
            // The byte at 35261401 + index * 112 is cleared. For example, index 3 clears 35261401
            // + 336.
            Memory.Write8(ctx.R1 + ctx.R3, (byte)ctx.R0);
            uint Target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(Target, (Target & 1u) != 0u);
            if ((Target & ~1u) != HandlerRet) {
                // The guarded range is [0x02087656, 0x020876AC). Because the routine has no
                // internal blocks, any target inside it throws.
                if (((Target & ~1u) - 34109014) < 86) throw JumpError("FUN_02087654", 34109062, Target);
                uint TailRet = ctx.R14;
                IndirectJump(ctx, Target);
                TailJump(ctx, TailRet, HandlerRet);
            }
            // The Thumb bit in CPSR is set from bit 0 of R14, the same way as in the branching
            // routines' Leave helpers.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
