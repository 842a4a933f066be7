/*
 * Runs one guest ARM9 routine in Thumb state as a `while`/`switch` loop keyed on instruction
 * addresses, with `ctx` holding the guest registers and `Scheduler.Cycles` charged as each block
 * runs. It reserves a 2680-byte frame, calls FUN_020A532C on the incoming R0, and then tests that
 * result and a chain of FUN_02032DFC results against constants. A failed test fills one of ten
 * stack buffers through FUN_0200FD34, FUN_0200FD20 and FUN_0200FBC4, and returns what FUN_020A5B64
 * gives for the incoming R0 and that buffer. When every test passes, values from FUN_02032D04
 * choose among polling loops, an indirect call or a three-value stepping loop, and those paths
 * return 0. Every call checks for unwinding so the routine can stop, and a pending resume can
 * restart it at any listed case.
 */
using System;
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// On entry the routine reads R0, R13 and R14. On leaving, R0 holds the value R4 had at the
        /// epilogue, R4 to R7 are reloaded from the words pushed on entry, and R13 is back at its
        /// entry value. Each case handles one run of guest instructions, and the helpers below it
        /// only update `ctx` and the scheduler.
        /// </summary>
        public static void FUN_02036310(RecompContext ctx) {
            // Adds a and b as 32-bit values and writes N, Z, C and V from the sum. Most callers
            // pass b = 0 to get a move that also writes flags. For example, Adds(c, 7, 0) returns
            // 7, sets N and Z false, and clears C (7 < 7 is false) and V.
            static uint Adds(RecompContext c, uint a, uint b) {
                uint r = a + b;
                c.N = (int)r < 0;
                c.Z = r == 0u;
                // C is set when the unsigned sum wraps: 0xFFFFFFFF + 2 gives 1, and 1 <
                // 0xFFFFFFFF.
                c.C = r < a;
                // V is set when both operands share a sign and the result's sign differs:
                // 0x7FFFFFFF + 1 = 0x80000000 sets V.
                c.V = (int)((a ^ r) & (b ^ r)) < 0;
                return r;
            }
            // Subtracts b from a and writes N, Z, C and V the way a flag-setting subtract does.
            // Several callers discard the result and use it only as a compare. For example,
            // Subs(c, 3, 5) gives 0xFFFFFFFE with N true, C false (3 < 5) and V false.
            static uint Subs(RecompContext c, uint a, uint b) {
                uint r = a - b;
                c.N = (int)r < 0;
                c.Z = r == 0u;
                c.C = a >= b;
                // V is set when a and b differ in sign and the result's sign differs from a:
                // 0x80000000 - 1 = 0x7FFFFFFF sets V.
                c.V = (int)((a ^ b) & (a ^ r)) < 0;
                return r;
            }
            // Works like Subs but drops the difference and does not write N, so N keeps its
            // earlier value. Every caller here reads only Z afterwards.
            static void CompareZcv(RecompContext c, uint a, uint b) {
                uint r = a - b;
                c.Z = r == 0u;
                c.C = a >= b;
                c.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // Writes only N and Z from the value and leaves C and V as they were.
            static uint Movs(RecompContext c, uint value) {
                c.N = (int)value < 0;
                c.Z = value == 0u;
                return value;
            }
            // Charges the branch cost and hands the target back, so `pc = Jump(x); continue;` both
            // bills the branch and selects the next case. At 0x2036566 the return value is dropped
            // and only the charge matters.
            static uint Jump(uint target) {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                return target;
            }
            // Records the block, and if the cycle count has reached the next scheduled event, runs
            // pending events before the block goes on. It is called at entry and at each case that
            // a later case branches back to, so every turn of a loop gives due events a chance to
            // run.
            static void MarkBlock(RecompContext c, uint address) {
                Recomp.NoteBlock(c, address);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(c, address);
                }
            }
            // Sets up each direct call. It bills the branch, puts site + 1 into R14 and pushes
            // site for LeaveCall to pop. The bit 0 that the +1 sets is the same bit the epilogue
            // moves into CPSR bit 5 when it returns.
            static void EnterCall(RecompContext c, uint target, bool thumb, uint site) {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, thumb);
                c.R14 = site + 1u;
                Recomp.PushActiveCall(site);
            }
            // Pops the entry EnterCall pushed. It returns true only while Recomp.IsUnwinding holds
            // and TryResumeAt(site) reports false. Each caller then returns at once and leaves
            // `ctx` as the callee left it. Otherwise execution goes on at the case for site.
            static bool LeaveCall(uint site) {
                Recomp.PopActiveCall();
                return Recomp.IsUnwinding && !Recomp.TryResumeAt(site);
            }
            // Calls through an address read from guest memory. Bit 0 of the target picks the state
            // used for the cycle charge, and Recomp.LookupFunc finds the handler at run time.
            // Unlike EnterCall it does not call PushActiveCall, but it applies the same unwind
            // test after the call.
            static bool CallIndirect(RecompContext c, uint target, uint site) {
                c.R14 = site + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                Recomp.LookupFunc(target).Invoke(c);
                return Recomp.IsUnwinding && !Recomp.TryResumeAt(site);
            }

            // Each entry names a case of the switch below. On entry they are tried in this order
            // until Recomp.TakePendingResume accepts one, which makes that case the starting
            // point.
            ReadOnlySpan<uint> resumePoints = new uint[] {
                0x2036324, 0x203633c, 0x2036342, 0x2036346, 0x203634a, 0x2036352, 0x2036356, 0x2036360,
                0x2036370, 0x2036376, 0x203637c, 0x2036384, 0x2036394, 0x203639a, 0x20363a0, 0x20363a8,
                0x20363b8, 0x20363be, 0x20363c4, 0x20363cc, 0x20363de, 0x20363e4, 0x20363ea, 0x20363f4,
                0x2036406, 0x203640c, 0x2036412, 0x203641a, 0x2036424, 0x2036432, 0x203643a, 0x2036442,
                0x203644c, 0x2036456, 0x203646a, 0x2036470, 0x203647c, 0x2036484, 0x203648c, 0x203648e,
                0x2036494, 0x2036496, 0x20364ac, 0x20364b6, 0x20364c0, 0x20364ca, 0x20364ec, 0x2036500,
                0x2036506, 0x2036510, 0x2036514, 0x2036524, 0x2036526, 0x2036532, 0x2036548, 0x203654e,
                0x2036558, 0x203655c, 0x2036564, 0x2036566, 0x2036580, 0x203658c, 0x20365a2, 0x20365a8,
                0x20365b2, 0x20365b6, 0x20365c6, 0x20365c8, 0x20365d4, 0x20365da, 0x20365e2, 0x20365ea,
                0x20365f2, 0x20365f4, 0x20365fa, 0x203660e, 0x2036614, 0x203661c, 0x2036624, 0x203662c,
                0x203662e, 0x2036638, 0x20366c8, 0x20366d0, 0x20366d6, 0x20366de, 0x20366e6, 0x20366ee,
                0x20366f0, 0x20366f8, 0x2036714, 0x2036722, 0x2036730, 0x2036734, 0x203673e, 0x2036746,
                0x2036750, 0x2036754, 0x2036756, 0x2036760, 0x2036764, 0x203676a, 0x2036770, 0x2036772
            };
            // A subset of resumePoints. The epilogue continues at one of these cases, instead of
            // leaving, when the address it pops matches an entry.
            ReadOnlySpan<uint> localTargets = new uint[] {
                0x2036346, 0x2036356, 0x203637c, 0x20363a0, 0x20363c4, 0x20363ea, 0x2036412, 0x203648e,
                0x2036496, 0x20364ca, 0x2036500, 0x2036524, 0x2036526, 0x2036548, 0x2036564, 0x2036566,
                0x2036580, 0x20365a2, 0x20365c6, 0x20365c8, 0x20365f4, 0x20365fa, 0x203662e, 0x20366c8,
                0x20366f0, 0x2036734, 0x2036750, 0x2036756, 0x2036760, 0x2036764, 0x203676a, 0x2036772
            };

            Recomp.NoteEntry(0x2036310);
            // Bit 0 of the incoming R14 is cleared so it can be compared with the popped address.
            // For example, 0x2001235 becomes 0x2001234. A match in the epilogue means a plain
            // return to the caller.
            uint returnAddress = ctx.R14 & 0xfffffffeu;
            uint pc = 0x2036310;
            // With no pending resume, or when no listed point is accepted, pc stays at the entry
            // address and the routine runs from its start.
            if (Recomp.HasPendingResume) {
                foreach (uint point in resumePoints) {
                    if (Recomp.TakePendingResume(point)) {
                        pc = point;
                        break;
                    }
                }
            }

            // Every assignment to pc in this function uses an address that has a case label. Each
            // case ends either with `continue` after choosing the next pc or with `return`.
            while (true) {
                switch (pc) {
                case 0x2036310: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036300, 8, true) + CPUTiming.FetchCycles(0x2036320, 2, true);
                    MarkBlock(ctx, 0x2036310);
                    // Stores R4 to R7 and R14 in the 20 bytes below the old R13, with the lowest
                    // register at the lowest address. The epilogue reads them back from the same
                    // offsets.
                    uint sp = ctx.R13;
                    uint frame = sp - 20u;
                    Memory.Write32(frame, ctx.R4);
                    Memory.Write32(frame + 4u, ctx.R5);
                    Memory.Write32(frame + 8u, ctx.R6);
                    Memory.Write32(frame + 12u, ctx.R7);
                    Memory.Write32(frame + 16u, ctx.R14);
                    // Subtracts CPUTiming.SequentialSaving for the five-word store run, after the
                    // per-instruction fetch charges made above.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
                    // The frame is 20 + 5 × 508 + 120 = 2680 bytes. Locals take R13+0 to R13+2659,
                    // just below the saved registers. The epilogue adds back the same six amounts
                    // before it reloads them.
                    ctx.R13 = sp - 20u;
                    ctx.R13 = ctx.R13 - 508u;
                    ctx.R13 = ctx.R13 - 508u;
                    ctx.R13 = ctx.R13 - 508u;
                    ctx.R13 = ctx.R13 - 508u;
                    ctx.R13 = ctx.R13 - 508u;
                    ctx.R13 = ctx.R13 - 120u;
                    // The incoming R0 is copied into R4 so it survives the call to FUN_020A532C.
                    // That call still receives the same value in R0.
                    ctx.R4 = Adds(ctx, ctx.R0, 0u);
                    EnterCall(ctx, 0x20a532c, true, 0x2036324);
                    Funcs.FUN_020A532C(ctx);
                    // This check after every direct call lets an unwind leave the routine
                    // mid-path. The frame is not released on that exit.
                    if (LeaveCall(0x2036324)) return;
                    pc = 0x2036324; continue;
                }
                case 0x2036324:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036320, 7, true);
                    // Keeps FUN_020A532C's result at R13+24 and R13+32, and the incoming R0 at
                    // R13+28 and R13+36. R13+24 is the address passed first to every FUN_02032DFC
                    // and FUN_02032D04 call. R13+28 is reloaded as the first argument of each
                    // FUN_020A5B64 call.
                    Memory.Write32(ctx.R13 + 32u, ctx.R0);
                    Memory.Write32(ctx.R13 + 24u, ctx.R0);
                    // Branches when result − 1 is signed-greater than 4, that is when the result
                    // is at least 6. For 6: 5 − 4 = 1, Z false and N = V = false, so it goes to
                    // 0x2036356. For 0: R0 becomes 0xFFFFFFFF, and subtracting 4 gives a negative
                    // value with V false, so it falls through. Results 1 to 5 also fall through.
                    ctx.R0 = ctx.R0 - 1u;
                    Memory.Write32(ctx.R13 + 36u, ctx.R4);
                    Memory.Write32(ctx.R13 + 28u, ctx.R4);
                    Subs(ctx, ctx.R0, 4u);
                    if (!ctx.Z && ctx.N == ctx.V) { pc = Jump(0x2036356); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036320, 5, true);
                    // The first of ten buffer offsets used by the fill paths: 100, 356, 612, 868,
                    // 1124, 1380, 1636, 1892, 2148 and 2404, each 256 above the last.
                    ctx.R4 = ctx.R13 + 100u;
                    // The ReadWordCycles charge pays for loading the constant that the next line
                    // puts in R1.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036644);
                    ctx.R1 = 0x20fbde5;
                    // FUN_0200FD34 receives the buffer address in R0 and the constant in R1. R4
                    // keeps the buffer address for the next calls.
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x203633c);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x203633c)) return;
                    pc = 0x203633c; continue;
                case 0x203633c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036320, 2, true) + CPUTiming.FetchCycles(0x2036340, 1, true);
                    // FUN_0200FD20 receives the buffer address again. Its R0 result is added to
                    // the buffer in the next case.
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x2036342);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x2036342)) return;
                    pc = 0x2036342; continue;
                case 0x2036342:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036340, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036648);
                    ctx.R1 = 0x20fbe0e;
                    // R0 becomes the buffer address plus FUN_0200FD20's result. For example,
                    // buffer R13+100 with a result of 12 gives R13+112. This, with the new R1, is
                    // what the shared call at 0x2036346 receives.
                    ctx.R0 = Adds(ctx, ctx.R4, ctx.R0);
                    pc = 0x2036346; continue;
                // Shared step of the fill paths. It is entered by falling through from 0x2036342
                // and by jumps from 0x2036376, 0x203639a, 0x20363be, 0x20363e4 and 0x203640c. Each
                // arrives with its own R0 and R1 and with its buffer address in R4, which is why
                // MarkBlock runs here.
                case 0x2036346:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036340, 2, true);
                    MarkBlock(ctx, 0x2036346);
                    EnterCall(ctx, 0x200fbc4, true, 0x203634a);
                    Funcs.FUN_0200FBC4(ctx);
                    if (LeaveCall(0x203634a)) return;
                    pc = 0x203634a; continue;
                case 0x203634a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036340, 4, true);
                    // FUN_020A5B64 receives the incoming R0 that was saved at R13+28, plus the
                    // buffer address now in R4.
                    ctx.R0 = Loads.Word(ctx.R13 + 28u);
                    ctx.R1 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x20a5b64, true, 0x2036352);
                    Funcs.FUN_020A5B64(ctx);
                    if (LeaveCall(0x2036352)) return;
                    pc = 0x2036352; continue;
                case 0x2036352:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036340, 2, true);
                    // FUN_020A5B64's result goes to R4 because the epilogue copies R4 into R0 as
                    // the return value.
                    ctx.R4 = ctx.R0;
                    pc = Jump(0x2036772); continue;
                // Reached when FUN_020A532C's result was at least 6. It starts a chain of
                // FUN_02032DFC(R13+24, index) calls for index 0 to 5, where each matching result
                // moves on to the next index. Indices 0, 1, 3, 4 and 5 are compared with
                // 0x5000002, and index 2 with 0xa000020.
                case 0x2036356:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036340, 5, true);
                    ctx.R0 = ctx.R13 + 24u;
                    ctx.R1 = 0u;
                    // R4 is set to 0 here. No later step on the matching chain writes R4, so the
                    // value is still 0 when 0x2036412 uses it as an index.
                    ctx.R4 = Movs(ctx, 0u);
                    EnterCall(ctx, 0x2032dfc, true, 0x2036360);
                    Funcs.FUN_02032DFC(ctx);
                    if (LeaveCall(0x2036360)) return;
                    pc = 0x2036360; continue;
                case 0x2036360:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036360, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203664c);
                    ctx.R1 = 0x5000002;
                    // Only Z is read after this compare. Equality moves to the next index, and any
                    // other value takes the fill path that uses buffer R13+356.
                    CompareZcv(ctx, ctx.R0, ctx.R1);
                    if (ctx.Z) { pc = Jump(0x203637c); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036360, 5, true);
                    ctx.R4 = ctx.R13 + 356u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036650);
                    ctx.R1 = 0x20fbe21;
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x2036370);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x2036370)) return;
                    pc = 0x2036370; continue;
                case 0x2036370:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036360, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x2036376);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x2036376)) return;
                    pc = 0x2036376; continue;
                case 0x2036376:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036360, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036654);
                    ctx.R1 = 0x20fbe4f;
                    // Returns to the shared step with R0 = buffer + offset and this path's own R1
                    // constant.
                    pc = Jump(0x2036346); continue;
                case 0x203637c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036360, 2, true) + CPUTiming.FetchCycles(0x2036380, 2, true);
                    ctx.R0 = ctx.R13 + 24u;
                    // Movs puts index 1 in R1 for the next FUN_02032DFC call. The N and Z it
                    // writes are not read before the call.
                    ctx.R1 = Movs(ctx, 1u);
                    EnterCall(ctx, 0x2032dfc, true, 0x2036384);
                    Funcs.FUN_02032DFC(ctx);
                    if (LeaveCall(0x2036384)) return;
                    pc = 0x2036384; continue;
                case 0x2036384:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036380, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203664c);
                    ctx.R1 = 0x5000002;
                    CompareZcv(ctx, ctx.R0, ctx.R1);
                    // Equality moves to index 2, and a mismatch takes the buffer R13+612 path.
                    if (ctx.Z) { pc = Jump(0x20363a0); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036380, 5, true);
                    ctx.R4 = ctx.R13 + 612u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036658);
                    ctx.R1 = 0x20fbe63;
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x2036394);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x2036394)) return;
                    pc = 0x2036394; continue;
                case 0x2036394:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036380, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x203639a);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x203639a)) return;
                    pc = 0x203639a; continue;
                case 0x203639a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036380, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203665c);
                    ctx.R1 = 0x20fbe91;
                    pc = Jump(0x2036346); continue;
                case 0x20363a0:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363a0, 4, true);
                    ctx.R0 = ctx.R13 + 24u;
                    ctx.R1 = Movs(ctx, 2u);
                    EnterCall(ctx, 0x2032dfc, true, 0x20363a8);
                    Funcs.FUN_02032DFC(ctx);
                    if (LeaveCall(0x20363a8)) return;
                    pc = 0x20363a8; continue;
                case 0x20363a8:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363a0, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036660);
                    ctx.R1 = 0xa000020;
                    CompareZcv(ctx, ctx.R0, ctx.R1);
                    // Index 2's result must equal 0xa000020 to go on. Otherwise the buffer R13+868
                    // path runs.
                    if (ctx.Z) { pc = Jump(0x20363c4); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363a0, 5, true);
                    ctx.R4 = ctx.R13 + 868u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036664);
                    ctx.R1 = 0x20fbea5;
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x20363b8);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x20363b8)) return;
                    pc = 0x20363b8; continue;
                case 0x20363b8:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363a0, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x20363be);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x20363be)) return;
                    pc = 0x20363be; continue;
                case 0x20363be:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363a0, 1, true) + CPUTiming.FetchCycles(0x20363c0, 2, true);
                    ctx.R0 = Adds(ctx, ctx.R4, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036668);
                    ctx.R1 = 0x20fbed1;
                    pc = Jump(0x2036346); continue;
                case 0x20363c4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363c0, 4, true);
                    ctx.R0 = ctx.R13 + 24u;
                    ctx.R1 = Movs(ctx, 3u);
                    EnterCall(ctx, 0x2032dfc, true, 0x20363cc);
                    Funcs.FUN_02032DFC(ctx);
                    if (LeaveCall(0x20363cc)) return;
                    pc = 0x20363cc; continue;
                case 0x20363cc:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363c0, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203664c);
                    ctx.R1 = 0x5000002;
                    CompareZcv(ctx, ctx.R0, ctx.R1);
                    if (ctx.Z) { pc = Jump(0x20363ea); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363c0, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203666c);
                    // From this path on, the buffer offset is loaded as a constant and then added
                    // to R13. 0x464 is 1124.
                    ctx.R4 = 0x464;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036670);
                    ctx.R1 = 0x20fbee9;
                    ctx.R4 = ctx.R4 + ctx.R13;
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x20363de);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x20363de)) return;
                    pc = 0x20363de; continue;
                case 0x20363de:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363c0, 1, true) + CPUTiming.FetchCycles(0x20363e0, 2, true);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x20363e4);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x20363e4)) return;
                    pc = 0x20363e4; continue;
                case 0x20363e4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363e0, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036674);
                    ctx.R1 = 0x20fbf17;
                    pc = Jump(0x2036346); continue;
                case 0x20363ea:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363e0, 5, true);
                    ctx.R0 = ctx.R13 + 24u;
                    ctx.R1 = 4u;
                    // Both R1 and R6 get 4. R6 keeps the 4 for the FUN_02032D04 index at 0x2036442
                    // and for the 252 and 253 offsets tested at 0x20364ca.
                    ctx.R6 = Movs(ctx, 4u);
                    EnterCall(ctx, 0x2032dfc, true, 0x20363f4);
                    Funcs.FUN_02032DFC(ctx);
                    if (LeaveCall(0x20363f4)) return;
                    pc = 0x20363f4; continue;
                case 0x20363f4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363e0, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203664c);
                    ctx.R1 = 0x5000002;
                    // Z is computed directly because the following branch reads nothing else.
                    ctx.Z = ctx.R0 - ctx.R1 == 0u;
                    if (ctx.Z) { pc = Jump(0x2036412); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20363e0, 3, true) + CPUTiming.FetchCycles(0x2036400, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036678);
                    // 0x564 is 1380, the sixth buffer offset.
                    ctx.R4 = 0x564;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203667c);
                    ctx.R1 = 0x20fbf2b;
                    ctx.R4 = ctx.R4 + ctx.R13;
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x2036406);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x2036406)) return;
                    pc = 0x2036406; continue;
                case 0x2036406:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036400, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x203640c);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x203640c)) return;
                    pc = 0x203640c; continue;
                case 0x203640c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036400, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036680);
                    ctx.R1 = 0x20fbf59;
                    pc = Jump(0x2036346); continue;
                case 0x2036412:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036400, 4, true);
                    ctx.R0 = ctx.R13 + 24u;
                    // R4 still holds 0 from 0x2036356, so this is FUN_02032D04(R13+24, 0).
                    ctx.R1 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x2032d04, true, 0x203641a);
                    Funcs.FUN_02032D04(ctx);
                    if (LeaveCall(0x203641a)) return;
                    pc = 0x203641a; continue;
                case 0x203641a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036400, 3, true) + CPUTiming.FetchCycles(0x2036420, 2, true);
                    // Index 0's result is kept in R7 for the 256, 257 and 0x1004 tests and as the
                    // first argument to FUN_0203611C. Index 1 is requested next.
                    ctx.R7 = Adds(ctx, ctx.R0, 0u);
                    ctx.R0 = ctx.R13 + 24u;
                    ctx.R1 = Movs(ctx, 1u);
                    EnterCall(ctx, 0x2032d04, true, 0x2036424);
                    Funcs.FUN_02032D04(ctx);
                    if (LeaveCall(0x2036424)) return;
                    pc = 0x2036424; continue;
                case 0x2036424:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036420, 7, true);
                    // R5 keeps R13+16, the first argument to FUN_02032F88, so the two words there
                    // can be read after the call. R1 = R13+24 and R2 = 2 are the other arguments.
                    ctx.R5 = ctx.R13 + 16u;
                    // Index 1's result is saved at R13+4. It is reloaded as FUN_0203611C's second
                    // argument, as a test at 0x2036566, and as R3 for FUN_0200FBC4 at 0x2036470.
                    Memory.Write32(ctx.R13 + 4u, ctx.R0);
                    ctx.R0 = Adds(ctx, ctx.R5, 0u);
                    ctx.R1 = ctx.R13 + 24u;
                    ctx.R2 = Movs(ctx, 2u);
                    EnterCall(ctx, 0x2032f88, true, 0x2036432);
                    Funcs.FUN_02032F88(ctx);
                    if (LeaveCall(0x2036432)) return;
                    pc = 0x2036432; continue;
                case 0x2036432: {
                    // Loads the two words at R13+16 and R13+20 into R1 and R2 and advances R5 by
                    // 8. FUN_020B25C4 then receives R13+40 in R0. Every exit that follows this
                    // call passes R13+40 to FUN_020B2560 before reaching the epilogue.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2036420, 4, true);
                    ctx.R0 = ctx.R13 + 40u;
                    uint src = ctx.R5;
                    ctx.R1 = Memory.Read32(src);
                    ctx.R2 = Memory.Read32(src + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(src, 2, false);
                    ctx.R5 = src + 8u;
                    EnterCall(ctx, 0x20b25c4, true, 0x203643a);
                    Funcs.FUN_020B25C4(ctx);
                    if (LeaveCall(0x203643a)) return;
                    pc = 0x203643a; continue;
                }
                case 0x203643a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036420, 3, true) + CPUTiming.FetchCycles(0x2036440, 1, true);
                    ctx.R0 = ctx.R13 + 24u;
                    ctx.R1 = Movs(ctx, 3u);
                    EnterCall(ctx, 0x2032d04, true, 0x2036442);
                    Funcs.FUN_02032D04(ctx);
                    if (LeaveCall(0x2036442)) return;
                    pc = 0x2036442; continue;
                case 0x2036442:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036440, 5, true);
                    // Index 3's result goes to R13+8, which chooses the branch taken at 0x20364c0
                    // and 0x20365f4. Index R6 = 4 is requested next.
                    Memory.Write32(ctx.R13 + 8u, ctx.R0);
                    ctx.R0 = ctx.R13 + 24u;
                    ctx.R1 = Adds(ctx, ctx.R6, 0u);
                    EnterCall(ctx, 0x2032d04, true, 0x203644c);
                    Funcs.FUN_02032D04(ctx);
                    if (LeaveCall(0x203644c)) return;
                    pc = 0x203644c; continue;
                case 0x203644c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036440, 5, true);
                    // Index 4's result goes to R13+0, where the three polling paths test it.
                    // FUN_0203611C then receives R7 and the index 1 result.
                    Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R13 + 4u);
                    ctx.R0 = Adds(ctx, ctx.R7, 0u);
                    EnterCall(ctx, 0x203611c, true, 0x2036456);
                    Funcs.FUN_0203611C(ctx);
                    if (LeaveCall(0x2036456)) return;
                    pc = 0x2036456; continue;
                case 0x2036456:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036440, 2, true);
                    // Adds with 0 sets Z from the result, so a nonzero result goes to 0x2036496
                    // and zero falls through.
                    ctx.R5 = Adds(ctx, ctx.R0, 0u);
                    if (!ctx.Z) { pc = Jump(0x2036496); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036440, 2, true);
                    Subs(ctx, ctx.R5, 0u);
                    if (!ctx.Z) { pc = Jump(0x203648e); continue; }
                    // Taken when FUN_0203611C returned 0. It fills buffer R13+1636 (0x664) in the
                    // same way as the other fill paths.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036440, 1, true) + CPUTiming.FetchCycles(0x2036460, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036684);
                    ctx.R4 = 0x664;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036688);
                    ctx.R1 = 0x20fbf6d;
                    ctx.R4 = ctx.R4 + ctx.R13;
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x203646a);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x203646a)) return;
                    pc = 0x203646a; continue;
                case 0x203646a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036460, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x2036470);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x2036470)) return;
                    pc = 0x2036470; continue;
                case 0x2036470:
                    // FUN_0200FBC4 gets more here than at the shared step: R2 = the index 0 result
                    // (R7) and R3 = the index 1 result from R13+4, along with the buffer offset in
                    // R0 and a constant in R1.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036460, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203668c);
                    ctx.R1 = 0x20fbf83;
                    ctx.R3 = Loads.Word(ctx.R13 + 4u);
                    ctx.R0 = ctx.R4 + ctx.R0;
                    ctx.R2 = Adds(ctx, ctx.R7, 0u);
                    EnterCall(ctx, 0x200fbc4, true, 0x203647c);
                    Funcs.FUN_0200FBC4(ctx);
                    if (LeaveCall(0x203647c)) return;
                    pc = 0x203647c; continue;
                case 0x203647c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036460, 2, true) + CPUTiming.FetchCycles(0x2036480, 2, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 28u);
                    ctx.R1 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x20a5b64, true, 0x2036484);
                    Funcs.FUN_020A5B64(ctx);
                    if (LeaveCall(0x2036484)) return;
                    pc = 0x2036484; continue;
                case 0x2036484:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036480, 4, true);
                    // The FUN_020A5B64 result is moved to R4 before FUN_020B2560(R13+40)
                    // overwrites R0, so it survives as the return value.
                    ctx.R4 = Adds(ctx, ctx.R0, 0u);
                    ctx.R0 = ctx.R13 + 40u;
                    EnterCall(ctx, 0x20b2560, true, 0x203648c);
                    Funcs.FUN_020B2560(ctx);
                    if (LeaveCall(0x203648c)) return;
                    pc = 0x203648c; continue;
                case 0x203648c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036480, 1, true);
                    pc = Jump(0x2036772); continue;
                case 0x203648e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036480, 3, true);
                    ctx.R0 = ctx.R13 + 40u;
                    EnterCall(ctx, 0x20b2560, true, 0x2036494);
                    Funcs.FUN_020B2560(ctx);
                    if (LeaveCall(0x2036494)) return;
                    pc = 0x2036494; continue;
                case 0x2036494:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036480, 1, true);
                    pc = Jump(0x2036772); continue;
                case 0x2036496: {
                    // R5 holds FUN_0203611C's nonzero result. The word at R5+44 is used as an
                    // address, and 12 bytes are copied from it to R13+52 to R13+63 as a two-word
                    // pair plus one word.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2036480, 5, true) + CPUTiming.FetchCycles(0x20364a0, 6, true);
                    ctx.R3 = Loads.Word(ctx.R5 + 44u);
                    ctx.R2 = ctx.R13 + 52u;
                    uint src = ctx.R3;
                    ctx.R0 = Memory.Read32(src);
                    ctx.R1 = Memory.Read32(src + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(src, 2, false);
                    ctx.R3 = src + 8u;
                    // R13+12 keeps the address R13+52. Later steps reload it as the second
                    // argument of FUN_020BF1B8 and of the indirect call at 0x2036764.
                    Memory.Write32(ctx.R13 + 12u, ctx.R2);
                    uint dst = ctx.R2;
                    Memory.Write32(dst, ctx.R0);
                    Memory.Write32(dst + 4u, ctx.R1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(dst, 2, true);
                    ctx.R2 = dst + 8u;
                    ctx.R0 = Loads.Word(ctx.R3);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036690);
                    ctx.R1 = 0x20fbad8;
                    Memory.Write32(ctx.R2, ctx.R0);
                    ctx.R0 = ctx.R13 + 40u;
                    // Calls FUN_020B2B70(R13+40, constant). The next two cases repeat this with
                    // other constants, and the three results overwrite, in order, the words copied
                    // to R13+52, R13+56 and R13+60.
                    EnterCall(ctx, 0x20b2b70, true, 0x20364ac);
                    Funcs.FUN_020B2B70(ctx);
                    if (LeaveCall(0x20364ac)) return;
                    pc = 0x20364ac; continue;
                }
                case 0x20364ac:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364a0, 5, true);
                    Memory.Write32(ctx.R13 + 52u, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036694);
                    ctx.R1 = 0x20fbada;
                    ctx.R0 = ctx.R13 + 40u;
                    EnterCall(ctx, 0x20b2b70, true, 0x20364b6);
                    Funcs.FUN_020B2B70(ctx);
                    if (LeaveCall(0x20364b6)) return;
                    pc = 0x20364b6; continue;
                case 0x20364b6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364a0, 5, true);
                    Memory.Write32(ctx.R13 + 56u, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036698);
                    ctx.R1 = 0x20fbadc;
                    ctx.R0 = ctx.R13 + 40u;
                    EnterCall(ctx, 0x20b2b70, true, 0x20364c0);
                    Funcs.FUN_020B2B70(ctx);
                    if (LeaveCall(0x20364c0)) return;
                    pc = 0x20364c0; continue;
                case 0x20364c0:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364c0, 4, true);
                    Memory.Write32(ctx.R13 + 60u, ctx.R0);
                    // Index 3's result chooses the path: 1 goes to 0x20364ca, 2 goes to 0x20365fa
                    // by way of 0x20365f4, and any other value goes to 0x2036760.
                    ctx.R0 = Loads.Word(ctx.R13 + 8u);
                    ctx.Z = ctx.R0 - 1u == 0u;
                    if (ctx.Z) { pc = Jump(0x20364ca); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364c0, 1, true);
                    pc = Jump(0x20365f4); continue;
                case 0x20364ca:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364c0, 4, true);
                    // With R6 = 4, the tests are 4 + 252 = 256 and 4 + 253 = 257. R7 equal to 256
                    // goes to 0x2036566 and 257 goes to 0x2036526. The constant 0x1004 falls
                    // through to the code below, and any other value takes the buffer R13+1892
                    // path at 0x20365c8.
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ctx.R0 + 252u;
                    ctx.Z = ctx.R7 - ctx.R0 == 0u;
                    if (ctx.Z) { pc = Jump(0x2036566); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364c0, 4, true);
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ctx.R0 + 253u;
                    ctx.Z = ctx.R7 - ctx.R0 == 0u;
                    if (ctx.Z) { pc = Jump(0x2036526); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364c0, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203669c);
                    ctx.R4 = 0x1004;
                    ctx.Z = ctx.R7 - ctx.R4 == 0u;
                    if (!ctx.Z) { pc = Jump(0x20365c8); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364e0, 6, true);
                    // R5 is replaced by the word at R5+40. FUN_020BF1B8 then receives that word,
                    // the address R13+52 read from R13+12, and 1.
                    ctx.R5 = Loads.Word(ctx.R5 + 40u);
                    ctx.R1 = Loads.Word(ctx.R13 + 12u);
                    ctx.R0 = Adds(ctx, ctx.R5, 0u);
                    ctx.R2 = Movs(ctx, 1u);
                    EnterCall(ctx, 0x20bf1b8, true, 0x20364ec);
                    Funcs.FUN_020BF1B8(ctx);
                    if (LeaveCall(0x20364ec)) return;
                    pc = 0x20364ec; continue;
                case 0x20364ec:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364e0, 3, true);
                    // A zero index 4 result at R13+0 skips both the bit clear and the polling loop
                    // and goes straight to cleanup.
                    ctx.R0 = Loads.Word(ctx.R13);
                    Subs(ctx, ctx.R0, 0u);
                    if (ctx.Z) { pc = Jump(0x2036524); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20364e0, 7, true);
                    // The offset is 0x1004 >> 4 = 0x100 = 256. The word at R5+256 has bit value 16
                    // cleared (AND with ~16), so 0x35 would become 0x25. R6 is set to 0x219c0d0
                    // for the loop.
                    ctx.R0 = ctx.R4 >> 4;
                    ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                    ctx.R0 = 16u;
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.R0 = ctx.R4 >> 4;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366a0);
                    ctx.R6 = 0x219c0d0;
                    Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                    pc = 0x2036500; continue;
                // Polling loop: calls FUN_020BF3BC(R5), then FUN_020BDCB4 with 16 plus the word
                // stored at 0x219c0d0, then FUN_020249A8. It repeats while FUN_020BF3BC returned
                // 1, 2, 3 or 5.
                case 0x2036500:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036500, 3, true);
                    MarkBlock(ctx, 0x2036500);
                    ctx.R0 = Adds(ctx, ctx.R5, 0u);
                    EnterCall(ctx, 0x20bf3bc, true, 0x2036506);
                    Funcs.FUN_020BF3BC(ctx);
                    if (LeaveCall(0x2036506)) return;
                    pc = 0x2036506; continue;
                case 0x2036506:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036500, 5, true);
                    // R4 keeps FUN_020BF3BC's result across the two calls that follow. The word at
                    // the address in R6 is reloaded on every pass.
                    ctx.R4 = ctx.R0;
                    ctx.R0 = Loads.Word(ctx.R6);
                    ctx.R0 = Adds(ctx, ctx.R0, 16u);
                    EnterCall(ctx, 0x20bdcb4, true, 0x2036510);
                    Funcs.FUN_020BDCB4(ctx);
                    if (LeaveCall(0x2036510)) return;
                    pc = 0x2036510; continue;
                case 0x2036510:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036500, 2, true);
                    EnterCall(ctx, 0x20249a8, true, 0x2036514);
                    Funcs.FUN_020249A8(ctx);
                    if (LeaveCall(0x2036514)) return;
                    pc = 0x2036514; continue;
                case 0x2036514:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036500, 2, true);
                    // Each test reads only Z. A result of 4, 0 or any value above 5 leaves the
                    // loop for cleanup.
                    ctx.Z = ctx.R4 - 1u == 0u;
                    if (ctx.Z) { pc = Jump(0x2036500); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036500, 2, true);
                    ctx.Z = ctx.R4 - 2u == 0u;
                    if (ctx.Z) { pc = Jump(0x2036500); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036500, 2, true);
                    ctx.Z = ctx.R4 - 3u == 0u;
                    if (ctx.Z) { pc = Jump(0x2036500); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036520, 2, true);
                    Subs(ctx, ctx.R4, 5u);
                    if (ctx.Z) { pc = Jump(0x2036500); continue; }
                    pc = 0x2036524; continue;
                case 0x2036524:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036520, 1, true);
                    // All three polling paths end here and jump to 0x203676a, which calls
                    // FUN_020B2560(R13+40) and returns 0.
                    pc = Jump(0x203676a); continue;
                case 0x2036526:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036520, 6, true);
                    // Used when R7 is 257. It works like the 0x1004 path, but keeps the word from
                    // R5+40 in R4 and leaves R5 free for the status.
                    ctx.R4 = Loads.Word(ctx.R5 + 40u);
                    ctx.R1 = Loads.Word(ctx.R13 + 12u);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    ctx.R2 = Movs(ctx, 1u);
                    EnterCall(ctx, 0x20bf1b8, true, 0x2036532);
                    Funcs.FUN_020BF1B8(ctx);
                    if (LeaveCall(0x2036532)) return;
                    pc = 0x2036532; continue;
                case 0x2036532:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036520, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13);
                    Subs(ctx, ctx.R0, 0u);
                    if (ctx.Z) { pc = Jump(0x2036564); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036520, 4, true) + CPUTiming.FetchCycles(0x2036540, 4, true);
                    // R6 is still 4 here. 4 + 252 = 256 is the offset used for the load. R6 itself
                    // is then raised to 256 so the store hits the same word, and afterwards it is
                    // reloaded with 0x219c0d0.
                    ctx.R0 = ctx.R6;
                    ctx.R0 = ctx.R0 + 252u;
                    ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
                    ctx.R0 = 16u;
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.R6 = ctx.R6 + 252u;
                    Memory.Write32(ctx.R4 + ctx.R6, ctx.R1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366a0);
                    ctx.R6 = 0x219c0d0;
                    pc = 0x2036548; continue;
                // Same three calls as the loop at 0x2036500, but this loop repeats only while
                // FUN_020BF3BC returns 1 or 5.
                case 0x2036548:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036540, 3, true);
                    MarkBlock(ctx, 0x2036548);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x20bf3bc, true, 0x203654e);
                    Funcs.FUN_020BF3BC(ctx);
                    if (LeaveCall(0x203654e)) return;
                    pc = 0x203654e; continue;
                case 0x203654e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036540, 5, true);
                    ctx.R5 = ctx.R0;
                    ctx.R0 = Loads.Word(ctx.R6);
                    ctx.R0 = Adds(ctx, ctx.R0, 16u);
                    EnterCall(ctx, 0x20bdcb4, true, 0x2036558);
                    Funcs.FUN_020BDCB4(ctx);
                    if (LeaveCall(0x2036558)) return;
                    pc = 0x2036558; continue;
                case 0x2036558:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036540, 2, true);
                    EnterCall(ctx, 0x20249a8, true, 0x203655c);
                    Funcs.FUN_020249A8(ctx);
                    if (LeaveCall(0x203655c)) return;
                    pc = 0x203655c; continue;
                case 0x203655c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036540, 2, true);
                    ctx.Z = ctx.R5 - 1u == 0u;
                    if (ctx.Z) { pc = Jump(0x2036548); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036560, 2, true);
                    Subs(ctx, ctx.R5, 5u);
                    if (ctx.Z) { pc = Jump(0x2036548); continue; }
                    pc = 0x2036564; continue;
                case 0x2036564:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036560, 1, true);
                    pc = Jump(0x203676a); continue;
                case 0x2036566:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036560, 4, true);
                    // Used when R7 is 256. If the index 1 result at R13+4 is zero, or the word at
                    // R5+116 is not 0x7fffffff, it goes on to 0x2036580. Otherwise it calls
                    // through the word at offset 24 of the block that R5's first word points to,
                    // with R0 = R5 and R1 = 0x219ca20.
                    ctx.R0 = Loads.Word(ctx.R13 + 4u);
                    ctx.R5 = Loads.Word(ctx.R5 + 40u);
                    ctx.Z = ctx.R0 == 0u;
                    if (ctx.Z) {
                        // Jump is called here only for its cycle charge. All three branches meet
                        // at the pc assignment after the if-statements.
                        Jump(0x2036580);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2036560, 4, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 116u);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366a4);
                        ctx.R0 = 0x7fffffff;
                        ctx.Z = ctx.R1 - ctx.R0 == 0u;
                        if (!ctx.Z) {
                            Jump(0x2036580);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036560, 5, true);
                            ctx.R0 = Adds(ctx, ctx.R5, 0u);
                            ctx.R2 = Loads.Word(ctx.R0);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366a8);
                            ctx.R1 = 0x219ca20;
                            ctx.R2 = Loads.Word(ctx.R2 + 24u);
                            // CallIndirect passes 0x2036580 as the site, so R14 becomes 0x2036581
                            // during the call.
                            if (CallIndirect(ctx, ctx.R2, 0x2036580)) return;
                        }
                    }
                    pc = 0x2036580; continue;
                case 0x2036580:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036580, 6, true);
                    // FUN_020BF1B8 receives R5, R13+52 and 1. R4 is set to 1 so the offset below
                    // works out as 1 + 255 = 256.
                    ctx.R0 = Adds(ctx, ctx.R5, 0u);
                    ctx.R1 = ctx.R13 + 52u;
                    ctx.R2 = 1u;
                    ctx.R4 = Movs(ctx, 1u);
                    EnterCall(ctx, 0x20bf1b8, true, 0x203658c);
                    Funcs.FUN_020BF1B8(ctx);
                    if (LeaveCall(0x203658c)) return;
                    pc = 0x203658c; continue;
                case 0x203658c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036580, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13);
                    Subs(ctx, ctx.R0, 0u);
                    // A zero index 4 result skips the bit clear and the loop.
                    if (ctx.Z) { pc = Jump(0x20365c6); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036580, 7, true) + CPUTiming.FetchCycles(0x20365a0, 1, true);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 255u;
                    ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                    ctx.R0 = 16u;
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    // R4 is advanced to 256 so the store goes to the same word that was loaded,
                    // with bit value 16 cleared. R6 is then set to 0x219c0d0 for the loop.
                    ctx.R4 = ctx.R4 + 255u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366a0);
                    ctx.R6 = 0x219c0d0;
                    Memory.Write32(ctx.R5 + ctx.R4, ctx.R1);
                    pc = 0x20365a2; continue;
                // Polling loop that repeats while FUN_020BF3BC returns 1, 2, 3 or 5, as at
                // 0x2036500.
                case 0x20365a2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365a0, 3, true);
                    MarkBlock(ctx, 0x20365a2);
                    ctx.R0 = Adds(ctx, ctx.R5, 0u);
                    EnterCall(ctx, 0x20bf3bc, true, 0x20365a8);
                    Funcs.FUN_020BF3BC(ctx);
                    if (LeaveCall(0x20365a8)) return;
                    pc = 0x20365a8; continue;
                case 0x20365a8:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365a0, 5, true);
                    ctx.R4 = ctx.R0;
                    ctx.R0 = Loads.Word(ctx.R6);
                    ctx.R0 = Adds(ctx, ctx.R0, 16u);
                    EnterCall(ctx, 0x20bdcb4, true, 0x20365b2);
                    Funcs.FUN_020BDCB4(ctx);
                    if (LeaveCall(0x20365b2)) return;
                    pc = 0x20365b2; continue;
                case 0x20365b2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365a0, 2, true);
                    EnterCall(ctx, 0x20249a8, true, 0x20365b6);
                    Funcs.FUN_020249A8(ctx);
                    if (LeaveCall(0x20365b6)) return;
                    pc = 0x20365b6; continue;
                case 0x20365b6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365a0, 2, true);
                    ctx.Z = ctx.R4 - 1u == 0u;
                    if (ctx.Z) { pc = Jump(0x20365a2); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365a0, 2, true);
                    ctx.Z = ctx.R4 - 2u == 0u;
                    if (ctx.Z) { pc = Jump(0x20365a2); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365a0, 1, true) + CPUTiming.FetchCycles(0x20365c0, 1, true);
                    ctx.Z = ctx.R4 - 3u == 0u;
                    if (ctx.Z) { pc = Jump(0x20365a2); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365c0, 2, true);
                    Subs(ctx, ctx.R4, 5u);
                    if (ctx.Z) { pc = Jump(0x20365a2); continue; }
                    pc = 0x20365c6; continue;
                case 0x20365c6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365c0, 1, true);
                    pc = Jump(0x203676a); continue;
                case 0x20365c8:
                    // Used when R7 matched none of 256, 257 or 0x1004. It fills buffer R13+1892
                    // (0x764) and returns FUN_020A5B64's result after cleanup.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365c0, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366ac);
                    ctx.R4 = 0x764;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366b0);
                    ctx.R1 = 0x20fbae3;
                    ctx.R4 = ctx.R4 + ctx.R13;
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x20365d4);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x20365d4)) return;
                    pc = 0x20365d4; continue;
                case 0x20365d4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365c0, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x20365da);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x20365da)) return;
                    pc = 0x20365da; continue;
                case 0x20365da:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365c0, 3, true) + CPUTiming.FetchCycles(0x20365e0, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366b4);
                    ctx.R1 = 0x20fbf9d;
                    ctx.R0 = Adds(ctx, ctx.R4, ctx.R0);
                    EnterCall(ctx, 0x200fbc4, true, 0x20365e2);
                    Funcs.FUN_0200FBC4(ctx);
                    if (LeaveCall(0x20365e2)) return;
                    pc = 0x20365e2; continue;
                case 0x20365e2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365e0, 4, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 28u);
                    ctx.R1 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x20a5b64, true, 0x20365ea);
                    Funcs.FUN_020A5B64(ctx);
                    if (LeaveCall(0x20365ea)) return;
                    pc = 0x20365ea; continue;
                case 0x20365ea:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365e0, 4, true);
                    // The FUN_020A5B64 result is moved to R4 first so that FUN_020B2560 cannot
                    // overwrite it.
                    ctx.R4 = Adds(ctx, ctx.R0, 0u);
                    ctx.R0 = ctx.R13 + 40u;
                    EnterCall(ctx, 0x20b2560, true, 0x20365f2);
                    Funcs.FUN_020B2560(ctx);
                    if (LeaveCall(0x20365f2)) return;
                    pc = 0x20365f2; continue;
                case 0x20365f2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365e0, 1, true);
                    pc = Jump(0x2036772); continue;
                case 0x20365f4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365e0, 2, true);
                    // R0 still holds the index 3 result loaded at 0x20364c0. A value of 2 goes to
                    // 0x20365fa, and anything else goes to the indirect call at 0x2036760.
                    ctx.Z = ctx.R0 - 2u == 0u;
                    if (ctx.Z) { pc = Jump(0x20365fa); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365e0, 1, true);
                    pc = Jump(0x2036760); continue;
                case 0x20365fa:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20365e0, 3, true) + CPUTiming.FetchCycles(0x2036600, 1, true);
                    // Reloads the value at R13+24 and branches when value − 1 is signed-greater
                    // than 5, that is when the value is at least 7. For 7: 6 − 5 = 1, so it
                    // branches. For 6: 5 − 5 = 0 sets Z, so it falls through to the buffer
                    // R13+2148 (0x864) path.
                    ctx.R0 = Loads.Word(ctx.R13 + 24u);
                    ctx.R0 = ctx.R0 - 1u;
                    Subs(ctx, ctx.R0, 5u);
                    if (!ctx.Z && ctx.N == ctx.V) { pc = Jump(0x203662e); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036600, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366b8);
                    ctx.R4 = 0x864;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366bc);
                    ctx.R1 = 0x20fbfbc;
                    ctx.R4 = ctx.R4 + ctx.R13;
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x203660e);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x203660e)) return;
                    pc = 0x203660e; continue;
                case 0x203660e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036600, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x2036614);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x2036614)) return;
                    pc = 0x2036614; continue;
                case 0x2036614:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036600, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036648);
                    // This R1 constant is loaded from the same word (0x2036648) as at 0x2036342.
                    ctx.R1 = 0x20fbe0e;
                    ctx.R0 = Adds(ctx, ctx.R4, ctx.R0);
                    EnterCall(ctx, 0x200fbc4, true, 0x203661c);
                    Funcs.FUN_0200FBC4(ctx);
                    if (LeaveCall(0x203661c)) return;
                    pc = 0x203661c; continue;
                case 0x203661c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036600, 2, true) + CPUTiming.FetchCycles(0x2036620, 2, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 28u);
                    ctx.R1 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x20a5b64, true, 0x2036624);
                    Funcs.FUN_020A5B64(ctx);
                    if (LeaveCall(0x2036624)) return;
                    pc = 0x2036624; continue;
                case 0x2036624:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036620, 4, true);
                    ctx.R4 = Adds(ctx, ctx.R0, 0u);
                    ctx.R0 = ctx.R13 + 40u;
                    EnterCall(ctx, 0x20b2560, true, 0x203662c);
                    Funcs.FUN_020B2560(ctx);
                    if (LeaveCall(0x203662c)) return;
                    pc = 0x203662c; continue;
                case 0x203662c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036620, 1, true);
                    pc = Jump(0x2036772); continue;
                case 0x203662e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036620, 5, true);
                    ctx.R0 = ctx.R13 + 24u;
                    // Asks for index 5, and R6 keeps the 5 for FUN_02032D04 at 0x20366f0. A result
                    // other than 0x5000002 takes the buffer R13+2404 (0x964) path.
                    ctx.R1 = 5u;
                    ctx.R6 = Movs(ctx, 5u);
                    EnterCall(ctx, 0x2032dfc, true, 0x2036638);
                    Funcs.FUN_02032DFC(ctx);
                    if (LeaveCall(0x2036638)) return;
                    pc = 0x2036638; continue;
                case 0x2036638:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036620, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203664c);
                    ctx.R1 = 0x5000002;
                    ctx.Z = ctx.R0 - ctx.R1 == 0u;
                    if (ctx.Z) { pc = Jump(0x20366f0); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036620, 1, true) + CPUTiming.FetchCycles(0x2036640, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366c0);
                    ctx.R4 = 0x964;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20366c4);
                    ctx.R1 = 0x20fbfe5;
                    // Only the 0x964 offset is loaded here. The case at 0x20366c8 adds R13 to it.
                    pc = Jump(0x20366c8); continue;
                case 0x20366c8:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20366c0, 4, true);
                    ctx.R4 = ctx.R4 + ctx.R13;
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd34, true, 0x20366d0);
                    Funcs.FUN_0200FD34(ctx);
                    if (LeaveCall(0x20366d0)) return;
                    pc = 0x20366d0; continue;
                case 0x20366d0:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20366c0, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x200fd20, true, 0x20366d6);
                    Funcs.FUN_0200FD20(ctx);
                    if (LeaveCall(0x20366d6)) return;
                    pc = 0x20366d6; continue;
                case 0x20366d6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20366c0, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2036784);
                    ctx.R1 = 0x20fc013;
                    ctx.R0 = Adds(ctx, ctx.R4, ctx.R0);
                    EnterCall(ctx, 0x200fbc4, true, 0x20366de);
                    Funcs.FUN_0200FBC4(ctx);
                    if (LeaveCall(0x20366de)) return;
                    pc = 0x20366de; continue;
                case 0x20366de:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20366c0, 1, true) + CPUTiming.FetchCycles(0x20366e0, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 28u);
                    ctx.R1 = Adds(ctx, ctx.R4, 0u);
                    EnterCall(ctx, 0x20a5b64, true, 0x20366e6);
                    Funcs.FUN_020A5B64(ctx);
                    if (LeaveCall(0x20366e6)) return;
                    pc = 0x20366e6; continue;
                case 0x20366e6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20366e0, 4, true);
                    ctx.R4 = Adds(ctx, ctx.R0, 0u);
                    ctx.R0 = ctx.R13 + 40u;
                    EnterCall(ctx, 0x20b2560, true, 0x20366ee);
                    Funcs.FUN_020B2560(ctx);
                    if (LeaveCall(0x20366ee)) return;
                    pc = 0x20366ee; continue;
                case 0x20366ee:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20366e0, 1, true);
                    pc = Jump(0x2036772); continue;
                case 0x20366f0:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20366e0, 4, true);
                    ctx.R0 = ctx.R13 + 24u;
                    // R6 takes FUN_02032D04(R13+24, 5)'s result and serves as the loop limit at
                    // 0x2036756.
                    ctx.R1 = Adds(ctx, ctx.R6, 0u);
                    EnterCall(ctx, 0x2032d04, true, 0x20366f8);
                    Funcs.FUN_02032D04(ctx);
                    if (LeaveCall(0x20366f8)) return;
                    pc = 0x20366f8; continue;
                case 0x20366f8: {
                    // Copies 12 bytes from the address stored at R5+44 to R13+64 to R13+75, the
                    // same way as at 0x2036496. R7 keeps R13+64.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20366e0, 4, true) + CPUTiming.FetchCycles(0x2036700, 10, true);
                    ctx.R2 = ctx.R13 + 64u;
                    ctx.R3 = Loads.Word(ctx.R5 + 44u);
                    ctx.R6 = ctx.R0;
                    uint src = ctx.R3;
                    ctx.R0 = Memory.Read32(src);
                    ctx.R1 = Memory.Read32(src + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(src, 2, false);
                    ctx.R3 = src + 8u;
                    ctx.R7 = ctx.R2;
                    uint dst = ctx.R2;
                    Memory.Write32(dst, ctx.R0);
                    Memory.Write32(dst + 4u, ctx.R1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(dst, 2, true);
                    ctx.R2 = dst + 8u;
                    ctx.R0 = Loads.Word(ctx.R3);
                    // Passes the first word at R13+52 minus the first word at R13+64, together
                    // with R6, to FUN_020185E8. For example, 300 and 100 pass 200. The `false`
                    // argument to EnterCall charges the branch for the other instruction state.
                    ctx.R1 = Loads.Word(ctx.R13 + 52u);
                    Memory.Write32(ctx.R2, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R13 + 64u);
                    ctx.R0 = ctx.R1 - ctx.R0;
                    ctx.R1 = Adds(ctx, ctx.R6, 0u);
                    EnterCall(ctx, 0x20185e8, false, 0x2036714);
                    Funcs.FUN_020185E8(ctx);
                    if (LeaveCall(0x2036714)) return;
                    pc = 0x2036714; continue;
                }
                case 0x2036714:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036700, 6, true) + CPUTiming.FetchCycles(0x2036720, 1, true);
                    // The first result goes to R13+76. The next two cases pass R13+56 − R13+68 and
                    // R13+60 − R13+72, also with R6, and store the results at R13+80 and R13+84.
                    Memory.Write32(ctx.R13 + 76u, ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R13 + 56u);
                    ctx.R0 = Loads.Word(ctx.R13 + 68u);
                    ctx.R0 = ctx.R1 - ctx.R0;
                    ctx.R1 = Adds(ctx, ctx.R6, 0u);
                    EnterCall(ctx, 0x20185e8, false, 0x2036722);
                    Funcs.FUN_020185E8(ctx);
                    if (LeaveCall(0x2036722)) return;
                    pc = 0x2036722; continue;
                case 0x2036722:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036720, 7, true);
                    Memory.Write32(ctx.R13 + 80u, ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R13 + 60u);
                    ctx.R0 = Loads.Word(ctx.R13 + 72u);
                    ctx.R0 = ctx.R1 - ctx.R0;
                    ctx.R1 = Adds(ctx, ctx.R6, 0u);
                    EnterCall(ctx, 0x20185e8, false, 0x2036730);
                    Funcs.FUN_020185E8(ctx);
                    if (LeaveCall(0x2036730)) return;
                    pc = 0x2036730; continue;
                case 0x2036730:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036720, 2, true);
                    Memory.Write32(ctx.R13 + 84u, ctx.R0);
                    // The loop condition is tested before the first pass, so a limit in R6 of 0 or
                    // less runs no passes.
                    pc = Jump(0x2036756); continue;
                case 0x2036734:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036720, 5, true);
                    MarkBlock(ctx, 0x2036734);
                    // Loop body: FUN_0202CBC0(R13+88, R13+64, R13+76), then FUN_02029164(R13+64,
                    // R13+88), then the call through offset 24 of R5's first word with R1 =
                    // R13+64, then FUN_020249A8, then R4 + 1.
                    ctx.R0 = ctx.R13 + 88u;
                    ctx.R1 = Adds(ctx, ctx.R7, 0u);
                    ctx.R2 = ctx.R13 + 76u;
                    EnterCall(ctx, 0x202cbc0, true, 0x203673e);
                    Funcs.FUN_0202CBC0(ctx);
                    if (LeaveCall(0x203673e)) return;
                    pc = 0x203673e; continue;
                case 0x203673e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036720, 1, true) + CPUTiming.FetchCycles(0x2036740, 3, true);
                    ctx.R0 = Adds(ctx, ctx.R7, 0u);
                    ctx.R1 = ctx.R13 + 88u;
                    EnterCall(ctx, 0x2029164, false, 0x2036746);
                    Funcs.FUN_02029164(ctx);
                    if (LeaveCall(0x2036746)) return;
                    pc = 0x2036746; continue;
                case 0x2036746:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036740, 5, true);
                    ctx.R0 = ctx.R5;
                    ctx.R2 = Loads.Word(ctx.R0);
                    ctx.R1 = Adds(ctx, ctx.R7, 0u);
                    ctx.R2 = Loads.Word(ctx.R2 + 24u);
                    if (CallIndirect(ctx, ctx.R2, 0x2036750)) return;
                    pc = 0x2036750; continue;
                case 0x2036750:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036740, 2, true);
                    EnterCall(ctx, 0x20249a8, true, 0x2036754);
                    Funcs.FUN_020249A8(ctx);
                    if (LeaveCall(0x2036754)) return;
                    pc = 0x2036754; continue;
                case 0x2036754:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036740, 1, true);
                    ctx.R4 = ctx.R4 + 1u;
                    pc = 0x2036756; continue;
                case 0x2036756: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036740, 2, true);
                    // Loops while R4 < R6 as signed numbers, with N ≠ V. No step writes R4 between
                    // 0x2036356 and here, so counting starts at 0. With R6 = 3: 0 − 3 gives N true
                    // and V false, so the body runs. At R4 = 3 the difference is 0, N is false,
                    // and the loop stops after three passes.
                    uint count = ctx.R4;
                    uint limit = ctx.R6;
                    uint diff = count - limit;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((count ^ limit) & (count ^ diff)) < 0;
                    if (ctx.N != ctx.V) { pc = Jump(0x2036734); continue; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036740, 3, true);
                    // After the loop, the same indirect call as at 0x2036760 runs with R0 = R5 and
                    // R1 = R13+52.
                    ctx.R0 = Adds(ctx, ctx.R5, 0u);
                    ctx.R1 = ctx.R13 + 52u;
                    pc = Jump(0x2036764); continue;
                }
                case 0x2036760:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036760, 2, true);
                    // The word at R13+12 holds R13+52, so both paths into 0x2036764 pass the same
                    // R0 and R1.
                    ctx.R1 = Loads.Word(ctx.R13 + 12u);
                    ctx.R0 = Adds(ctx, ctx.R5, 0u);
                    pc = 0x2036764; continue;
                case 0x2036764:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036760, 3, true);
                    // The handler is the word at offset 24 of the block whose address is the first
                    // word at R0. CallIndirect looks it up at run time.
                    ctx.R2 = Loads.Word(ctx.R0);
                    ctx.R2 = Loads.Word(ctx.R2 + 24u);
                    if (CallIndirect(ctx, ctx.R2, 0x203676a)) return;
                    pc = 0x203676a; continue;
                case 0x203676a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036760, 3, true);
                    // Common cleanup for the polling, stepping and indirect-call paths. It calls
                    // FUN_020B2560(R13+40) and sets the return value to 0.
                    ctx.R0 = ctx.R13 + 40u;
                    EnterCall(ctx, 0x20b2560, true, 0x2036770);
                    Funcs.FUN_020B2560(ctx);
                    if (LeaveCall(0x2036770)) return;
                    pc = 0x2036770; continue;
                case 0x2036770:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2036760, 1, true);
                    ctx.R4 = 0u;
                    pc = 0x2036772; continue;
                case 0x2036772: {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2036760, 7, true) + CPUTiming.FetchCycles(0x2036780, 1, true);
                    // R4 becomes the return value in R0. The six additions undo the 2660 bytes
                    // subtracted on entry, so R13 again points at the saved R4.
                    ctx.R0 = Adds(ctx, ctx.R4, 0u);
                    ctx.R13 = ctx.R13 + 508u;
                    ctx.R13 = ctx.R13 + 508u;
                    ctx.R13 = ctx.R13 + 508u;
                    ctx.R13 = ctx.R13 + 508u;
                    ctx.R13 = ctx.R13 + 508u;
                    ctx.R13 = ctx.R13 + 120u;
                    uint sp = ctx.R13;
                    ctx.R4 = Memory.Read32(sp);
                    ctx.R5 = Memory.Read32(sp + 4u);
                    ctx.R6 = Memory.Read32(sp + 8u);
                    ctx.R7 = Memory.Read32(sp + 12u);
                    // The fifth saved word is the R14 value stored on entry, unless something has
                    // since overwritten that stack slot.
                    uint target = Memory.Read32(sp + 16u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                    ctx.R13 = sp + 20u;
                    // Bit 0 of the popped word chooses the state used for the branch charge and is
                    // then cleared for the address tests.
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint destination = target & 0xfffffffeu;
                    // When the destination equals the entry return address, the routine skips
                    // straight to the CPSR update and returns.
                    if (destination != returnAddress) {
                        // A popped address that names a local target restarts the loop at that
                        // case, keeping the registers just reloaded.
                        if (localTargets.Contains(destination)) {
                            pc = destination;
                            continue;
                        }
                        // 0x2036312 + 0x476 = 0x2036788. Unsigned wraparound makes lower addresses
                        // fail the test as well: 0x2036300 − 0x2036312 = 0xFFFFFFEE. Any other
                        // in-range address throws JumpError.
                        if (destination - 0x2036312u < 0x476u) {
                            throw Recomp.JumpError("FUN_02036310", 0x2036780, target);
                        }
                        // R14 is read before Recomp.IndirectJump runs and is then handed to
                        // TailJump with the entry return address. After that, control still
                        // reaches the CPSR update below.
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    // 0xffffffdf clears CPSR bit 5 (0x20), the Thumb state bit. Bit 0 of the
                    // popped return word, shifted left by 5, is put in its place.
                    ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((target & 1u) << 5), 255);
                    // Plain returns and runs that pass through TailJump both leave here.
                    return;
                }
                }
            }
        }
    }
}
