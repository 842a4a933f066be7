/*
 * Emulates a run of ARM9 overlay routines on a RecompContext. Each routine adds to
 * Scheduler.Cycles for fetches, literal reads, stack traffic and jumps, and calls
 * Recomp.HandleEvents whenever the count reaches Scheduler.NextEvent. Six short routines either
 * return straight through R14 or load a fixed odd constant into R3 and jump to it. Three longer
 * routines save R3-R5 and R14 on the emulated stack, call FUN_02024EC0 twice per pass and merge
 * its R0 into the word at the address in R5, repeating until the stored word shares a bit with R4.
 * Each routine ends by comparing its jump target with the caller's return address, and the looping
 * ones accept a pending resume so an unwound call can restart at the block after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Returns straight to the caller: the jump target is R14 itself, so the routine only
            /// charges fetch, event and jump cycles and then sets the T bit from R14's low bit.
            /// </summary>
            public static void OV0_FUN_022802E0(RecompContext ctx) { // 0x22802E0
                Recomp.NoteEntry(0x22802E0u);
                // _ret is the caller's return address with the Thumb bit cleared; every exit
                // compares the masked jump target against it to tell a plain return from any other
                // jump.
                uint _ret = ctx.R14 & ~1u;
                // Fetch cost is charged against the 0x20-aligned base at or below the block's
                // address, here 0x22802E0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 1, true);
                Recomp.NoteBlock(ctx, 0x22802E0u);
                // Pending scheduler events are serviced before the block's body runs, once the
                // accumulated cycles reach the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x22802E0u);
                }
                uint _target = ctx.R14;
                // The jump cost depends on the target address and on whether its low bit selects
                // Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _ret) {
                    if ((_target & ~1u) - 0x22802E2u < 2u) {
                        throw Recomp.JumpError("OV0_FUN_022802E0", 0x22802E0u, _target);
                    }
                    // R14 is captured before IndirectJump, so TailJump receives the link value
                    // from before the jump together with this routine's own return address.
                    uint _ret1 = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _ret1, _ret);
                }
                // Bit 5 of CPSR (0x20) is replaced by R14's low bit: an odd return address sets
                // the T bit and an even one clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Same shape as OV0_FUN_022802E0, one word further on; its fetch is still charged to
            /// base 0x22802E0 because both lie in the same 0x20-aligned span.
            /// </summary>
            public static void OV0_FUN_022802E4(RecompContext ctx) { // 0x22802E4
                Recomp.NoteEntry(0x22802E4u);
                uint _ret = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 1, true);
                Recomp.NoteBlock(ctx, 0x22802E4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x22802E4u);
                }
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _ret) {
                    if ((_target & ~1u) - 0x22802E6u < 2u) {
                        throw Recomp.JumpError("OV0_FUN_022802E4", 0x22802E4u, _target);
                    }
                    uint _ret1 = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _ret1, _ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Loads a fixed constant into R3 and branches to it. If the masked constant matches
            /// the caller's return address, the call simply returns; otherwise control moves
            /// through IndirectJump and TailJump.
            /// </summary>
            public static void OV0_FUN_022802E8(RecompContext ctx) { // 0x22802E8
                Recomp.NoteEntry(0x22802E8u);
                uint _ret = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 2, true);
                Recomp.NoteBlock(ctx, 0x22802E8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x22802E8u);
                }
                // Only the timing of a word read at 0x22802EC is charged; R3 receives the constant
                // directly, with no Memory access.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x22802ECu);
                ctx.R3 = 36176625u;
                uint _target = ctx.R3;
                // The constant is odd, so JumpCycles is told the target is in Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _ret) {
                    // Unsigned subtraction turns the range test into one compare. A masked target
                    // of 0x22802EC gives 2, which is below 6, and throws; 0x22802E8 wraps to
                    // 0xFFFFFFFE and goes on to IndirectJump.
                    if ((_target & ~1u) - 0x22802EAu < 6u) {
                        // The reported address is 0x22802EA, where the guarded range starts, not
                        // the entry point.
                        throw Recomp.JumpError("OV0_FUN_022802E8", 0x22802EAu, _target);
                    }
                    uint _ret1 = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _ret1, _ret);
                }
                // The T bit here is taken from R14's low bit, not from the R3 target's.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Calls FUN_02024EC0 twice per pass and merges R0 into the word at the address held in
            /// R5, repeating until the stored word has a bit in common with R4. R3, R4, R5 and R14
            /// are saved on entry and restored on the way out.
            /// </summary>
            public static void OV0_FUN_022802F0(RecompContext ctx) { // 0x22802F0
                Recomp.NoteEntry(0x22802F0u);
                uint _ret = ctx.R14 & ~1u;
                // _resume selects the entry point. 0 runs the prologue, 1 skips it and starts at
                // the first call (0x22802F6), 2 resumes after the first call (0x22802FA), and 3
                // resumes after the second (0x2280304).
                int _resume = 0;
                // At most one pending resume is taken, checked in address order; if none of the
                // three matches, _resume stays 0 and the routine starts from the top.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x22802F6u)) _resume = 1;
                    else if (Recomp.TakePendingResume(0x22802FAu)) _resume = 2;
                    else if (Recomp.TakePendingResume(0x2280304u)) _resume = 3;
                }
                if (_resume == 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 3, true);
                    Recomp.NoteBlock(ctx, 0x22802F0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x22802F0u);
                    }
                    // Stores R3, R4, R5 and R14 at ascending addresses below the stack pointer, R3
                    // lowest, and only then lowers R13 by 16; the exit path reads them back in the
                    // same layout.
                    uint _addr = ctx.R13 - 16;
                    Memory.Write32(_addr, ctx.R3);
                    Memory.Write32(_addr + 4, ctx.R4);
                    Memory.Write32(_addr + 8, ctx.R5);
                    Memory.Write32(_addr + 12, ctx.R14);
                    // SequentialSaving is subtracted, lowering the charge for the four
                    // back-to-back stores.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                    ctx.R13 -= 16;
                    // R5 receives a fixed address that serves as the shared word for the whole
                    // loop, and R4 a fixed mask. Only the literal-read timing at 0x2280314 and
                    // 0x2280318 is charged.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2280314u);
                    ctx.R5 = 0x0212183Cu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2280318u);
                    ctx.R4 = 0x894CE85Au;
                }
                // Each pass runs both calls and the merge. continue restarts at the first call
                // with _resume already 0, so a resumed entry skips blocks only on its first pass.
                while (true) {
                    if (_resume <= 1) { // 0x22802F6
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 2, true);
                        Recomp.NoteBlock(ctx, 0x22802F6u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x22802F6u);
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0u, true);
                        // R14 holds the return point 0x22802FA with its low bit set, so the callee
                        // returns in Thumb state.
                        ctx.R14 = 0x22802FBu;
                        // The same return address is pushed as the active call, checked by
                        // TryResumeAt and listed in the resume checks at entry. This ties an
                        // unwind during FUN_02024EC0 to restarting at the following block.
                        Recomp.PushActiveCall(0x22802FAu);
                        Funcs.FUN_02024EC0(ctx);
                        Recomp.PopActiveCall();
                        // If an unwind is in progress and cannot resume here, the routine returns
                        // at once. It runs no later blocks and does not reload the saved registers
                        // or R13.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22802FAu)) return;
                    }

                    if (_resume <= 2) { // 0x22802FA
                        // This block crosses 0x2280300, so its fetch cost is split between two
                        // aligned bases.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 3, true) + CPUTiming.FetchCycles(0x2280300u, 2, true);
                        ctx.R1 = Loads.Word(ctx.R5);
                        // R0 holds what FUN_02024EC0 left there; it is ANDed with the current word
                        // at R5, N and Z are set from the result, and the result is written back
                        // before the second call.
                        uint __outer_31 = ctx.R0 & ctx.R1;
                        ctx.N = (int)__outer_31 < 0;
                        ctx.Z = __outer_31 == 0u;
                        ctx.R0 = __outer_31;
                        Memory.Write32(ctx.R5, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0u, true);
                        ctx.R14 = 0x2280305u;
                        Recomp.PushActiveCall(0x2280304u);
                        Funcs.FUN_02024EC0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2280304u)) return;
                    }
                    // _resume is cleared here so that every later pass, entered through continue,
                    // runs all blocks.
                    _resume = 0;

                    // 0x2280304
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2280300u, 6, true);
                    // The merge keeps only R4's bits of the latest R0, ORs in the current word at
                    // R5 and writes the result back.
                    ctx.R1 = Loads.Word(ctx.R5);
                    ctx.R0 = ctx.R0 & ctx.R4;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    Memory.Write32(ctx.R5, ctx.R0);
                    // The test is the stored word ANDed with R4. With R4 = 0x894CE85A, an R0 of 1
                    // over a zero word stores 0 and loops, while an R0 of 2 stores 2 and leaves
                    // the loop.
                    uint __outer_64 = ctx.R0 & ctx.R4;
                    ctx.N = (int)__outer_64 < 0;
                    ctx.Z = __outer_64 == 0u;
                    if (ctx.Z) {
                        // A zero test charges a jump back to 0x22802F6 and runs another pass with
                        // both calls.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x22802F6u, true);
                        continue;
                    }
                    // The exit path adds one fixed cycle plus one fetch before the saved registers
                    // are reloaded.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2280300u, 1, true);
                    // Reads R3, R4 and R5 from the frame and takes the saved R14 as the jump
                    // target, then raises R13 by 16.
                    uint _addr1 = ctx.R13;
                    ctx.R3 = Memory.Read32(_addr1);
                    ctx.R4 = Memory.Read32(_addr1 + 4);
                    ctx.R5 = Memory.Read32(_addr1 + 8);
                    uint _target = Memory.Read32(_addr1 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, 4, false);
                    ctx.R13 += 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & ~1u) != _ret) {
                        // A popped target equal to the loop head continues the loop instead of
                        // leaving the routine.
                        if ((_target & ~1u) == 0x22802F6u) continue;
                        // Masked targets from 0x22802F2 through 0x228031B, up to where
                        // OV0_FUN_0228031C begins, raise JumpError; 0x22802F6 is already caught by
                        // the line above.
                        if ((_target & ~1u) - 0x22802F2u < 42u) {
                            throw Recomp.JumpError("OV0_FUN_022802F0", 0x2280310u, _target);
                        }
                        uint _ret1 = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret1, _ret);
                    }
                    // On a plain return, the T bit comes from the popped target's low bit rather
                    // than from R14.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1) << 5), 255);
                    return;
                }
            }

            /// <summary>
            /// Same constant-jump form as OV0_FUN_022802E8, with its own odd constant; masked
            /// targets from 0x228031E through 0x2280323 raise JumpError.
            /// </summary>
            public static void OV0_FUN_0228031C(RecompContext ctx) { // 0x228031C
                Recomp.NoteEntry(0x228031Cu);
                uint _ret = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280300u, 2, true);
                Recomp.NoteBlock(ctx, 0x228031Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x228031Cu);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2280320u);
                ctx.R3 = 36176677u;
                uint _target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _ret) {
                    if ((_target & ~1u) - 0x228031Eu < 6u) {
                        throw Recomp.JumpError("OV0_FUN_0228031C", 0x228031Eu, _target);
                    }
                    uint _ret1 = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _ret1, _ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Same looping structure as OV0_FUN_022802F0, with different R5 and R4 constants: the
            /// first merge ANDs R0 into the word, and the second ORs in R4's bits of the next R0.
            /// </summary>
            public static void OV0_FUN_02280324(RecompContext ctx) { // 0x2280324
                Recomp.NoteEntry(0x2280324u);
                uint _ret = ctx.R14 & ~1u;
                int _resume = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x228032Au)) _resume = 1;
                    else if (Recomp.TakePendingResume(0x228032Eu)) _resume = 2;
                    else if (Recomp.TakePendingResume(0x2280338u)) _resume = 3;
                }
                if (_resume == 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 3, true);
                    Recomp.NoteBlock(ctx, 0x2280324u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x2280324u);
                    }
                    uint _addr = ctx.R13 - 16;
                    Memory.Write32(_addr, ctx.R3);
                    Memory.Write32(_addr + 4, ctx.R4);
                    Memory.Write32(_addr + 8, ctx.R5);
                    Memory.Write32(_addr + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                    ctx.R13 -= 16;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2280348u);
                    ctx.R5 = 0x021286D0u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x228034Cu);
                    ctx.R4 = 0x48042010u;
                }
                while (true) {
                    if (_resume <= 1) { // 0x228032A
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 2, true);
                        Recomp.NoteBlock(ctx, 0x228032Au);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x228032Au);
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0u, true);
                        ctx.R14 = 0x228032Fu;
                        Recomp.PushActiveCall(0x228032Eu);
                        Funcs.FUN_02024EC0(ctx);
                        Recomp.PopActiveCall();
                        // As in the first loop, a failed resume during an unwind leaves the
                        // routine with the frame still pushed.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x228032Eu)) return;
                    }

                    if (_resume <= 2) { // 0x228032E
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 5, true);
                        ctx.R1 = Loads.Word(ctx.R5);
                        uint __outer_31 = ctx.R0 & ctx.R1;
                        ctx.N = (int)__outer_31 < 0;
                        ctx.Z = __outer_31 == 0u;
                        ctx.R0 = __outer_31;
                        Memory.Write32(ctx.R5, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0u, true);
                        ctx.R14 = 0x2280339u;
                        Recomp.PushActiveCall(0x2280338u);
                        Funcs.FUN_02024EC0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2280338u)) return;
                    }
                    _resume = 0;

                    // 0x2280338
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 4, true) + CPUTiming.FetchCycles(0x2280340u, 2, true);
                    ctx.R1 = Loads.Word(ctx.R5);
                    ctx.R0 = ctx.R0 & ctx.R4;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    Memory.Write32(ctx.R5, ctx.R0);
                    // With R4 = 0x48042010, an R0 of 0x10 over a zero word stores 0x10 and exits,
                    // while an R0 of 1 stores 0 and repeats both calls.
                    uint __outer_64 = ctx.R0 & ctx.R4;
                    ctx.N = (int)__outer_64 < 0;
                    ctx.Z = __outer_64 == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x228032Au, true);
                        continue;
                    }
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2280340u, 1, true);
                    uint _addr1 = ctx.R13;
                    ctx.R3 = Memory.Read32(_addr1);
                    ctx.R4 = Memory.Read32(_addr1 + 4);
                    ctx.R5 = Memory.Read32(_addr1 + 8);
                    uint _target = Memory.Read32(_addr1 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, 4, false);
                    ctx.R13 += 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & ~1u) != _ret) {
                        if ((_target & ~1u) == 0x228032Au) continue;
                        // The guarded range runs from 0x2280326 through 0x228034F, ending just
                        // before OV0_FUN_02280350.
                        if ((_target & ~1u) - 0x2280326u < 42u) {
                            throw Recomp.JumpError("OV0_FUN_02280324", 0x2280344u, _target);
                        }
                        uint _ret1 = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret1, _ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1) << 5), 255);
                    return;
                }
            }

            /// <summary>
            /// Another constant-jump stub: its fetch and literal timing use base 0x2280340, and
            /// masked targets from 0x2280352 through 0x2280357 raise JumpError.
            /// </summary>
            public static void OV0_FUN_02280350(RecompContext ctx) { // 0x2280350
                Recomp.NoteEntry(0x2280350u);
                uint _ret = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280340u, 2, true);
                Recomp.NoteBlock(ctx, 0x2280350u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2280350u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2280354u);
                ctx.R3 = 36176729u;
                uint _target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _ret) {
                    if ((_target & ~1u) - 0x2280352u < 6u) {
                        throw Recomp.JumpError("OV0_FUN_02280350", 0x2280352u, _target);
                    }
                    uint _ret1 = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _ret1, _ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Differs from the two earlier loops in its merges: the first ORs R0 into the word at
            /// R5, and the second ANDs the word, R0 and R4 together. The loop therefore ends only
            /// when all three share a set bit.
            /// </summary>
            public static void OV0_FUN_02280358(RecompContext ctx) { // 0x2280358
                Recomp.NoteEntry(0x2280358u);
                uint _ret = ctx.R14 & ~1u;
                int _resume = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x228035Eu)) _resume = 1;
                    else if (Recomp.TakePendingResume(0x2280362u)) _resume = 2;
                    else if (Recomp.TakePendingResume(0x228036Cu)) _resume = 3;
                }
                if (_resume == 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2280340u, 3, true);
                    Recomp.NoteBlock(ctx, 0x2280358u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x2280358u);
                    }
                    uint _addr = ctx.R13 - 16;
                    Memory.Write32(_addr, ctx.R3);
                    Memory.Write32(_addr + 4, ctx.R4);
                    Memory.Write32(_addr + 8, ctx.R5);
                    Memory.Write32(_addr + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                    ctx.R13 -= 16;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x228037Cu);
                    ctx.R5 = 0x02132374u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2280380u);
                    ctx.R4 = 0xE96DC94Au;
                }
                while (true) {
                    if (_resume <= 1) { // 0x228035E
                        // The first block starts at 0x228035E and crosses 0x2280360, so one fetch
                        // is charged at each base.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2280340u, 1, true) + CPUTiming.FetchCycles(0x2280360u, 1, true);
                        Recomp.NoteBlock(ctx, 0x228035Eu);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x228035Eu);
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0u, true);
                        ctx.R14 = 0x2280363u;
                        Recomp.PushActiveCall(0x2280362u);
                        Funcs.FUN_02024EC0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2280362u)) return;
                    }

                    if (_resume <= 2) { // 0x2280362
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2280360u, 5, true);
                        ctx.R1 = Loads.Word(ctx.R5);
                        // With OR, the first call's R0 can only add bits to the stored word, never
                        // clear them.
                        uint __outer_31 = ctx.R0 | ctx.R1;
                        ctx.N = (int)__outer_31 < 0;
                        ctx.Z = __outer_31 == 0u;
                        ctx.R0 = __outer_31;
                        Memory.Write32(ctx.R5, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2024EC0u, true);
                        ctx.R14 = 0x228036Du;
                        Recomp.PushActiveCall(0x228036Cu);
                        Funcs.FUN_02024EC0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x228036Cu)) return;
                    }
                    _resume = 0;

                    // 0x228036C
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2280360u, 6, true);
                    ctx.R1 = Loads.Word(ctx.R5);
                    // The stored word is the old word ANDed with R0 and then with R4, so it keeps
                    // only bits present in all three.
                    ctx.R0 = ctx.R0 & ctx.R1;
                    ctx.R0 = ctx.R0 & ctx.R4;
                    Memory.Write32(ctx.R5, ctx.R0);
                    // The stored value already lies within R4, so the test equals it. With R4 =
                    // 0xE96DC94A, a word of 0xFF and an R0 of 0x0A store 0x0A and exit, while an
                    // R0 of 1 stores 0 and loops.
                    uint __outer_64 = ctx.R0 & ctx.R4;
                    ctx.N = (int)__outer_64 < 0;
                    ctx.Z = __outer_64 == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x228035Eu, true);
                        continue;
                    }
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2280360u, 1, true);
                    uint _addr1 = ctx.R13;
                    ctx.R3 = Memory.Read32(_addr1);
                    ctx.R4 = Memory.Read32(_addr1 + 4);
                    ctx.R5 = Memory.Read32(_addr1 + 8);
                    uint _target = Memory.Read32(_addr1 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, 4, false);
                    ctx.R13 += 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    if ((_target & ~1u) != _ret) {
                        if ((_target & ~1u) == 0x228035Eu) continue;
                        // The guarded range runs from 0x228035A through 0x2280383, ending just
                        // before OV0_FUN_02280384.
                        if ((_target & ~1u) - 0x228035Au < 42u) {
                            throw Recomp.JumpError("OV0_FUN_02280358", 0x2280378u, _target);
                        }
                        uint _ret1 = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _ret1, _ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1) << 5), 255);
                    return;
                }
            }

            /// <summary>
            /// The last constant-jump stub: its fetch and literal timing use base 0x2280380, and
            /// masked targets from 0x2280386 through 0x228038B raise JumpError.
            /// </summary>
            public static void OV0_FUN_02280384(RecompContext ctx) { // 0x2280384
                Recomp.NoteEntry(0x2280384u);
                uint _ret = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280380u, 2, true);
                Recomp.NoteBlock(ctx, 0x2280384u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2280384u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2280388u);
                ctx.R3 = 36176781u;
                uint _target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _ret) {
                    if ((_target & ~1u) - 0x2280386u < 6u) {
                        throw Recomp.JumpError("OV0_FUN_02280384", 0x2280386u, _target);
                    }
                    uint _ret1 = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _ret1, _ret);
                }
                // As in the other stubs, the T bit follows R14's low bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            }
        }
    }
}
