/*
 * Compares two lists of 12-byte elements, where R0 and R1 give the first list's base and count and
 * R2 and R3 give the second list's base and count, and returns 1 or 0 in R0. Each list is treated
 * as a closed ring, so the last element is paired with the first. The first phase calls
 * FUN_020C91E0 on every pairing of a consecutive pair from the first list with a consecutive pair
 * from the second, and returns 1 as soon as one call gives a nonzero result. The next two phases
 * use FUN_020C918C to test each element of one list against every consecutive pair of the other,
 * and return 1 when no pair gives a positive result for some element. Loop counters and derived
 * offsets live in a 48-byte stack frame and are shared across the labelled blocks, while Recomp,
 * Scheduler and CPUTiming handle resuming, event polling and cycle accounting around the guest
 * code.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Register use on entry is R0 = first list, R1 = its count, R2 = second list, R3 = its
            /// count. After setup, R4, R6 and R7 keep the first list base, its count and the second
            /// list base for the whole call. R5 is reused as the loop index in each phase.
            /// </summary>
            public static void FUN_020C924C(RecompContext ctx) {
                Recomp.NoteEntry(0x20C924Cu);
                // This is the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped return address against it to tell a normal return apart from
                // a jump to another target.
                uint returnAddress = ctx.R14 & ~1u;
                // When the runtime has a pending resume, execution re-enters at the block recorded
                // for it instead of running the prologue again, because the frame and registers
                // already hold that block's state.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20C9266u)) goto label_0x20C9266;
                    if (Recomp.TakePendingResume(0x20C927Eu)) goto label_0x20C927E;
                    if (Recomp.TakePendingResume(0x20C9282u)) goto label_0x20C9282;
                    if (Recomp.TakePendingResume(0x20C929Eu)) goto label_0x20C929E;
                    if (Recomp.TakePendingResume(0x20C92AAu)) goto label_0x20C92AA;
                    if (Recomp.TakePendingResume(0x20C92AEu)) goto label_0x20C92AE;
                    if (Recomp.TakePendingResume(0x20C92B2u)) goto label_0x20C92B2;
                    if (Recomp.TakePendingResume(0x20C92B6u)) goto label_0x20C92B6;
                    if (Recomp.TakePendingResume(0x20C92C2u)) goto label_0x20C92C2;
                    if (Recomp.TakePendingResume(0x20C92D0u)) goto label_0x20C92D0;
                    if (Recomp.TakePendingResume(0x20C92DCu)) goto label_0x20C92DC;
                    if (Recomp.TakePendingResume(0x20C92F0u)) goto label_0x20C92F0;
                    if (Recomp.TakePendingResume(0x20C92FAu)) goto label_0x20C92FA;
                    if (Recomp.TakePendingResume(0x20C9300u)) goto label_0x20C9300;
                    if (Recomp.TakePendingResume(0x20C9304u)) goto label_0x20C9304;
                    if (Recomp.TakePendingResume(0x20C930Au)) goto label_0x20C930A;
                    if (Recomp.TakePendingResume(0x20C9310u)) goto label_0x20C9310;
                    if (Recomp.TakePendingResume(0x20C9324u)) goto label_0x20C9324;
                    if (Recomp.TakePendingResume(0x20C9330u)) goto label_0x20C9330;
                    if (Recomp.TakePendingResume(0x20C9344u)) goto label_0x20C9344;
                    if (Recomp.TakePendingResume(0x20C934Eu)) goto label_0x20C934E;
                    if (Recomp.TakePendingResume(0x20C9354u)) goto label_0x20C9354;
                    if (Recomp.TakePendingResume(0x20C935Au)) goto label_0x20C935A;
                    if (Recomp.TakePendingResume(0x20C9362u)) goto label_0x20C9362;
                    if (Recomp.TakePendingResume(0x20C9368u)) goto label_0x20C9368;
                    if (Recomp.TakePendingResume(0x20C9370u)) goto label_0x20C9370;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9240u, 0xA, true) + CPUTiming.FetchCycles(0x20C9260u, 0x3, true);
                Recomp.NoteBlock(ctx, 0x20C924Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C924Cu);
                // Pushes R3–R7 and LR as six words below the current stack pointer, lowest
                // register at the lowest address. The epilogue at 0x20C9370 reads them back in the
                // same layout.
                uint t14 = ctx.R13;
                uint t18 = (uint)(t14 - 0x18);
                Memory.Write32(t18 + 0x0, ctx.R3);
                Memory.Write32(t18 + 0x4, ctx.R4);
                Memory.Write32(t18 + 0x8, ctx.R5);
                Memory.Write32(t18 + 0xC, ctx.R6);
                Memory.Write32(t18 + 0x10, ctx.R7);
                Memory.Write32(t18 + 0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t18, 0x6, true);
                ctx.R13 = t14 - 24;
                // Reserves 48 bytes of locals. sp+0 holds the second count m, sp+0x18 and sp+0x24
                // hold n-1, and sp+0x1C and sp+0x2C hold m-1, which are used for the wrap tests.
                // sp+0x4, sp+0x8 and sp+0x10 are loop counters, and the remaining slots cache
                // element offsets and pointers.
                ctx.R13 = ctx.R13 - 48;
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R3;
                ctx.R0 = ctx.R0 - (1);
                ctx.R6 = ctx.R1;
                // Stores m-1, the last valid index of the second list. The inner loop of phase one
                // compares its index against it to decide when the "next" element wraps back to
                // index 0.
                Memory.Write32(ctx.R13 + 0x1C, ctx.R0);
                ctx.R0 = ctx.R6 - (1);
                ctx.R7 = ctx.R2;
                Memory.Write32(ctx.R13 + 0x0, ctx.R3);
                // Sets the outer index i to 0 for phase one. Jumping straight to the test at
                // 0x20C92C2 means that when n <= 0 (signed) phase one runs no iterations.
                ctx.R5 = 0;
                Memory.Write32(ctx.R13 + 0x18, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C92C2u, true);
                goto label_0x20C92C2;
// Phase one, outer body. It caches i*12 at sp+0x14 and the address of element i+1 at sp+0xC, and
// replaces that address with the list base when i is the last index. For example, with n = 3 and i
// = 2, the "next" element is element 0 rather than element 3.
label_0x20C9266:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9260u, 0xB, true);
                Recomp.NoteBlock(ctx, 0x20C9266u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C9266u);
                ctx.R0 = 12;
                uint t0 = (uint)ctx.R5 * ctx.R0;
                ctx.R0 = t0;
                Memory.Write32(ctx.R13 + 0x14, ctx.R0);
                ctx.R1 = ctx.R5 + (1);
                ctx.R0 = 12;
                uint t1 = (uint)ctx.R1 * ctx.R0;
                ctx.R0 = t1;
                ctx.R0 = ctx.R4 + ctx.R0;
                Memory.Write32(ctx.R13 + 0xC, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x18);
                uint t3 = (uint)(ctx.R5 - ctx.R0);
                ctx.Z = t3 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C927Eu, true);
                    goto label_0x20C927E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9260u, 0x1, true);
                Memory.Write32(ctx.R13 + 0xC, ctx.R4);
label_0x20C927E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9260u, 0x1, true) + CPUTiming.FetchCycles(0x20C9280u, 0x1, true);
                // Starts the inner index j at 0. The path goes through 0x20C92B6 so that j is
                // stored to sp+0x10 and checked against m before the first inner iteration.
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C92B6u, true);
                goto label_0x20C92B6;
label_0x20C9282:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9280u, 0xD, true);
                Recomp.NoteBlock(ctx, 0x20C9282u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C9282u);
                // Phase one, inner body. R3 becomes the address of second-list element j+1, or the
                // list base when j equals m-1. R2 is left holding j*12, which is turned into an
                // address just before the call.
                ctx.R1 = Loads.Word(ctx.R13 + 0x10);
                ctx.R0 = 12;
                ctx.R2 = ctx.R1;
                uint t4 = (uint)ctx.R0 * ctx.R2;
                ctx.R2 = t4;
                ctx.R0 = ctx.R1;
                ctx.R1 = ctx.R0 + (1);
                ctx.R0 = 12;
                uint t5 = (uint)ctx.R1 * ctx.R0;
                ctx.R0 = t5;
                ctx.R3 = ctx.R7 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R13 + 0x10);
                ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
                uint t7 = (uint)(ctx.R1 - ctx.R0);
                ctx.Z = t7 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C929Eu, true);
                    goto label_0x20C929E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9280u, 0x1, true);
                ctx.R3 = ctx.R7;
label_0x20C929E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9280u, 0x1, true) + CPUTiming.FetchCycles(0x20C92A0u, 0x5, true);
                // Sets up the four call arguments: R0 = &first[i], R1 = the cached next first-list
                // element, R2 = &second[j], R3 = the next second-list element. The flags set by
                // the add are not read before the call.
                ctx.R0 = Loads.Word(ctx.R13 + 0x14);
                ctx.R1 = Loads.Word(ctx.R13 + 0xC);
                ctx.R0 = ctx.R4 + ctx.R0;
                uint x9a0 = ctx.R7;
                uint x9a1 = ctx.R2;
                uint x9a2 = x9a0 + x9a1;
                ctx.N = (int)x9a2 < 0;
                ctx.Z = x9a2 == 0;
                ctx.C = x9a2 < x9a0;
                ctx.V = ((x9a0 ^ x9a2) & (x9a1 ^ x9a2)) >> 31 != 0;
                ctx.R2 = x9a2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C91E0u, true);
                // The odd return address marks the return as Thumb. The pushed call site lets the
                // runtime unwind and later resume at 0x20C92AA. If unwinding is active and the
                // resume is not taken here, the method exits without running the rest of its body.
                ctx.R14 = 0x20C92ABu;
                Recomp.PushActiveCall(0x20C92AAu);
                Funcs.FUN_020C91E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C92AAu))
                    return;
label_0x20C92AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92A0u, 0x2, true);
                uint x9a3 = ctx.R0;
                uint x9a4 = 0;
                uint x9a5 = x9a3 - x9a4;
                ctx.Z = x9a5 == 0;
                ctx.C = x9a3 >= x9a4;
                ctx.V = ((x9a3 ^ x9a4) & (x9a3 ^ x9a5)) >> 31 != 0;
                // A nonzero result from FUN_020C91E0 ends the whole comparison with result 1. A
                // zero result advances j.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C92B2u, true);
                    goto label_0x20C92B2;
                }
label_0x20C92AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92A0u, 0x2, true);
                Recomp.NoteBlock(ctx, 0x20C92AEu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C92AEu);
                // Shared exit with result 1. Phases two and three also jump here when they find an
                // element that no pair accepted.
                uint x9a6 = 1;
                ctx.N = (int)x9a6 < 0;
                ctx.Z = x9a6 == 0;
                ctx.R0 = x9a6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9370u, true);
                goto label_0x20C9370;
label_0x20C92B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92A0u, 0x2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x10);
                ctx.R0 = ctx.R0 + (1);
label_0x20C92B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92A0u, 0x5, true);
                // The loop uses a signed less-than test (N != V) between j and m, so a negative m
                // ends the inner loop immediately.
                Memory.Write32(ctx.R13 + 0x10, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 0x10);
                ctx.R0 = Loads.Word(ctx.R13);
                uint x9a7 = ctx.R1;
                uint x9a8 = ctx.R0;
                uint x9a9 = x9a7 - x9a8;
                ctx.N = (int)x9a9 < 0;
                ctx.V = ((x9a7 ^ x9a8) & (x9a7 ^ x9a9)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9282u, true);
                    goto label_0x20C9282;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92C0u, 0x1, true);
                // Reached once every j has been tried for the current i, so the next outer
                // iteration starts.
                ctx.R5 = ctx.R5 + (1);
label_0x20C92C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92C0u, 0x2, true);
                uint x9aa = ctx.R5;
                uint x9ab = ctx.R6;
                uint x9ac = x9aa - x9ab;
                ctx.N = (int)x9ac < 0;
                ctx.V = ((x9aa ^ x9ab) & (x9aa ^ x9ac)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9266u, true);
                    goto label_0x20C9266;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92C0u, 0x5, true);
                // Phase two setup. The element index k at sp+0x4 starts at 0, and n-1 is stored
                // again at sp+0x24 for the wrap test in this phase.
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                ctx.R0 = ctx.R6 - (1);
                Memory.Write32(ctx.R13 + 0x24, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9310u, true);
                goto label_0x20C9310;
label_0x20C92D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92C0u, 0x6, true);
                Recomp.NoteBlock(ctx, 0x20C92D0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C92D0u);
                // Caches k*12, the offset of second-list element k that is passed as the third
                // argument in every inner call, and resets the first-list pair index R5 to 0.
                ctx.R1 = Loads.Word(ctx.R13 + 0x4);
                ctx.R0 = 12;
                uint t9 = (uint)ctx.R1 * ctx.R0;
                ctx.R0 = t9;
                ctx.R5 = 0;
                Memory.Write32(ctx.R13 + 0x20, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9300u, true);
                goto label_0x20C9300;
label_0x20C92DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92C0u, 0x2, true) + CPUTiming.FetchCycles(0x20C92E0u, 0x7, true);
                Recomp.NoteBlock(ctx, 0x20C92DCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C92DCu);
                // R1 becomes the address of first-list element R5+1, or the list base when R5 is
                // n-1, so the final pair closes the ring.
                ctx.R2 = ctx.R5 + (1);
                ctx.R1 = 12;
                uint t10 = (uint)ctx.R2 * ctx.R1;
                ctx.R1 = t10;
                ctx.R0 = 12;
                ctx.R2 = Loads.Word(ctx.R13 + 0x24);
                uint t11 = (uint)ctx.R5 * ctx.R0;
                ctx.R0 = t11;
                ctx.R1 = ctx.R4 + ctx.R1;
                uint t13 = (uint)(ctx.R5 - ctx.R2);
                ctx.Z = t13 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C92F0u, true);
                    goto label_0x20C92F0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92E0u, 0x1, true);
                ctx.R1 = ctx.R4;
label_0x20C92F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92E0u, 0x5, true);
                // Call arguments are R0 = &first[R5], R1 = the next first-list element, R2 =
                // &second[k].
                ctx.R2 = Loads.Word(ctx.R13 + 0x20);
                ctx.R0 = ctx.R4 + ctx.R0;
                uint xb00 = ctx.R7;
                uint xb01 = ctx.R2;
                uint xb02 = xb00 + xb01;
                ctx.N = (int)xb02 < 0;
                ctx.Z = xb02 == 0;
                ctx.C = xb02 < xb00;
                ctx.V = ((xb00 ^ xb02) & (xb01 ^ xb02)) >> 31 != 0;
                ctx.R2 = xb02;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C918Cu, true);
                ctx.R14 = 0x20C92FBu;
                Recomp.PushActiveCall(0x20C92FAu);
                Funcs.FUN_020C918C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C92FAu))
                    return;
label_0x20C92FA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92E0u, 0x2, true);
                uint xb03 = ctx.R0;
                uint xb04 = 0;
                uint xb05 = xb03 - xb04;
                ctx.N = (int)xb05 < 0;
                ctx.Z = xb05 == 0;
                ctx.V = ((xb03 ^ xb04) & (xb03 ^ xb05)) >> 31 != 0;
                // A result greater than zero (not zero and N == V) stops the scan of first-list
                // pairs early, leaving R5 below n. A result of zero or less moves on to the next
                // pair.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9304u, true);
                    goto label_0x20C9304;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C92E0u, 0x1, true);
                ctx.R5 = ctx.R5 + (1);
label_0x20C9300:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9300u, 0x2, true);
                uint xb06 = ctx.R5;
                uint xb07 = ctx.R6;
                uint xb08 = xb06 - xb07;
                ctx.N = (int)xb08 < 0;
                ctx.V = ((xb06 ^ xb07) & (xb06 ^ xb08)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C92DCu, true);
                    goto label_0x20C92DC;
                }
label_0x20C9304:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9300u, 0x2, true);
                uint xb09 = ctx.R5;
                uint xb0a = ctx.R6;
                uint xb0b = xb09 - xb0a;
                ctx.Z = xb0b == 0;
                ctx.C = xb09 >= xb0a;
                ctx.V = ((xb09 ^ xb0a) & (xb09 ^ xb0b)) >> 31 != 0;
                // R5 equals n only when the loop ran through every pair without a positive result,
                // and that case returns 1. Any early break has R5 < n, so k advances instead. When
                // n is 0 and m > 0, R5 starts equal to n, so the first k already returns 1.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C930Au, true);
                    goto label_0x20C930A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9300u, 0x1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C92AEu, true);
                goto label_0x20C92AE;
label_0x20C930A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9300u, 0x3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x4);
                ctx.R0 = ctx.R0 + (1);
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
label_0x20C9310:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9300u, 0x4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x4);
                ctx.R0 = Loads.Word(ctx.R13);
                uint xb0c = ctx.R1;
                uint xb0d = ctx.R0;
                uint xb0e = xb0c - xb0d;
                ctx.N = (int)xb0e < 0;
                ctx.V = ((xb0c ^ xb0d) & (xb0c ^ xb0e)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C92D0u, true);
                    goto label_0x20C92D0;
                }
                // Phase three setup, the mirror image of phase two with the roles swapped. The
                // index l at sp+0x8 runs over the first list (l < n), and m-1 is stored at sp+0x2C
                // for wrapping pairs of the second list.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9300u, 0x4, true) + CPUTiming.FetchCycles(0x20C9320u, 0x2, true);
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 0x8, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R0 = ctx.R0 - (1);
                Memory.Write32(ctx.R13 + 0x2C, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9368u, true);
                goto label_0x20C9368;
label_0x20C9324:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9320u, 0x6, true);
                Recomp.NoteBlock(ctx, 0x20C9324u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C9324u);
                // Caches l*12, the offset of first-list element l used as the third argument, and
                // resets the second-list pair index R5.
                ctx.R1 = Loads.Word(ctx.R13 + 0x8);
                ctx.R0 = 12;
                uint t20 = (uint)ctx.R1 * ctx.R0;
                ctx.R0 = t20;
                ctx.R5 = 0;
                Memory.Write32(ctx.R13 + 0x28, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9354u, true);
                goto label_0x20C9354;
label_0x20C9330:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9320u, 0x8, true) + CPUTiming.FetchCycles(0x20C9340u, 0x1, true);
                Recomp.NoteBlock(ctx, 0x20C9330u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C9330u);
                // R1 becomes the address of second-list element R5+1, or the second list's base
                // when R5 equals m-1.
                ctx.R2 = ctx.R5 + (1);
                ctx.R1 = 12;
                uint t15 = (uint)ctx.R2 * ctx.R1;
                ctx.R1 = t15;
                ctx.R0 = 12;
                ctx.R2 = Loads.Word(ctx.R13 + 0x2C);
                uint t21 = (uint)ctx.R5 * ctx.R0;
                ctx.R0 = t21;
                ctx.R1 = ctx.R7 + ctx.R1;
                uint t22 = (uint)(ctx.R5 - ctx.R2);
                ctx.Z = t22 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9344u, true);
                    goto label_0x20C9344;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9340u, 0x1, true);
                ctx.R1 = ctx.R7;
label_0x20C9344:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9340u, 0x5, true);
                ctx.R2 = Loads.Word(ctx.R13 + 0x28);
                // Call arguments are R0 = &second[R5], R1 = the next second-list element, R2 =
                // &first[l].
                ctx.R0 = ctx.R7 + ctx.R0;
                uint xb10 = ctx.R4;
                uint xb11 = ctx.R2;
                uint xb12 = xb10 + xb11;
                ctx.N = (int)xb12 < 0;
                ctx.Z = xb12 == 0;
                ctx.C = xb12 < xb10;
                ctx.V = ((xb10 ^ xb12) & (xb11 ^ xb12)) >> 31 != 0;
                ctx.R2 = xb12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C918Cu, true);
                ctx.R14 = 0x20C934Fu;
                Recomp.PushActiveCall(0x20C934Eu);
                Funcs.FUN_020C918C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C934Eu))
                    return;
label_0x20C934E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9340u, 0x2, true);
                uint xb13 = ctx.R0;
                uint xb14 = 0;
                uint xb15 = xb13 - xb14;
                ctx.N = (int)xb15 < 0;
                ctx.Z = xb15 == 0;
                ctx.V = ((xb13 ^ xb14) & (xb13 ^ xb15)) >> 31 != 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C935Au, true);
                    goto label_0x20C935A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9340u, 0x1, true);
                ctx.R5 = ctx.R5 + (1);
label_0x20C9354:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9340u, 0x3, true);
                ctx.R0 = Loads.Word(ctx.R13);
                uint xb16 = ctx.R5;
                uint xb17 = ctx.R0;
                uint xb18 = xb16 - xb17;
                ctx.N = (int)xb18 < 0;
                ctx.V = ((xb16 ^ xb17) & (xb16 ^ xb18)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9330u, true);
                    goto label_0x20C9330;
                }
label_0x20C935A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9340u, 0x3, true);
                // As in phase two, R5 equals m only when no pair gave a positive result for
                // element l, and that case returns 1. Otherwise l advances.
                ctx.R0 = Loads.Word(ctx.R13);
                uint xb19 = ctx.R5;
                uint xb1a = ctx.R0;
                uint xb1b = xb19 - xb1a;
                ctx.Z = xb1b == 0;
                ctx.C = xb19 >= xb1a;
                ctx.V = ((xb19 ^ xb1a) & (xb19 ^ xb1b)) >> 31 != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9362u, true);
                    goto label_0x20C9362;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9360u, 0x1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C92AEu, true);
                goto label_0x20C92AE;
label_0x20C9362:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9360u, 0x3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);
                ctx.R0 = ctx.R0 + (1);
                Memory.Write32(ctx.R13 + 0x8, ctx.R0);
label_0x20C9368:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9360u, 0x3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);
                uint xb1c = ctx.R0;
                uint xb1d = ctx.R6;
                uint xb1e = xb1c - xb1d;
                ctx.N = (int)xb1e < 0;
                ctx.C = xb1c >= xb1d;
                ctx.V = ((xb1c ^ xb1d) & (xb1c ^ xb1e)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9324u, true);
                    goto label_0x20C9324;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C9360u, 0x1, true);
                // Every phase finished without an early exit, so the result is 0.
                uint x1 = 0;
                ctx.N = (int)x1 < 0;
                ctx.Z = x1 == 0;
                ctx.R0 = x1;
label_0x20C9370:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C9360u, 0x2, true);
                // Frees the 48-byte locals. The following reads restore R3–R7 and take the return
                // address from the saved LR slot.
                ctx.R13 = ctx.R13 + (48);
                uint t18_110 = ctx.R13;
                uint t16 = t18_110;
                ctx.R3 = Memory.Read32(t16 + 0x0);
                ctx.R4 = Memory.Read32(t16 + 0x4);
                ctx.R5 = Memory.Read32(t16 + 0x8);
                ctx.R6 = Memory.Read32(t16 + 0xC);
                ctx.R7 = Memory.Read32(t16 + 0x10);
                uint x2 = Memory.Read32(t16 + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t16, 0x6, false);
                ctx.R13 = t18_110 + (24);
                Scheduler.Cycles += CPUTiming.JumpCycles(x2, (x2 & 0x1u) != 0);
                // A return to the caller's own address ends normally through label_return. Any
                // other target is handled below.
                if ((x2 & ~1u) == returnAddress) {
                    goto label_return;
                }
                uint x3 = x2 & ~1u;
                // A popped address that names a block inside this method continues at that block.
                switch (x3) {
                    case 0x20C9266:
                        goto label_0x20C9266;
                    case 0x20C927E:
                        goto label_0x20C927E;
                    case 0x20C9282:
                        goto label_0x20C9282;
                    case 0x20C929E:
                        goto label_0x20C929E;
                    case 0x20C92AE:
                        goto label_0x20C92AE;
                    case 0x20C92B2:
                        goto label_0x20C92B2;
                    case 0x20C92B6:
                        goto label_0x20C92B6;
                    case 0x20C92C2:
                        goto label_0x20C92C2;
                    case 0x20C92D0:
                        goto label_0x20C92D0;
                    case 0x20C92DC:
                        goto label_0x20C92DC;
                    case 0x20C92F0:
                        goto label_0x20C92F0;
                    case 0x20C9300:
                        goto label_0x20C9300;
                    case 0x20C9304:
                        goto label_0x20C9304;
                    case 0x20C930A:
                        goto label_0x20C930A;
                    case 0x20C9310:
                        goto label_0x20C9310;
                    case 0x20C9324:
                        goto label_0x20C9324;
                    case 0x20C9330:
                        goto label_0x20C9330;
                    case 0x20C9344:
                        goto label_0x20C9344;
                    case 0x20C9354:
                        goto label_0x20C9354;
                    case 0x20C935A:
                        goto label_0x20C935A;
                    case 0x20C9362:
                        goto label_0x20C9362;
                    case 0x20C9368:
                        goto label_0x20C9368;
                    case 0x20C9370:
                        goto label_0x20C9370;
                }
                // The unsigned subtraction makes this true only for targets from 0x20C924E up to
                // 0x20C9373. A target in that range that is not a known block start raises a jump
                // error rather than being run.
                if ((x2 & ~1u) - 0x20C924Eu < 0x126u) {
                    throw Recomp.JumpError("FUN_020C924C", 0x20C9372u, x2);
                }
                // Any other address outside the method is treated as an indirect jump, followed by
                // a tail jump that uses the current R14 and the original return address.
                uint target = ctx.R14;
                Recomp.IndirectJump(ctx, x2);
                Recomp.TailJump(ctx, target, returnAddress);
            // Bit 5 of CPSR (the Thumb state bit) is set from bit 0 of the return address. The
            // other CPSR bits are kept.
            label_return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((x2 & 0x1u) << 5), 0xFF);
            }
        }


    }
}
