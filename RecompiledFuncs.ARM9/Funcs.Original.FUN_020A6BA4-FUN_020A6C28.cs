/*
 * Emulates six short guest CPU routines against a shared RecompContext. Each one reads and writes
 * the guest registers and flags held in ctx, charges its cost to Scheduler.Cycles, and handles
 * pending events once the count reaches Scheduler.NextEvent. Four of them push a frame on the
 * guest stack at R13, set a constant in R1 by bitwise NOT, and call other Funcs routines with R14
 * set to an odd return value and the call site recorded by PushActiveCall. The sign of the R0 a
 * callee leaves then picks the next call or the value returned in R0. FUN_020A6BC8 and
 * FUN_020A6C28 instead load a constant code address into R3 and hand control to it. Every exit
 * compares the popped or target address with the R14 seen on entry and dispatches elsewhere only
 * when they differ.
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
        /// Saves R4 and the return address, keeps the incoming R0 in R4, and calls FUN_020A58B8
        /// with R1 = ~1. It then calls FUN_020A44AC with R0 = the kept value and R1 = 1 if the
        /// first callee left R0 &gt;= 0 (signed), or R1 = 0 otherwise, and returns 1 in R0.
        /// </summary>
        public static void FUN_020A6BA4(RecompContext ctx)
        {
            Recomp.NoteEntry(34237348);
            // Bit 0 is cleared so the later return test compares code addresses regardless of the
            // Thumb bit; an odd entry R14 matches a popped value one lower.
            uint inputAuxState = ctx.R14 & ~1u;
            // A resume request names a call-site address. Each one this method knows is tried in
            // turn, and a match jumps to its label, skipping the stack push, so the frame pushed
            // on the first run is used as it stands.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34237360))
                    goto FUN_020A6BB0_resume;
                if (Recomp.TakePendingResume(34237370))
                    goto FUN_020A6BBA_resume;
                if (Recomp.TakePendingResume(34237374))
                    goto FUN_020A6BBE;
                if (Recomp.TakePendingResume(34237378))
                    goto FUN_020A6BC2_resume;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34237344, 6, true);
            Recomp.NoteBlock(ctx, 34237348);
            // Events run at the block boundary, so they see the registers as they stand before the
            // push below.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34237348);
            // Pushes R4 then R14 as a two-word frame at R13 - 8 (R4 at the lower address), and
            // moves R13 only after both writes; the pop at the exit reads the same layout back.
            uint _tt0 = ctx.R13;
            uint _tt1 = _tt0 - 8u;
            Memory.Write32(_tt1, ctx.R4);
            Memory.Write32(_tt1 + 4u, ctx.R14);
            // SequentialSaving is subtracted after the two-word transfer; the same pattern follows
            // every push and pop in these methods.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt1, 2, true);
            ctx.R13 = _tt0 - 8u;
            ctx.R1 = 1u;
            // R1 = ~1 = 0xFFFFFFFE, i.e. -2 as a signed value, passed to FUN_020A58B8.
            ctx.R1 = ~ctx.R1;
            // Copies R0 into R4 through a flag-setting add of zero: N and Z follow R0, while C and
            // V always come out false, since adding 0 can neither wrap nor overflow.
            uint aux71 = ctx.R0;
            uint aux78 = 0u;
            uint aux79 = aux71 + aux78;
            ctx.N = (int)aux79 < 0;
            ctx.Z = aux79 == 0;
            ctx.C = aux79 < aux71;
            ctx.V = (int)((aux71 ^ aux79) & (aux78 ^ aux79)) < 0;
            ctx.R4 = aux79;
            Scheduler.Cycles += CPUTiming.JumpCycles(34232504, true);
            // The return value is the call site plus 1; bit 0 set marks a Thumb return, and the
            // same call-site address is recorded with PushActiveCall and checked by TryResumeAt.
            ctx.R14 = 34237361;
            Recomp.PushActiveCall(34237360);
            Funcs.FUN_020A58B8(ctx);
            Recomp.PopActiveCall();
            // If an unwind passes through and cannot resume at this call site, the method returns
            // at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237360))
            {
                return;
            }
            FUN_020A6BB0_resume:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237344, 2, true);
            // Compares R0 with 0: the difference equals R0 and V is always false, so N != V holds
            // exactly when R0 is negative as a signed value. For example, R0 = 0xFFFFFFFF takes
            // the first branch and R0 = 0 takes the ge branch.
            uint aux86 = ctx.R0;
            uint aux87 = 0u;
            uint aux88 = aux86 - aux87;
            ctx.N = (int)aux88 < 0;
            ctx.V = (int)((aux86 ^ aux87) & (aux86 ^ aux88)) < 0;
            if (ctx.N != ctx.V)
            {
                // Negative R0: only the branch cost is charged, and control falls into the block
                // that sets R1 = 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(34237370, true);
            }
            else // ge
            {
                // Non-negative R0: R0 gets the kept input from R4 and R1 = 1, then the code jumps
                // past the R1 = 0 block to the second call.
                Scheduler.Cycles += CPUTiming.FetchCycles(34237344, 3, true);
                uint aux92 = ctx.R4;
                uint aux93 = 0u;
                uint aux94 = aux92 + aux93;
                ctx.C = aux94 < aux92;
                ctx.V = (int)((aux92 ^ aux94) & (aux93 ^ aux94)) < 0;
                ctx.R0 = aux94;
                uint aux97 = 1u;
                ctx.N = (int)aux97 < 0;
                ctx.Z = aux97 == 0;
                ctx.R1 = aux97;
                Scheduler.Cycles += CPUTiming.JumpCycles(34237374, true);
                goto FUN_020A6BBE;
            }
            // Reached on a negative first result or by resume: R0 = kept input and R1 = 0; the
            // move of 0 sets N false and Z true.
            FUN_020A6BBA_resume:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237344, 2, true);
            uint aux101 = ctx.R4;
            uint aux102 = 0u;
            uint aux103 = aux101 + aux102;
            ctx.C = aux103 < aux101;
            ctx.V = (int)((aux101 ^ aux103) & (aux102 ^ aux103)) < 0;
            ctx.R0 = aux103;
            uint aux106 = 0u;
            ctx.N = (int)aux106 < 0;
            ctx.Z = aux106 == 0;
            ctx.R1 = aux106;
            // Shared entry to the second call, reached from both branches, from the return
            // dispatch and from a pending resume.
            FUN_020A6BBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237344, 1, true) + CPUTiming.FetchCycles(34237376, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34227372, true);
            ctx.R14 = 34237379;
            Recomp.PushActiveCall(34237378);
            Funcs.FUN_020A44AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237378))
            {
                return;
            }
            FUN_020A6BC2_resume:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34237376, 2, true);
            // The result is always 1 once FUN_020A44AC returns normally; then R4 and the return
            // address are popped, and R13 goes back up by 8.
            uint aux108 = 1u;
            ctx.N = (int)aux108 < 0;
            ctx.Z = aux108 == 0;
            ctx.R0 = aux108;
            uint _tt6 = ctx.R13;
            uint _tt7 = _tt6;
            ctx.R4 = Memory.Read32(_tt7);
            uint _tt8 = Memory.Read32(_tt7 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt7, 2, false);
            ctx.R13 = _tt6 + 8u;
            // JumpCycles is charged with the Thumb flag taken from bit 0 of the popped address.
            Scheduler.Cycles += CPUTiming.JumpCycles(_tt8, (_tt8 & 1) != 0);
            // A popped address equal to the entry R14 (bit 0 ignored) is a plain return; any other
            // address is dispatched below.
            if ((_tt8 & ~1u) != inputAuxState)
            {
                // Targets that are labels in this method resume there; for example, a popped
                // 34237370 re-enters the R1 = 0 block.
                switch (_tt8 & ~1u)
                {
                    case 34237370:
                        goto FUN_020A6BBA_resume;
                    case 34237374:
                        goto FUN_020A6BBE;
                    default:
                        // The unsigned subtraction wraps for addresses below 34237350, so the test
                        // is a range check for [34237350, 34237382). An address in that range that
                        // is not a label throws JumpError. One outside it goes to IndirectJump,
                        // then to TailJump with the R14 read before the jump.
                        if ((_tt8 & ~1u) - 34237350u < 32u) throw Recomp.JumpError("FUN_020A6BA4", 34237380, _tt8);
                        uint _tt9 = ctx.R14;
                        Recomp.IndirectJump(ctx, _tt8);
                        Recomp.TailJump(ctx, _tt9, inputAuxState);
                        break;
                }
            }
            // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address. All other CPSR
            // bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_tt8 & 1u) << 5), 255);
        }

        /// <summary>
        /// Sets R1 = ~2 = 0xFFFFFFFD (-3) and transfers control to the constant 34231577 loaded
        /// into R3, without pushing a frame; R0, R2 and R14 pass through unchanged.
        /// </summary>
        public static void FUN_020A6BC8(RecompContext ctx)
        {
            Recomp.NoteEntry(34237384);
            uint inputAuxState = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34237376, 4, true);
            Recomp.NoteBlock(ctx, 34237384);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34237384);
            ctx.R1 = 2u;
            // Charges a word read for the literal that supplies R3; the value itself is a constant
            // in this code.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34237392);
            ctx.R3 = 34231577;
            // The NOT sets N and Z from the result (N true, Z false for ~2) and leaves C and V as
            // they were.
            uint aux118 = ~ctx.R1;
            ctx.N = (int)aux118 < 0;
            ctx.Z = aux118 == 0;
            ctx.R1 = aux118;
            uint aux119 = ctx.R3;
            // R3 is odd, so the jump is charged as a Thumb target.
            Scheduler.Cycles += CPUTiming.JumpCycles(aux119, (aux119 & 1) != 0);
            // The target equals the entry R14 only if the caller's return address is this
            // constant. Otherwise the range check for [34237386, 34237396) fails for 34231576,
            // which lies below it, so IndirectJump is taken rather than JumpError.
            if ((aux119 & ~1u) != inputAuxState)
            {
                switch (aux119 & ~1u)
                {
                    default:
                        if ((aux119 & ~1u) - 34237386u < 10u) throw Recomp.JumpError("FUN_020A6BC8", 34237390, aux119);
                        uint aux123 = ctx.R14;
                        Recomp.IndirectJump(ctx, aux119);
                        Recomp.TailJump(ctx, aux123, inputAuxState);
                        break;
                }
            }
            // Unlike the pop paths, the Thumb bit here comes from ctx.R14 as it stands after the
            // dispatch, not from R3.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_020A58B8 with R1 = ~1 and the caller's R0 unchanged. It returns 1 if the
        /// callee left R0 &gt;= 0 (signed), and otherwise returns R4 + 1, which is 0xFFFFFFFF when
        /// R4 still holds the ~1 set before the call.
        /// </summary>
        public static void FUN_020A6BD4(RecompContext ctx)
        {
            Recomp.NoteEntry(34237396);
            uint inputAuxState = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34237408))
                    goto FUN_020A6BE2_resume;
                // Resuming at 34237416 lands on the negative-result return path, which pops the
                // frame pushed on the first run.
                if (Recomp.TakePendingResume(34237416))
                    goto FUN_020A6BD4_loop_head;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34237376, 6, true);
            Recomp.NoteBlock(ctx, 34237396);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34237396);
            uint _tt0 = ctx.R13;
            uint _tt1 = _tt0 - 8u;
            Memory.Write32(_tt1, ctx.R4);
            Memory.Write32(_tt1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt1, 2, true);
            ctx.R13 = _tt0 - 8u;
            // R4 = ~1 = 0xFFFFFFFE; it is copied to R1 with flags and later serves as the base of
            // the negative-result value.
            ctx.R4 = 1u;
            ctx.R4 = ~ctx.R4;
            uint aux134 = ctx.R4;
            uint aux141 = 0u;
            uint aux142 = aux134 + aux141;
            ctx.N = (int)aux142 < 0;
            ctx.Z = aux142 == 0;
            ctx.C = aux142 < aux134;
            ctx.V = (int)((aux134 ^ aux142) & (aux141 ^ aux142)) < 0;
            ctx.R1 = aux142;
            Scheduler.Cycles += CPUTiming.JumpCycles(34232504, true);
            ctx.R14 = 34237409;
            Recomp.PushActiveCall(34237408);
            Funcs.FUN_020A58B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237408))
            {
                return;
            }
            FUN_020A6BE2_resume:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237408, 2, true);
            uint aux149 = ctx.R0;
            uint aux150 = 0u;
            uint aux151 = aux149 - aux150;
            ctx.N = (int)aux151 < 0;
            // Unlike the matching test in FUN_020A6BA4, C is also written here; subtracting 0
            // always sets it true.
            ctx.C = aux149 >= aux150;
            ctx.V = (int)((aux149 ^ aux150) & (aux149 ^ aux151)) < 0;
            if (ctx.N != ctx.V)
            {
                // Negative R0: only the branch cost is charged, then the code at the label
                // computes R4 + 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(34237416, true);
            }
            else // ge
            {
                // Non-negative R0: returns 1, popping R4 and the return address and dispatching
                // the same way as the other exits.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34237408, 2, true);
                uint aux155 = 1u;
                ctx.N = (int)aux155 < 0;
                ctx.Z = aux155 == 0;
                ctx.R0 = aux155;
                uint _tt4 = ctx.R13;
                uint _tt5 = _tt4;
                ctx.R4 = Memory.Read32(_tt5);
                uint _tt6 = Memory.Read32(_tt5 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt5, 2, false);
                ctx.R13 = _tt4 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tt6, (_tt6 & 1) != 0);
                if ((_tt6 & ~1u) != inputAuxState)
                {
                    switch (_tt6 & ~1u)
                    {
                        case 34237416:
                            goto FUN_020A6BD4_loop_head;
                        default:
                            // The range [34237398, 34237420) covers this method's code. The two
                            // throwing sites pass different addresses to JumpError, so the failing
                            // exit can be told apart.
                            if ((_tt6 & ~1u) - 34237398u < 22u) throw Recomp.JumpError("FUN_020A6BD4", 34237414, _tt6);
                            uint _tt7 = ctx.R14;
                            Recomp.IndirectJump(ctx, _tt6);
                            Recomp.TailJump(ctx, _tt7, inputAuxState);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_tt6 & 1u) << 5), 255);
                return;
            }
            FUN_020A6BD4_loop_head:
            uint aux162;
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34237408, 2, true);
                // R0 = R4 + 1 with full flags; for example, R4 = 0xFFFFFFFE gives 0xFFFFFFFF with
                // N true and Z, C and V false.
                uint aux157 = ctx.R4;
                uint aux158 = 1u;
                uint aux159 = aux157 + aux158;
                ctx.N = (int)aux159 < 0;
                ctx.Z = aux159 == 0;
                ctx.C = aux159 < aux157;
                ctx.V = (int)((aux157 ^ aux159) & (aux158 ^ aux159)) < 0;
                ctx.R0 = aux159;
                uint _tt8 = ctx.R13;
                uint _tt9 = _tt8;
                ctx.R4 = Memory.Read32(_tt9);
                aux162 = Memory.Read32(_tt9 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt9, 2, false);
                ctx.R13 = _tt8 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(aux162, (aux162 & 1) != 0);
                if ((aux162 & ~1u) != inputAuxState)
                {
                    switch (aux162 & ~1u)
                    {
                        case 34237416:
                            goto FUN_020A6BD4_loop_head;
                        default:
                            if ((aux162 & ~1u) - 34237398u < 22u) throw Recomp.JumpError("FUN_020A6BD4", 34237418, aux162);
                            uint _tt10 = ctx.R14;
                            Recomp.IndirectJump(ctx, aux162);
                            Recomp.TailJump(ctx, _tt10, inputAuxState);
                            break;
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((aux162 & 1u) << 5), 255);
        }

        /// <summary>
        /// Saves R3, R4, R5 and the return address, keeps the incoming R0 in R5, and calls
        /// FUN_020A56B0 with R1 = ~1. If the callee leaves R0 negative, it returns R4 + 1.
        /// Otherwise it calls FUN_020A5000 with R0 = the kept input and R1 = R4 + 1, then returns
        /// 1.
        /// </summary>
        public static void FUN_020A6BEC(RecompContext ctx)
        {
            Recomp.NoteEntry(34237420);
            uint inputAuxState = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34237434))
                    goto FUN_020A6BF6_resume;
                if (Recomp.TakePendingResume(34237442))
                    goto FUN_020A6C00_resume;
                if (Recomp.TakePendingResume(34237450))
                    goto FUN_020A6C0A_resume;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34237408, 7, true);
            Recomp.NoteBlock(ctx, 34237420);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34237420);
            // The frame is four words: R3 at R13 - 16, then R4, R5 and R14 above it. Both pop
            // paths read it back in the same order and move R13 up by 16.
            uint _tt0 = ctx.R13;
            uint _tt1 = _tt0 - 16u;
            Memory.Write32(_tt1, ctx.R3);
            Memory.Write32(_tt1 + 4u, ctx.R4);
            Memory.Write32(_tt1 + 8u, ctx.R5);
            Memory.Write32(_tt1 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt1, 4, true);
            ctx.R13 = _tt0 - 16u;
            ctx.R4 = 1u;
            ctx.R4 = ~ctx.R4;
            // R1 and R4 both hold 0xFFFFFFFE; R4 keeps it across the call for the R4 + 1 values
            // built later.
            ctx.R1 = ctx.R4;
            uint aux168 = ctx.R0;
            uint aux175 = 0u;
            uint aux176 = aux168 + aux175;
            ctx.N = (int)aux176 < 0;
            ctx.Z = aux176 == 0;
            ctx.C = aux176 < aux168;
            ctx.V = (int)((aux168 ^ aux176) & (aux175 ^ aux176)) < 0;
            ctx.R5 = aux176;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231984, true);
            ctx.R14 = 34237435;
            Recomp.PushActiveCall(34237434);
            Funcs.FUN_020A56B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237434))
            {
                return;
            }
            FUN_020A6BF6_resume:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237408, 2, true);
            uint aux182 = ctx.R0;
            uint aux183 = 0u;
            uint aux184 = aux182 - aux183;
            ctx.N = (int)aux184 < 0;
            ctx.V = (int)((aux182 ^ aux183) & (aux182 ^ aux184)) < 0;
            // Here the taken branch is the non-negative case (N == V), which goes on to the second
            // call; the fall-through handles a negative R0 and returns.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34237442, true);
            }
            else
            {
                // Negative R0: returns R4 + 1, e.g. 0xFFFFFFFF if R4 is still 0xFFFFFFFE.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34237408, 1, true) + CPUTiming.FetchCycles(34237440, 1, true);
                uint aux189 = ctx.R4;
                uint aux190 = 1u;
                uint aux191 = aux189 + aux190;
                ctx.N = (int)aux191 < 0;
                ctx.Z = aux191 == 0;
                ctx.C = aux191 < aux189;
                ctx.V = (int)((aux189 ^ aux191) & (aux190 ^ aux191)) < 0;
                ctx.R0 = aux191;
                uint aux194 = ctx.R13;
                uint _tt6 = aux194;
                ctx.R3 = Memory.Read32(_tt6);
                ctx.R4 = Memory.Read32(_tt6 + 4);
                ctx.R5 = Memory.Read32(_tt6 + 8);
                uint _tt7 = Memory.Read32(_tt6 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt6, 4, false);
                ctx.R13 = aux194 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tt7, (_tt7 & 1) != 0);
                if ((_tt7 & ~1u) != inputAuxState)
                {
                    switch (_tt7 & ~1u)
                    {
                        case 34237442:
                            goto FUN_020A6C00_resume;
                        default:
                            if ((_tt7 & ~1u) - 34237422u < 32u) throw Recomp.JumpError("FUN_020A6BEC", 34237440, _tt7);
                            uint _tt8 = ctx.R14;
                            Recomp.IndirectJump(ctx, _tt7);
                            Recomp.TailJump(ctx, _tt8, inputAuxState);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_tt7 & 1u) << 5), 255);
                return;
            }
            // R0 is reloaded from R5, the value the caller passed in, because R0 now holds the
            // first callee's result.
            FUN_020A6C00_resume:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237440, 4, true);
            ctx.R0 = ctx.R5;
            uint aux198 = ctx.R4;
            uint aux199 = 1u;
            uint aux200 = aux198 + aux199;
            ctx.N = (int)aux200 < 0;
            ctx.Z = aux200 == 0;
            ctx.C = aux200 < aux198;
            ctx.V = (int)((aux198 ^ aux200) & (aux199 ^ aux200)) < 0;
            ctx.R1 = aux200;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230272, true);
            ctx.R14 = 34237451;
            Recomp.PushActiveCall(34237450);
            Funcs.FUN_020A5000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237450))
            {
                return;
            }
            FUN_020A6C0A_resume:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34237440, 2, true);
            // The result of FUN_020A5000 is discarded, and the method returns 1.
            uint aux204 = 1u;
            ctx.N = (int)aux204 < 0;
            ctx.Z = aux204 == 0;
            ctx.R0 = aux204;
            uint aux205 = ctx.R13;
            uint _tt11 = aux205;
            ctx.R3 = Memory.Read32(_tt11);
            ctx.R4 = Memory.Read32(_tt11 + 4);
            ctx.R5 = Memory.Read32(_tt11 + 8);
            uint _tt12 = Memory.Read32(_tt11 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt11, 4, false);
            ctx.R13 = aux205 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tt12, (_tt12 & 1) != 0);
            if ((_tt12 & ~1u) != inputAuxState)
            {
                switch (_tt12 & ~1u)
                {
                    case 34237442:
                        goto FUN_020A6C00_resume;
                    default:
                        if ((_tt12 & ~1u) - 34237422u < 32u) throw Recomp.JumpError("FUN_020A6BEC", 34237452, _tt12);
                        uint _tt13 = ctx.R14;
                        Recomp.IndirectJump(ctx, _tt12);
                        Recomp.TailJump(ctx, _tt13, inputAuxState);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_tt12 & 1u) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_020A57EC with R1 = ~0 = 0xFFFFFFFF and the caller's R0. It returns 1 if the
        /// callee left R0 &gt;= 0 (signed), and otherwise returns R4, which is 0xFFFFFFFF if R4
        /// still holds the value set before the call.
        /// </summary>
        public static void FUN_020A6C10(RecompContext ctx)
        {
            Recomp.NoteEntry(34237456);
            uint inputAuxState = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34237468))
                    goto FUN_020A6C1A_resume;
                if (Recomp.TakePendingResume(34237474))
                    goto FUN_020A6C20_loop_head;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34237440, 6, true);
            Recomp.NoteBlock(ctx, 34237456);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34237456);
            uint _tt0 = ctx.R13;
            uint _tt1 = _tt0 - 8u;
            Memory.Write32(_tt1, ctx.R4);
            Memory.Write32(_tt1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt1, 2, true);
            ctx.R13 = _tt0 - 8u;
            // R4 = ~0 = 0xFFFFFFFF (-1), the default result kept across the call.
            ctx.R4 = 0u;
            ctx.R4 = ~ctx.R4;
            uint aux216 = ctx.R4;
            uint aux223 = 0u;
            uint aux224 = aux216 + aux223;
            ctx.N = (int)aux224 < 0;
            ctx.Z = aux224 == 0;
            ctx.C = aux224 < aux216;
            ctx.V = (int)((aux216 ^ aux224) & (aux223 ^ aux224)) < 0;
            ctx.R1 = aux224;
            Scheduler.Cycles += CPUTiming.JumpCycles(34232300, true);
            ctx.R14 = 34237469;
            Recomp.PushActiveCall(34237468);
            Funcs.FUN_020A57EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237468))
            {
                return;
            }
            FUN_020A6C1A_resume:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237440, 2, true);
            uint aux231 = ctx.R0;
            uint aux232 = 0u;
            uint aux233 = aux231 - aux232;
            ctx.N = (int)aux233 < 0;
            ctx.V = (int)((aux231 ^ aux232) & (aux231 ^ aux233)) < 0;
            // A negative R0 keeps R4 as is and goes to the shared exit; otherwise R4 is
            // overwritten with 1 first.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34237474, true);
            }
            else // ge
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34237472, 1, true);
                ctx.R4 = 1u;
            }
            FUN_020A6C20_loop_head:
            {
                // Both outcomes meet here: R0 = R4 via an add of zero, so C and V are always
                // false, and then the frame is popped.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34237472, 2, true);
                uint aux236 = ctx.R4;
                uint aux237 = 0u;
                uint aux238 = aux236 + aux237;
                ctx.N = (int)aux238 < 0;
                ctx.Z = aux238 == 0;
                ctx.C = aux238 < aux236;
                ctx.V = (int)((aux236 ^ aux238) & (aux237 ^ aux238)) < 0;
                ctx.R0 = aux238;
                uint _tt4 = ctx.R13;
                uint _tt5 = _tt4;
                ctx.R4 = Memory.Read32(_tt5);
                uint aux241 = Memory.Read32(_tt5 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tt5, 2, false);
                ctx.R13 = _tt4 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(aux241, (aux241 & 1) != 0);
                if ((aux241 & ~1u) != inputAuxState)
                {
                    switch (aux241 & ~1u)
                    {
                        // A popped address equal to this exit block runs it again, which pops one
                        // more frame from the stack.
                        case 34237474:
                            goto FUN_020A6C20_loop_head;
                        default:
                            if ((aux241 & ~1u) - 34237458u < 20u) throw Recomp.JumpError("FUN_020A6C10", 34237476, aux241);
                            uint _tt6 = ctx.R14;
                            Recomp.IndirectJump(ctx, aux241);
                            Recomp.TailJump(ctx, _tt6, inputAuxState);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((aux241 & 1u) << 5), 255);
                return;
            }
        }

        /// <summary>
        /// Same shape as FUN_020A6BC8, but with R1 = ~1 = 0xFFFFFFFE and the constant 34228137 in
        /// R3, an odd value, so the jump is charged as Thumb.
        /// </summary>
        public static void FUN_020A6C28(RecompContext ctx)
        {
            Recomp.NoteEntry(34237480);
            uint inputAuxState = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34237472, 4, true);
            Recomp.NoteBlock(ctx, 34237480);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34237480);
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34237488);
            ctx.R3 = 34228137;
            uint aux262 = ~ctx.R1;
            ctx.N = (int)aux262 < 0;
            ctx.Z = aux262 == 0;
            ctx.R1 = aux262;
            uint aux263 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(aux263, (aux263 & 1) != 0);
            if ((aux263 & ~1u) != inputAuxState)
            {
                switch (aux263 & ~1u)
                {
                    default:
                        // 34228136 lies below 34237482, so the wrapped difference is huge, and the
                        // default path takes IndirectJump then TailJump rather than JumpError.
                        if ((aux263 & ~1u) - 34237482u < 10u) throw Recomp.JumpError("FUN_020A6C28", 34237486, aux263);
                        uint aux267 = ctx.R14;
                        Recomp.IndirectJump(ctx, aux263);
                        Recomp.TailJump(ctx, aux267, inputAuxState);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
