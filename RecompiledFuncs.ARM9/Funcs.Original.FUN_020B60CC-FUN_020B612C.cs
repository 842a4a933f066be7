/*
 * These four methods run Thumb-style routines on a RecompContext register file. Each one saves
 * registers onto a stack held in Memory, keeps its R0 argument in R4, and calls other FUN_ methods
 * with registers prepared for each call. It then pops the saved values and checks the popped
 * return address against the R14 it was entered with. Along the way each method charges
 * Scheduler.Cycles for fetches, loads, stores and jumps, and brackets every call with
 * PushActiveCall/PopActiveCall. After each call it checks Recomp.IsUnwinding, so a resume can
 * re-enter at a labelled point after that call.
 */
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
            /// Keeps the R0 argument in R4, then calls four methods in order. FUN_02026178 gets a
            /// fixed R0. FUN_020D09B4 gets the argument, and its R0 result is stored at
            /// argument+12. FUN_0205A428 gets R0 = 4. FUN_020D0730 gets R0 = argument and a fixed
            /// R1. The method returns with whatever R0 that last call left.
            /// </summary>
            public static void FUN_020B60CC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B60CC);
                // The entry return address with bit 0 cleared, so a Thumb return address such as
                // 0x02001235 compares as 0x02001234 against the popped one at the end.
                uint saved_r14 = ctx.R14 & ~1u;
                // A pending resume jumps straight to the label after the matching call. This skips
                // the entry block, including the push, so the pop at the end reads whatever frame
                // R13 points at by then. Only the four listed addresses are accepted, and an
                // unmatched one falls through to a fresh entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B60D6))
                        goto __RESUME_20B60D6;
                    if (Recomp.TakePendingResume(0x020B60DC))
                        goto __RESUME_20B60DC;
                    if (Recomp.TakePendingResume(0x020B60E4))
                        goto __RESUME_20B60E4;
                    if (Recomp.TakePendingResume(0x020B60EC))
                        goto __RESUME_20B60EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B60C0, 5, true);
                Recomp.NoteBlock(ctx, 0x020B60CC);
                // Event handling runs once here on fresh entry, after this block's fetch cycles
                // are charged, and not again before the calls below.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B60CC);
                // Pushes R4 and R14 as a descending pair. With SP = 0x02380000, R4 goes to
                // 0x0237FFF8, R14 to 0x0237FFFC, and R13 becomes 0x0237FFF8. The pop at the end
                // reads the same two slots back.
                uint SP = ctx.R13;
                uint addr = SP - 8;
                Memory.Write32(addr + 0, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = SP - 8u;
                {
                    // A register copy written as an add of zero. C and V always come out false
                    // because nothing is added. For R0 = 0x80000000 the flags are N = true, Z =
                    // false, C = false, V = false.
                    uint __op1 = ctx.R0;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R4 = __result;
                }
                // The cost of a word read at 0x020B60F0 is charged, while the loaded value itself
                // is written straight into R0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B60F0);
                ctx.R0 = 0x02195B58;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026178, true);
                // R14 is the label address below with bit 0 set (0x020B60D6 | 1), so the callee
                // sees a Thumb return to that label.
                ctx.R14 = 0x020B60D7;
                Recomp.PushActiveCall(0x020B60D6);
                FUN_02026178(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the method returns at once unless TryResumeAt accepts this
                // call's address. If it accepts, execution continues at the label just below as if
                // the call had returned.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B60D6)) return;
            __RESUME_20B60D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B60C0, 3, true);
                {
                    uint __op1 = ctx.R4;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D09B4, true);
                ctx.R14 = 0x020B60DD;
                Recomp.PushActiveCall(0x020B60DC);
                FUN_020D09B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B60DC)) return;
            __RESUME_20B60DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B60C0, 2, true) + CPUTiming.FetchCycles(0x020B60E0, 2, true);
                // Stores the R0 returned by FUN_020D09B4 into the word at offset 12 of the object
                // R4 points at.
                Memory.Write32(ctx.R4 + 12u, ctx.R0);
                {
                    // Moving a constant updates only N and Z. C and V keep whatever the previous
                    // call left.
                    uint __op1 = 4u;
                    ctx.N = (int)__op1 < 0;
                    ctx.Z = __op1 == 0u;
                    ctx.R0 = __op1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A428, true);
                ctx.R14 = 0x020B60E5;
                Recomp.PushActiveCall(0x020B60E4);
                FUN_0205A428(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B60E4)) return;
            __RESUME_20B60E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B60E0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B60F4);
                ctx.R1 = 0x020F10E4;
                {
                    uint __op1 = ctx.R4;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0730, true);
                ctx.R14 = 0x020B60ED;
                Recomp.PushActiveCall(0x020B60EC);
                FUN_020D0730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B60EC)) return;
            __RESUME_20B60EC:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B60E0, 1, true);
                // Pops the pair pushed on entry: R4 is restored and the saved R14 becomes the
                // return target. R13 goes back up by 8.
                uint __sp = ctx.R13;
                uint __mem = __sp;
                ctx.R4 = Memory.Read32(__mem + 0);
                uint loadedPC = Memory.Read32(__mem + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__mem, 2, false);
                ctx.R13 = __sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedPC, (loadedPC & 1) != 0);
                // If the popped address, ignoring bit 0, matches the entry R14, the method simply
                // returns. Any other target needs the checks below.
                if ((loadedPC & ~(uint)1) != saved_r14)
                {
                    // The unsigned subtraction covers both ends with one comparison. Targets from
                    // 0x020B60CE up to 0x020B60F7 raise JumpError, while an address below
                    // 0x020B60CE wraps to a huge value and goes on to IndirectJump.
                    if ((loadedPC & ~(uint)1) - 0x020B60CE < 42)
                        throw Recomp.JumpError("FUN_020B60CC", 0x020B60EC, loadedPC);
                    // R14 is read before IndirectJump runs. TailJump then receives it together
                    // with saved_r14.
                    uint __lr = ctx.R14; Recomp.IndirectJump(ctx, loadedPC); Recomp.TailJump(ctx, __lr, saved_r14);
                }
                // Bit 5 (0x20) of CPSR is the Thumb state bit. It is replaced with bit 0 of the
                // return address, and the value passed keeps every other bit of CPSR.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((loadedPC & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Writes a fixed word into the first slot of the object R0 points at, then calls
            /// FUN_020D08F4 with R1 = 0, then FUN_020CFC74, then FUN_020CF3B4 with the object in
            /// R0. It returns the same object pointer in R0.
            /// </summary>
            public static void FUN_020B60F8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B60F8);
                uint saved_r14 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B6106))
                        goto __RESUME_20B6106;
                    if (Recomp.TakePendingResume(0x020B610A))
                        goto __RESUME_20B610A;
                    // Three resume points match the three calls below. Any other pending address
                    // starts the method from the top.
                    if (Recomp.TakePendingResume(0x020B6110))
                        goto __RESUME_20B6110;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B60E0, 4, true) + CPUTiming.FetchCycles(0x020B6100, 3, true);
                Recomp.NoteBlock(ctx, 0x020B60F8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B60F8);
                uint SP = ctx.R13;
                uint addr = SP - 8;
                Memory.Write32(addr + 0, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = SP - 8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6114);
                ctx.R1 = 0x0210BB70;
                {
                    // N and Z are not computed here because the next block sets them from zero
                    // before anything reads flags.
                    uint __op1 = ctx.R0;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R4 = __result;
                }
                // The constant placed in R1 above is stored at offset 0 of the argument.
                Memory.Write32(ctx.R4, ctx.R1);
                {
                    uint __op1 = 0u;
                    ctx.N = (int)__op1 < 0;
                    ctx.Z = __op1 == 0u;
                    ctx.R1 = __op1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
                ctx.R14 = 0x020B6107;
                Recomp.PushActiveCall(0x020B6106);
                // R0 still holds the argument here, since R4 was copied from R0 and R0 has not
                // changed since.
                FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6106)) return;
            __RESUME_20B6106:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6100, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
                ctx.R14 = 0x020B610B;
                Recomp.PushActiveCall(0x020B610A);
                // No registers are loaded before this call, so FUN_020CFC74 receives whatever R0
                // and R1 FUN_020D08F4 left behind.
                FUN_020CFC74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B610A)) return;
            __RESUME_20B610A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6100, 3, true);
                {
                    uint __op1 = ctx.R4;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                ctx.R14 = 0x020B6111;
                Recomp.PushActiveCall(0x020B6110);
                FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6110)) return;
            __RESUME_20B6110:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6100, 2, true);
                {
                    // Reloading R0 from R4 makes the method return its own argument, whatever
                    // FUN_020CF3B4 left in R0.
                    uint __op1 = ctx.R4;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                uint __sp = ctx.R13;
                uint __mem = __sp;
                ctx.R4 = Memory.Read32(__mem + 0);
                uint loadedPC = Memory.Read32(__mem + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__mem, 2, false);
                ctx.R13 = __sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedPC, (loadedPC & 1) != 0);
                if ((loadedPC & ~(uint)1) != saved_r14)
                {
                    // Targets from 0x020B60FA up to 0x020B6117 raise JumpError. For example
                    // 0x020B6100 gives 6, which is below 30 and throws.
                    if ((loadedPC & ~(uint)1) - 0x020B60FA < 30)
                        throw Recomp.JumpError("FUN_020B60F8", 0x020B6112, loadedPC);
                    uint __lr = ctx.R14; Recomp.IndirectJump(ctx, loadedPC); Recomp.TailJump(ctx, __lr, saved_r14);
                }
                // A popped address of 0x020B60D7 sets the Thumb bit (0x20), while an even address
                // clears it.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((loadedPC & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Keeps the R0 argument in R4, calls FUN_020CF3B4 and then FUN_0205799C, each with R0
            /// = argument, and returns the argument in R0.
            /// </summary>
            public static void FUN_020B6118(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B6118);
                uint saved_r14 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B6120))
                        goto __RESUME_20B6120;
                    if (Recomp.TakePendingResume(0x020B6126))
                        goto __RESUME_20B6126;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6100, 4, true);
                Recomp.NoteBlock(ctx, 0x020B6118);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B6118);
                uint SP = ctx.R13;
                uint addr = SP - 8;
                Memory.Write32(addr + 0, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = SP - 8u;
                {
                    uint __op1 = ctx.R0;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R4 = __result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                ctx.R14 = 0x020B6121;
                Recomp.PushActiveCall(0x020B6120);
                // R0 is still the argument here, because copying into R4 left R0 unchanged.
                FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6120)) return;
            __RESUME_20B6120:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6120, 3, true);
                {
                    uint __op1 = ctx.R4;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020B6127;
                Recomp.PushActiveCall(0x020B6126);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6126)) return;
            __RESUME_20B6126:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6120, 2, true);
                {
                    // Reloading R0 from R4 hands the argument back as the return value, whatever
                    // FUN_0205799C returned.
                    uint __op1 = ctx.R4;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                uint __sp = ctx.R13;
                uint __mem = __sp;
                ctx.R4 = Memory.Read32(__mem + 0);
                uint loadedPC = Memory.Read32(__mem + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__mem, 2, false);
                ctx.R13 = __sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedPC, (loadedPC & 1) != 0);
                if ((loadedPC & ~(uint)1) != saved_r14)
                {
                    // Only 16 addresses, 0x020B611A to 0x020B6129, raise JumpError here. Anything
                    // else goes through IndirectJump and TailJump.
                    if ((loadedPC & ~(uint)1) - 0x020B611A < 16)
                        throw Recomp.JumpError("FUN_020B6118", 0x020B6128, loadedPC);
                    uint __lr = ctx.R14; Recomp.IndirectJump(ctx, loadedPC); Recomp.TailJump(ctx, __lr, saved_r14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((loadedPC & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Keeps the argument in R4 and runs two rounds. Each round turns a halfword read from
            /// a fixed address into a 0/1 flag in R5 and calls FUN_020D08F4 with R0 = argument and
            /// R1 set to 30 in the first round and 31 in the second. It then calls FUN_020D0354
            /// with R1 = the flag and R0 left as FUN_020D08F4 returned it.
            /// </summary>
            public static void FUN_020B612C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B612C);
                uint saved_r14 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B613C))
                        goto __RESUME_20B613C;
                    if (Recomp.TakePendingResume(0x020B6144))
                        goto __RESUME_20B6144;
                    if (Recomp.TakePendingResume(0x020B614A))
                        goto __RESUME_20B614A;
                    if (Recomp.TakePendingResume(0x020B6156))
                        goto __RESUME_20B6156;
                    if (Recomp.TakePendingResume(0x020B615E))
                        goto __RESUME_20B615E;
                    if (Recomp.TakePendingResume(0x020B6164))
                        goto __RESUME_20B6164;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6120, 7, true);
                Recomp.NoteBlock(ctx, 0x020B612C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B612C);
                uint SP = ctx.R13;
                // Pushes four words so that R3, R4, R5 and R14 sit from SP-16 upward. R5 has to be
                // saved because it holds the flag across calls.
                uint addr = SP - 16;
                Memory.Write32(addr + 0, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = SP - 16u;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6168);
                ctx.R0 = 0x0219F8FC;
                ctx.R5 = 1;
                // R5 was set to 1 beforehand and is cleared only when the halfword is zero. A
                // halfword of 0x0003 leaves R5 = 1, while 0x0000 makes it 0.
                ctx.R0 = Loads.Halfword(ctx.R0);
                {
                    uint __op1 = ctx.R0;
                    ctx.Z = __op1 == 0u;
                }
                // The nonzero path charges a taken branch, and the zero path charges one more
                // fetch and clears R5. Both paths then meet at the label below.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B613C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6120, 1, true);
                    ctx.R5 = 0;
                }
            // This label is both where the two branches meet and a resume target, so resuming here
            // skips the halfword test and relies on R5 as it stands.
            __RESUME_20B613C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6120, 2, true) + CPUTiming.FetchCycles(0x020B6140, 2, true);
                {
                    // C and V are set here, but N and Z come from the constant move right after,
                    // which overwrites them before any flag is read.
                    uint __op1 = ctx.R4;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                {
                    uint __op1 = 30u;
                    ctx.N = (int)__op1 < 0;
                    ctx.Z = __op1 == 0u;
                    ctx.R1 = __op1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
                ctx.R14 = 0x020B6145;
                Recomp.PushActiveCall(0x020B6144);
                FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6144)) return;
            __RESUME_20B6144:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6140, 3, true);
                {
                    // R1 takes the 0/1 flag, while R0 is left as FUN_020D08F4 returned it rather
                    // than reset to the argument.
                    uint __op1 = ctx.R5;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R1 = __result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
                ctx.R14 = 0x020B614B;
                Recomp.PushActiveCall(0x020B614A);
                FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B614A)) return;
            __RESUME_20B614A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6140, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B616C);
                // The second round repeats the halfword test with a different fixed address and
                // recomputes R5, so the flag passed in the first round is not reused.
                ctx.R0 = 0x0219F904;
                ctx.R5 = 1;
                ctx.R0 = Loads.Halfword(ctx.R0);
                {
                    uint __op1 = ctx.R0;
                    ctx.Z = __op1 == 0u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6156, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6140, 1, true);
                    ctx.R5 = 0;
                }
            // Like the first join label, this one is reached from both branches and from a pending
            // resume.
            __RESUME_20B6156:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6140, 4, true);
                {
                    uint __op1 = ctx.R4;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R0 = __result;
                }
                {
                    uint __op1 = 31u;
                    ctx.N = (int)__op1 < 0;
                    ctx.Z = __op1 == 0u;
                    ctx.R1 = __op1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
                ctx.R14 = 0x020B615F;
                Recomp.PushActiveCall(0x020B615E);
                FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B615E)) return;
            __RESUME_20B615E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6140, 1, true) + CPUTiming.FetchCycles(0x020B6160, 2, true);
                {
                    uint __op1 = ctx.R5;
                    uint __op2 = 0u;
                    uint __result = (uint)(__op1 + __op2);
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0u;
                    ctx.C = __result < __op1;
                    ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
                    ctx.R1 = __result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
                ctx.R14 = 0x020B6165;
                Recomp.PushActiveCall(0x020B6164);
                FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6164)) return;
            __RESUME_20B6164:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6160, 1, true);
                uint __sp = ctx.R13;
                uint __mem = __sp;
                // Restores R3, R4 and R5 from the four-word frame and takes the fourth word as the
                // return target. R13 rises by 16.
                ctx.R3 = Memory.Read32(__mem + 0);
                ctx.R4 = Memory.Read32(__mem + 4);
                ctx.R5 = Memory.Read32(__mem + 8);
                uint loadedPC = Memory.Read32(__mem + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__mem, 4, false);
                ctx.R13 = __sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedPC, (loadedPC & 1) != 0);
                if ((loadedPC & ~(uint)1) != saved_r14)
                {
                    // A popped address equal to one of the two join labels inside this method
                    // continues there, instead of being checked against the range below.
                    switch (loadedPC & ~(uint)1)
                    {
                        case 0x020B613C: goto __RESUME_20B613C;
                        case 0x020B6156: goto __RESUME_20B6156;
                        default: break;
                    }
                    // Targets from 0x020B612E up to 0x020B616F that were not matched above raise
                    // JumpError, and any other address goes to IndirectJump.
                    if ((loadedPC & ~(uint)1) - 0x020B612E < 66)
                        throw Recomp.JumpError("FUN_020B612C", 0x020B6164, loadedPC);
                    uint __lr = ctx.R14; Recomp.IndirectJump(ctx, loadedPC); Recomp.TailJump(ctx, __lr, saved_r14);
                }
                // The Thumb bit follows bit 0 of the popped address, just as in the three methods
                // above.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((loadedPC & 1u) << 5), 0xFF);
            }
        }
    }
}
