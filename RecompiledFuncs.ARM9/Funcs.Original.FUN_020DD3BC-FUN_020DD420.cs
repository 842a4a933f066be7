/*
 * These three methods each save registers on the stack addressed by R13, load constant values into
 * registers, call other Funcs members in a fixed order, then pop the saved words and return
 * through the popped link value. FUN_020DD3BC makes two calls, FUN_020DD3E0 makes four and
 * FUN_020DD420 makes ten. The calls come in pairs, and in each pair FUN_0201AA80 follows another
 * call that was given the same R0 value. Every call is wrapped in PushActiveCall/PopActiveCall and
 * followed by an unwinding check, and the code after each call starts at a label that a pending
 * resume can jump to straight from entry. Scheduler.Cycles is charged for fetches, literal reads,
 * stack transfers and jumps, and pending events are handled once before the prologue.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable IDE1006 // Naming Styles

namespace RecompiledFuncs.ARM9
{
    /// <summary>
    /// LLE implementations of ARM9 functions, recompiled from the original binary.
    /// </summary>
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Runs two calls, FUN_0202E318 then FUN_0201AA80, each with R0 equal to the constant
            /// kept in R4.
            /// </summary>
            public static void FUN_020DD3BC(RecompContext ctx)
            {
                // NoteEntry runs on every entry, including one that goes on to resume mid-body,
                // because it comes before the resume checks.
                Recomp.NoteEntry(34460604u);
                // R14 is captured here, before any call overwrites it, with bit 0 cleared. The
                // epilogue compares the popped return value against this to choose a plain return
                // or a jump.
                uint __return_address = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume is tried with one call-site
                // constant. A match jumps straight to the code after that call, so the entry cycle
                // charge, the event check and the stack push are not repeated.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34460614u))
                        goto resume_34460614;
                    if (Recomp.TakePendingResume(34460624u))
                        goto resume_34460624;
                }
                // This charges the fetches up to the first call, split into two FetchCycles calls
                // with different base addresses.
                Scheduler.Cycles += CPUTiming.FetchCycles(34460576u, 2, thumb: true) + CPUTiming.FetchCycles(34460608u, 3, thumb: true);
                Recomp.NoteBlock(ctx, 34460604u);
                // Events are handled only here, once per fresh entry. Resumed entries bypass this
                // check.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34460604u);
                }
                uint __sp = ctx.R13;
                // This makes room for two words: 1*4 + 4 = 8, so R4 goes at R13-8 and R14 at
                // R13-4. That is the same layout the epilogue reads back.
                uint __prev_sp = (uint)(__sp - (int)((uint)(1 * 4) + 4u));
                Memory.Write32(__prev_sp, ctx.R4);
                Memory.Write32(__prev_sp + 4u, ctx.R14);
                // The saving from the two sequential stores is subtracted here. The epilogue makes
                // the same call with false for its loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__prev_sp, 2, true);
                // R13 moves only after both stores, so the writes use the precomputed address
                // rather than the updated register.
                ctx.R13 = (uint)(__sp - (int)((uint)(1 * 4) + 4u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460628u);
                // R4 keeps this constant across the first call so R0 can be rebuilt from it for
                // the second. The caller's R4 was pushed above and comes back in the epilogue.
                ctx.R4 = 34808708u;
                // Adding 0 copies R4 into R0 and recomputes the four flag fields. N takes bit 31
                // and Z is set when the value is zero. Because the addend is 0, the result never
                // falls below R4 and R4 ^ result is 0, so C and V always end up false.
                var __v0_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v0_r2 < 0;
                ctx.Z = __v0_r2 == 0u;
                ctx.C = __v0_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v0_r2) & __v0_r2) < 0;
                ctx.R0 = __v0_r2;
                // R14 is set to the call-site constant plus one: 34460615 = 34460614 + 1. The even
                // value 34460614 is what PushActiveCall, TryResumeAt and the resume label use.
                Scheduler.Cycles += CPUTiming.JumpCycles(33743640u, thumb: true);
                ctx.R14 = 34460615u;
                Recomp.PushActiveCall(34460614u);
                Funcs.FUN_0202E318(ctx); // FUN_0202E318
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress, TryResumeAt decides whether this frame
                // continues here. If it fails, the method returns at once, leaving R13 lowered and
                // the pushed words in place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460614u))
                    return;
            // A resumed entry lands here with registers taken from ctx as they are. The load into
            // R4 above is skipped, so ctx.R4 must already hold the constant for R0 to be rebuilt
            // correctly.
            resume_34460614:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460608u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460632u);
                ctx.R1 = 33743661u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460636u);
                ctx.R2 = 34808696u;
                // R0 is rebuilt from R4 instead of relying on what the first call left in R0, with
                // the same flag results as before.
                var __v7_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v7_r2 < 0;
                ctx.Z = __v7_r2 == 0u;
                ctx.C = __v7_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v7_r2) & __v7_r2) < 0;
                ctx.R0 = __v7_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, thumb: true);
                ctx.R14 = 34460625u;
                Recomp.PushActiveCall(34460624u);
                Funcs.FUN_0201AA80(ctx); // FUN_0201AA80
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460624u))
                    return;
            resume_34460624:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34460608u, 1, thumb: true);
                // The pop mirrors the push: R4 comes from R13 and the return value from R13+4,
                // then R13 rises by 8, restoring the stack pointer seen on entry.
                var __epilogue_sp = ctx.R13;
                ctx.R4 = Memory.Read32(__epilogue_sp);
                uint __target_lr = Memory.Read32(__epilogue_sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__epilogue_sp, 2, false);
                ctx.R13 = __epilogue_sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_lr, (__target_lr & 1u) != 0u);
                // In the usual case the popped value, with bit 0 cleared, equals the R14 seen on
                // entry, so only the CPSR update below runs.
                if ((__target_lr & ~1u) != __return_address)
                {
                    // The unsigned subtraction folds both bounds into one test. Targets from
                    // 34460606 to 34460639 give 0 to 33 and throw. A lower target wraps around,
                    // for example 34460600 - 34460606 = 4294967290, and falls through to the
                    // indirect jump.
                    if ((__target_lr & ~1u) - 34460606u < 34u)
                    {
                        throw Recomp.JumpError("FUN_020DD3BC", 34460624u, __target_lr);
                    }
                    // R14 is saved before IndirectJump runs, so TailJump receives the value R14
                    // had when the stack was popped.
                    uint __tcl = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_lr);
                    Recomp.TailJump(ctx, __tcl, __return_address);
                }
                // Bit 5 (0x20) of CPSR is the Thumb state flag. It is replaced by bit 0 of the
                // return address, and all other bits are kept.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__target_lr & 1u) << 5, 0xFF);
            }

            /// <summary>
            /// Runs two pairs of calls: FUN_020B2548 then FUN_0201AA80, first with one R4 constant
            /// and then with another, and both FUN_0201AA80 calls get the R1 value held in R5.
            /// </summary>
            public static void FUN_020DD3E0(RecompContext ctx)
            {
                Recomp.NoteEntry(34460640u);
                uint __return_address = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // The four resume checks are tried in order, and the first constant that
                    // matches chooses the label.
                    if (Recomp.TakePendingResume(34460650u))
                        goto resume_34460650;
                    if (Recomp.TakePendingResume(34460662u))
                        goto resume_34460662;
                    if (Recomp.TakePendingResume(34460670u))
                        goto resume_34460670;
                    if (Recomp.TakePendingResume(34460680u))
                        goto resume_34460680;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34460640u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 34460640u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34460640u);
                }
                uint __sp = ctx.R13;
                // This makes room for four words: 3*4 + 4 = 16, so R3, R4, R5 and R14 go at
                // R13-16, R13-12, R13-8 and R13-4.
                uint __prev_sp = (uint)(__sp - (int)((uint)(3 * 4) + 4u));
                Memory.Write32(__prev_sp, ctx.R3);
                Memory.Write32(__prev_sp + 4u, ctx.R4);
                Memory.Write32(__prev_sp + 8u, ctx.R5);
                Memory.Write32(__prev_sp + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__prev_sp, 4, true);
                ctx.R13 = (uint)(__sp - (int)((uint)(3 * 4) + 4u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460684u);
                // R4 holds the first pair's constant so that both calls of this pair receive it as
                // R0.
                ctx.R4 = 34808900u;
                var __v0_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v0_r2 < 0;
                ctx.Z = __v0_r2 == 0u;
                ctx.C = __v0_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v0_r2) & __v0_r2) < 0;
                ctx.R0 = __v0_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34284872u, thumb: true);
                ctx.R14 = 34460651u;
                Recomp.PushActiveCall(34460650u);
                Funcs.FUN_020B2548(ctx); // FUN_020B2548
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460650u))
                    return;
            // On resume here, ctx.R4 must still hold the first constant, since the load into R4
            // was skipped.
            resume_34460650:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460640u, 6, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460688u);
                // R5 is loaded once and then feeds R1 for both FUN_0201AA80 calls. Its caller
                // value was pushed in the prologue and comes back in the epilogue.
                ctx.R5 = 34284897u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460692u);
                ctx.R2 = 34808864u;
                // R0 is copied from R4 without touching flags. Flags are set by the add-0 move
                // into R1 below, where C and V again always come out false.
                ctx.R0 = ctx.R4;
                var __v6_r1 = (uint)(ctx.R5 + (int)0u);
                ctx.N = (int)__v6_r1 < 0;
                ctx.Z = __v6_r1 == 0u;
                ctx.C = __v6_r1 < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ __v6_r1) & __v6_r1) < 0;
                ctx.R1 = __v6_r1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, thumb: true);
                ctx.R14 = 34460663u;
                Recomp.PushActiveCall(34460662u);
                Funcs.FUN_0201AA80(ctx); // FUN_0201AA80
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460662u))
                    return;
            // On resume here, ctx.R5 must still hold the constant loaded before, because it is
            // read again below.
            resume_34460662:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460640u, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460696u);
                // R4 is replaced by the second pair's constant, while R5 keeps its value so the
                // second FUN_0201AA80 call gets the same R1.
                ctx.R4 = 34808888u;
                var __v12_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v12_r2 < 0;
                ctx.Z = __v12_r2 == 0u;
                ctx.C = __v12_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v12_r2) & __v12_r2) < 0;
                ctx.R0 = __v12_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34284872u, thumb: true);
                ctx.R14 = 34460671u;
                Recomp.PushActiveCall(34460670u);
                Funcs.FUN_020B2548(ctx); // FUN_020B2548
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460670u))
                    return;
            // This fetch charge is split across two base addresses, the same way the entry charge
            // is split in FUN_020DD3BC.
            resume_34460670:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460640u, 1, thumb: true) + CPUTiming.FetchCycles(34460672u, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460700u);
                ctx.R2 = 34808876u;
                ctx.R0 = ctx.R4;
                var __v18_r1 = (uint)(ctx.R5 + (int)0u);
                ctx.N = (int)__v18_r1 < 0;
                ctx.Z = __v18_r1 == 0u;
                ctx.C = __v18_r1 < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ __v18_r1) & __v18_r1) < 0;
                ctx.R1 = __v18_r1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, thumb: true);
                ctx.R14 = 34460681u;
                Recomp.PushActiveCall(34460680u);
                Funcs.FUN_0201AA80(ctx); // FUN_0201AA80
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460680u))
                    return;
            resume_34460680:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34460672u, 1, thumb: true);
                // The pop mirrors the four-word push and raises R13 by 16, back to its value on
                // entry.
                var __epilogue_sp = ctx.R13;
                ctx.R3 = Memory.Read32(__epilogue_sp);
                ctx.R4 = Memory.Read32(__epilogue_sp + 4u);
                ctx.R5 = Memory.Read32(__epilogue_sp + 8u);
                uint __target_lr = Memory.Read32(__epilogue_sp + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__epilogue_sp, 4, false);
                ctx.R13 = __epilogue_sp + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_lr, (__target_lr & 1u) != 0u);
                if ((__target_lr & ~1u) != __return_address)
                {
                    // Targets from 34460642 to 34460703 give 0 to 61 and throw; lower targets wrap
                    // to large values and go to the indirect jump.
                    if ((__target_lr & ~1u) - 34460642u < 62u)
                    {
                        throw Recomp.JumpError("FUN_020DD3E0", 34460680u, __target_lr);
                    }
                    uint __tcl = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_lr);
                    Recomp.TailJump(ctx, __tcl, __return_address);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__target_lr & 1u) << 5, 0xFF);
            }

            /// <summary>
            /// Runs five pairs of calls, and in each pair a different FUN_02056xxx member comes
            /// before FUN_0201AA80. Each pair gets its own R4 constant, passed as R0 to both calls.
            /// </summary>
            public static void FUN_020DD420(RecompContext ctx)
            {
                Recomp.NoteEntry(34460704u);
                uint __return_address = ctx.R14 & ~1u;
                // There are ten resume checks, one per call site, tried in order until one
                // constant matches.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34460716u))
                        goto resume_34460716;
                    if (Recomp.TakePendingResume(34460726u))
                        goto resume_34460726;
                    if (Recomp.TakePendingResume(34460736u))
                        goto resume_34460736;
                    if (Recomp.TakePendingResume(34460746u))
                        goto resume_34460746;
                    if (Recomp.TakePendingResume(34460756u))
                        goto resume_34460756;
                    if (Recomp.TakePendingResume(34460766u))
                        goto resume_34460766;
                    if (Recomp.TakePendingResume(34460776u))
                        goto resume_34460776;
                    if (Recomp.TakePendingResume(34460786u))
                        goto resume_34460786;
                    if (Recomp.TakePendingResume(34460796u))
                        goto resume_34460796;
                    if (Recomp.TakePendingResume(34460806u))
                        goto resume_34460806;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34460704u, 6, thumb: true);
                Recomp.NoteBlock(ctx, 34460704u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34460704u);
                }
                uint __sp = ctx.R13;
                // Only R4 and R14 are pushed (8 bytes), so R4 is the only register the pairs can
                // keep a value in across their calls.
                uint __prev_sp = (uint)(__sp - (int)((uint)(1 * 4) + 4u));
                Memory.Write32(__prev_sp, ctx.R4);
                Memory.Write32(__prev_sp + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__prev_sp, 2, true);
                ctx.R13 = (uint)(__sp - (int)((uint)(1 * 4) + 4u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460808u);
                // Each pair sets R4 and R1 for its first call, then sets R1 and R2 and rebuilds R0
                // from R4 for FUN_0201AA80.
                ctx.R4 = 34809492u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460812u);
                ctx.R1 = 34594114u;
                var __v8_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v8_r2 < 0;
                ctx.Z = __v8_r2 == 0u;
                ctx.C = __v8_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v8_r2) & __v8_r2) < 0;
                ctx.R0 = __v8_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33910368u, thumb: true);
                ctx.R14 = 34460717u;
                Recomp.PushActiveCall(34460716u);
                Funcs.FUN_02056E60(ctx); // FUN_02056E60
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460716u))
                    return;
            // On resume here, ctx.R4 must still hold the constant set before the first call,
            // because the second call is given R0 from it.
            resume_34460716:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460704u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460816u);
                ctx.R1 = 33910417u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460820u);
                ctx.R2 = 34809172u;
                var __v15_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v15_r2 < 0;
                ctx.Z = __v15_r2 == 0u;
                ctx.C = __v15_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v15_r2) & __v15_r2) < 0;
                ctx.R0 = __v15_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, thumb: true);
                ctx.R14 = 34460727u;
                Recomp.PushActiveCall(34460726u);
                Funcs.FUN_0201AA80(ctx); // FUN_0201AA80
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460726u))
                    return;
            resume_34460726:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460704u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460824u);
                // R4 is overwritten for the next pair, so a later pair cannot reach an earlier
                // pair's constant.
                ctx.R4 = 34809664u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460828u);
                ctx.R1 = 34594146u;
                var __v25_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v25_r2 < 0;
                ctx.Z = __v25_r2 == 0u;
                ctx.C = __v25_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v25_r2) & __v25_r2) < 0;
                ctx.R0 = __v25_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33910432u, thumb: true);
                ctx.R14 = 34460737u;
                Recomp.PushActiveCall(34460736u);
                Funcs.FUN_02056EA0(ctx); // FUN_02056EA0
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460736u))
                    return;
            resume_34460736:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460736u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460832u);
                ctx.R1 = 33910481u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460836u);
                ctx.R2 = 34809184u;
                var __v33_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v33_r2 < 0;
                ctx.Z = __v33_r2 == 0u;
                ctx.C = __v33_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v33_r2) & __v33_r2) < 0;
                ctx.R0 = __v33_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, thumb: true);
                ctx.R14 = 34460747u;
                Recomp.PushActiveCall(34460746u);
                Funcs.FUN_0201AA80(ctx); // FUN_0201AA80
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460746u))
                    return;
            resume_34460746:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460736u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460840u);
                ctx.R4 = 34809836u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460844u);
                ctx.R1 = 34594176u;
                var __v43_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v43_r2 < 0;
                ctx.Z = __v43_r2 == 0u;
                ctx.C = __v43_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v43_r2) & __v43_r2) < 0;
                ctx.R0 = __v43_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33910496u, thumb: true);
                ctx.R14 = 34460757u;
                Recomp.PushActiveCall(34460756u);
                Funcs.FUN_02056EE0(ctx); // FUN_02056EE0
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460756u))
                    return;
            resume_34460756:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460736u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460848u);
                ctx.R1 = 33910545u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460852u);
                ctx.R2 = 34809196u;
                var __v51_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v51_r2 < 0;
                ctx.Z = __v51_r2 == 0u;
                ctx.C = __v51_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v51_r2) & __v51_r2) < 0;
                ctx.R0 = __v51_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, thumb: true);
                ctx.R14 = 34460767u;
                Recomp.PushActiveCall(34460766u);
                Funcs.FUN_0201AA80(ctx); // FUN_0201AA80
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460766u))
                    return;
            // The fetch charge at this point is split between bases 34460736 and 34460768.
            resume_34460766:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460736u, 1, thumb: true) + CPUTiming.FetchCycles(34460768u, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460856u);
                ctx.R4 = 34809320u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460860u);
                ctx.R1 = 34594207u;
                var __v61_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v61_r2 < 0;
                ctx.Z = __v61_r2 == 0u;
                ctx.C = __v61_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v61_r2) & __v61_r2) < 0;
                ctx.R0 = __v61_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33910560u, thumb: true);
                ctx.R14 = 34460777u;
                Recomp.PushActiveCall(34460776u);
                Funcs.FUN_02056F20(ctx); // FUN_02056F20
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460776u))
                    return;
            resume_34460776:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460768u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460864u);
                ctx.R1 = 33910609u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460868u);
                ctx.R2 = 34809148u;
                var __v69_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v69_r2 < 0;
                ctx.Z = __v69_r2 == 0u;
                ctx.C = __v69_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v69_r2) & __v69_r2) < 0;
                ctx.R0 = __v69_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, thumb: true);
                ctx.R14 = 34460787u;
                Recomp.PushActiveCall(34460786u);
                Funcs.FUN_0201AA80(ctx); // FUN_0201AA80
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460786u))
                    return;
            resume_34460786:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460768u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460872u);
                ctx.R4 = 34810236u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460876u);
                ctx.R1 = 34593433u;
                var __v77_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v77_r2 < 0;
                ctx.Z = __v77_r2 == 0u;
                ctx.C = __v77_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v77_r2) & __v77_r2) < 0;
                ctx.R0 = __v77_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33910624u, thumb: true);
                ctx.R14 = 34460797u;
                Recomp.PushActiveCall(34460796u);
                Funcs.FUN_02056F60(ctx); // FUN_02056F60
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460796u))
                    return;
            resume_34460796:
                Scheduler.Cycles += CPUTiming.FetchCycles(34460768u, 2, thumb: true) + CPUTiming.FetchCycles(34460800u, 3, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460880u);
                ctx.R1 = 33910669u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34460884u);
                ctx.R2 = 34809160u;
                var __v85_r2 = (uint)(ctx.R4 + (int)0u);
                ctx.N = (int)__v85_r2 < 0;
                ctx.Z = __v85_r2 == 0u;
                ctx.C = __v85_r2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __v85_r2) & __v85_r2) < 0;
                ctx.R0 = __v85_r2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, thumb: true);
                ctx.R14 = 34460807u;
                Recomp.PushActiveCall(34460806u);
                Funcs.FUN_0201AA80(ctx); // FUN_0201AA80
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34460806u))
                    return;
            resume_34460806:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34460800u, 1, thumb: true);
                // The pop matches the two-word push and restores the caller's R4, which has been
                // overwritten five times by the pairs.
                var __epilogue_sp = ctx.R13;
                ctx.R4 = Memory.Read32(__epilogue_sp);
                uint __target_lr = Memory.Read32(__epilogue_sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__epilogue_sp, 2, false);
                ctx.R13 = __epilogue_sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_lr, (__target_lr & 1u) != 0u);
                if ((__target_lr & ~1u) != __return_address)
                {
                    // Targets from 34460706 to 34460887 give 0 to 181 and throw; lower targets
                    // wrap around and take the indirect jump.
                    if ((__target_lr & ~1u) - 34460706u < 182u)
                    {
                        throw Recomp.JumpError("FUN_020DD420", 34460806u, __target_lr);
                    }
                    uint __tcl = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_lr);
                    Recomp.TailJump(ctx, __tcl, __return_address);
                }
                // As in the first method, only the CPSR bit at 0x20 follows bit 0 of the popped
                // value, and the other bits are written back unchanged.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__target_lr & 1u) << 5, 0xFF);
            }
        }
    }
}
