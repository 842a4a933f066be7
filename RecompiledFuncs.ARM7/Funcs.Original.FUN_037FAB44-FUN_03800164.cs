/*
 * Four ARM7 guest routines, each run against a RecompContext holding registers, condition flags
 * and CPSR, using emulated memory and the scheduler's cycle counter. Each one charges cycles per
 * block and lets the scheduler handle events, pushes registers onto the guest stack, and works on
 * halfwords, words or table bytes. It calls other Funcs routines through
 * PushActiveCall/PopActiveCall and stops early if an unwind is not claimed at its return address.
 * It returns by popping the saved link value and matching it against the entry return address. A
 * pending resume lets a routine re-enter at the label just after one of its calls.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Does nothing more when the halfword gate at R5+0x3c is zero, with R5 = [[pool word]]
            /// + 0x42C. Otherwise it may call FUN_037FA838 and then updates counters and mirror
            /// fields. It clears the gate, may call FUN_027EAA20, and always ends by calling
            /// FUN_037F8CA0.
            /// </summary>
            public static void FUN_037FAB44(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FAB44);
                // The caller's return address with bit 0 cleared; the epilogue compares the popped
                // target with it to spot an ordinary return.
                var _lr = ctx.R14 & ~1u;
                // On re-entry after an unwind, TakePendingResume picks which post-call label to
                // jump to, so the prologue is skipped. The saved registers are then expected to be
                // on the guest stack already.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FAB80))
                    {
                        goto L_037FAB80;
                    }
                    if (Recomp.TakePendingResume(0x037FABF0))
                    {
                        goto L_037FABF0;
                    }
                    if (Recomp.TakePendingResume(0x037FAC00))
                    {
                        goto L_037FAC00;
                    }
                }
                // Block cost is added before the event check, so HandleEvents runs once the
                // counter reaches NextEvent partway through a routine.
                Scheduler.Cycles += 22;
                Recomp.NoteBlock(ctx, 0x037FAB44);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FAB44);
                }
                {
                    // Stores R3, R4, R5 and R14 at ascending addresses below SP, then lowers SP by
                    // 16. The epilogue's pop reads them back in the same order.
                    var _oldSp = ctx.R13;
                    var _spPush = _oldSp - 16;
                    Memory.Write32(_spPush, ctx.R3);
                    Memory.Write32(_spPush + 4, ctx.R4);
                    Memory.Write32(_spPush + 8, ctx.R5);
                    Memory.Write32(_spPush + 12, ctx.R14);
                    // The four consecutive stores get back the cycles that
                    // CPUTiming.SequentialSaving reports for a sequential burst.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spPush, 4);
                    ctx.R13 = _oldSp - 16;
                }
                // R4 keeps the pool address for the later reloads of the base word. R0 becomes the
                // base, and R5 = base + 0x2C + 0x400, the block used below.
                ctx.R4 = Loads.Word(0x037FAC08);
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R0 = ctx.R0 + 0x2c;
                ctx.R5 = ctx.R0 + 0x400;
                ctx.R0 = Loads.Halfword(ctx.R5 + 0x3c);
                {
                    // Flag update for a compare with zero: only Z decides the branch that follows,
                    // but N, C and V are also set as a compare would set them.
                    var rn = ctx.R0;
                    var op2 = 0u;
                    var r = unchecked(rn - op2);
                    ctx.N = (((int)r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = rn >= op2;
                    ctx.V = (((int)((rn ^ op2) & (rn ^ r))) < 0);
                }
                // A zero gate skips every update and goes straight to the pop-and-return block.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto L_037FAC00;
                }
                Scheduler.Cycles += 20;
                // Compares halfword 0x10 of the record pointed to by R5+0x90 with halfword 2 of
                // the record pointed to by R5+0x44. FUN_037FA838 runs only when they differ.
                ctx.R1 = Loads.Word(ctx.R5 + 0x90);
                ctx.R0 = Loads.Word(ctx.R5 + 0x44);
                ctx.R1 = Loads.Halfword(ctx.R1 + 0x10);
                ctx.R0 = Loads.Halfword(ctx.R0 + 2);
                {
                    var rn = ctx.R1;
                    var op2 = ctx.R0;
                    var r = unchecked(rn - op2);
                    ctx.N = (((int)r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = rn >= op2;
                    ctx.V = (((int)((rn ^ op2) & (rn ^ r))) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 4;
                    // Link value with bit 0 clear, so the callee returns in ARM state.
                    // PushActiveCall records the same address as the place this routine resumes.
                    ctx.R14 = 0x037FAB80;
                    Recomp.PushActiveCall(0x037FAB80);
                    Funcs.FUN_037FA838(ctx);
                    Recomp.PopActiveCall();
                    // If the callee started an unwind and TryResumeAt does not claim this return
                    // address, the method returns at once, leaving the rest of the work undone.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FAB80))
                    {
                        return;
                    }
                }
            // Also the resume target for the call above, so everything from here on relies on R4
            // and R5 still holding the pool address and the block pointer.
            L_037FAB80:
                Scheduler.Cycles += 80;
                ctx.R0 = Loads.Word(ctx.R5 + 0x44);
                ctx.R1 = Loads.Word(ctx.R4);
                // Only the low byte of halfword 4 is used. Z from this AND picks between the two
                // adds that follow.
                ctx.R0 = Loads.Halfword(ctx.R0 + 4);
                {
                    var rn = ctx.R0;
                    var op2 = 0xffu;
                    var r = rn & op2;
                    ctx.Z = (r == 0);
                    ctx.R2 = r;
                }
                ctx.R0 = Loads.Word(ctx.R1 + 0x5a4);
                // Adds that byte to the word at base+0x5A4, or adds 1 when the byte is zero. For
                // example, 0x0312 adds 0x12, while 0x0300 adds 1.
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R0 + ctx.R2;
                }
                if (ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1;
                }
                Memory.Write32(ctx.R1 + 0x5a4, ctx.R0);
                // Increments the halfword counter at R5+0x40. The ushort store wraps 0xFFFF to 0.
                ctx.R1 = Loads.Halfword(ctx.R5 + 0x40);
                // R0 stays 0 through the next lines and is the value stored at R5+0x3C below,
                // which closes the gate.
                ctx.R0 = 0;
                ctx.R1 = ctx.R1 + 1;
                Memory.Write16(ctx.R5 + 0x40, (ushort)(ctx.R1));
                ctx.R3 = Loads.Word(ctx.R5 + 0x90);
                ctx.R1 = Loads.Word(ctx.R5 + 0x44);
                ctx.R2 = Loads.Halfword(ctx.R3 + 0x10);
                ctx.R1 = Loads.Halfword(ctx.R1 + 2);
                // Stores the XOR of the two halfwords compared earlier into halfword 0x12 of the
                // R5+0x90 record. It is 0 when they match, for example 0x1234 ^ 0x1230 = 0x0004.
                ctx.R1 = ctx.R2 ^ ctx.R1;
                Memory.Write16(ctx.R3 + 0x12, (ushort)(ctx.R1));
                // Copies halfword 0x10 of the R5+0x90 record into R5+0xA0.
                ctx.R1 = Loads.Word(ctx.R5 + 0x90);
                ctx.R1 = Loads.Halfword(ctx.R1 + 0x10);
                Memory.Write16(ctx.R5 + 0xa0, (ushort)(ctx.R1));
                // Clearing the gate means a later call exits early unless something else sets
                // R5+0x3C again.
                Memory.Write16(ctx.R5 + 0x3c, (ushort)(ctx.R0));
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R0 = ctx.R0 + 0x300;
                // The base is reloaded from the pool, and halfword base+0x3EA decides whether
                // FUN_027EAA20 is called.
                ctx.R0 = Loads.Halfword(ctx.R0 + 0xea);
                {
                    var rn = ctx.R0;
                    var op2 = 0u;
                    var r = unchecked(rn - op2);
                    ctx.N = (((int)r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = rn >= op2;
                    ctx.V = (((int)((rn ^ op2) & (rn ^ r))) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x037FABF0;
                    Recomp.PushActiveCall(0x037FABF0);
                    Funcs.FUN_027EAA20(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FABF0))
                    {
                        return;
                    }
                }
            L_037FABF0:
                Scheduler.Cycles += 12;
                // Arguments for FUN_037F8CA0: R0 = base + 0x188, R1 = the pointer stored at
                // R5+0x90. This call runs on every path that passes the gate.
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R1 = Loads.Word(ctx.R5 + 0x90);
                ctx.R0 = ctx.R0 + 0x188;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FAC00;
                Recomp.PushActiveCall(0x037FAC00);
                Funcs.FUN_037F8CA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FAC00))
                {
                    return;
                }
            // Shared epilogue, also reached directly when the gate is zero. It pops R3, R4, R5 and
            // the saved link value and raises SP by 16.
            L_037FAC00:
                while (true)
                {
                    Scheduler.Cycles += 6;
                    {
                        var _spPop = ctx.R13;
                        var _addr = _spPop;
                        ctx.R3 = Memory.Read32(_addr);
                        ctx.R4 = Memory.Read32(_addr + 4);
                        ctx.R5 = Memory.Read32(_addr + 8);
                        ctx.R14 = Memory.Read32(_addr + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4);
                        ctx.R13 = _spPop + 16;
                    }
                    {
                        // The popped link value decides where control goes. bit 0 of it feeds the
                        // jump cost and the Thumb bit set on exit.
                        var jumpTgt = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpTgt, (jumpTgt & 1) != 0);
                        // A match with the entry return address is the normal return. Other
                        // targets inside this routine are sent back to their labels, and a target
                        // equal to this epilogue's own address repeats the loop.
                        if ((jumpTgt & ~1u) == _lr)
                        {
                            goto L_037FAC08;
                        }
                        switch (jumpTgt & ~1u)
                        {
                            case 0x037FAB80: goto L_037FAB80;
                            case 0x037FABF0: goto L_037FABF0;
                        }
                        if ((jumpTgt & ~1u) == 0x037FAC00) continue;
                        // Unsigned subtraction turns the start-and-end check into one compare. For
                        // example, 0x037FABA0 - 0x037FAB46 = 0x5A < 0xC2 throws, while an address
                        // below 0x037FAB46 wraps to a large value and passes on.
                        if ((jumpTgt & ~1u) - 0x037FAB46 < 0xC2)
                        {
                            throw Recomp.JumpError("FUN_037FAB44", 0x037FAC04, jumpTgt);
                        }
                        {
                            // A target outside the routine goes to IndirectJump, and TailJump is
                            // then given the link value and the entry return address.
                            var _lrR14 = ctx.R14;
                            Recomp.IndirectJump(ctx, jumpTgt);
                            Recomp.TailJump(ctx, _lrR14, _lr);
                        }
                    }
                    break;
                }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return target, so the caller
            // continues in the matching instruction set.
            L_037FAC08:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }
            /// <summary>
            /// Reads a flag halfword and several fields of a block at [[pool word]] + 0x17C, then
            /// calls FUN_027F09CC with R0 = 2, 1 or 0 depending on which fields are non-zero. Along
            /// the way it writes the values 8 and 5 to a halfword at a pool address.
            /// </summary>
            public static void FUN_037FAC0C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FAC0C);
                var _lr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FAC48))
                    {
                        goto L_037FAC48;
                    }
                    if (Recomp.TakePendingResume(0x037FAC80))
                    {
                        goto L_037FAC80;
                    }
                    if (Recomp.TakePendingResume(0x037FACA0))
                    {
                        goto L_037FACA0;
                    }
                    if (Recomp.TakePendingResume(0x037FACB0))
                    {
                        goto L_037FACB0;
                    }
                    if (Recomp.TakePendingResume(0x037FACB4))
                    {
                        goto L_037FACB4;
                    }
                }
                Scheduler.Cycles += 24;
                Recomp.NoteBlock(ctx, 0x037FAC0C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FAC0C);
                }
                {
                    var _oldSp = ctx.R13;
                    var _spPush = _oldSp - 8;
                    Memory.Write32(_spPush, ctx.R4);
                    Memory.Write32(_spPush + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spPush, 2);
                    ctx.R13 = _oldSp - 8;
                }
                // R2 points at the flag halfword, and R1 becomes the base word. R4 = base + 0x17C
                // holds the fields at +0x20, +0x2C and +0x38 tested below.
                ctx.R0 = Loads.Word(0x037FACBC);
                ctx.R2 = Loads.Word(0x037FACC0);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R2);
                ctx.R4 = ctx.R1 + 0x17c;
                {
                    var rn = ctx.R0;
                    var op2 = 0u;
                    var r = unchecked(rn - op2);
                    ctx.Z = (r == 0);
                }
                // A non-zero flag goes straight to the mask test at L_037FAC48.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    // When the flag is zero and halfword R4+0x38 is non-zero, 8 is stored at
                    // R2+0x26 and FUN_027F09CC is called with R0 = 2. This bypasses the mask test
                    // and the other field checks.
                    ctx.R0 = Loads.Halfword(ctx.R4 + 0x38);
                    {
                        var rn = ctx.R0;
                        var op2 = 0u;
                        var r = unchecked(rn - op2);
                        ctx.N = (((int)r) < 0);
                        ctx.Z = (r == 0);
                        ctx.C = rn >= op2;
                        ctx.V = (((int)((rn ^ op2) & (rn ^ r))) < 0);
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 8;
                        ctx.R1 = 8;
                        ctx.R0 = 2;
                        Memory.Write16(ctx.R2 + 0x26, (ushort)(ctx.R1));
                        Scheduler.Cycles += 4;
                        goto L_037FACB0;
                    }
                }
            L_037FAC48:
                Scheduler.Cycles += 16;
                // R0 = base + 0x500, so the two halfwords are read from base+0x536 and base+0x532.
                // On this path R1 must still hold the base from the entry reads.
                ctx.R0 = ctx.R1 + 0x500;
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x36);
                ctx.R2 = Loads.Halfword(ctx.R0 + 0x32);
                // R2 & ~R1 is zero only when every bit set at +0x532 is also set at +0x536. For
                // example, 0x0006 against 0x0007 enters the block, while 0x0008 against 0x0007
                // skips it. Upper bits do not matter because R2 is a zero-extended halfword.
                ctx.R0 = ~ctx.R1;
                {
                    var rn = ctx.R2;
                    var op2 = ctx.R0;
                    var r = rn & op2;
                    ctx.Z = (r == 0);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 16;
                    // Stores 8 at the pool address, then calls FUN_027F09CC with R0 = 2 if
                    // halfword R4+0x38 is non-zero.
                    ctx.R0 = Loads.Word(0x037FACC4);
                    ctx.R1 = 8;
                    Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                    ctx.R0 = Loads.Halfword(ctx.R4 + 0x38);
                    {
                        var rn = ctx.R0;
                        var op2 = 0u;
                        var r = unchecked(rn - op2);
                        ctx.N = (((int)r) < 0);
                        ctx.Z = (r == 0);
                        ctx.C = rn >= op2;
                        ctx.V = (((int)((rn ^ op2) & (rn ^ r))) < 0);
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 4;
                        ctx.R0 = 2;
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x037FAC80;
                        Recomp.PushActiveCall(0x037FAC80);
                        Funcs.FUN_027F09CC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FAC80))
                        {
                            return;
                        }
                    }
                }
            L_037FAC80:
                Scheduler.Cycles += 16;
                // Stores 5 at the same pool address on every path that reaches here, after any 8
                // written just above.
                ctx.R0 = Loads.Word(0x037FACC4);
                ctx.R1 = 5;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                // A non-zero halfword at R4+0x2C leads to FUN_027F09CC with R0 = 1.
                ctx.R0 = Loads.Halfword(ctx.R4 + 0x2c);
                {
                    var rn = ctx.R0;
                    var op2 = 0u;
                    var r = unchecked(rn - op2);
                    ctx.N = (((int)r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = rn >= op2;
                    ctx.V = (((int)((rn ^ op2) & (rn ^ r))) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = 1;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x037FACA0;
                    Recomp.PushActiveCall(0x037FACA0);
                    Funcs.FUN_027F09CC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FACA0))
                    {
                        return;
                    }
                }
            L_037FACA0:
                Scheduler.Cycles += 8;
                ctx.R0 = Loads.Halfword(ctx.R4 + 0x20);
                {
                    var rn = ctx.R0;
                    var op2 = 0u;
                    var r = unchecked(rn - op2);
                    ctx.N = (((int)r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = rn >= op2;
                    ctx.V = (((int)((rn ^ op2) & (rn ^ r))) < 0);
                }
                // A zero halfword at R4+0x20 skips the last call and returns.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto L_037FACB4;
                }
                Scheduler.Cycles += 2;
                // R0 = 0 is the argument for the final FUN_027F09CC call. The early branch enters
                // L_037FACB0 with R0 = 2 instead.
                ctx.R0 = 0;
            // Shared call site for the R0 = 2 shortcut and the R0 = 0 case. It runs at most once
            // for each pass through the routine.
            L_037FACB0:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x037FACB4;
                Recomp.PushActiveCall(0x037FACB4);
                Funcs.FUN_027F09CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FACB4))
                {
                    return;
                }
            // Pops R4 and the saved link value and raises SP by 8, then sends the target through
            // the same matching as the first routine.
            L_037FACB4:
                while (true)
                {
                    Scheduler.Cycles += 6;
                    {
                        var _spPop = ctx.R13;
                        var _addr = _spPop;
                        ctx.R4 = Memory.Read32(_addr);
                        ctx.R14 = Memory.Read32(_addr + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                        ctx.R13 = _spPop + 8;
                    }
                    {
                        var jumpTgt = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpTgt, (jumpTgt & 1) != 0);
                        if ((jumpTgt & ~1u) == _lr)
                        {
                            goto L_037FACBC;
                        }
                        switch (jumpTgt & ~1u)
                        {
                            case 0x037FAC48: goto L_037FAC48;
                            case 0x037FAC80: goto L_037FAC80;
                            case 0x037FACA0: goto L_037FACA0;
                            case 0x037FACB0: goto L_037FACB0;
                        }
                        if ((jumpTgt & ~1u) == 0x037FACB4) continue;
                        // 0x037FAC0E + 0xAE = 0x037FACBC, the end of this routine, so any
                        // in-routine target that is not a listed label throws.
                        if ((jumpTgt & ~1u) - 0x037FAC0E < 0xAE)
                        {
                            throw Recomp.JumpError("FUN_037FAC0C", 0x037FACB8, jumpTgt);
                        }
                        {
                            var _lrR14 = ctx.R14;
                            Recomp.IndirectJump(ctx, jumpTgt);
                            Recomp.TailJump(ctx, _lrR14, _lr);
                        }
                    }
                    break;
                }
            L_037FACBC:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }
            /// <summary>
            /// Calls FUN_037FFFD0 with R0 unchanged, keeping the same value in R4. It then sets bit
            /// 1 of the byte at table + R4 * 0x24 and returns through the popped link value.
            /// </summary>
            public static void FUN_03800140(RecompContext ctx)
            {
                Recomp.NoteEntry(0x03800140);
                var _lr = ctx.R14 & ~1u;
                // A pending resume at 0x03800148 skips the prologue and the call and continues
                // with the table update. The pushed registers are then expected to be on the stack
                // already.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03800148))
                {
                    Scheduler.Cycles += 8;
                    Recomp.NoteBlock(ctx, 0x03800140);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x03800140);
                    }
                    {
                        var _oldSp = ctx.R13;
                        var _spPush = _oldSp - 8;
                        Memory.Write32(_spPush, ctx.R4);
                        Memory.Write32(_spPush + 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_spPush, 2);
                        ctx.R13 = _oldSp - 8;
                    }
                    {
                        // Adding zero with flags copies R0 into R4 and sets N and Z from it. R4 is
                        // the index used after the call.
                        var rn = ctx.R0;
                        var op2 = 0u;
                        var r = unchecked(rn + op2);
                        ctx.N = (((int)r) < 0);
                        ctx.Z = (r == 0);
                        ctx.C = r < rn;
                        ctx.V = (((int)((rn ^ r) & (op2 ^ r))) < 0);
                        ctx.R4 = r;
                    }
                    Scheduler.Cycles += 4;
                    // The odd link value asks the callee to return in Thumb state. PushActiveCall
                    // records the even address that this routine resumes at.
                    ctx.R14 = 0x03800149;
                    Recomp.PushActiveCall(0x03800148);
                    Funcs.FUN_037FFFD0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800148))
                    {
                        return;
                    }
                }
                Scheduler.Cycles += 30;
                ctx.R3 = Loads.Word(0x03800160);
                ctx.R0 = 0x24;
                {
                    var rn = ctx.R4;
                    var op2 = 0u;
                    var r = unchecked(rn + op2);
                    ctx.C = r < rn;
                    ctx.V = (((int)((rn ^ r) & (op2 ^ r))) < 0);
                    ctx.R2 = r;
                }
                // The multiply cost depends on the multiplier value passed to CPUTiming.Multiply.
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
                {
                    // Index times 0x24 gives the byte offset of the entry. For example, index 3
                    // gives 0x6C, and the byte is read from table + 0x6C.
                    var r = unchecked(ctx.R0 * ctx.R2);
                    ctx.R2 = r;
                }
                ctx.R1 = Memory.Read8(ctx.R3 + ctx.R2);
                ctx.R0 = 2;
                {
                    // OR with 2 sets bit 1 and leaves all other bits of the byte unchanged before
                    // it is written back.
                    var r = ctx.R0 | ctx.R1;
                    ctx.N = (((int)r) < 0);
                    ctx.Z = (r == 0);
                    ctx.R0 = r;
                }
                Memory.Write8(ctx.R3 + ctx.R2, (byte)(ctx.R0));
                {
                    // Two single-word pops: R4 gets its saved value back, and the pushed R14 is
                    // loaded into R3, which becomes the return target. SP rises by 8 in all.
                    var _spPop = ctx.R13;
                    var _addr = _spPop;
                    ctx.R4 = Memory.Read32(_addr);
                    ctx.R13 = _spPop + 4;
                }
                {
                    var _spPop = ctx.R13;
                    var _addr = _spPop;
                    ctx.R3 = Memory.Read32(_addr);
                    ctx.R13 = _spPop + 4;
                }
                uint jumpTgt;
                {
                    jumpTgt = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(jumpTgt, (jumpTgt & 1) != 0);
                    if ((jumpTgt & ~1u) == _lr)
                    {
                        goto L_0380016C;
                    }
                    // Targets inside 0x03800142..0x0380015D throw, because this routine has no
                    // internal labels to return to.
                    if ((jumpTgt & ~1u) - 0x03800142 < 0x1C)
                    {
                        throw Recomp.JumpError("FUN_03800140", 0x0380015C, jumpTgt);
                    }
                    {
                        var _lrR14 = ctx.R14;
                        Recomp.IndirectJump(ctx, jumpTgt);
                        Recomp.TailJump(ctx, _lrR14, _lr);
                    }
                }
            L_0380016C:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTgt & 1u) << 5), 0xff);
            }
            /// <summary>
            /// Tests bit 0 of the byte at table + R0 * 0x24. If the bit is set, it calls
            /// FUN_03800664 with that entry's address and then clears bit R0 in the word at offset
            /// 4 of a record found through a pool pointer. The record step is skipped when that
            /// pointer is zero.
            /// </summary>
            public static void FUN_03800164(RecompContext ctx)
            {
                Recomp.NoteEntry(0x03800164);
                var _lr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0380017E))
                    {
                        goto L_0380017E;
                    }
                    if (Recomp.TakePendingResume(0x03800192))
                    {
                        goto L_03800192;
                    }
                }
                Scheduler.Cycles += 24;
                Recomp.NoteBlock(ctx, 0x03800164);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x03800164);
                }
                {
                    var _oldSp = ctx.R13;
                    var _spPush = _oldSp - 8;
                    Memory.Write32(_spPush, ctx.R4);
                    Memory.Write32(_spPush + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spPush, 2);
                    ctx.R13 = _oldSp - 8;
                }
                // R4 keeps the index across the call and for building the bit mask afterwards.
                ctx.R4 = ctx.R0;
                ctx.R2 = Loads.Word(0x03800198);
                ctx.R0 = 0x24;
                {
                    var rn = ctx.R4;
                    var op2 = 0u;
                    var r = unchecked(rn + op2);
                    ctx.V = (((int)((rn ^ r) & (op2 ^ r))) < 0);
                    ctx.R1 = r;
                }
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                {
                    var r = unchecked(ctx.R0 * ctx.R1);
                    ctx.R1 = r;
                }
                ctx.R0 = Memory.Read8(ctx.R2 + ctx.R1);
                {
                    // Shifting left 31 and then right 31 leaves only bit 0 of the byte. For
                    // example, 0x03 gives 1, so the call runs, and 0x02 gives 0 with Z set, so the
                    // routine returns.
                    var rn = ctx.R0;
                    var op2 = 0x1fu;
                    var r = rn << ((int)(op2 & 0xffu));
                    {
                        var r2 = r >> 31;
                        ctx.N = (((int)r2) < 0);
                        ctx.Z = (r2 == 0);
                        ctx.C = (r & 0x40000000) != 0;
                        ctx.R0 = r2;
                    }
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto L_03800192;
                }
                Scheduler.Cycles += 6;
                {
                    // R0 = table + R1 is the address of the selected entry, passed to
                    // FUN_03800664.
                    var rn = ctx.R2;
                    var op2 = ctx.R1;
                    var r = unchecked(rn + op2);
                    ctx.N = (((int)r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = r < rn;
                    ctx.V = (((int)((rn ^ r) & (op2 ^ r))) < 0);
                    ctx.R0 = r;
                }
                Scheduler.Cycles += 4;
                // Odd link value for a Thumb-state return, while the resume point recorded is the
                // even 0x0380017E.
                ctx.R14 = 0x0380017F;
                Recomp.PushActiveCall(0x0380017E);
                Funcs.FUN_03800664(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380017E))
                {
                    return;
                }
            L_0380017E:
                Scheduler.Cycles += 12;
                // The word loaded through the pool is a record pointer. When it is zero, no bit is
                // cleared and the routine goes to its epilogue.
                ctx.R0 = Loads.Word(0x0380019C);
                ctx.R2 = Loads.Word(ctx.R0);
                {
                    var rn = ctx.R2;
                    var op2 = 0u;
                    var r = unchecked(rn - op2);
                    ctx.N = (((int)r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = rn >= op2;
                    ctx.V = (((int)((rn ^ op2) & (rn ^ r))) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 16;
                    // The mask is built with Shifter.LSL on the low 8 bits of the index, then
                    // inverted and ANDed into word +4. For example, index 5 gives 0x20, and ~0x20
                    // clears only bit 5.
                    ctx.R0 = 1;
                    {
                        var val = ctx.R0;
                        var sh = ctx.R4 & 0xff;
                        var r = Shifter.LSL(val, sh);
                        ctx.C = Shifter.LSLCarry(val, sh, ctx.C);
                        ctx.R0 = r;
                    }
                    ctx.R1 = Loads.Word(ctx.R2 + 4);
                    ctx.R0 = ~ctx.R0;
                    {
                        var rn = ctx.R0;
                        var op2 = ctx.R1;
                        var r = rn & op2;
                        ctx.N = (((int)r) < 0);
                        ctx.Z = (r == 0);
                        ctx.R0 = r;
                    }
                    Memory.Write32(ctx.R2 + 4, ctx.R0);
                }
            L_03800192:
                uint jumpTgt;
                // Pops R4 and then the saved link value into R3, raising SP by 8. R3 is then
                // matched against the entry return address and this routine's own range.
                while (true)
                {
                    Scheduler.Cycles += 10;
                    {
                        var _spPop = ctx.R13;
                        var _addr = _spPop;
                        ctx.R4 = Memory.Read32(_addr);
                        ctx.R13 = _spPop + 4;
                    }
                    {
                        var _spPop = ctx.R13;
                        var _addr = _spPop;
                        ctx.R3 = Memory.Read32(_addr);
                        ctx.R13 = _spPop + 4;
                    }
                    {
                        jumpTgt = ctx.R3;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpTgt, (jumpTgt & 1) != 0);
                        if ((jumpTgt & ~1u) == _lr)
                        {
                            goto L_038001AA;
                        }
                        if ((jumpTgt & ~1u) == 0x03800192) continue;
                        // 0x03800166 + 0x32 = 0x03800198, so any target inside the routine other
                        // than this epilogue throws instead of being jumped to.
                        if ((jumpTgt & ~1u) - 0x03800166 < 0x32)
                        {
                            throw Recomp.JumpError("FUN_03800164", 0x03800196, jumpTgt);
                        }
                        {
                            var _lrR14 = ctx.R14;
                            Recomp.IndirectJump(ctx, jumpTgt);
                            Recomp.TailJump(ctx, _lrR14, _lr);
                        }
                    }
                    break;
                }
            // The Thumb bit comes from jumpTgt, the value popped into R3, because R14 still holds
            // the link value set for the inner call.
            L_038001AA:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTgt & 1u) << 5), 0xff);
            }
        }
    }
}
