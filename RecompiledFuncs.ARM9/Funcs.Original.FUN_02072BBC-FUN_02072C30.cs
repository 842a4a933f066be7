/*
 * Recompiled ARM9 Thumb routines, each a static method working on a shared RecompContext register
 * file. Every method charges its emulated cost to Scheduler.Cycles and services due events at the
 * start of each block. Every method ends by comparing its branch target with the return address
 * captured on entry; any other target goes to IndirectJump and then TailJump. One routine is a
 * thunk that adds 0x48 to R0 and branches to 0x02072B54. Three are leaves: one returns a field,
 * one returns zero, one does nothing. Three others store 0x21020B0 into an object's first word,
 * then walk a chain of nodes and call FUN_0203BF84 on each node.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9{
    public static partial class Funcs{
        public static partial class Original {
            /// <summary>
            /// Thunk: adds 0x48 to R0 and branches to the Thumb address in R3. R14 is left
            /// untouched, so the target returns straight to this method's caller.
            /// </summary>
            public static void FUN_02072BBC(RecompContext ctx) {
                NoteEntry(0x02072BBCu);
                // The Thumb bit is cleared here. A final branch to this address is an ordinary
                // return; any other target is handed to IndirectJump.
                uint _entryReturnAddr = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BA0u, 2, true) + CPUTiming.FetchCycles(0x02072BC0u, 1, true);
                NoteBlock(ctx, 0x02072BBCu);
                // Events are checked only at block starts, after the block's fetch cost is
                // charged. Pending work is therefore handled before the block changes any
                // register.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072BBCu);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02072BC4u);
                // Bit 0 set marks the target as Thumb code, so the branch below lands at
                // 0x02072B54 in Thumb state.
                ctx.R3 = 0x2072B55;
                uint tmp40 = ctx.R0;
                uint tmp41 = tmp40 + 0x48u;
                // Flags follow an ADD. For example, R0=0x7FFFFFC0 gives 0x80000008 with N=1, V=1,
                // C=0, while R0=0xFFFFFFC0 wraps to 0x8 with C=1, V=0. V can only be set when R0
                // is between 0x7FFFFFB8 and 0x7FFFFFFF.
                ctx.N = (int)tmp41 < 0;
                ctx.Z = tmp41 == 0;
                ctx.C = tmp41 < tmp40;
                ctx.V = (int)((tmp40 ^ tmp41) & (0x48u ^ tmp41)) < 0;
                ctx.R0 = tmp41;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
                // This is true unless the caller's return address is itself 0x02072B54, so the
                // thunk's branch normally goes through IndirectJump.
                if ((ctx.R3 & ~1u) != _entryReturnAddr) {
                    // The subtraction is unsigned, so a target below 0x02072BBE wraps to a huge
                    // value and fails the test. Only targets from 0x02072BBE to 0x02072BC7, inside
                    // this routine past its entry, raise JumpError.
                    if ((ctx.R3 & ~1u) - 0x02072BBEu < 10)
                        throw JumpError("FUN_02072BBC", 0x02072BC0u, ctx.R3);
                    uint _origReturnAddr = ctx.R14;
                    IndirectJump(ctx, ctx.R3);
                    TailJump(ctx, _origReturnAddr, _entryReturnAddr);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is copied from bit 0 of the branch
                // target so execution continues in the state that address encodes.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Returns, in R0, the word at offset 0x5C of the structure R0 points to. The flags are
            /// left as they were.
            /// </summary>
            public static void FUN_02072BC8(RecompContext ctx) {
                NoteEntry(0x02072BC8u);
                uint _entryReturnAddr = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BC0u, 2, true);
                NoteBlock(ctx, 0x02072BC8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072BC8u);
                ctx.R0 = Loads.Word(ctx.R0 + 0x5C);
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != _entryReturnAddr) {
                    // Only targets 0x02072BCA and 0x02072BCB fall in this range.
                    if ((ctx.R14 & ~1u) - 0x02072BCAu < 2)
                        throw JumpError("FUN_02072BC8", 0x02072BCAu, ctx.R14);
                    uint _origReturnAddr = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, _origReturnAddr, _entryReturnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Empty routine that charges one fetch and returns. It has no JumpError check, so any
            /// target other than the caller goes to IndirectJump.
            /// </summary>
            public static void FUN_02072BCC(RecompContext ctx) {
                NoteEntry(0x02072BCCu);
                uint _entryReturnAddr = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BC0u, 1, true);
                NoteBlock(ctx, 0x02072BCCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072BCCu);
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != _entryReturnAddr) {
                    uint _origReturnAddr = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, _origReturnAddr, _entryReturnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Returns 0 and sets N clear and Z set, as a flag-setting move of zero does. C and V
            /// keep their previous values.
            /// </summary>
            public static void FUN_02072BD0(RecompContext ctx) {
                NoteEntry(0x02072BD0u);
                uint _entryReturnAddr = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BC0u, 2, true);
                NoteBlock(ctx, 0x02072BD0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072BD0u);
                ctx.N = false;
                ctx.Z = true;
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != _entryReturnAddr) {
                    if ((ctx.R14 & ~1u) - 0x02072BD2u < 2)
                        throw JumpError("FUN_02072BD0", 0x02072BD2u, ctx.R14);
                    uint _origReturnAddr = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, _origReturnAddr, _entryReturnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R4 and R14, calls FUN_02072BE8 with R0, then calls FUN_0205799C with the same
            /// pointer, and returns that pointer in R0.
            /// </summary>
            public static void FUN_02072BD4(RecompContext ctx) {
                NoteEntry(0x02072BD4u);
                uint _entryReturnAddr = ctx.R14 & ~1u;
                // A pending resume jumps straight to the label after the call it stopped in. This
                // skips the prologue, whose stack writes were already done on the first run.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02072BDCu))
                        goto __resume_2072BDC;
                    if (TakePendingResume(0x02072BE2u))
                        goto __resume_2072BE2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BC0u, 4, true);
                NoteBlock(ctx, 0x02072BD4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072BD4u);
                // Pushes onto a descending stack: R4 at SP-8 and the return address at SP-4, then
                // SP drops by 8. The epilogue reads them back from the same offsets.
                uint tmp42 = ctx.R13;
                Memory.Write32(tmp42 - 8, ctx.R4);
                Memory.Write32(tmp42 - 4, ctx.R14);
                // Subtracts the cycle saving the timing model gives for the two consecutive
                // stores, which were charged as part of the fetch cost above.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp42 - 8, 2, true);
                ctx.R13 = tmp42 - 8;
                // Adding zero copies R0 into R4 and sets flags. C and V always come out clear; N
                // and Z follow the value.
                uint addIn1 = ctx.R0;
                uint addOut1 = addIn1 + 0u;
                ctx.N = (int)addOut1 < 0;
                ctx.Z = addOut1 == 0;
                ctx.C = addOut1 < addIn1;
                ctx.V = (int)((addIn1 ^ addOut1) & (0u ^ addOut1)) < 0;
                ctx.R4 = addOut1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072BE8u, true);
                // Return address 0x02072BDC with bit 0 set, so the callee's entry check treats the
                // branch back here as a normal Thumb return.
                ctx.R14 = 0x2072BDD;
                PushActiveCall(0x02072BDCu);
                Funcs.FUN_02072BE8(ctx);
                PopActiveCall();
                // If an unwind is under way and this call site is not where it resumes, the method
                // returns at once so the unwind reaches its own caller. Otherwise it carries on to
                // the next step.
                if (IsUnwinding && !TryResumeAt(0x02072BDCu)) return;
                __resume_2072BDC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BC0u, 2, true) + CPUTiming.FetchCycles(0x02072BE0u, 1, true);
                uint addIn2 = ctx.R4;
                uint addOut2 = addIn2 + 0u;
                ctx.N = (int)addOut2 < 0;
                ctx.Z = addOut2 == 0;
                ctx.C = addOut2 < addIn2;
                ctx.V = (int)((addIn2 ^ addOut2) & (0u ^ addOut2)) < 0;
                // R4 was restored by FUN_02072BE8's epilogue, so R0 is again the original
                // argument.
                ctx.R0 = addOut2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x2072BE3;
                PushActiveCall(0x02072BE2u);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02072BE2u)) return;
                __resume_2072BE2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02072BE0u, 2, true);
                uint addIn3 = ctx.R4;
                uint addOut3 = addIn3 + 0u;
                ctx.N = (int)addOut3 < 0;
                ctx.Z = addOut3 == 0;
                ctx.C = addOut3 < addIn3;
                ctx.V = (int)((addIn3 ^ addOut3) & (0u ^ addOut3)) < 0;
                // The routine's result is the original pointer passed in R0.
                ctx.R0 = addOut3;
                uint tmp43 = ctx.R13;
                // Pops R4 and the saved return address from the offsets written in the prologue.
                // SP is then back to its value on entry.
                ctx.R4 = Memory.Read32(tmp43 + 0);
                uint tmp44 = Memory.Read32(tmp43 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp43 + 0, 2, false);
                ctx.R13 = tmp43 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp44, (tmp44 & 1) != 0);
                if ((tmp44 & ~1u) != _entryReturnAddr) {
                    // Targets from 0x02072BD6 to 0x02072BE5 lie inside this routine and have no
                    // label, so they raise JumpError.
                    if ((tmp44 & ~1u) - 0x02072BD6u < 16)
                        throw JumpError("FUN_02072BD4", 0x02072BE4u, tmp44);
                    uint _origReturnAddr = ctx.R14;
                    IndirectJump(ctx, tmp44);
                    TailJump(ctx, _origReturnAddr, _entryReturnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tmp44 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Stores 0x21020B0 in the first word of the object in R0. It then walks nodes starting
            /// from the word at offset 8, calling FUN_0203BF84 on each nonzero node, and returns
            /// the object pointer.
            /// </summary>
            public static void FUN_02072BE8(RecompContext ctx) {
                NoteEntry(0x02072BE8u);
                uint _entryReturnAddr = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x02072BF4u))
                        goto __resume_2072BF4;
                    if (TakePendingResume(0x02072BFAu))
                        goto __resume_2072BFA;
                    if (TakePendingResume(0x02072BFCu))
                        goto __resume_2072BFC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BE0u, 6, true);
                NoteBlock(ctx, 0x02072BE8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072BE8u);
                // Pushes R3, R4, R5 and R14 as 16 bytes below SP. R3 is saved only to fill the
                // frame, and the epilogue reloads all four from the same offsets.
                uint tmp45 = ctx.R13;
                Memory.Write32(tmp45 - 16, ctx.R3);
                Memory.Write32(tmp45 - 12, ctx.R4);
                Memory.Write32(tmp45 - 8, ctx.R5);
                Memory.Write32(tmp45 - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp45 - 16, 4, true);
                ctx.R13 = tmp45 - 16;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02072C04u);
                ctx.R0 = 0x21020B0;
                // The object's first word is overwritten before the walk starts, whatever it held
                // before.
                Memory.Write32(ctx.R4, ctx.R0);
                // Head of the chain. Zero means an empty chain, and the loop exits at its first
                // test.
                ctx.R0 = Loads.Word(ctx.R4 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072BFCu, true);
                // Jumps straight to the loop test, so an empty chain calls nothing.
                goto __resume_2072BFC;
                __resume_2072BF4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BE0u, 3, true);
                NoteBlock(ctx, 0x02072BF4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072BF4u);
                // The next link is read before the call. The walk therefore continues from the
                // saved value whatever the call does with the node.
                ctx.R5 = Loads.Word(ctx.R0 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84u, true);
                ctx.R14 = 0x2072BFB;
                PushActiveCall(0x02072BFAu);
                Funcs.FUN_0203BF84(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02072BFAu)) return;
                __resume_2072BFA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BE0u, 1, true);
                // Advances to the saved next node; control falls into the loop test below.
                ctx.R0 = ctx.R5;
                __resume_2072BFC:
                uint tmp47;
                // The loop reproduces the routine's back-branch. A nonzero R0 leaves by goto to
                // the node body, which runs and falls back into this loop from the top.
                while (true) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02072BE0u, 2, true);
                    uint cmpIn = ctx.R0;
                    uint cmpOperand = 0u;
                    uint cmpOut = cmpIn - cmpOperand;
                    ctx.N = (int)cmpOut < 0;
                    ctx.Z = cmpOut == 0;
                    // For a compare with zero, C is always set and V always clear.
                    ctx.C = cmpIn >= cmpOperand;
                    ctx.V = (int)((cmpIn ^ cmpOperand) & (cmpIn ^ cmpOut)) < 0;
                    // Example: head A with [A+8]=B and [B+8]=0 calls FUN_0203BF84 for A and then
                    // for B, then falls through here with R0=0.
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02072BF4u, true);
                        goto __resume_2072BF4;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02072C00u, 2, true);
                    uint addIn = ctx.R4;
                    uint addOut = addIn + 0u;
                    ctx.N = (int)addOut < 0;
                    ctx.Z = addOut == 0;
                    ctx.C = addOut < addIn;
                    ctx.V = (int)((addIn ^ addOut) & (0u ^ addOut)) < 0;
                    ctx.R0 = addOut;
                    uint tmp46 = ctx.R13;
                    ctx.R3 = Memory.Read32(tmp46 + 0);
                    ctx.R4 = Memory.Read32(tmp46 + 4);
                    ctx.R5 = Memory.Read32(tmp46 + 8);
                    tmp47 = Memory.Read32(tmp46 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp46 + 0, 4, false);
                    ctx.R13 = tmp46 + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp47, (tmp47 & 1) != 0);
                    // A return to the captured caller address leaves the loop; R0 then holds the
                    // object pointer.
                    if ((tmp47 & ~1u) == _entryReturnAddr)
                        break;
                    // A popped address that matches a label is treated as a local branch.
                    // 0x02072BF4 re-enters the node body, and 0x02072BFC re-runs the loop test.
                    switch (tmp47 & ~1u) {
                        case 0x02072BF4u:
                            goto __resume_2072BF4;
                        case 0x02072BFCu:
                            continue;
                    }
                    // Any other address from 0x02072BEA to 0x02072C07 lies inside this routine
                    // without a label, so it raises JumpError.
                    if ((tmp47 & ~1u) - 0x02072BEAu < 30)
                        throw JumpError("FUN_02072BE8", 0x02072C02u, tmp47);
                    uint _origReturnAddr = ctx.R14;
                    IndirectJump(ctx, tmp47);
                    TailJump(ctx, _origReturnAddr, _entryReturnAddr);
                    // Leaves the loop after the tail jump, so CPSR is still set from tmp47 below.
                    break;
                }
                // Every path that reaches here has assigned tmp47, since the loop can only be left
                // after the pop.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tmp47 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Same prologue and chain walk as FUN_02072BE8, but written with gotos instead of a
            /// loop. After the walk it calls FUN_0205799C with the object pointer, then returns
            /// that pointer.
            /// </summary>
            public static void FUN_02072C08(RecompContext ctx) {
                NoteEntry(0x02072C08u);
                uint _entryReturnAddr = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x02072C14u))
                        goto __resume_2072C14;
                    if (TakePendingResume(0x02072C1Au))
                        goto __resume_2072C1A;
                    if (TakePendingResume(0x02072C1Cu))
                        goto __resume_2072C1C;
                    if (TakePendingResume(0x02072C26u))
                        goto __resume_2072C26;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072C00u, 6, true);
                NoteBlock(ctx, 0x02072C08u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072C08u);
                uint tmp48 = ctx.R13;
                Memory.Write32(tmp48 - 16, ctx.R3);
                Memory.Write32(tmp48 - 12, ctx.R4);
                Memory.Write32(tmp48 - 8, ctx.R5);
                Memory.Write32(tmp48 - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp48 - 16, 4, true);
                ctx.R13 = tmp48 - 16;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02072C2Cu);
                ctx.R0 = 0x21020B0;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072C1Cu, true);
                goto __resume_2072C1C;
                __resume_2072C14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072C00u, 3, true);
                NoteBlock(ctx, 0x02072C14u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072C14u);
                // The next link is saved in R5 before FUN_0203BF84 runs on the current node.
                ctx.R5 = Loads.Word(ctx.R0 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84u, true);
                ctx.R14 = 0x2072C1B;
                PushActiveCall(0x02072C1Au);
                Funcs.FUN_0203BF84(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02072C1Au)) return;
                __resume_2072C1A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072C00u, 1, true);
                ctx.R0 = ctx.R5;
                // Loop test: a nonzero R0 branches back to the node body, and zero goes on to the
                // final call.
                __resume_2072C1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072C00u, 2, true);
                uint cmpIn = ctx.R0;
                uint cmpOperand = 0u;
                uint cmpOut = cmpIn - cmpOperand;
                ctx.N = (int)cmpOut < 0;
                ctx.Z = cmpOut == 0;
                ctx.C = cmpIn >= cmpOperand;
                ctx.V = (int)((cmpIn ^ cmpOperand) & (cmpIn ^ cmpOut)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02072C14u, true);
                    goto __resume_2072C14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072C20u, 3, true);
                uint addIn1 = ctx.R4;
                uint addOut1 = addIn1 + 0u;
                ctx.N = (int)addOut1 < 0;
                ctx.Z = addOut1 == 0;
                ctx.C = addOut1 < addIn1;
                ctx.V = (int)((addIn1 ^ addOut1) & (0u ^ addOut1)) < 0;
                ctx.R0 = addOut1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                // Return address 0x02072C26 with the Thumb bit set, matching the resume label
                // below.
                ctx.R14 = 0x2072C27;
                PushActiveCall(0x02072C26u);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                // During an unwind, returns unless this call site is the resume point.
                if (IsUnwinding && !TryResumeAt(0x02072C26u)) return;
                __resume_2072C26:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02072C20u, 2, true);
                uint addIn2 = ctx.R4;
                uint addOut2 = addIn2 + 0u;
                ctx.N = (int)addOut2 < 0;
                ctx.Z = addOut2 == 0;
                ctx.C = addOut2 < addIn2;
                ctx.V = (int)((addIn2 ^ addOut2) & (0u ^ addOut2)) < 0;
                ctx.R0 = addOut2;
                // Pops R3, R4, R5 and the return address from the 16-byte frame built in the
                // prologue.
                uint tmp49 = ctx.R13;
                ctx.R3 = Memory.Read32(tmp49 + 0);
                ctx.R4 = Memory.Read32(tmp49 + 4);
                ctx.R5 = Memory.Read32(tmp49 + 8);
                uint tmp50 = Memory.Read32(tmp49 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp49 + 0, 4, false);
                ctx.R13 = tmp49 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp50, (tmp50 & 1) != 0);
                if ((tmp50 & ~1u) != _entryReturnAddr) {
                    // Popped addresses that match this routine's labels are taken as local
                    // branches rather than jumps out.
                    switch (tmp50 & ~1u) {
                        case 0x02072C14u:
                            goto __resume_2072C14;
                        case 0x02072C1Cu:
                            goto __resume_2072C1C;
                    }
                    // Covers 0x02072C0A to 0x02072C2F. An unlabeled target in that range raises
                    // JumpError.
                    if ((tmp50 & ~1u) - 0x02072C0Au < 38)
                        throw JumpError("FUN_02072C08", 0x02072C28u, tmp50);
                    uint _origReturnAddr = ctx.R14;
                    IndirectJump(ctx, tmp50);
                    TailJump(ctx, _origReturnAddr, _entryReturnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tmp50 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Does the same work as FUN_02072BE8 at its own addresses: stores 0x21020B0 into the
            /// first word, calls FUN_0203BF84 on each node of the chain starting at offset 8, and
            /// returns the object pointer.
            /// </summary>
            public static void FUN_02072C30(RecompContext ctx) {
                NoteEntry(0x02072C30u);
                uint _entryReturnAddr = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x02072C3Cu))
                        goto __resume_2072C3C;
                    if (TakePendingResume(0x02072C42u))
                        goto __resume_2072C42;
                    if (TakePendingResume(0x02072C44u))
                        goto __resume_2072C44;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072C20u, 6, true);
                NoteBlock(ctx, 0x02072C30u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072C30u);
                uint tmp51 = ctx.R13;
                Memory.Write32(tmp51 - 16, ctx.R3);
                Memory.Write32(tmp51 - 12, ctx.R4);
                Memory.Write32(tmp51 - 8, ctx.R5);
                Memory.Write32(tmp51 - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp51 - 16, 4, true);
                ctx.R13 = tmp51 - 16;
                // R4 keeps the object pointer across the walk and becomes the return value.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02072C4Cu);
                ctx.R0 = 0x21020B0;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072C44u, true);
                goto __resume_2072C44;
                __resume_2072C3C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072C20u, 2, true) + CPUTiming.FetchCycles(0x02072C40u, 1, true);
                NoteBlock(ctx, 0x02072C3Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02072C3Cu);
                // The next link is read into R5 before the call, as in the other walkers.
                ctx.R5 = Loads.Word(ctx.R0 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84u, true);
                ctx.R14 = 0x2072C43;
                PushActiveCall(0x02072C42u);
                Funcs.FUN_0203BF84(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02072C42u)) return;
                __resume_2072C42:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072C40u, 1, true);
                ctx.R0 = ctx.R5;
                __resume_2072C44:
                uint tmp53;
                while (true) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02072C40u, 2, true);
                    uint cmpIn = ctx.R0;
                    uint cmpOperand = 0u;
                    uint cmpOut = cmpIn - cmpOperand;
                    ctx.N = (int)cmpOut < 0;
                    ctx.Z = cmpOut == 0;
                    ctx.C = cmpIn >= cmpOperand;
                    ctx.V = (int)((cmpIn ^ cmpOperand) & (cmpIn ^ cmpOut)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02072C3Cu, true);
                        goto __resume_2072C3C;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02072C40u, 2, true);
                    uint addIn = ctx.R4;
                    uint addOut = addIn + 0u;
                    ctx.N = (int)addOut < 0;
                    ctx.Z = addOut == 0;
                    ctx.C = addOut < addIn;
                    ctx.V = (int)((addIn ^ addOut) & (0u ^ addOut)) < 0;
                    ctx.R0 = addOut;
                    uint tmp52 = ctx.R13;
                    ctx.R3 = Memory.Read32(tmp52 + 0);
                    ctx.R4 = Memory.Read32(tmp52 + 4);
                    ctx.R5 = Memory.Read32(tmp52 + 8);
                    tmp53 = Memory.Read32(tmp52 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp52 + 0, 4, false);
                    ctx.R13 = tmp52 + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp53, (tmp53 & 1) != 0);
                    if ((tmp53 & ~1u) == _entryReturnAddr)
                        break;
                    // 0x02072C3C re-enters the node body and 0x02072C44 repeats the zero test.
                    switch (tmp53 & ~1u) {
                        case 0x02072C3Cu:
                            goto __resume_2072C3C;
                        case 0x02072C44u:
                            continue;
                    }
                    // Unlabeled targets from 0x02072C32 to 0x02072C4F raise JumpError.
                    if ((tmp53 & ~1u) - 0x02072C32u < 30)
                        throw JumpError("FUN_02072C30", 0x02072C4Au, tmp53);
                    uint _origReturnAddr = ctx.R14;
                    IndirectJump(ctx, tmp53);
                    TailJump(ctx, _origReturnAddr, _entryReturnAddr);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tmp53 & 1) << 5), 0xFF);
            }
        }
    }
}
