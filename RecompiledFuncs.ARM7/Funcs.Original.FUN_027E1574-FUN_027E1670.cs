/*
 * Four ARM7 routines run in C# against the shared register context ctx and the global Cycles
 * counter. Each adds a fixed cycle cost per block and lets Recomp.HandleEvents run once Cycles
 * reaches NextEvent. FUN_027E1574 averages 32 table bytes and then jumps through a loaded pointer.
 * FUN_027E15B0 sorts R0 into buckets 0 to 3, picking one of two threshold sets from a byte read
 * from memory. FUN_027E1618 and FUN_027E1670 share one shape: save R3 to R5 and R14, call a fixed
 * series of helpers with arguments loaded from a base pointer, then restore and return. Each
 * routine checks for a pending resume at entry and compares every exit jump with the return
 * address taken from R14 at entry.
 */
using static LibRecomp.ARM7.Loads;

using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

using System;

using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM7.Recomp;
using CPUTiming = LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            // FUN_027e1574 @ 0x027e1574
            public static void FUN_027E1574(RecompContext ctx) {
                Recomp.NoteEntry(0x027E1574);
                // The return address is taken once, with the Thumb bit cleared. The exit jump
                // through R12 is compared with it to tell a plain return from any other target.
                uint _ReturnAddress_ = ctx.R14 & ~1U;
                
                // If a pending resume for the loop head 0x027E1580 is taken, the setup block is
                // skipped, so R1, R2 and R3 must already hold the base, the index and the running
                // sum. The || short-circuits, so TakePendingResume is only called when something
                // is pending.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E1580)) {
                    Cycles += 14;

                    Recomp.NoteBlock(ctx, 0x027E1574);
                    // Pending scheduler events are handled at block boundaries, before the block's
                    // register work, once the running cycle count reaches the next event time.
                    if(Cycles >= NextEvent)
	                Recomp.HandleEvents(ctx, 0x027E1574);

                    // R1 is the table base, R2 the byte index and R3 the running sum. R2 and R3
                    // both start at zero.
                    ctx.R1 = Word(0x027E15A8);
                    ctx.R3 = 0;
                    ctx.R2 = ctx.R3;
                }

                do {
                    Cycles += 30;
                    Recomp.NoteBlock(ctx, 0x027E1580);
                    if(Cycles >= NextEvent)
	                Recomp.HandleEvents(ctx, 0x027E1580);
                    
                    // Each pass reads the byte at base + index + 0x1554, added as +0x1000 then
                    // +0x554, and adds it to R3. Over the whole loop this covers offsets 0x1554
                    // through 0x1573.
                    ctx.R0 = ctx.R1 + ctx.R2;
                    ctx.R0 = ctx.R0 + 0x1000;
                    ctx.R0 = Read8(ctx.R0 + 0x554);
                    ctx.R2 = ctx.R2 + 1;
                    // These flags copy an ARM compare of R2 with 32. V is the sign bit of
                    // (a^b)&(a^(a-b)), which is set when the signed subtraction overflows.
                    ctx.C = ctx.R2 >= 0x20;
                    ctx.Z = ctx.R2 - 0x20 == 0;
                    ctx.N = (int)(ctx.R2 - 0x20) < 0;
                    ctx.V = (int)((ctx.R2 ^ 0x20) & (ctx.R2 ^ (ctx.R2 - 0x20))) < 0;
                    ctx.R3 = ctx.R3 + ctx.R0;
                    // N != V means R2 is signed-less-than 32, so the loop repeats. Because the
                    // read happens before the increment, indexes 0 through 31 are read and the
                    // loop ends when R2 reaches 32.
                    if(ctx.N != ctx.V) {
                        Cycles += 22;
                        continue;
                    }
                    Cycles += 14;
                    ctx.R12 = Word(0x027E15AC);
                    // Shifting right by 5 divides by 32 and gives the floor of the mean. For
                    // example, 32 bytes of 10 sum to 320 and give R0 = 10, and a sum of 8191 gives
                    // 255.
                    ctx.R0 = ctx.R3 >> 5;
                    // r12 -> r15
                    uint tmpR12 = ctx.R12;
                    // Bit 0 of the target selects Thumb state when the branch cost is charged.
                    Cycles += CPUTiming.JumpCycles(tmpR12, (tmpR12 & 1) != 0);
                    // A jump to the captured return address leaves the loop and returns. A jump to
                    // the loop head runs the loop again with the current registers. Any other
                    // target inside this routine's range is rejected with JumpError.
                    if ((tmpR12 & ~1U) != _ReturnAddress_) {
                        if ((tmpR12 & ~1U) == 0x027E1580) {
                            continue;
                        }
                        if ((tmpR12 & ~1U) >= 0x027E1576 && (tmpR12 & ~1U) < 0x027E15A8) {
                            throw Recomp.JumpError("FUN_027E1574", 0x027E15A4, tmpR12);
                        }
                        uint _origRetAddr = ctx.R14;
                        // Targets outside the routine go through IndirectJump, then TailJump gets
                        // R14 as it was before the jump, together with the entry return address.
                        Recomp.IndirectJump(ctx, tmpR12);
                        Recomp.TailJump(ctx, _origRetAddr, _ReturnAddress_);
                    }
                    break;
                } while(true);

                // BX
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 
                    0xFF);

            } // FUN_027e1574

            // FUN_027e15b0 @ 0x027e15b0
            public static void FUN_027E15B0(RecompContext ctx) {
                Recomp.NoteEntry(0x027E15B0);
                uint _ReturnAddress_ = ctx.R14 & ~1U;

                // Returns through R14; true when the target is the loop head in this function.
                bool ReturnTo(uint site) {
                    // ReturnTo handles every exit of FUN_027E15B0 through R14. It reports site to
                    // JumpError when R14 points into the body anywhere but the loop head.
                    // Otherwise it sets CPSR bit 5 from bit 0 of R14, as BX does, and returns
                    // false so the caller returns.
                    uint tmpR14 = ctx.R14;
                    Cycles += CPUTiming.JumpCycles(tmpR14, (tmpR14 & 1) != 0);
                    if ((tmpR14 & ~1U) != _ReturnAddress_) {
                        // Returning true makes the caller go to the second threshold chain at
                        // 0x027E15EC, which then sorts the R0 just produced.
                        if ((tmpR14 & ~1U) == 0x027E15EC) {
                            return true;
                        }
                        if ((tmpR14 & ~1U) >= 0x027E15B2 && (tmpR14 & ~1U) < 0x027E1618) {
                            throw Recomp.JumpError("FUN_027E15B0", site, tmpR14);
                        }
                        uint _origRetAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, tmpR14);
                        Recomp.TailJump(ctx, _origRetAddr, _ReturnAddress_);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 
                        0xFF);
                    return false;
                }
                
                // A resume at 0x027E15EC enters the second threshold chain directly and skips the
                // mode byte check, so R0 must already hold the value to sort.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E15EC)) {
                    Cycles += 46;

                    Recomp.NoteBlock(ctx, 0x027E15B0);
                    if(Cycles >= NextEvent)
	                Recomp.HandleEvents(ctx, 0x027E15B0);

                    // The mode byte takes two loads: a pointer from 0x027F8418 + 0x54C, then the
                    // byte at that pointer + 0x53.
                    ctx.R1 = 0x027F8418;
                    ctx.R1 = Word(ctx.R1 + 0x54C);
                    ctx.R1 = Read8(ctx.R1 + 0x53);
                    ctx.Z = ctx.R1 - 8 == 0;
                    // A mode byte of 8 uses thresholds 22, 28 and 34 below. Any other byte jumps
                    // to the chain that uses 8, 14 and 20.
                    if(!ctx.Z) {
                        Cycles += 22;
                        goto L_027E15EC;
                    }
                    Cycles += 12;
                    // Each compare here feeds the carry flag, so the tests are unsigned. An R0
                    // below 22 is replaced by 0 and the routine returns.
                    ctx.C = ctx.R0 >= 0x16;
                    ctx.Z = ctx.R0 - 0x16 == 0;
                    ctx.N = (int)(ctx.R0 - 0x16) < 0;
                    ctx.V = (int)((ctx.R0 ^ 0x16) & (ctx.R0 ^ (ctx.R0 - 0x16))) < 0;
                    // The select keeps R0 when C is set and writes the bucket value otherwise, as
                    // an ARM conditional move would.
                    ctx.R0 = ctx.C ? ctx.R0 : 0;
                    if(!ctx.C) {
                        if (ReturnTo(0x027E15CC)) {
                            goto L_027E15EC;
                        }
                        return;
                    }
                    Cycles += 12;
                    ctx.C = ctx.R0 >= 0x1c;
                    ctx.Z = ctx.R0 - 0x1C == 0;
                    ctx.N = (int)(ctx.R0 - 0x1c) < 0;
                    ctx.V = (int)((ctx.R0 ^ 0x1c) & (ctx.R0 ^ (ctx.R0 - 0x1c))) < 0;
                    // Values from 22 through 27 become 1. For example, R0 = 25 passes the first
                    // test, fails this one and returns 1.
                    ctx.R0 = ctx.C ? ctx.R0 : 1;
                    if(!ctx.C) {
                        if (ReturnTo(0x027E15D8)) {
                            goto L_027E15EC;
                        }
                        return;
                    }
                    Cycles += 16;
                    ctx.C = ctx.R0 >= 0x22;
                    ctx.Z = ctx.R0 - 0x22 == 0;
                    ctx.N = (int)(ctx.R0 - 0x22) < 0;
                    ctx.V = (int)((ctx.R0 ^ 0x22) & (ctx.R0 ^ (ctx.R0 - 0x22))) < 0;
                    // Values from 28 through 33 become 2, and 34 or more become 3. For example, R0
                    // = 30 gives 2 and R0 = 40 gives 3.
                    ctx.R0 = ctx.C ? 3U : 2U;
                    if (ReturnTo(0x027E15E8)) {
                        goto L_027E15EC;
                    }
                    return;
                }
             // This is the second threshold chain and also the loop head ReturnTo can send control
             // back to. Each pass sorts whatever R0 the previous pass left.
             L_027E15EC:
                do {
                    Cycles += 12;
                    ctx.C = ctx.R0 >= 8;
                    ctx.Z = ctx.R0 - 8 == 0;
                    ctx.N = (int)(ctx.R0 - 8) < 0;
                    ctx.V = (int)((ctx.R0 ^ 8) & (ctx.R0 ^ (ctx.R0 - 8))) < 0;
                    // An unsigned R0 below 8 becomes 0. For example, R0 = 5 returns 0.
                    ctx.R0 = ctx.C ? ctx.R0 : 0;
                    if(!ctx.C) {
                        if (ReturnTo(0x027E15F4)) {
                            continue;
                        }
                        return;
                    }
                    Cycles += 12;
                    ctx.C = ctx.R0 >= 0x0e;
                    ctx.Z = ctx.R0 - 0x0e == 0;
                    ctx.N = (int)(ctx.R0 - 0x0e) < 0;
                    ctx.V = (int)((ctx.R0 ^ 0x0e) & (ctx.R0 ^ (ctx.R0 - 0x0e))) < 0;
                    // R0 from 8 through 13 becomes 1. For example, R0 = 10 returns 1.
                    ctx.R0 = ctx.C ? ctx.R0 : 1;
                    if(!ctx.C) {
                        if (ReturnTo(0x027E1600)) {
                            continue;
                        }
                        return;
                    }
                    Cycles += 16;
                    ctx.C = ctx.R0 >= 0x14;
                    ctx.Z = ctx.R0 - 0x14 == 0;
                    ctx.N = (int)(ctx.R0 - 0x14) < 0;
                    ctx.V = (int)((ctx.R0 ^ 0x14) & (ctx.R0 ^ (ctx.R0 - 0x14))) < 0;
                    // R0 from 14 through 19 becomes 2, and 20 or more becomes 3.
                    ctx.R0 = ctx.C ? 3U : 2U;
                    if (ReturnTo(0x027E1610)) {
                        continue;
                    }
                    return;
                } while(true);
            } // FUN_027e15b0

            // FUN_027e1618 @ 0x027e1618
            public static void FUN_027E1618(RecompContext ctx) {
                Recomp.NoteEntry(0x027E1618);
                uint _ReturnAddress_ = ctx.R14 & ~1U;
                
                // Each label after a call is a resume point. A matching pending resume jumps there
                // and skips the prologue and earlier calls, so the stack frame, R4 and R5 must
                // already be as they were when that call was made.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027E1620)) goto L_027E1620;
                    if (Recomp.TakePendingResume(0x027E1628)) goto L_027E1628;
                    if (Recomp.TakePendingResume(0x027E1638)) goto L_027E1638;
                    if (Recomp.TakePendingResume(0x027E163C)) goto L_027E163C;
                    if (Recomp.TakePendingResume(0x027E1644)) goto L_027E1644;
                    if (Recomp.TakePendingResume(0x027E1650)) goto L_027E1650;
                    if (Recomp.TakePendingResume(0x027E1654)) goto L_027E1654;
                    if (Recomp.TakePendingResume(0x027E165C)) goto L_027E165C;
                }

                Cycles += 22;

                Recomp.NoteBlock(ctx, 0x027E1618);
                if(Cycles >= NextEvent)
	            Recomp.HandleEvents(ctx, 0x027E1618);

                // R3, R4, R5 and R14 are pushed in ascending order from the new R13, and the
                // epilogue reads them back from the same offsets.
                ctx.R13 = (uint)(ctx.R13 - 0x10);
                Write32(ctx.R13, ctx.R3);
                Write32(ctx.R13 + 0x4, ctx.R4);
                Write32(ctx.R13 + 0x8, ctx.R5);
                Write32(ctx.R13 + 0xc, ctx.R14);
                
                // The cycle saving that CPUTiming reports for four sequential words at R13 is
                // taken off Cycles.
                Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
                Cycles += 4;
                // Each call sets R14 to the address after it and wraps the callee in
                // PushActiveCall and PopActiveCall. If Recomp is unwinding afterwards and
                // TryResumeAt does not claim this point, the routine returns at once, skipping the
                // later calls and the epilogue.
                ctx.R14 = 0x027E1620;
                Recomp.PushActiveCall(0x027E1620);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1620)) {
                    return;
                }
             L_027E1620:
                Cycles += 8;
                // The R0 that FUN_037FE584 returns is kept in R5, which was saved in the prologue.
                // It is passed back as R0 to FUN_037FE598 at the end.
                ctx.R5 = ctx.R0;
                Cycles += 4;
                ctx.R14 = 0x027E1628;
                Recomp.PushActiveCall(0x027E1628);
                Funcs.FUN_037FCB40(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1628)) {
                    return;
                }
             L_027E1628:
                Cycles += 22;
                // R4 holds a base pointer loaded from 0x027E1664 and stays set across the calls.
                // The three FUN_037FC988 calls take R1 from the words at base + 0x58C, base +
                // 0x588 and base + 0x584 in turn.
                ctx.R4 = Word(0x027E1664);
                // R0 is loaded here for the first FUN_037FC988 call. The second call uses whatever
                // R0 FUN_027E9708 leaves, and the third loads R0 from 0x027E166C.
                ctx.R0 = Word(0x027E1668);
                ctx.R1 = Word(ctx.R4 + 0x58C);
                Cycles += 4;
                ctx.R14 = 0x027E1638;
                Recomp.PushActiveCall(0x027E1638);
                Funcs.FUN_037FC988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1638)) {
                    return;
                }
             L_027E1638:
                Cycles += 4;
                Cycles += 22;
                ctx.R14 = 0x027E163C;
                Recomp.PushActiveCall(0x027E163C);
                // FUN_027E9708 gets R0 and R1 as the previous FUN_037FC988 call left them.
                Funcs.FUN_027E9708(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E163C)) {
                    return;
                }
             L_027E163C:
                Cycles += 10;
                ctx.R1 = Word(ctx.R4 + 0x588);
                Cycles += 4;
                ctx.R14 = 0x027E1644;
                Recomp.PushActiveCall(0x027E1644);
                Funcs.FUN_037FC988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1644)) {
                    return;
                }
             L_027E1644:
                Cycles += 16;
                ctx.R1 = Word(ctx.R4 + 0x584);
                ctx.R0 = Word(0x027E166C);
                Cycles += 4;
                ctx.R14 = 0x027E1650;
                Recomp.PushActiveCall(0x027E1650);
                Funcs.FUN_037FC988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1650)) {
                    return;
                }
             L_027E1650:
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 0x027E1654;
                Recomp.PushActiveCall(0x027E1654);
                Funcs.FUN_037FCB74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1654)) {
                    return;
                }
             L_027E1654:
                Cycles += 8;
                ctx.R0 = ctx.R5;
                Cycles += 4;
                ctx.R14 = 0x027E165C;
                Recomp.PushActiveCall(0x027E165C);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E165C)) {
                    return;
                }
             L_027E165C:
                Cycles += 10;
                // The four words pushed in the prologue are restored, including the caller's R14,
                // which the return below uses.
                ctx.R3 = Read32(ctx.R13 + 0x0);
                ctx.R4 = Read32(ctx.R13 + 0x4);
                ctx.R5 = Read32(ctx.R13 + 0x8);
                ctx.R14 = Read32(ctx.R13 + 0xC);
                Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
                ctx.R13 += 0x10;
                uint tmpR14 = ctx.R14;
                Cycles += CPUTiming.JumpCycles(tmpR14, (tmpR14 & 1) != 0);
                // The restored R14 normally equals the captured return address. A target inside
                // this routine's range throws JumpError, and any other target goes to IndirectJump
                // and then TailJump.
                if ((tmpR14 & ~1U) != _ReturnAddress_) {
                    if ((tmpR14 & ~1U) >= 0x027E161A && (tmpR14 & ~1U) < 0x027E1664) {
                        throw Recomp.JumpError("FUN_027E1618", 0x027E1660, tmpR14);
                    } else {
                        uint _origRetAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, tmpR14);
                        Recomp.TailJump(ctx, _origRetAddr, _ReturnAddress_);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 
                    0xFF);

            } // FUN_027e1618

            // FUN_027e1670 @ 0x027e1670
            public static void FUN_027E1670(RecompContext ctx) {
                Recomp.NoteEntry(0x027E1670);
                uint _ReturnAddress_ = ctx.R14 & ~1U;

                // The resume points and the order of calls match FUN_027E1618. A matching pending
                // resume skips the prologue, so the stack frame, R4 and R5 must already be set up.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027E1678)) goto L_027E1678;
                    if (Recomp.TakePendingResume(0x027E1680)) goto L_027E1680;
                    if (Recomp.TakePendingResume(0x027E1690)) goto L_027E1690;
                    if (Recomp.TakePendingResume(0x027E1694)) goto L_027E1694;
                    if (Recomp.TakePendingResume(0x027E169C)) goto L_027E169C;
                    if (Recomp.TakePendingResume(0x027E16A8)) goto L_027E16A8;
                    if (Recomp.TakePendingResume(0x027E16AC)) goto L_027E16AC;
                    if (Recomp.TakePendingResume(0x027E16B4)) goto L_027E16B4;
                }

                Cycles += 22;

                Recomp.NoteBlock(ctx, 0x027E1670);

                if(Cycles >= NextEvent)
	            Recomp.HandleEvents(ctx, 0x027E1670);

                // The same four-register frame is used as in FUN_027E1618: R3 at R13, R4 at +4, R5
                // at +8 and R14 at +0xC.
                ctx.R13 = (uint)(ctx.R13 - 0x10);
                Write32(ctx.R13, ctx.R3);
                Write32(ctx.R13 + 0x4, ctx.R4);
                Write32(ctx.R13 + 0x8, ctx.R5);
                Write32(ctx.R13 + 0xc, ctx.R14);
                
                Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
                Cycles += 4;
                ctx.R14 = 0x027E1678;
                Recomp.PushActiveCall(0x027E1678);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1678)) {
                    return;
                }
             L_027E1678:
                Cycles += 8;
                // The value from FUN_037FE584 is held in R5 until it is passed to FUN_037FE598 as
                // R0.
                ctx.R5 = ctx.R0;
                Cycles += 4;
                ctx.R14 = 0x027E1680;
                Recomp.PushActiveCall(0x027E1680);
                Funcs.FUN_037FCB40(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1680)) {
                    return;
                }
             L_027E1680:
                Cycles += 22;
                // The base comes from 0x027E16BC. The FUN_037FC988 calls take R1 from base +
                // 0x578, base + 0x57C and base + 0x580, in ascending order where FUN_027E1618 goes
                // descending.
                ctx.R4 = Word(0x027E16BC);
                ctx.R0 = Word(0x027E16C0);
                ctx.R1 = Word(ctx.R4 + 0x578);
                Cycles += 4;
                ctx.R14 = 0x027E1690;
                Recomp.PushActiveCall(0x027E1690);
                Funcs.FUN_037FC988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1690)) {
                    return;
                }
             L_027E1690:
                Cycles += 4;
                Cycles += 22;
                ctx.R14 = 0x027E1694;
                Recomp.PushActiveCall(0x027E1694);
                Funcs.FUN_027E9708(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1694)) {
                    return;
                }
             L_027E1694:
                Cycles += 10;
                ctx.R1 = Word(ctx.R4 + 0x57C);
                Cycles += 4;
                ctx.R14 = 0x027E169C;
                Recomp.PushActiveCall(0x027E169C);
                Funcs.FUN_037FC988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E169C)) {
                    return;
                }
             L_027E169C:
                Cycles += 16;
                ctx.R1 = Word(ctx.R4 + 0x580);
                // This R0 comes from 0x027E16C4 for the third FUN_037FC988 call. The second call
                // used whatever R0 FUN_027E9708 left.
                ctx.R0 = Word(0x027E16C4);
                Cycles += 4;
                ctx.R14 = 0x027E16A8;
                Recomp.PushActiveCall(0x027E16A8);
                Funcs.FUN_037FC988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E16A8)) {
                    return;
                }
             L_027E16A8:
                Cycles += 4;
                Cycles += 4;
                ctx.R14 = 0x027E16AC;
                Recomp.PushActiveCall(0x027E16AC);
                Funcs.FUN_037FCB74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E16AC)) {
                    return;
                }
             L_027E16AC:
                Cycles += 8;
                ctx.R0 = ctx.R5;
                Cycles += 4;
                ctx.R14 = 0x027E16B4;
                Recomp.PushActiveCall(0x027E16B4);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E16B4)) {
                    return;
                }
             L_027E16B4:
                Cycles += 10;
                // The registers saved in the prologue are restored, and R13 is moved back by 16
                // bytes after the timing adjustment.
                ctx.R3 = Read32(ctx.R13 + 0x0);
                ctx.R4 = Read32(ctx.R13 + 0x4);
                ctx.R5 = Read32(ctx.R13 + 0x8);
                ctx.R14 = Read32(ctx.R13 + 0xC);
                Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
                ctx.R13 += 0x10;
                uint tmpR14 = ctx.R14;
                Cycles += CPUTiming.JumpCycles(tmpR14, (tmpR14 & 1) != 0);
                // Only a return to the captured address goes straight to the CPSR update. Targets
                // inside 0x027E1672 to 0x027E16BB throw JumpError, and all others are passed to
                // IndirectJump and TailJump.
                if ((tmpR14 & ~1U) != _ReturnAddress_) {
                    if ((tmpR14 & ~1U) >= 0x027E1672 && (tmpR14 & ~1U) < 0x027E16BC) {
                        throw Recomp.JumpError("FUN_027E1670", 0x027E16B8, tmpR14);
                    } else {
                        uint _origRetAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, tmpR14);
                        Recomp.TailJump(ctx, _origRetAddr, _ReturnAddress_);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 
                    0xFF);
            } // FUN_027e1670
        }
    }
}
