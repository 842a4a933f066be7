/*
 * Emulates four guest ARM7 routines against a shared RecompContext, the global Cycles counter and
 * guest memory. Each routine follows the same pattern. It records entry, charges cycles per block
 * and runs scheduler events when Cycles reaches NextEvent. It pushes R3–R5 and R14 onto the guest
 * stack, calls helper routines, then pops the frame and returns through the popped address. A
 * pending resume lets a routine jump straight to the label after one of its calls, skipping the
 * prologue. The epilogue compares the popped address with the caller's R14: if they match it
 * returns normally, otherwise it jumps internally, raises an error or jumps indirectly.
 */
using System;
using LibRecomp;
using NTRModern.ARM7;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // <summary>
            //  Adapted from: 0x03804564
            // </summary>
            public static void FUN_03804564(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(58738020);
                // Bit 0 of R14 is the Thumb-state marker; it is cleared here so that later
                // compares against popped or loaded targets ignore the state bit.
                uint returnAddr = ctx.R14 & ~(uint)1;
                // A pending resume at 58738024 skips the block prologue and jumps straight to the
                // literal load at L0.
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(58738024)) goto L0;
                Cycles += 2;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58738020);
                // Events are handled only at block boundaries, so Cycles may briefly exceed
                // NextEvent by the cost of one block.
                if (Cycles >= NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58738020);
                }
                Cycles += 4;
            L0: Cycles += 4;
                // The branch target is a word read from a fixed literal location, not a register,
                // so its value depends on whatever guest memory holds there at call time.
                uint t0 = LibRecomp.ARM7.Loads.Word(58738028);
                Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(t0, false);
                // A target equal to the caller's return address is treated as an ordinary return,
                // and no further dispatch is needed.
                if ((t0 & ~(uint)1) != returnAddr)
                {
                    // A target of 58738024 loops back to the reload at L0. Any other target inside
                    // this routine's own bytes (58738022 up to 58738027) cannot be mapped to a
                    // label and raises JumpError. Everything else becomes an indirect jump
                    // followed by a tail return to the caller.
                    if ((t0 & ~(uint)1) == 58738024)
                    {
                        goto L0;
                    }
                    else if ((t0 & ~(uint)1) - 58738022 < 6)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_03804564", 58738024, t0);
                    }
                    uint t1 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, t0);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, t1, returnAddr);
                }
                // Sets CPSR bit 5 (the T flag) from bit 0 of R14, so the caller resumes in the
                // instruction set its link value marks.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }

            // <summary>
            //  Adapted from: 0x03804570
            // </summary>
            public static void FUN_03804570(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(58738032);
                uint returnAddr = ctx.R14 & ~(uint)1;
                // The two resume points are the loop head L0 and the return point of the
                // FUN_037FEC48 call.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738038)) goto L0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738048)) goto L1;
                }
                Cycles += 6;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58738032);
                if (Cycles >= NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58738032);
                }
                // The four words go to R13-16 upward in register order: R3 at the lowest address,
                // R14 at the top. The epilogue pops them in the same layout.
                uint t0 = ctx.R13;
                uint t1 = t0 - 16;
                Memory.Write32(t1, ctx.R3);
                Memory.Write32(t1 + 4, ctx.R4);
                Memory.Write32(t1 + 8, ctx.R5);
                Memory.Write32(t1 + 12, ctx.R14);
                // SequentialSaving refunds cycles for a multi-word transfer, so the store costs
                // less than four separate writes.
                Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(t1, 4);
                ctx.R13 = t0 - 16;
                // These constants stay fixed across loop iterations: each call passes R0=11, R1=1,
                // R2=1.
                ctx.R5 = 11;
                ctx.R4 = 1;
            L0: Cycles += 10;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58738038);
                if (Cycles >= NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58738038);
                }
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                uint t2 = ctx.R4;
                uint t3 = t2 + 0;
                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                // Adding zero never carries, so C always ends up false. V likewise stays false;
                // the flags mirror a flag-setting register move.
                ctx.C = t3 < t2;
                ctx.V = (int)((t2 ^ t3) & (0 ^ t3)) < 0;
                ctx.R2 = t3;
                Cycles += 4;
                // The link value is the address of L1 (58738048) with bit 0 set. PushActiveCall
                // records the same address, so an unwind can resume at L1.
                ctx.R14 = 0x03804581;
                LibRecomp.ARM7.Recomp.PushActiveCall(58738048);
                Funcs.FUN_037FEC48(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // While unwinding, execution continues only if the runtime can resume at this
                // call's return point. Otherwise the routine returns immediately and leaves the
                // stack frame in place.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58738048))
                {
                    return;
                }
            L1: Cycles += 4;
                uint t4 = ctx.R0;
                uint t5 = t4 - 0;
                ctx.N = (int)t5 < 0;
                ctx.Z = t5 == 0;
                ctx.C = t4 >= 0;
                ctx.V = (int)((t4 ^ 0) & (t4 ^ t5)) < 0;
                // N differing from V after comparing R0 with zero means R0 is signed negative. For
                // example, R0 = 0xFFFFFFFF sets N and clears V, so the call repeats. Any R0 of
                // zero or more exits the loop.
                if (ctx.N != ctx.V)
                {
                    Cycles += 4;
                    goto L0;
                }
                Cycles += 10;
                // The pop is split in two: first R3–R5 from the three lower slots, then the saved
                // R14 slot into R3, which serves as the return target.
                uint t6 = ctx.R13;
                uint t7 = t6;
                ctx.R3 = Memory.Read32(t7);
                ctx.R4 = Memory.Read32(t7 + 4);
                ctx.R5 = Memory.Read32(t7 + 8);
                Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(t7, 3);
                ctx.R13 = t6 + 12;
                uint t8 = ctx.R13;
                uint t9 = t8;
                ctx.R3 = Memory.Read32(t9);
                ctx.R13 = t8 + 4;
                uint tt = ctx.R3;
                Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tt, (tt & 1) != 0);
                // Targets are checked against the caller's return address first, then against L0.
                // Anything else inside 58738034–58738057 raises JumpError because of the unsigned
                // subtraction; lower addresses wrap to large values and fail the test.
                if ((tt & ~(uint)1) != returnAddr)
                {
                    if ((tt & ~(uint)1) == 58738038)
                    {
                        goto L0;
                    }
                    else if ((tt & ~(uint)1) - 58738034 < 24)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_03804570", 58738056, tt);
                    }
                    uint ta = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, tt);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, ta, returnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tt & 1u) << 5), 0xff);
            }

            // <summary>
            //  Adapted from: 0x0380458C
            // </summary>
            public static void FUN_0380458C(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(58738060);
                uint returnAddr = ctx.R14 & ~(uint)1;
                // Each resume address matches either a label after a call or a block start. Checks
                // are taken in order, and only the first matching one is consumed.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738084)) goto L0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738120)) goto L1;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738136)) goto L2;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738138)) goto L3;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738142)) goto L4;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738144)) goto L5;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738148)) goto L6;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738170)) goto L7;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738186)) goto L8;
                }
                Cycles += 6;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58738060);
                if (Cycles >= NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58738060);
                }
                uint t0 = ctx.R13;
                uint t1 = t0 - 16;
                Memory.Write32(t1, ctx.R3);
                Memory.Write32(t1 + 4, ctx.R4);
                Memory.Write32(t1 + 8, ctx.R5);
                Memory.Write32(t1 + 12, ctx.R14);
                Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(t1, 4);
                ctx.R13 = t0 - 16;
                // Proceeds only when R0 equals 11 and R2 is nonzero. Either test failing goes
                // straight to the epilogue at L8 without touching memory.
                uint t2 = ctx.R0;
                uint t3 = t2 - 11;
                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                ctx.C = t2 >= 11;
                ctx.V = (int)((t2 ^ 11) & (t2 ^ t3)) < 0;
                if (ctx.Z == false)
                {
                    Cycles += 4;
                    goto L8;
                }
                Cycles += 4;
                uint t4 = ctx.R2;
                uint t5 = t4 - 0;
                ctx.N = (int)t5 < 0;
                ctx.Z = t5 == 0;
                ctx.C = t4 >= 0;
                ctx.V = (int)((t4 ^ 0) & (t4 ^ t5)) < 0;
                if (ctx.Z != false)
                {
                    Cycles += 4;
                    goto L8;
                }
                Cycles += 16;
                // R4 stays the base address of a shared structure for the rest of the routine. R5
                // starts at 0 and serves as the flag L6 tests.
                ctx.R4 = 58750080;
                ctx.R5 = 0;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z != false)
                {
                    Cycles += 4;
                    goto L0;
                }
                Cycles += 8;
                ctx.R0 = 1256;
                // The R1 argument is stored at base+1256 only when the word at base is nonzero.
                // Either way, L0 then reloads that slot.
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            L0: Cycles += 14;
                ctx.R0 = 1256;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + ctx.R0);
                uint t6 = ctx.R0;
                uint t7 = t6 - 15;
                ctx.N = (int)t7 < 0;
                ctx.Z = t7 == 0;
                ctx.C = t6 >= 15;
                ctx.V = (int)((t6 ^ 15) & (t6 ^ t7)) < 0;
                // C set with Z clear is the unsigned "higher" case. Any index above 15, including
                // values that are negative when read as signed, goes to L5 instead of the table.
                if (ctx.C != false && ctx.Z == false)
                {
                    Cycles += 4;
                    goto L5;
                }
                Cycles += 14;
                uint t8 = ctx.R0;
                uint t9 = t8 + 0;
                ctx.V = (int)((t8 ^ t9) & (0 ^ t9)) < 0;
                ctx.R0 = t9;
                // For an index 0–15, one byte is read from 58738104 + index. The sign-extension
                // through bits 16–31 leaves a byte value unchanged, since it never exceeds 255.
                ctx.R0 = ctx.R0 + 58738098;
                ctx.R0 = Memory.Read8(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                uint ta = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)ta < 0;
                ctx.Z = ta == 0;
                ctx.C = (ctx.R0 & 32768) != 0;
                ctx.R0 = ta;
                // The byte is an offset added to 58738106. Only three results are accepted: offset
                // 14 gives 58738120 (L1), 36 gives 58738142 (L4) and 38 gives 58738144 (L5). Any
                // other offset raises SwitchError.
                uint tb = 58738106 + ctx.R0;
                Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tb, true);
                switch (tb & ~(uint)1)
                {
                    case 58738120:
                        goto L1;
                    case 58738142:
                        goto L4;
                    case 58738144:
                        goto L5;
                    default:
                        throw LibRecomp.ARM7.Recomp.SwitchError("FUN_0380458C", 58738102, tb);
                }
            L1: Cycles += 12;
                ctx.R0 = 2;
                // R0 becomes 2<<30 = 0x80000000. If the word at base equals it, the word is
                // cleared and L6 runs with R5 still 0, so the routine exits without the two helper
                // calls.
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                ctx.R0 = ctx.R0 << 30;
                uint tc = ctx.R2 - ctx.R0;
                ctx.Z = tc == 0;
                if (ctx.Z == false)
                {
                    Cycles += 4;
                    goto L2;
                }
                Cycles += 6;
                ctx.R0 = 0;
                Memory.Write32(ctx.R4, ctx.R0);
                Cycles += 4;
                goto L6;
            L2: Cycles += 2;
                // When the base word is not 0x80000000, it is replaced by the R1 argument. Flow
                // then reaches L3, which sets R5 to 1 so the helper calls run.
                Memory.Write32(ctx.R4, ctx.R1);
            L3: Cycles += 4;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58738138);
                if (Cycles >= NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58738138);
                }
                ctx.R5 = 1;
                Cycles += 4;
                goto L6;
            // L4 only charges cycles and joins L3, so this case sets R5 to 1 without writing the
            // base word.
            L4: Cycles += 2;
                Cycles += 4;
                goto L3;
            L5: Cycles += 4;
                Cycles += 4;
                // L5 is reached for out-of-range indices and for table offset 38. It calls
                // FUN_037F8400 and then falls into the R5 test at L6.
                ctx.R14 = 0x038045E5;
                LibRecomp.ARM7.Recomp.PushActiveCall(58738148);
                Funcs.FUN_037F8400(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58738148))
                {
                    return;
                }
            L6: Cycles += 4;
                uint td = ctx.R5;
                uint te = td - 0;
                ctx.N = (int)te < 0;
                ctx.Z = te == 0;
                ctx.C = td >= 0;
                ctx.V = (int)((td ^ 0) & (td ^ te)) < 0;
                if (ctx.Z != false)
                {
                    Cycles += 4;
                    goto L8;
                }
                Cycles += 32;
                // The value written into the lowest stack slot is 58738032 with bit 0 set,
                // matching FUN_03804570's entry address. That slot held the saved R3, which the
                // epilogue overwrites with the popped return address anyway, so the overwrite
                // loses nothing.
                ctx.R0 = 58738033;
                ctx.R5 = 1220;
                Memory.Write32(ctx.R13, ctx.R0);
                // Arguments to FUN_03803C10: R0 = base+1220, R1 = word at base+8, R2 = 0, R3 = the
                // literal 58737721, plus the stack word written above.
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 8);
                ctx.R3 = 58737721;
                uint tf = ctx.R4;
                uint tg = ctx.R5;
                uint th = tf + tg;
                ctx.C = th < tf;
                ctx.V = (int)((tf ^ th) & (tg ^ th)) < 0;
                ctx.R0 = th;
                uint ti = 0;
                ctx.N = (int)ti < 0;
                ctx.Z = ti == 0;
                ctx.R2 = ti;
                Cycles += 4;
                ctx.R14 = 0x038045FB;
                LibRecomp.ARM7.Recomp.PushActiveCall(58738170);
                Funcs.FUN_03803C10(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58738170))
                {
                    return;
                }
            L7: Cycles += 16;
                // R5 still holds 1220 from before the previous call. The next call therefore gets
                // R0 = base+1240, R1 = base+1220, R2 = 0 and R3 = 1.
                ctx.R0 = ctx.R5;
                ctx.R0 = (uint)(ctx.R0 + 20);
                ctx.R0 = ctx.R4 + ctx.R0;
                uint tj = ctx.R4;
                uint tk = ctx.R5;
                uint tl = tj + tk;
                ctx.C = tl < tj;
                ctx.V = (int)((tj ^ tl) & (tk ^ tl)) < 0;
                ctx.R1 = tl;
                ctx.R2 = 0;
                uint tm = 1;
                ctx.N = (int)tm < 0;
                ctx.Z = tm == 0;
                ctx.R3 = tm;
                Cycles += 4;
                ctx.R14 = 0x0380460B;
                LibRecomp.ARM7.Recomp.PushActiveCall(58738186);
                Funcs.FUN_03803C28(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58738186))
                {
                    return;
                }
            L8: Cycles += 10;
                uint tn = ctx.R13;
                uint to = tn;
                ctx.R3 = Memory.Read32(to);
                ctx.R4 = Memory.Read32(to + 4);
                ctx.R5 = Memory.Read32(to + 8);
                Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(to, 3);
                ctx.R13 = tn + 12;
                uint tp = ctx.R13;
                uint tq = tp;
                ctx.R3 = Memory.Read32(tq);
                ctx.R13 = tp + 4;
                uint tt = ctx.R3;
                Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tt, (tt & 1) != 0);
                // Besides the normal return, the popped target may name any resumable label in
                // this routine. A target inside 58738062–58738211 that matches no label raises
                // JumpError.
                if ((tt & ~(uint)1) != (returnAddr & ~(uint)1))
                {
                    if ((tt & ~(uint)1) == (58738084 & ~(uint)1))
                    {
                        goto L0;
                    }
                    else if ((tt & ~(uint)1) == (58738120 & ~(uint)1))
                    {
                        goto L1;
                    }
                    else if ((tt & ~(uint)1) == (58738136 & ~(uint)1))
                    {
                        goto L2;
                    }
                    else if ((tt & ~(uint)1) == (58738138 & ~(uint)1))
                    {
                        goto L3;
                    }
                    else if ((tt & ~(uint)1) == (58738142 & ~(uint)1))
                    {
                        goto L4;
                    }
                    else if ((tt & ~(uint)1) == (58738144 & ~(uint)1))
                    {
                        goto L5;
                    }
                    else if ((tt & ~(uint)1) == (58738148 & ~(uint)1))
                    {
                        goto L6;
                    }
                    else if ((tt & ~(uint)1) == (58738186 & ~(uint)1))
                    {
                        goto L8;
                    }
                    else if ((tt & ~(uint)1) - 58738062 < 150)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_0380458C", 58738190, tt);
                    }
                    // Other targets run through IndirectJump, and TailJump then completes the
                    // return to the caller.
                    uint tr = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, tt);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, tr, returnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tt & 1u) << 5), 0xff);
            }

            // <summary>
            //  Adapted from: 0x03804624
            // </summary>
            public static void FUN_03804624(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(58738212);
                uint returnAddr = ctx.R14 & ~(uint)1;
                // Resume points are the return sites of the three calls and the epilogue block at
                // L3.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738230)) goto L0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738240)) goto L1;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738248)) goto L2;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(58738260)) goto L3;
                }
                Cycles += 14;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58738212);
                if (Cycles >= NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58738212);
                }
                uint t0 = ctx.R13;
                uint t1 = t0 - 16;
                Memory.Write32(t1, ctx.R3);
                Memory.Write32(t1 + 4, ctx.R4);
                Memory.Write32(t1 + 8, ctx.R5);
                Memory.Write32(t1 + 12, ctx.R14);
                Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(t1, 4);
                ctx.R13 = t0 - 16;
                // R4 receives a pointer loaded from a literal word. The word at pointer+8 then
                // acts as a once-only guard.
                ctx.R4 = LibRecomp.ARM7.Loads.Word(58738268);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 8);
                uint t2 = ctx.R0;
                uint t3 = t2 - 0;
                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                ctx.C = t2 >= 0;
                ctx.V = (int)((t2 ^ 0) & (t2 ^ t3)) < 0;
                // A nonzero guard means the setup already ran, so the routine returns immediately
                // through L3.
                if (ctx.Z == false)
                {
                    Cycles += 4;
                    goto L3;
                }
                Cycles += 8;
                uint t4 = 1;
                ctx.N = (int)t4 < 0;
                ctx.Z = t4 == 0;
                ctx.R0 = t4;
                // The guard is set to 1 before FUN_037FEB1C runs, so any later call of this
                // routine returns early.
                Memory.Write32(ctx.R4 + 8, ctx.R0);
                Cycles += 4;
                ctx.R14 = 0x03804637;
                LibRecomp.ARM7.Recomp.PushActiveCall(58738230);
                Funcs.FUN_037FEB1C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58738230))
                {
                    return;
                }
            L0: Cycles += 10;
                ctx.R0 = 0;
                // Zeroes the words at pointer+12 and pointer+16. R4 is then reused as the constant
                // 0, so the pointer is no longer available after this block.
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                ctx.R5 = 14;
                ctx.R4 = ctx.R0;
            L1: Cycles += 8;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58738240);
                if (Cycles >= NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58738240);
                }
                // FUN_037FEC20 is called with R0=14 and R1=0 repeatedly until it returns nonzero
                // in R0. If it never does, the loop never ends, though events still run at each
                // iteration's NoteBlock check.
                ctx.R0 = ctx.R5;
                uint t5 = ctx.R4;
                uint t6 = t5 + 0;
                ctx.N = (int)t6 < 0;
                ctx.Z = t6 == 0;
                ctx.C = t6 < t5;
                ctx.V = (int)((t5 ^ t6) & (0 ^ t6)) < 0;
                ctx.R1 = t6;
                Cycles += 4;
                ctx.R14 = 0x03804649;
                LibRecomp.ARM7.Recomp.PushActiveCall(58738248);
                Funcs.FUN_037FEC20(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58738248))
                {
                    return;
                }
            L2: Cycles += 4;
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z != false)
                {
                    Cycles += 4;
                    goto L1;
                }
                Cycles += 10;
                // After the poll succeeds, FUN_037FEBD0 is called with R0=14 and R1 set to a
                // second literal word.
                ctx.R1 = LibRecomp.ARM7.Loads.Word(58738272);
                uint t7 = ctx.R5;
                uint t8 = t7 + 0;
                ctx.N = (int)t8 < 0;
                ctx.Z = t8 == 0;
                ctx.C = t8 < t7;
                ctx.V = (int)((t7 ^ t8) & (0 ^ t8)) < 0;
                ctx.R0 = t8;
                Cycles += 4;
                ctx.R14 = 0x03804655;
                LibRecomp.ARM7.Recomp.PushActiveCall(58738260);
                Funcs.FUN_037FEBD0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58738260))
                {
                    return;
                }
            L3: Cycles += 10;
                uint t9 = ctx.R13;
                uint ta = t9;
                ctx.R3 = Memory.Read32(ta);
                ctx.R4 = Memory.Read32(ta + 4);
                ctx.R5 = Memory.Read32(ta + 8);
                Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ta, 3);
                ctx.R13 = t9 + 12;
                uint tb = ctx.R13;
                uint tc = tb;
                ctx.R3 = Memory.Read32(tc);
                ctx.R13 = tb + 4;
                uint tt = ctx.R3;
                Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tt, (tt & 1) != 0);
                // Only L1 and L3 are accepted as internal targets. Any other address in
                // 58738214–58738265 raises JumpError; everything outside that range becomes an
                // indirect jump and tail return.
                if ((tt & ~(uint)1) != returnAddr)
                {
                    if ((tt & ~(uint)1) == 58738240)
                    {
                        goto L1;
                    }
                    else if ((tt & ~(uint)1) == 58738260)
                    {
                        goto L3;
                    }
                    else if ((tt & ~(uint)1) - 58738214 < 52)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_03804624", 58738264, tt);
                    }
                    uint td = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, tt);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, td, returnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tt & 1u) << 5), 0xff);
            }
        }
    }
}
