/*
 * Eight small routines, each acting out one guest function at a fixed address on a RecompContext
 * register file, the shared Memory and the global Scheduler.Cycles counter. Six of them move their
 * incoming arguments up by one register, put a selector constant in R0 and a word at the stack
 * top, and call FUN_0200569C; the other two call FUN_02005680 with constants in R1 and R3. Every
 * method has the same shape: it captures the caller's return target, charges fetch cycles and
 * handles due events, pushes registers and LR, sets up arguments and calls with the return site
 * recorded through PushActiveCall. It then pops, charges the return jump, and either returns
 * normally, jumps elsewhere or throws. A pending resume for a method's return site skips straight
 * to its pop, and an unwinding callee can end the method right after the call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls FUN_0200569C with R0 = 1, the incoming R0 in R1, and zero in R2, R3 and the
            /// word at the stack top, then returns through the saved LR; the caller's R3 comes back
            /// as whatever that stack word holds, which is 0 unless the callee writes it.
            /// </summary>
            public static void FUN_02005474(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02005474u);
                // The return target is read from LR with bit 0 cleared before LR is overwritten
                // for the inner call; the pop compares against it to choose between a plain return
                // and a jump elsewhere.
                uint target = ctx.R14 & ~1u;
                // When a resume is pending for 0x02005484, the inner call's return site,
                // everything up to and including the call is skipped and execution goes straight
                // to the pop, which then uses whatever frame is already on the stack;
                // HasPendingResume is tested first, so TakePendingResume runs only when one is
                // pending.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x02005484u)))
                {
                    // Charges the eight halfwords from the entry up to the return site: six,
                    // 0x02005474–0x0200547E, in the 0x20-byte block at 0x02005460 (the entry
                    // rounded down) and two, 0x02005480–0x02005482, in the block at 0x02005480.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02005460u, 6, true) + CPUTiming.FetchCycles(0x02005480u, 2, true);
                    Recomp.NoteBlock(ctx, 0x02005474u);
                    // Due scheduler events are handled here, before the push changes any register
                    // or memory; the resume path does not reach this check.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x02005474u);
                    }
                    // Pushes R3 and LR as two words below SP, lower address first, then lowers SP
                    // by 8; the saved R3 word is overwritten further down, so the pop does not
                    // give back the caller's R3.
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 0x8u;
                    Memory.Write32(__addr, ctx.R3);
                    Memory.Write32(__addr + 0x4u, ctx.R14);
                    // The adjustment for the two-word transfer is taken off the cycle count after
                    // the stores; pushes pass true and pops pass false.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 0x8;
                    // Adding zero leaves the value unchanged, so C and V always end up false (for
                    // x2 = 0xFFFFFFFF, u2 equals x2, u2 < x2 is false and x2 ^ u2 is 0); N and Z
                    // are not taken from this sum because they are set again from r3_1 below
                    // before anything reads them.
                    uint x2 = ctx.R0;
                    uint y2 = 0u;
                    uint u2 = x2 + y2;
                    ctx.C = u2 < x2;
                    ctx.V = ((int)((x2 ^ u2) & (y2 ^ u2)) < 0);
                    ctx.R1 = u2;
                    ctx.R2 = 0u;
                    // R0 = 1 is the selector given to FUN_0200569C; the other callers in this file
                    // pass 2, 3, 4, 9 and 12.
                    ctx.R0 = 1u;
                    uint r3_1 = 0u;
                    ctx.N = (int)(r3_1) < 0;
                    ctx.Z = r3_1 == 0u;
                    ctx.R3 = r3_1;
                    // The zero in R2 goes to the word at the new SP, the same slot that holds the
                    // pushed R3, so the pop below loads this value into R3.
                    Memory.Write32(ctx.R13, ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                    // LR becomes the return site 0x02005484 with bit 0 set, so a return through it
                    // continues in Thumb state at the instruction after the call.
                    ctx.R14 = 0x02005485u;

                    // The return site recorded here is the same address used as the resume key by
                    // TakePendingResume and TryResumeAt.
                    Recomp.PushActiveCall(0x02005484u);
                    Funcs.FUN_0200569C(ctx);
                    Recomp.PopActiveCall();
                    // While the callee is unwinding, this method goes on to its pop only if
                    // TryResumeAt accepts its return site; otherwise it returns at once, with R13
                    // still lowered by 8 and the frame left on the stack.
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x02005484u))
                        {
                            return;
                        }
                    }
                }
                // Pop cost: one extra cycle plus the fetch of the single pop halfword at
                // 0x02005484.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005480u, 1, true);
                // Pops R3 and the saved LR from the frame and raises SP by 8; the saved LR goes
                // into a local and is never written back to R14.
                uint __sp2 = ctx.R13;
                uint __addr2 = __sp2;
                ctx.R3 = Memory.Read32(__addr2);
                uint __loaded_R14 = Memory.Read32(__addr2 + 0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr2, 2, false);
                ctx.R13 = __sp2 + 0x8;
                // The return jump cost uses bit 0 of the popped address as its flag argument.
                Scheduler.Cycles += CPUTiming.JumpCycles(__loaded_R14, (__loaded_R14 & 1) != 0);
                // The plain return path is taken only when the popped LR, bit 0 ignored, equals
                // the entry target; any other value means the frame's LR word no longer holds the
                // caller's return.
                if ((__loaded_R14 & ~1u) != target)
                {
                    // Addresses from 0x02005476 up to, but not including, 0x02005486 lie inside
                    // this routine after its first instruction, so they are reported through
                    // JumpError with the pop's address 0x02005484 and are not followed.
                    if ((__loaded_R14 & ~1u) >= 0x02005476u && (__loaded_R14 & ~1u) < 0x02005486u)
                    {
                        throw Recomp.JumpError("FUN_02005474", 0x02005484u, __loaded_R14);
                    }
                    else
                    {
                        // Any other address is followed with IndirectJump; TailJump then gets R14
                        // as it stands now, which this method set to 0x02005485 unless the callee
                        // changed it, together with the entry target.
                        uint __tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __loaded_R14);
                        Recomp.TailJump(ctx, __tail_lr, target);
                    }
                }
                // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from bit 0 of
                // the popped return address, so an odd address leaves Thumb state on and an even one
                // leaves it off.
                ctx.WriteCPSR((((ctx.CPSR) & ~0x20u) | ((((__loaded_R14) & 1u)) << 5)), 255);
            }

            /// <summary>
            /// Forwards four arguments to FUN_0200569C one register higher with R0 = 2: old R0 to
            /// R1, old R1 to R2, old R2 to R3, and old R3 to a separate stack word that is released
            /// before the pop, so the caller's R3–R6 all come back from their pushed copies.
            /// </summary>
            public static void FUN_02005488(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02005488u);
                uint target = ctx.R14 & ~1u;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020054A0u)))
                {
                    // Twelve halfwords, 0x02005488–0x0200549E, all lie in the block at 0x02005480.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02005480u, 12, true);
                    Recomp.NoteBlock(ctx, 0x02005488u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x02005488u);
                    }
                    // Five words go below SP in ascending register order, R3 lowest and LR highest
                    // at SP − 4.
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 0x14u;
                    Memory.Write32(__addr, ctx.R3);
                    Memory.Write32(__addr + 0x4u, ctx.R4);
                    Memory.Write32(__addr + 0x8u, ctx.R5);
                    Memory.Write32(__addr + 0xCu, ctx.R6);
                    Memory.Write32(__addr + 0x10u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 5, true);
                    ctx.R13 = __sp - 0x14;
                    // A further 4 bytes is taken as its own slot for the stack argument, so,
                    // unlike FUN_02005474, the pushed R3 is not overwritten.
                    ctx.R13 = ctx.R13 - 0x4;
                    // The incoming arguments are held in R4–R6, whose caller values were pushed
                    // above, before R0–R2 are reloaded for the call.
                    ctx.R6 = ctx.R0;
                    ctx.R5 = ctx.R1;
                    ctx.R4 = ctx.R2;
                    Memory.Write32(ctx.R13, ctx.R3);
                    ctx.R0 = 2u;
                    ctx.R1 = ctx.R6;
                    ctx.R2 = ctx.R5;
                    // Zero is added to R4 with all four flags set from the sum: C and V are false
                    // and N, Z follow the old R2 value, so 0x80000000 gives N true and Z false.
                    uint x2 = ctx.R4;
                    uint y2 = 0u;
                    uint u2 = x2 + y2;
                    ctx.N = (int)(u2) < 0;
                    ctx.Z = u2 == 0u;
                    ctx.C = u2 < x2;
                    ctx.V = ((int)((x2 ^ u2) & (y2 ^ u2)) < 0);
                    ctx.R3 = u2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                    ctx.R14 = 0x020054A1u;

                    Recomp.PushActiveCall(0x020054A0u);
                    Funcs.FUN_0200569C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020054A0u))
                        {
                            return;
                        }
                    }
                }
                // Two halfwords are charged here: the SP adjustment at 0x020054A0 and the pop at
                // 0x020054A2.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020054A0u, 2, true);
                // The stack-argument slot is released first so the pop starts at the saved R3.
                ctx.R13 = ctx.R13 + 0x4;
                uint __sp2 = ctx.R13;
                uint __addr2 = __sp2;
                ctx.R3 = Memory.Read32(__addr2);
                ctx.R4 = Memory.Read32(__addr2 + 0x4u);
                ctx.R5 = Memory.Read32(__addr2 + 0x8u);
                ctx.R6 = Memory.Read32(__addr2 + 0xCu);
                uint __loaded_R14 = Memory.Read32(__addr2 + 0x10u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr2, 5, false);
                ctx.R13 = __sp2 + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__loaded_R14, (__loaded_R14 & 1) != 0);
                if ((__loaded_R14 & ~1u) != target)
                {
                    // The own-span range runs from 0x0200548A to below 0x020054A4, and the
                    // reported address is the pop at 0x020054A2, one instruction past the return
                    // site because of the SP adjustment.
                    if ((__loaded_R14 & ~1u) >= 0x0200548Au && (__loaded_R14 & ~1u) < 0x020054A4u)
                    {
                        throw Recomp.JumpError("FUN_02005488", 0x020054A2u, __loaded_R14);
                    }
                    else
                    {
                        uint __tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __loaded_R14);
                        Recomp.TailJump(ctx, __tail_lr, target);
                    }
                }
                ctx.WriteCPSR((((ctx.CPSR) & ~0x20u) | ((((__loaded_R14) & 1u)) << 5)), 255);
            }

            /// <summary>
            /// Same flow as FUN_02005474 with R0 = 3: the incoming R0 goes to R1; R2, R3 and the
            /// word at SP, which is the pushed R3 slot, are zero; so R3 is restored from that slot
            /// rather than from the caller.
            /// </summary>
            public static void FUN_020054A4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020054A4u);
                uint target = ctx.R14 & ~1u;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020054B4u)))
                {
                    // Eight halfwords, 0x020054A4–0x020054B2, fall in the block at 0x020054A0.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020054A0u, 8, true);
                    Recomp.NoteBlock(ctx, 0x020054A4u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020054A4u);
                    }
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 0x8u;
                    Memory.Write32(__addr, ctx.R3);
                    Memory.Write32(__addr + 0x4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 0x8;
                    uint x2 = ctx.R0;
                    uint y2 = 0u;
                    uint u2 = x2 + y2;
                    ctx.C = u2 < x2;
                    ctx.V = ((int)((x2 ^ u2) & (y2 ^ u2)) < 0);
                    ctx.R1 = u2;
                    ctx.R2 = 0u;
                    ctx.R0 = 3u;
                    uint r3_1 = 0u;
                    ctx.N = (int)(r3_1) < 0;
                    ctx.Z = r3_1 == 0u;
                    ctx.R3 = r3_1;
                    // Overwrites the pushed R3 word with zero as the stack argument.
                    Memory.Write32(ctx.R13, ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                    ctx.R14 = 0x020054B5u;

                    Recomp.PushActiveCall(0x020054B4u);
                    Funcs.FUN_0200569C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020054B4u))
                        {
                            return;
                        }
                    }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020054A0u, 1, true);
                uint __sp2 = ctx.R13;
                uint __addr2 = __sp2;
                ctx.R3 = Memory.Read32(__addr2);
                uint __loaded_R14 = Memory.Read32(__addr2 + 0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr2, 2, false);
                ctx.R13 = __sp2 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__loaded_R14, (__loaded_R14 & 1) != 0);
                if ((__loaded_R14 & ~1u) != target)
                {
                    // The own-span check covers 0x020054A6 to below 0x020054B6, and the error
                    // names the pop at 0x020054B4.
                    if ((__loaded_R14 & ~1u) >= 0x020054A6u && (__loaded_R14 & ~1u) < 0x020054B6u)
                    {
                        throw Recomp.JumpError("FUN_020054A4", 0x020054B4u, __loaded_R14);
                    }
                    else
                    {
                        uint __tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __loaded_R14);
                        Recomp.TailJump(ctx, __tail_lr, target);
                    }
                }
                ctx.WriteCPSR((((ctx.CPSR) & ~0x20u) | ((((__loaded_R14) & 1u)) << 5)), 255);
            }

            /// <summary>
            /// Calls FUN_0200569C with R0 = 4, R1 = incoming R0, R2 = incoming R1, and zero in R3
            /// and in a separate stack word; the frame saves R3, R4 and LR, so R4, used to hold the
            /// incoming R0, is restored on the pop.
            /// </summary>
            public static void FUN_020054B8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020054B8u);
                uint target = ctx.R14 & ~1u;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020054CCu)))
                {
                    // Four halfwords, 0x020054B8–0x020054BE, fall in the block at 0x020054A0 and
                    // six, 0x020054C0–0x020054CA, in the block at 0x020054C0.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020054A0u, 4, true) + CPUTiming.FetchCycles(0x020054C0u, 6, true);
                    Recomp.NoteBlock(ctx, 0x020054B8u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020054B8u);
                    }
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 0xCu;
                    Memory.Write32(__addr, ctx.R3);
                    Memory.Write32(__addr + 0x4u, ctx.R4);
                    Memory.Write32(__addr + 0x8u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 3, true);
                    ctx.R13 = __sp - 0xC;
                    // An extra slot below the three-word frame; the zero written to it is dropped
                    // when SP is raised by 4 before the pop.
                    ctx.R13 = ctx.R13 - 0x4;
                    ctx.R4 = ctx.R0;
                    // R1 is copied to R2 before R1 is replaced with the incoming R0 below; the
                    // other order would lose the second argument.
                    ctx.R2 = ctx.R1;
                    ctx.R3 = 0u;
                    ctx.R0 = 4u;
                    uint x2 = ctx.R4;
                    uint y2 = 0u;
                    uint u2 = x2 + y2;
                    ctx.N = (int)(u2) < 0;
                    ctx.Z = u2 == 0u;
                    ctx.C = u2 < x2;
                    ctx.V = ((int)((x2 ^ u2) & (y2 ^ u2)) < 0);
                    ctx.R1 = u2;
                    Memory.Write32(ctx.R13, ctx.R3);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                    ctx.R14 = 0x020054CDu;

                    Recomp.PushActiveCall(0x020054CCu);
                    Funcs.FUN_0200569C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020054CCu))
                        {
                            return;
                        }
                    }
                }
                // Two halfwords are charged: the SP adjustment at 0x020054CC and the pop at
                // 0x020054CE.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020054C0u, 2, true);
                ctx.R13 = ctx.R13 + 0x4;
                uint __sp2 = ctx.R13;
                uint __addr2 = __sp2;
                ctx.R3 = Memory.Read32(__addr2);
                ctx.R4 = Memory.Read32(__addr2 + 0x4u);
                uint __loaded_R14 = Memory.Read32(__addr2 + 0x8u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr2, 3, false);
                ctx.R13 = __sp2 + 0xC;
                Scheduler.Cycles += CPUTiming.JumpCycles(__loaded_R14, (__loaded_R14 & 1) != 0);
                if ((__loaded_R14 & ~1u) != target)
                {
                    // The range runs from 0x020054BA to below 0x020054D0, and the error names the
                    // pop at 0x020054CE.
                    if ((__loaded_R14 & ~1u) >= 0x020054BAu && (__loaded_R14 & ~1u) < 0x020054D0u)
                    {
                        throw Recomp.JumpError("FUN_020054B8", 0x020054CEu, __loaded_R14);
                    }
                    else
                    {
                        uint __tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __loaded_R14);
                        Recomp.TailJump(ctx, __tail_lr, target);
                    }
                }
                ctx.WriteCPSR((((ctx.CPSR) & ~0x20u) | ((((__loaded_R14) & 1u)) << 5)), 255);
            }

            /// <summary>
            /// Calls FUN_02005680 with the incoming R0 left in R0, incoming R1 moved to R2, R1 = 6
            /// and R3 = 2; no stack word is written, so the pushed R3 comes back unchanged unless
            /// the callee writes that word.
            /// </summary>
            public static void FUN_020054D0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020054D0u);
                uint target = ctx.R14 & ~1u;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020054DCu)))
                {
                    // Six halfwords, 0x020054D0–0x020054DA, fall in the block at 0x020054C0.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020054C0u, 6, true);
                    Recomp.NoteBlock(ctx, 0x020054D0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020054D0u);
                    }
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 0x8u;
                    Memory.Write32(__addr, ctx.R3);
                    Memory.Write32(__addr + 0x4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 0x8;
                    // R1 is copied into R2 before R1 is set to 6; only C and V are written from
                    // this zero add, because the constant move that follows sets N and Z.
                    uint x2 = ctx.R1;
                    uint y2 = 0u;
                    uint u2 = x2 + y2;
                    ctx.C = u2 < x2;
                    ctx.V = ((int)((x2 ^ u2) & (y2 ^ u2)) < 0);
                    ctx.R2 = u2;
                    ctx.R1 = 6u;
                    // N and Z come from the constant 2, so both are false.
                    uint r3_1 = 2u;
                    ctx.N = (int)(r3_1) < 0;
                    ctx.Z = r3_1 == 0u;
                    ctx.R3 = r3_1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005680u, true);
                    ctx.R14 = 0x020054DDu;

                    Recomp.PushActiveCall(0x020054DCu);
                    Funcs.FUN_02005680(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020054DCu))
                        {
                            return;
                        }
                    }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020054C0u, 1, true);
                uint __sp2 = ctx.R13;
                uint __addr2 = __sp2;
                ctx.R3 = Memory.Read32(__addr2);
                uint __loaded_R14 = Memory.Read32(__addr2 + 0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr2, 2, false);
                ctx.R13 = __sp2 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__loaded_R14, (__loaded_R14 & 1) != 0);
                if ((__loaded_R14 & ~1u) != target)
                {
                    // The range runs from 0x020054D2 to below 0x020054DE, and the error names the
                    // pop at 0x020054DC.
                    if ((__loaded_R14 & ~1u) >= 0x020054D2u && (__loaded_R14 & ~1u) < 0x020054DEu)
                    {
                        throw Recomp.JumpError("FUN_020054D0", 0x020054DCu, __loaded_R14);
                    }
                    else
                    {
                        uint __tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __loaded_R14);
                        Recomp.TailJump(ctx, __tail_lr, target);
                    }
                }
                ctx.WriteCPSR((((ctx.CPSR) & ~0x20u) | ((((__loaded_R14) & 1u)) << 5)), 255);
            }

            /// <summary>
            /// Same pattern as FUN_020054D0 but passes R1 = 4 and R3 = 1 to FUN_02005680, with the
            /// incoming R1 in R2 and R0 passed through.
            /// </summary>
            public static void FUN_020054E0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020054E0u);
                uint target = ctx.R14 & ~1u;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020054ECu)))
                {
                    // Six halfwords, 0x020054E0–0x020054EA, fall in the block at 0x020054E0.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020054E0u, 6, true);
                    Recomp.NoteBlock(ctx, 0x020054E0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020054E0u);
                    }
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 0x8u;
                    Memory.Write32(__addr, ctx.R3);
                    Memory.Write32(__addr + 0x4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                    ctx.R13 = __sp - 0x8;
                    uint x2 = ctx.R1;
                    uint y2 = 0u;
                    uint u2 = x2 + y2;
                    ctx.C = u2 < x2;
                    ctx.V = ((int)((x2 ^ u2) & (y2 ^ u2)) < 0);
                    ctx.R2 = u2;
                    ctx.R1 = 4u;
                    // The constant 1 leaves N and Z both false.
                    uint r3_1 = 1u;
                    ctx.N = (int)(r3_1) < 0;
                    ctx.Z = r3_1 == 0u;
                    ctx.R3 = r3_1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005680u, true);
                    ctx.R14 = 0x020054EDu;

                    Recomp.PushActiveCall(0x020054ECu);
                    Funcs.FUN_02005680(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020054ECu))
                        {
                            return;
                        }
                    }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020054E0u, 1, true);
                uint __sp2 = ctx.R13;
                uint __addr2 = __sp2;
                ctx.R3 = Memory.Read32(__addr2);
                uint __loaded_R14 = Memory.Read32(__addr2 + 0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr2, 2, false);
                ctx.R13 = __sp2 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__loaded_R14, (__loaded_R14 & 1) != 0);
                if ((__loaded_R14 & ~1u) != target)
                {
                    // The range runs from 0x020054E2 to below 0x020054EE, and the error names the
                    // pop at 0x020054EC.
                    if ((__loaded_R14 & ~1u) >= 0x020054E2u && (__loaded_R14 & ~1u) < 0x020054EEu)
                    {
                        throw Recomp.JumpError("FUN_020054E0", 0x020054ECu, __loaded_R14);
                    }
                    else
                    {
                        uint __tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __loaded_R14);
                        Recomp.TailJump(ctx, __tail_lr, target);
                    }
                }
                ctx.WriteCPSR((((ctx.CPSR) & ~0x20u) | ((((__loaded_R14) & 1u)) << 5)), 255);
            }

            /// <summary>
            /// Calls FUN_0200569C with R0 = 9 and the incoming R0, R1, R2 moved to R1, R2, R3; the
            /// stack argument is zero and sits in the pushed R3 slot, so R3 comes back from that
            /// word.
            /// </summary>
            public static void FUN_020054F0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020054F0u);
                uint target = ctx.R14 & ~1u;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x02005506u)))
                {
                    // Eight halfwords, 0x020054F0–0x020054FE, fall in the block at 0x020054E0 plus
                    // three, 0x02005500–0x02005504, in the block at 0x02005500.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020054E0u, 8, true) + CPUTiming.FetchCycles(0x02005500u, 3, true);
                    Recomp.NoteBlock(ctx, 0x020054F0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020054F0u);
                    }
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 0x10u;
                    Memory.Write32(__addr, ctx.R3);
                    Memory.Write32(__addr + 0x4u, ctx.R4);
                    Memory.Write32(__addr + 0x8u, ctx.R5);
                    Memory.Write32(__addr + 0xCu, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
                    ctx.R13 = __sp - 0x10;
                    ctx.R5 = ctx.R0;
                    ctx.R4 = ctx.R1;
                    // R0 is cleared and stored to the word at SP before it is reloaded with 9; R2
                    // is copied into R3 first because R2 is overwritten with the incoming R1
                    // below.
                    ctx.R0 = 0u;
                    ctx.R3 = ctx.R2;
                    Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R0 = 9u;
                    ctx.R1 = ctx.R5;
                    uint x2 = ctx.R4;
                    uint y2 = 0u;
                    uint u2 = x2 + y2;
                    ctx.N = (int)(u2) < 0;
                    ctx.Z = u2 == 0u;
                    ctx.C = u2 < x2;
                    ctx.V = ((int)((x2 ^ u2) & (y2 ^ u2)) < 0);
                    ctx.R2 = u2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                    ctx.R14 = 0x02005507u;

                    Recomp.PushActiveCall(0x02005506u);
                    Funcs.FUN_0200569C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x02005506u))
                        {
                            return;
                        }
                    }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005500u, 1, true);
                uint __sp2 = ctx.R13;
                uint __addr2 = __sp2;
                ctx.R3 = Memory.Read32(__addr2);
                ctx.R4 = Memory.Read32(__addr2 + 0x4u);
                ctx.R5 = Memory.Read32(__addr2 + 0x8u);
                uint __loaded_R14 = Memory.Read32(__addr2 + 0xCu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr2, 4, false);
                ctx.R13 = __sp2 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(__loaded_R14, (__loaded_R14 & 1) != 0);
                if ((__loaded_R14 & ~1u) != target)
                {
                    // The range runs from 0x020054F2 to below 0x02005508, and the error names the
                    // pop at 0x02005506.
                    if ((__loaded_R14 & ~1u) >= 0x020054F2u && (__loaded_R14 & ~1u) < 0x02005508u)
                    {
                        throw Recomp.JumpError("FUN_020054F0", 0x02005506u, __loaded_R14);
                    }
                    else
                    {
                        uint __tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __loaded_R14);
                        Recomp.TailJump(ctx, __tail_lr, target);
                    }
                }
                ctx.WriteCPSR((((ctx.CPSR) & ~0x20u) | ((((__loaded_R14) & 1u)) << 5)), 255);
            }

            /// <summary>
            /// Same layout as FUN_02005488 but with R0 = 12: four arguments moved up a register,
            /// old R3 into the extra stack word, and R3–R6 restored from the frame.
            /// </summary>
            public static void FUN_02005508(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02005508u);
                uint target = ctx.R14 & ~1u;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x02005520u)))
                {
                    // Twelve halfwords, 0x02005508–0x0200551E, fall in the block at 0x02005500.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02005500u, 12, true);
                    Recomp.NoteBlock(ctx, 0x02005508u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x02005508u);
                    }
                    uint __sp = ctx.R13;
                    uint __addr = __sp - 0x14u;
                    Memory.Write32(__addr, ctx.R3);
                    Memory.Write32(__addr + 0x4u, ctx.R4);
                    Memory.Write32(__addr + 0x8u, ctx.R5);
                    Memory.Write32(__addr + 0xCu, ctx.R6);
                    Memory.Write32(__addr + 0x10u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 5, true);
                    ctx.R13 = __sp - 0x14;
                    ctx.R13 = ctx.R13 - 0x4;
                    ctx.R6 = ctx.R0;
                    ctx.R5 = ctx.R1;
                    ctx.R4 = ctx.R2;
                    // The incoming R3 goes to the extra slot at the new SP as the stack argument;
                    // the pushed R3 above it is left intact.
                    Memory.Write32(ctx.R13, ctx.R3);
                    ctx.R0 = 12u;
                    ctx.R1 = ctx.R6;
                    ctx.R2 = ctx.R5;
                    uint x2 = ctx.R4;
                    uint y2 = 0u;
                    uint u2 = x2 + y2;
                    ctx.N = (int)(u2) < 0;
                    ctx.Z = u2 == 0u;
                    ctx.C = u2 < x2;
                    ctx.V = ((int)((x2 ^ u2) & (y2 ^ u2)) < 0);
                    ctx.R3 = u2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200569Cu, true);
                    ctx.R14 = 0x02005521u;

                    Recomp.PushActiveCall(0x02005520u);
                    Funcs.FUN_0200569C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x02005520u))
                        {
                            return;
                        }
                    }
                }
                // Two halfwords are charged: the SP adjustment at 0x02005520 and the pop at
                // 0x02005522.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005520u, 2, true);
                ctx.R13 = ctx.R13 + 0x4;
                uint __sp2 = ctx.R13;
                uint __addr2 = __sp2;
                ctx.R3 = Memory.Read32(__addr2);
                ctx.R4 = Memory.Read32(__addr2 + 0x4u);
                ctx.R5 = Memory.Read32(__addr2 + 0x8u);
                ctx.R6 = Memory.Read32(__addr2 + 0xCu);
                uint __loaded_R14 = Memory.Read32(__addr2 + 0x10u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr2, 5, false);
                ctx.R13 = __sp2 + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__loaded_R14, (__loaded_R14 & 1) != 0);
                if ((__loaded_R14 & ~1u) != target)
                {
                    // The range runs from 0x0200550A to below 0x02005524, and the error names the
                    // pop at 0x02005522, after the SP adjustment.
                    if ((__loaded_R14 & ~1u) >= 0x0200550Au && (__loaded_R14 & ~1u) < 0x02005524u)
                    {
                        throw Recomp.JumpError("FUN_02005508", 0x02005522u, __loaded_R14);
                    }
                    else
                    {
                        uint __tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __loaded_R14);
                        Recomp.TailJump(ctx, __tail_lr, target);
                    }
                }
                ctx.WriteCPSR((((ctx.CPSR) & ~0x20u) | ((((__loaded_R14) & 1u)) << 5)), 255);
            }
        }
    }
}
