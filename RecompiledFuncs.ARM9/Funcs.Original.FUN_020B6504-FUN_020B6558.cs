/*
 * Runs three ARM9 Thumb guest functions as C# methods that share one RecompContext register file,
 * guest Memory and the Scheduler cycle counter. Each method charges fetch cycles, handles any due
 * scheduler events, and pushes registers onto the guest stack. It then copies its R0 argument into
 * R4 and runs its body as direct calls to other Funcs methods, each bracketed by PushActiveCall
 * and PopActiveCall and followed by an unwinding check. On entry, a pending resume that matches
 * one of its call-return addresses jumps straight past that call. The epilogue pops the saved
 * return address and then returns normally, continues inside the method, throws, or hands off
 * through IndirectJump and TailJump.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps its R0 pointer in R4. It calls FUN_02026178 with a fixed address, stores
        /// FUN_020D09B4's result at R4+12, and calls FUN_020D0730 with a second fixed address in
        /// R1. It then makes an indirect call through a table word, calls FUN_020B63AC with three
        /// stack arguments, and returns whatever that call leaves in R0.
        /// </summary>
        public static void FUN_020B6504(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B6504);
            {
                    /* save r14 */
                    var at = ctx.R14 & ~1u;
                    // When a resume is pending at one of the five call-return points, control
                    // jumps to the code after that call. This skips the prologue and the entry
                    // cycle charge, so no second stack frame is pushed.
                    if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(0x020B6510))
                        {
                            goto L0F8C;
                        }
                        if (Recomp.TakePendingResume(0x020B6516))
                        {
                            goto L0FA4;
                        }
                        if (Recomp.TakePendingResume(0x020B6520))
                        {
                            goto L0FCC;
                        }
                        if (Recomp.TakePendingResume(0x020B6528))
                        {
                            goto L0FF0;
                        }
                        if (Recomp.TakePendingResume(0x020B653E))
                        {
                            goto L1058;
                        }
                    }
                    // Charges the entry block's fetch cycles first, so the event check below sees
                    // the updated count.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6500, 6, true);
                    Recomp.NoteBlock(ctx, 0x020B6504);
                    // If the cycle count has reached the next scheduled event, events are handled
                    // here, before the block changes any guest state.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020B6504);
                    }
                    var v = ctx.R13;
                    /* stmdb sp!, {r3,r4,r14} */
                    var v2 = v - 12;
                    // Follows stmdb order: the lowest register goes to the lowest address, so the
                    // ldmia at the end reads each register back from the same slot.
                    Memory.Write32(v2, ctx.R3);
                    Memory.Write32(v2 + 4, ctx.R4);
                    Memory.Write32(v2 + 8, ctx.R14);
                    // A sequential multi-word store costs less than separate stores, so the saving
                    // is subtracted.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 3, true);
                    ctx.R13 = v - 12;
                    // Reserves 12 more bytes. The words at SP, SP+4 and SP+8 become stack
                    // arguments for FUN_020B63AC and are released before the final pop.
                    ctx.R13 -= 12;
                    // This register move is an add of zero so that it also sets flags. N and Z
                    // follow the value, while C and V always end false because adding 0 can
                    // neither carry nor overflow.
                    var v3 = ctx.R0;
                    var v4 = 0u;
                    var v5 = v3 + v4;
                    ctx.N = (int)v5 < 0;
                    ctx.Z = v5 == 0;
                    ctx.C = v5 < v3;
                    ctx.V = (int)((v3 ^ v5) & (v4 ^ v5)) < 0;
                    ctx.R4 = v5;
                    // This is a literal-pool load: only its read cycles are charged, and the
                    // constant is placed straight into R0.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6544);
                    ctx.R0 = 0x2195B58u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2026178, true);
                    // The return address is the call site 0x020B6510 with bit 0 set to mark a
                    // Thumb return. PushActiveCall records the same point so that an unwind can
                    // come back to it.
                    ctx.R14 = 0x020B6511;
                    Recomp.PushActiveCall(0x020B6510);
                    Funcs.FUN_02026178(ctx);
                    Recomp.PopActiveCall();
                    // If the callee is unwinding, TryResumeAt decides whether execution restarts
                    // after this call. If it refuses, the method returns at once and skips its
                    // epilogue, so its guest stack frame stays pushed.
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B6510))
                        {
                            return;
                        }
                        goto L0F8C;
                    }
                    L0F8C:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6500, 3, true);
                    // Passes the saved argument back in as R0 for FUN_020D09B4.
                    var v6 = ctx.R4;
                    var v7 = 0u;
                    var v8 = v6 + v7;
                    ctx.N = (int)v8 < 0;
                    ctx.Z = v8 == 0;
                    ctx.C = v8 < v6;
                    ctx.V = (int)((v6 ^ v8) & (v7 ^ v8)) < 0;
                    ctx.R0 = v8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20D09B4, true);
                    ctx.R14 = 0x020B6517;
                    Recomp.PushActiveCall(0x020B6516);
                    Funcs.FUN_020D09B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B6516))
                        {
                            return;
                        }
                        goto L0FA4;
                    }
                    L0FA4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6500, 5, true);
                    // The R0 result of FUN_020D09B4 is stored into the word at R4+12.
                    Memory.Write32(ctx.R4 + 12, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B6548);
                    ctx.R1 = 0x20F313Cu;
                    var v9 = ctx.R4;
                    var v10 = 0u;
                    var v11 = v9 + v10;
                    ctx.N = (int)v11 < 0;
                    ctx.Z = v11 == 0;
                    ctx.C = v11 < v9;
                    ctx.V = (int)((v9 ^ v11) & (v10 ^ v11)) < 0;
                    ctx.R0 = v11;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20D0730, true);
                    ctx.R14 = 0x020B6521;
                    Recomp.PushActiveCall(0x020B6520);
                    Funcs.FUN_020D0730(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B6520))
                        {
                            return;
                        }
                        goto L0FCC;
                    }
                    L0FCC:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6520, 4, true);
                    var v12 = ctx.R4;
                    var v13 = 0u;
                    var v14 = v12 + v13;
                    ctx.N = (int)v14 < 0;
                    ctx.Z = v14 == 0;
                    ctx.C = v14 < v12;
                    ctx.V = (int)((v12 ^ v14) & (v13 ^ v14)) < 0;
                    ctx.R0 = v14;
                    // Loads the object's first word, then the word at offset 12 of the table it
                    // points to (its fourth entry), and calls that guest address. R0 still holds
                    // the object.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 12);
                    var v15 = ctx.R1;
                    ctx.R14 = 0x020B6529;
                    // Bit 0 of the loaded target picks Thumb or ARM jump timing.
                    Scheduler.Cycles += CPUTiming.JumpCycles(v15, (v15 & 1) != 0);
                    ctx.R14 = 0x020B6529;
                    // LookupFunc resolves the guest address to a handler at run time. Unlike the
                    // direct calls, no active call is pushed here, but the unwind check below
                    // still uses 0x020B6528.
                    Recomp.LookupFunc(v15)(ctx);
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B6528))
                        {
                            return;
                        }
                        goto L0FF0;
                    }
                    L0FF0:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6520, 11, true);
                    // Fills the stack arguments as [SP]=32, [SP+4]=20 and [SP+8]=1, the last taken
                    // from R0 after it is set to 1. The register arguments are R0=1, R1=1, R2=0
                    // and R3=4.
                    ctx.R0 = 32;
                    Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R0 = 20;
                    Memory.Write32(ctx.R13 + 4, ctx.R0);
                    ctx.R0 = 1;
                    ctx.R1 = 1;
                    ctx.R2 = 0;
                    // The move of 4 sets only N and Z; C and V keep their earlier values.
                    var v16 = 4u;
                    ctx.N = (int)v16 < 0;
                    ctx.Z = v16 == 0;
                    ctx.R3 = v16;
                    Memory.Write32(ctx.R13 + 8, ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B63AC, true);
                    ctx.R14 = 0x020B653F;
                    Recomp.PushActiveCall(0x020B653E);
                    Funcs.FUN_020B63AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B653E))
                        {
                            return;
                        }
                        goto L1058;
                    }
                    L1058:
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20B6520, 1, true) + CPUTiming.FetchCycles(0x20B6540, 1, true);
                    // Drops the 12-byte argument area, so SP points back at the saved R3, R4 and
                    // R14.
                    ctx.R13 += 12;
                    /* ldmia sp!, {r3,r4,r15} */
                    var v17 = ctx.R13;
                    var v18 = v17;
                    ctx.R3 = Memory.Read32(v18);
                    ctx.R4 = Memory.Read32(v18 + 4);
                    // The saved R14 goes into a local rather than a register. It is the guest
                    // return address, with bit 0 as the Thumb flag.
                    var v19 = Memory.Read32(v18 + 8);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v18, 3, false);
                    ctx.R13 = v17 + 12;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v19, (v19 & 1) != 0);
                    // The normal path is a popped address equal to the entry R14, with bit 0
                    // ignored on both sides.
                    if ((v19 & ~1u) != at)
                    {
                        // 0x020B6528 is the return point of the indirect call, so popping it
                        // continues at L0FF0 inside this method.
                        if ((v19 & ~1u) == 0x020B6528)
                        {
                            goto L0FF0;
                        }
                        // This is an unsigned range test. Addresses below 0x020B6506 wrap to large
                        // values, so only 0x020B6506 through 0x020B654B (0x020B6506 + 69) pass.
                        // Any other target in that span has no label here and raises JumpError.
                        if ((v19 & ~1u) - 0x020B6506 < 70)
                        {
                            throw Recomp.JumpError("FUN_020B6504", 0x020B6540, v19);
                        }
                        // A target outside this function that is not the entry return address runs
                        // through IndirectJump. TailJump then receives the current R14 and the
                        // entry return address.
                        var from = ctx.R14;
                        Recomp.IndirectJump(ctx, v19);
                        Recomp.TailJump(ctx, from, at);
                    }
                    // On a normal return, CPSR bit 5 (Thumb state) is set from bit 0 of the return
                    // address.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((v19 & 1) << 5), 255);
                    return;
            }
        }

        /// <summary>
        /// Saves R4 and R14, calls FUN_020CF3B4 with its R0 argument unchanged, and returns that
        /// same argument in R0 from R4.
        /// </summary>
        public static void FUN_020B654C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B654C);
            {
                    /* save r14 */
                    var at = ctx.R14 & ~1u;
                    // The only call-return point is 0x020B6554, so a pending resume there goes
                    // straight to the epilogue block.
                    if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(0x020B6554))
                        {
                            goto L102C;
                        }
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6540, 4, true);
                    Recomp.NoteBlock(ctx, 0x020B654C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020B654C);
                    }
                    var v = ctx.R13;
                    /* stmdb sp!, {r4,r14} */
                    var v2 = v - 8;
                    // Pushes R4 and R14 in stmdb order, with R4 at the lower address.
                    Memory.Write32(v2, ctx.R4);
                    Memory.Write32(v2 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 2, true);
                    ctx.R13 = v - 8;
                    // Moves R0 into R4 as an add of zero: C and V always end false, and N and Z
                    // follow the pointer.
                    var v3 = ctx.R0;
                    var v4 = 0u;
                    var v5 = v3 + v4;
                    ctx.N = (int)v5 < 0;
                    ctx.Z = v5 == 0;
                    ctx.C = v5 < v3;
                    ctx.V = (int)((v3 ^ v5) & (v4 ^ v5)) < 0;
                    ctx.R4 = v5;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CF3B4, true);
                    ctx.R14 = 0x020B6555;
                    Recomp.PushActiveCall(0x020B6554);
                    Funcs.FUN_020CF3B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B6554))
                        {
                            return;
                        }
                        goto L102C;
                    }
                    L102C:
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20B6540, 2, true);
                    // Copies the argument kept in R4 into R0, so the caller gets back what it
                    // passed in, whatever FUN_020CF3B4 returned.
                    var v6 = ctx.R4;
                    var v7 = 0u;
                    var v8 = v6 + v7;
                    ctx.N = (int)v8 < 0;
                    ctx.Z = v8 == 0;
                    ctx.C = v8 < v6;
                    ctx.V = (int)((v6 ^ v8) & (v7 ^ v8)) < 0;
                    ctx.R0 = v8;
                    /* ldmia sp!, {r4,r15} */
                    var v9 = ctx.R13;
                    var v10 = v9;
                    ctx.R4 = Memory.Read32(v10);
                    var v11 = Memory.Read32(v10 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v10, 2, false);
                    ctx.R13 = v9 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v11, (v11 & 1) != 0);
                    // With only one call inside, any popped address other than the entry R14 is
                    // either an error or an external jump.
                    if ((v11 & ~1u) != at)
                    {
                        // The unsigned wrap limits this to 0x020B654E through 0x020B6557
                        // (0x020B654E + 9). For example, 0x020B6550 gives 2 and throws, while
                        // 0x020B654C wraps to a huge value and does not.
                        if ((v11 & ~1u) - 0x020B654E < 10)
                        {
                            throw Recomp.JumpError("FUN_020B654C", 0x020B6556, v11);
                        }
                        var from = ctx.R14;
                        Recomp.IndirectJump(ctx, v11);
                        Recomp.TailJump(ctx, from, at);
                    }
                    // A normal return sets the CPSR Thumb bit from bit 0 of the popped address, as
                    // in FUN_020B6504.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((v11 & 1) << 5), 255);
                    return;
            }
        }

        /// <summary>
        /// Overwrites the first word at R0 with a fixed address and releases the field at +16
        /// through two calls. It then reads four halfwords from a 16-byte table entry chosen by a
        /// value behind R4+12, and finishes with three more calls before returning its argument.
        /// </summary>
        public static void FUN_020B6558(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B6558);
            {
                    /* save r14 */
                    var at = ctx.R14 & ~1u;
                    // There are seven call-return points. 0x020B6566 resumes at L1058, which is a
                    // separate label from the L1058 in FUN_020B6504.
                    if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(0x020B6566))
                        {
                            goto L1058;
                        }
                        if (Recomp.TakePendingResume(0x020B6570))
                        {
                            goto L1070;
                        }
                        if (Recomp.TakePendingResume(0x020B6574))
                        {
                            goto L1088;
                        }
                        if (Recomp.TakePendingResume(0x020B659E))
                        {
                            goto L1298;
                        }
                        if (Recomp.TakePendingResume(0x020B65A4))
                        {
                            goto L11A4;
                        }
                        if (Recomp.TakePendingResume(0x020B65AA))
                        {
                            goto L11BC;
                        }
                        if (Recomp.TakePendingResume(0x020B65B0))
                        {
                            goto L1100;
                        }
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6540, 4, true) + CPUTiming.FetchCycles(0x20B6560, 3, true);
                    Recomp.NoteBlock(ctx, 0x020B6558);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x020B6558);
                    }
                    var v = ctx.R13;
                    /* stmdb sp!, {r1-r5,r14} */
                    var v2 = v - 24;
                    // Pushes R1 through R5 and R14, six words in stmdb order. The R1 and R2 slots
                    // later double as stack arguments.
                    Memory.Write32(v2, ctx.R1);
                    Memory.Write32(v2 + 4, ctx.R2);
                    Memory.Write32(v2 + 8, ctx.R3);
                    Memory.Write32(v2 + 12, ctx.R4);
                    Memory.Write32(v2 + 16, ctx.R5);
                    Memory.Write32(v2 + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 6, true);
                    ctx.R13 = v - 24;
                    var v3 = ctx.R0;
                    var v4 = 0u;
                    var v5 = v3 + v4;
                    ctx.N = (int)v5 < 0;
                    ctx.Z = v5 == 0;
                    ctx.C = v5 < v3;
                    ctx.V = (int)((v3 ^ v5) & (v4 ^ v5)) < 0;
                    ctx.R4 = v5;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B65B4);
                    ctx.R0 = 0x210BC60u;
                    // Replaces the first word at R4 with the fixed address 0x210BC60.
                    Memory.Write32(ctx.R4, ctx.R0);
                    // The field at R4+16 is passed to FUN_020CFC74 even when it is zero, because
                    // the zero test comes only after the call.
                    ctx.R0 = Loads.Word(ctx.R4 + 16);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CFC74, true);
                    ctx.R14 = 0x020B6567;
                    Recomp.PushActiveCall(0x020B6566);
                    Funcs.FUN_020CFC74(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B6566))
                        {
                            return;
                        }
                        goto L1058;
                    }
                    L1058:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6560, 3, true);
                    // The field is reloaded from memory because R0 now holds whatever FUN_020CFC74
                    // returned.
                    ctx.R0 = Loads.Word(ctx.R4 + 16);
                    var v6 = ctx.R0;
                    var v7 = 0u;
                    // Compares with 0: C is always true and V always false, so only Z decides the
                    // branch.
                    var v8 = v6 - v7;
                    ctx.N = (int)v8 < 0;
                    ctx.Z = v8 == 0;
                    ctx.C = v6 >= v7;
                    ctx.V = (int)((v6 ^ v7) & (v6 ^ v8)) < 0;
                    // A zero field skips FUN_020BB87C and the clear, going straight to L1088.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20B6574, true);
                        goto L1088;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6560, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20BB87C, true);
                    ctx.R14 = 0x020B6571;
                    Recomp.PushActiveCall(0x020B6570);
                    Funcs.FUN_020BB87C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B6570))
                        {
                            return;
                        }
                        goto L1070;
                    }
                    L1070:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6560, 2, true);
                    // Clears R4+16 after FUN_020BB87C, so the field reads zero from here on.
                    ctx.R0 = 0;
                    Memory.Write32(ctx.R4 + 16, ctx.R0);
                    L1088:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6560, 6, true) + CPUTiming.FetchCycles(0x20B6580, 15, true);
                    // R1 is the pointer stored at R4+12, and R0 is the signed halfword at offset 2
                    // of what it points to.
                    ctx.R1 = Loads.Word(ctx.R4 + 12);
                    ctx.R0 = 2;
                    ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B65B8);
                    ctx.R1 = 0x20F14A4u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B65BC);
                    ctx.R2 = 0x20F14A6u;
                    // The index is scaled by 16 because each table entry is 16 bytes, and
                    // halfwords are read at +0, +2, +4 and +6. For example, index 2 gives R3=32
                    // and reads 0x20F14C4, 0x20F14C6, 0x20F14C8 and 0x20F14CA. A negative index
                    // wraps, so -1 gives 0xFFFFFFF0 and addresses 16 bytes below each base.
                    ctx.R3 = ctx.R0 << 4;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B65C0);
                    ctx.R0 = 0x20F14AAu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B65C4);
                    ctx.R5 = 0x20F14A8u;
                    ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R3);
                    ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
                    ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R3);
                    // Stores (entry +6) × 16 at [SP] and 0 at [SP+4]. No extra stack was reserved,
                    // so these overwrite the saved R1 and R2 slots, and the epilogue reloads R1
                    // and R2 from them.
                    ctx.R0 = ctx.R0 << 4;
                    Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R0 = 0;
                    Memory.Write32(ctx.R13 + 4, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B65C8);
                    ctx.R0 = 0x2121CF4u;
                    ctx.R3 = Loads.SignedHalfword(ctx.R5 + ctx.R3);
                    // R0 becomes the word at offset 76 from the fixed address 0x2121CF4.
                    ctx.R0 = Loads.Word(ctx.R0 + 76);
                    // Left shift by 4 with flags: C takes bit 28 of the old R3, the last bit
                    // shifted out. For example, 0x10000000 gives C=1 and a zero result.
                    var v9 = ctx.R3 << 4;
                    ctx.N = (int)v9 < 0;
                    ctx.Z = v9 == 0;
                    ctx.C = ((ctx.R3 & 0x10000000)) != 0;
                    ctx.R3 = v9;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205221C, true);
                    ctx.R14 = 0x020B659F;
                    Recomp.PushActiveCall(0x020B659E);
                    Funcs.FUN_0205221C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B659E))
                        {
                            return;
                        }
                        goto L1298;
                    }
                    L1298:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6580, 1, true) + CPUTiming.FetchCycles(0x20B65A0, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B65CC);
                    // The same fixed address that FUN_020B6504 passes to FUN_02026178 goes here to
                    // FUN_020261C4.
                    ctx.R0 = 0x2195B58u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20261C4, true);
                    ctx.R14 = 0x020B65A5;
                    Recomp.PushActiveCall(0x020B65A4);
                    Funcs.FUN_020261C4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B65A4))
                        {
                            return;
                        }
                        goto L11A4;
                    }
                    L11A4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B65A0, 3, true);
                    var v10 = ctx.R4;
                    var v11 = 0u;
                    var v12 = v10 + v11;
                    ctx.N = (int)v12 < 0;
                    ctx.Z = v12 == 0;
                    ctx.C = v12 < v10;
                    ctx.V = (int)((v10 ^ v12) & (v11 ^ v12)) < 0;
                    // FUN_020CF3B4 gets the argument in R0, just as in FUN_020B654C.
                    ctx.R0 = v12;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CF3B4, true);
                    ctx.R14 = 0x020B65AB;
                    Recomp.PushActiveCall(0x020B65AA);
                    Funcs.FUN_020CF3B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B65AA))
                        {
                            return;
                        }
                        goto L11BC;
                    }
                    L11BC:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B65A0, 3, true);
                    var v13 = ctx.R4;
                    var v14 = 0u;
                    var v15 = v13 + v14;
                    ctx.N = (int)v15 < 0;
                    ctx.Z = v15 == 0;
                    ctx.C = v15 < v13;
                    ctx.V = (int)((v13 ^ v15) & (v14 ^ v15)) < 0;
                    // FUN_0205799C also receives the argument in R0.
                    ctx.R0 = v15;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
                    ctx.R14 = 0x020B65B1;
                    Recomp.PushActiveCall(0x020B65B0);
                    Funcs.FUN_0205799C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x020B65B0))
                        {
                            return;
                        }
                        goto L1100;
                    }
                    L1100:
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20B65A0, 2, true);
                    // Returns the original R0 argument, kept in R4, as the result.
                    var v16 = ctx.R4;
                    var v17 = 0u;
                    var v18 = v16 + v17;
                    ctx.N = (int)v18 < 0;
                    ctx.Z = v18 == 0;
                    ctx.C = v18 < v16;
                    ctx.V = (int)((v16 ^ v18) & (v17 ^ v18)) < 0;
                    ctx.R0 = v18;
                    /* ldmia sp!, {r1-r5,r15} */
                    var v19 = ctx.R13;
                    var v20 = v19;
                    // Restores R1 through R5 from the frame. R1 and R2 come back as the stack
                    // arguments written before FUN_0205221C, not the caller's values.
                    ctx.R1 = Memory.Read32(v20);
                    ctx.R2 = Memory.Read32(v20 + 4);
                    ctx.R3 = Memory.Read32(v20 + 8);
                    ctx.R4 = Memory.Read32(v20 + 12);
                    ctx.R5 = Memory.Read32(v20 + 16);
                    var v21 = Memory.Read32(v20 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v20, 6, false);
                    ctx.R13 = v19 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v21, (v21 & 1) != 0);
                    if ((v21 & ~1u) != at)
                    {
                        // 0x020B6574 is L1088, the target of the zero-field branch, so a pop to it
                        // continues there.
                        if ((v21 & ~1u) == 0x020B6574)
                        {
                            goto L1088;
                        }
                        // Only 0x020B655A through 0x020B65CF (0x020B655A + 117) are caught here;
                        // lower addresses wrap to large values and fall through to IndirectJump.
                        if ((v21 & ~1u) - 0x020B655A < 118)
                        {
                            throw Recomp.JumpError("FUN_020B6558", 0x020B65B2, v21);
                        }
                        var from = ctx.R14;
                        Recomp.IndirectJump(ctx, v21);
                        Recomp.TailJump(ctx, from, at);
                    }
                    // The Thumb bit is set from bit 0 of the popped address before the normal
                    // return.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((v21 & 1) << 5), 255);
                    return;
            }
        }
    }
}
