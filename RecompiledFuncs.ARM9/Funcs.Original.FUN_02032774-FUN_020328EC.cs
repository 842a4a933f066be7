/*
 * Emulates two ARM9 routines against the shared RecompContext registers, the emulated Memory and
 * the Scheduler cycle counter. FUN_02032774 takes a state block in R0 and walks a chain of entries
 * from the cursor word at offset 4. Each step moves the cursor on by the value FUN_02030C80
 * returns for the current entry. The walk ends at the first entry that passes its key tests, at a
 * null cursor, or at an entry whose 3-bit field at offset 16 is 7. A match is stored at offset 32;
 * otherwise bit 0 of the flags halfword at offset 30 is set. FUN_020328EC subtracts one pair of
 * words from another in place, and both routines return through the saved link address, either to
 * the C# caller or onward through Recomp.IndirectJump.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Scans entries for the state block in R0 in one of two modes, chosen by bit 1 of the
            /// flags halfword at R0+30, and keeps R3–R7 intact through a 24-byte stack frame. On a
            /// match R0 returns the advanced cursor; on a stop it returns the flags halfword with
            /// bit 0 set.
            /// </summary>
            public static void FUN_02032774(RecompContext ctx) {
                Recomp.NoteEntry(0x02032774);
                uint returnAddress = ctx.R14 & ~1u; // Track the actual caller for fallback scanning
                // When Recomp has a pending resume address, these checks jump straight to the
                // matching label instead of rerunning the prologue, so the frame pushed earlier
                // must still be at ctx.R13. Each TakePendingResume is tried in turn until one
                // claims the address; only the addresses listed here can be resumed.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02032798)) {
                        goto L_02032798;
                    }
                    if (Recomp.TakePendingResume(0x020327B0)) {
                        goto L_020327B0;
                    }
                    if (Recomp.TakePendingResume(0x020327BC)) {
                        goto L_020327BC;
                    }
                    if (Recomp.TakePendingResume(0x020327D4)) {
                        goto L_020327D4;
                    }
                    if (Recomp.TakePendingResume(0x020327E0)) {
                        goto L_020327E0;
                    }
                    if (Recomp.TakePendingResume(0x020327EC)) {
                        goto L_020327EC;
                    }
                    if (Recomp.TakePendingResume(0x020327F4)) {
                        goto L_020327F4;
                    }
                    if (Recomp.TakePendingResume(0x02032834)) {
                        goto L_02032834;
                    }
                    if (Recomp.TakePendingResume(0x02032840)) {
                        goto L_02032840;
                    }
                    if (Recomp.TakePendingResume(0x0203285C)) {
                        goto L_0203285C;
                    }
                    if (Recomp.TakePendingResume(0x02032880)) {
                        goto L_02032880;
                    }
                    if (Recomp.TakePendingResume(0x0203288C)) {
                        goto L_0203288C;
                    }
                    if (Recomp.TakePendingResume(0x02032894)) {
                        goto L_02032894;
                    }
                    if (Recomp.TakePendingResume(0x0203289C)) {
                        goto L_0203289C;
                    }
                    if (Recomp.TakePendingResume(0x020328D8)) {
                        goto L_020328D8;
                    }
                }
                // Fetch cost is charged before the event check, so HandleEvents runs once the
                // total reaches Scheduler.NextEvent and before this block touches registers or
                // memory. The same check sits at 0x02032798 and 0x02032840, the heads of the two
                // scan loops, so a long scan still lets events fire between entries.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032760, 3, false) + CPUTiming.FetchCycles(0x02032780, 3, false);
                Recomp.NoteBlock(ctx, 0x02032774);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02032774);
                }
                // Stores R3–R7 and LR at rising addresses from SP−24. Every exit reads them back
                // from ctx.R13 at the same offsets and adds 24, so R13 must hold this value again
                // by the time any pop runs.
                uint entrySp = ctx.R13;
                uint pushBase = (uint)(entrySp - 24);
                Memory.Write32(pushBase, (uint)ctx.R3);
                Memory.Write32((uint)(pushBase + 0x4), (uint)ctx.R4);
                Memory.Write32((uint)(pushBase + 0x8), (uint)ctx.R5);
                Memory.Write32((uint)(pushBase + 0xC), (uint)ctx.R6);
                Memory.Write32((uint)(pushBase + 0x10), (uint)ctx.R7);
                Memory.Write32((uint)(pushBase + 0x14), (uint)ctx.R14);
                // The saving for six consecutive words is taken off the cycle count; this store
                // passes true where the three pops pass false.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
                ctx.R13 = (uint)(entrySp - 24);
                // R5 holds the state-block pointer for the whole function, while R0 is reused for
                // loads, call arguments and call results.
                ctx.R5 = (uint)(ctx.R0);
                // Shifting the halfword left 30 then right 31 isolates bit 1: for flags 0x0002 the
                // steps give 0x80000000 and then 1. A clear bit selects the second scan mode at
                // 0x02032834.
                ctx.R0 = (uint)(Loads.Halfword((uint)(ctx.R5 + 30)));
                ctx.R0 = (uint)(ctx.R0 << 30);
                uint statusBit = (uint)(ctx.R0 >> 31);
                ctx.Z = statusBit == 0u;
                ctx.R0 = (uint)(statusBit);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032834, false);
                    goto L_02032834;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032780, 3, false);
                // First mode: R4 stays 0 and R6 stays 1 through the loop. They are the two values
                // the field test at 0x02032800 chooses between.
                ctx.R4 = (uint)(0u);
                ctx.R6 = (uint)(1u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020327F4, false);
                goto L_020327F4;
            // Loop body of the first mode, entered with the current entry pointer in R0. A zero
            // key halfword at R5+26 accepts any entry. Otherwise the entry's halfword at offset 2
            // must equal that key, and a mismatch goes to the advance at 0x020327E0.
            L_02032798:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032780, 2, false) + CPUTiming.FetchCycles(0x020327A0, 1, false);
                Recomp.NoteBlock(ctx, 0x02032798);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02032798);
                }
                ctx.R2 = (uint)(Loads.Halfword((uint)(ctx.R5 + 26)));
                uint cmpLhsA = ctx.R2;
                uint cmpRhsA = 0u;
                // A compare against zero updates all four condition flags as the CPU would. With a
                // zero right operand C always ends set and V always clear, so only Z decides the
                // branch.
                uint cmpResA = (uint)(cmpLhsA - cmpRhsA);
                ctx.N = (int)(cmpResA) < 0;
                ctx.Z = cmpResA == 0u;
                ctx.C = cmpLhsA >= cmpRhsA;
                ctx.V = (int)((cmpLhsA ^ cmpRhsA) & (cmpLhsA ^ cmpResA)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020327B0, false);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020327A0, 3, false);
                    // R0 still holds the entry pointer loaded at 0x02032800, so this reads the
                    // entry's own key halfword at offset 2.
                    ctx.R1 = (uint)(Loads.Halfword((uint)(ctx.R0 + 2)));
                    uint cmpLhsB = ctx.R1;
                    uint cmpRhsB = ctx.R2;
                    uint cmpResB = (uint)(cmpLhsB - cmpRhsB);
                    ctx.N = (int)(cmpResB) < 0;
                    ctx.Z = cmpResB == 0u;
                    ctx.C = cmpLhsB >= cmpRhsB;
                    ctx.V = (int)((cmpLhsB ^ cmpRhsB) & (cmpLhsB ^ cmpResB)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020327E0, false);
                        goto L_020327E0;
                    }
                }
            // Candidate entry: FUN_02030D38 gets the entry in R0 and the addresses R5+8 and R5+20
            // in R1 and R2. A zero result in R0 rejects the entry and continues the scan.
            L_020327B0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020327A0, 3, false);
                ctx.R1 = (uint)(ctx.R5 + 8u);
                ctx.R2 = (uint)(ctx.R5 + 20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030D38, false);
                // LR is loaded with the address after the call, as a branch-with-link would do.
                // The same address stays on the active-call stack only while FUN_02030D38 runs.
                ctx.R14 = 0x020327BC;
                Recomp.PushActiveCall(0x020327BC);
                Funcs.FUN_02030D38(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress, execution continues at the label after
                // the call when TryResumeAt accepts that address. Otherwise this function returns
                // at once and leaves the unwind to its own caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020327BC)) {
                    return;
                }
            L_020327BC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020327A0, 1, false) + CPUTiming.FetchCycles(0x020327C0, 1, false);
                uint cmpLhsC = ctx.R0;
                uint cmpRhsC = 0u;
                uint cmpResC = (uint)(cmpLhsC - cmpRhsC);
                ctx.N = (int)(cmpResC) < 0;
                ctx.Z = cmpResC == 0u;
                ctx.C = cmpLhsC >= cmpRhsC;
                ctx.V = (int)((cmpLhsC ^ cmpRhsC) & (cmpLhsC ^ cmpResC)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020327E0, false);
                    goto L_020327E0;
                }
                // Accepted: the entry address is saved at R5+32, and the cursor at R5+4 is moved
                // past it by the value FUN_02030C80 returns. For example, an entry at 0x02100000
                // with a result of 0x18 leaves the cursor at 0x02100018, so the next call starts
                // at the following entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020327C0, 4, false);
                ctx.R4 = (uint)(Loads.Word((uint)(ctx.R5 + 4)));
                ctx.R0 = (uint)(ctx.R4);
                Memory.Write32((uint)(ctx.R5 + 32), (uint)ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80, false);
                ctx.R14 = 0x020327D4;
                Recomp.PushActiveCall(0x020327D4);
                Funcs.FUN_02030C80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020327D4)) {
                    return;
                }
            L_020327D4:;
                // One internal cycle is added on top of the fetch cost of this block.
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020327C0, 3, false);
                // R0 ends as the new cursor and stays as the return value, since the pop below
                // restores only R3–R7.
                ctx.R0 = (uint)(ctx.R4 + ctx.R0);
                Memory.Write32((uint)(ctx.R5 + 4), (uint)ctx.R0);
                // Reads back the six words pushed at entry; R13 then rises by 24 to its value on
                // entry.
                uint popSpA = ctx.R13;
                uint popBaseA = popSpA;
                ctx.R3 = (uint)(Memory.Read32(popBaseA));
                ctx.R4 = (uint)(Memory.Read32((uint)(popBaseA + 0x4)));
                ctx.R5 = (uint)(Memory.Read32((uint)(popBaseA + 0x8)));
                ctx.R6 = (uint)(Memory.Read32((uint)(popBaseA + 0xC)));
                ctx.R7 = (uint)(Memory.Read32((uint)(popBaseA + 0x10)));
                uint popTargetA = (uint)(Memory.Read32((uint)(popBaseA + 0x14)));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseA, 6, false);
                ctx.R13 = (uint)(popSpA + 24);
                // The popped link address is compared, without its bit 0, against the caller's
                // address, and equal means a plain return to the C# caller. A different target
                // that is a known label here is jumped to directly. Any other target inside this
                // function's range throws, since no label exists there, and outside targets
                // continue through IndirectJump and TailJump.
                Scheduler.Cycles += CPUTiming.JumpCycles(popTargetA, (popTargetA & 1u) != 0);
                if ((popTargetA & ~1u) != returnAddress) {
                    switch (popTargetA & ~1u) {
                        case 0x02032798: goto L_02032798;
                        case 0x020327B0: goto L_020327B0;
                        case 0x020327E0: goto L_020327E0;
                        case 0x020327F4: goto L_020327F4;
                        case 0x02032834: goto L_02032834;
                        case 0x02032840: goto L_02032840;
                        case 0x0203285C: goto L_0203285C;
                        case 0x0203288C: goto L_0203288C;
                        case 0x0203289C: goto L_0203289C;
                        case 0x020328D8: goto L_020328D8;
                        default: break;
                    }
                    // The range check starts at 0x02032776, one halfword past the entry, so a
                    // target of 0x02032774 itself goes through IndirectJump. The JumpError names
                    // 0x020327DC as the site of this pop.
                    if ((popTargetA & ~1u) >= 0x02032776 && (popTargetA & ~1u) < 0x020328EC) {
                        throw Recomp.JumpError("FUN_02032774", 0x020327DC, popTargetA);
                    }
                    // Cross-block jump: proper BX LR behavior
                    uint savedLrA = ctx.R14;
                    Recomp.IndirectJump(ctx, popTargetA);
                    Recomp.TailJump(ctx, savedLrA, returnAddress);
                }
                // The CPSR Thumb bit (0x20) is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((popTargetA & 0x00000001u) << 5), 0xFF);
                return;
            // Advance without a match: R7 keeps the old cursor across the call, and the cursor at
            // R5+4 moves past the current entry by FUN_02030C80's result. Control then falls into
            // the loop test.
            L_020327E0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020327E0, 3, false);
                ctx.R7 = (uint)(Loads.Word((uint)(ctx.R5 + 4)));
                ctx.R0 = (uint)(ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80, false);
                ctx.R14 = 0x020327EC;
                Recomp.PushActiveCall(0x020327EC);
                Funcs.FUN_02030C80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020327EC)) {
                    return;
                }
            L_020327EC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020327E0, 2, false);
                ctx.R0 = (uint)(ctx.R7 + ctx.R0);
                Memory.Write32((uint)(ctx.R5 + 4), (uint)ctx.R0);
            // Loop test of the first mode. Bit 0 of the flags halfword at R5+30 stops the scan;
            // shifting left 31 then right 31 isolates it, so flags 0x0003 give 1.
            L_020327F4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020327E0, 3, false) + CPUTiming.FetchCycles(0x02032800, 1, false);
                ctx.R0 = (uint)(Loads.Halfword((uint)(ctx.R5 + 30)));
                ctx.R0 = (uint)(ctx.R0 << 31);
                uint lowBitA = (uint)(ctx.R0 >> 31);
                ctx.N = (int)(lowBitA) < 0;
                ctx.Z = lowBitA == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = (uint)(lowBitA);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020328D8, false);
                    goto L_020328D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032800, 3, false);
                // A null cursor at R5+4 also ends the scan at 0x020328D8.
                ctx.R0 = (uint)(Loads.Word((uint)(ctx.R5 + 4)));
                uint cmpLhsD = ctx.R0;
                uint cmpRhsD = 0u;
                uint cmpResD = (uint)(cmpLhsD - cmpRhsD);
                ctx.N = (int)(cmpResD) < 0;
                ctx.Z = cmpResD == 0u;
                ctx.C = cmpLhsD >= cmpRhsD;
                ctx.V = (int)((cmpLhsD ^ cmpRhsD) & (cmpLhsD ^ cmpResD)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020328D8, false);
                    goto L_020328D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032800, 4, false) + CPUTiming.FetchCycles(0x02032820, 4, false);
                // Bits 28–30 of the word at entry offset 16 form a 3-bit field. For 0x70000000,
                // the left shift gives 0xE0000000 and the right shift by 29 gives 7. A field of 7
                // selects R6 (1) and ends the scan; any other value selects R4 (0) and loops back
                // to 0x02032798 with the entry still in R0.
                ctx.R1 = (uint)(Loads.Word((uint)(ctx.R0 + 16)));
                ctx.R1 = (uint)(ctx.R1 << 1);
                ctx.R1 = (uint)(ctx.R1 >> 29);
                uint kindDiffA = (uint)(ctx.R1 - 7u);
                ctx.Z = kindDiffA == 0u;
                if (ctx.Z) {
                    ctx.R1 = (uint)(ctx.R6);
                }
                if (!ctx.Z) {
                    ctx.R1 = (uint)(ctx.R4);
                }
                uint cmpLhsE = ctx.R1;
                uint cmpRhsE = 0u;
                uint cmpResE = (uint)(cmpLhsE - cmpRhsE);
                ctx.N = (int)(cmpResE) < 0;
                ctx.Z = cmpResE == 0u;
                ctx.C = cmpLhsE >= cmpRhsE;
                ctx.V = (int)((cmpLhsE ^ cmpRhsE) & (cmpLhsE ^ cmpResE)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032798, false);
                    goto L_02032798;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032820, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020328D8, false);
                goto L_020328D8;
            // Second mode: R6 becomes 0 and R7 becomes 1 for the field test at 0x020328C0, and the
            // loop is entered at its test rather than its body.
            L_02032834:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032820, 3, false);
                ctx.R6 = (uint)(0u);
                ctx.R7 = (uint)(1u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203289C, false);
                goto L_0203289C;
            // Loop body of the second mode, with the entry in R4. The mask halfword at R5+24
            // chooses which keys must match. Bit 0 compares R5+26 with the entry halfword at
            // offset 2, and bit 1 compares R5+28 with the entry halfword at offset 0. A clear mask
            // bit skips its test, so a mask of 0 accepts the first entry tested.
            L_02032840:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032840, 3, false);
                Recomp.NoteBlock(ctx, 0x02032840);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02032840);
                }
                ctx.R2 = (uint)(Loads.Halfword((uint)(ctx.R5 + 24)));
                uint maskBit1 = ctx.R2 & 1u;
                ctx.Z = maskBit1 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203285C, false);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032840, 4, false);
                    ctx.R1 = (uint)(Loads.Halfword((uint)(ctx.R5 + 26)));
                    ctx.R0 = (uint)(Loads.Halfword((uint)(ctx.R4 + 2)));
                    uint cmpLhsF = ctx.R1;
                    uint cmpRhsF = ctx.R0;
                    uint cmpResF = (uint)(cmpLhsF - cmpRhsF);
                    ctx.N = (int)(cmpResF) < 0;
                    ctx.Z = cmpResF == 0u;
                    ctx.C = cmpLhsF >= cmpRhsF;
                    ctx.V = (int)((cmpLhsF ^ cmpRhsF) & (cmpLhsF ^ cmpResF)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203288C, false);
                        goto L_0203288C;
                    }
                }
            L_0203285C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032840, 1, false) + CPUTiming.FetchCycles(0x02032860, 4, false);
                // When bit 1 of the mask is clear, Z stays set from the AND. Every conditional
                // step below is then skipped, and the entry counts as matched.
                uint maskBit2 = ctx.R2 & 2u;
                ctx.N = (int)(maskBit2) < 0;
                ctx.Z = maskBit2 == 0u;
                if (!ctx.Z) {
                    ctx.R1 = (uint)(Loads.Halfword((uint)(ctx.R5 + 28)));
                }
                if (!ctx.Z) {
                    ctx.R0 = (uint)(Loads.Halfword((uint)(ctx.R4)));
                }
                if (!ctx.Z) {
                    uint cmpLhsG = ctx.R1;
                    uint cmpRhsG = ctx.R0;
                    uint cmpResG = (uint)(cmpLhsG - cmpRhsG);
                    ctx.N = (int)(cmpResG) < 0;
                    ctx.Z = cmpResG == 0u;
                    ctx.C = cmpLhsG >= cmpRhsG;
                    ctx.V = (int)((cmpLhsG ^ cmpRhsG) & (cmpLhsG ^ cmpResG)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203288C, false);
                    goto L_0203288C;
                }
                // Match: the entry in R4 is stored at R5+32 and the cursor advanced past it, as in
                // the first mode. R6 holds the old cursor across the call and so loses its loop
                // value, which this returning path no longer needs.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032860, 4, false);
                ctx.R6 = (uint)(Loads.Word((uint)(ctx.R5 + 4)));
                Memory.Write32((uint)(ctx.R5 + 32), (uint)ctx.R4);
                ctx.R0 = (uint)(ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80, false);
                ctx.R14 = 0x02032880;
                Recomp.PushActiveCall(0x02032880);
                Funcs.FUN_02030C80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032880)) {
                    return;
                }
            L_02032880:;
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032880, 3, false);
                ctx.R0 = (uint)(ctx.R6 + ctx.R0);
                Memory.Write32((uint)(ctx.R5 + 4), (uint)ctx.R0);
                // Same restore and return sequence as after a first-mode match; only the site
                // passed to JumpError differs.
                uint popSpB = ctx.R13;
                uint popBaseB = popSpB;
                ctx.R3 = (uint)(Memory.Read32(popBaseB));
                ctx.R4 = (uint)(Memory.Read32((uint)(popBaseB + 0x4)));
                ctx.R5 = (uint)(Memory.Read32((uint)(popBaseB + 0x8)));
                ctx.R6 = (uint)(Memory.Read32((uint)(popBaseB + 0xC)));
                ctx.R7 = (uint)(Memory.Read32((uint)(popBaseB + 0x10)));
                uint popTargetB = (uint)(Memory.Read32((uint)(popBaseB + 0x14)));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseB, 6, false);
                ctx.R13 = (uint)(popSpB + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(popTargetB, (popTargetB & 1u) != 0);
                if ((popTargetB & ~1u) != returnAddress) {
                    switch (popTargetB & ~1u) {
                        case 0x02032798: goto L_02032798;
                        case 0x020327B0: goto L_020327B0;
                        case 0x020327E0: goto L_020327E0;
                        case 0x020327F4: goto L_020327F4;
                        case 0x02032834: goto L_02032834;
                        case 0x02032840: goto L_02032840;
                        case 0x0203285C: goto L_0203285C;
                        case 0x0203288C: goto L_0203288C;
                        case 0x0203289C: goto L_0203289C;
                        case 0x020328D8: goto L_020328D8;
                        default: break;
                    }
                    if ((popTargetB & ~1u) >= 0x02032776 && (popTargetB & ~1u) < 0x020328EC) {
                        throw Recomp.JumpError("FUN_02032774", 0x02032888, popTargetB);
                    }
                    // Cross-block jump: proper BX LR behavior
                    uint savedLrB = ctx.R14;
                    Recomp.IndirectJump(ctx, popTargetB);
                    Recomp.TailJump(ctx, savedLrB, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((popTargetB & 0x00000001u) << 5), 0xFF);
                return;
            // No match in the second mode: the cursor moves on from R4 by FUN_02030C80's result,
            // then the loop test runs again.
            L_0203288C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032880, 2, false);
                ctx.R0 = (uint)(ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C80, false);
                ctx.R14 = 0x02032894;
                Recomp.PushActiveCall(0x02032894);
                Funcs.FUN_02030C80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032894)) {
                    return;
                }
            L_02032894:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032880, 2, false);
                ctx.R0 = (uint)(ctx.R4 + ctx.R0);
                Memory.Write32((uint)(ctx.R5 + 4), (uint)ctx.R0);
            // Second-mode loop test: a set bit 0 at R5+30 or a null cursor ends the scan.
            // Otherwise the cursor becomes the entry in R4, and its field at offset 16 decides: 7
            // ends the scan, and any other value loops to 0x02032840.
            L_0203289C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032880, 1, false) + CPUTiming.FetchCycles(0x020328A0, 3, false);
                ctx.R0 = (uint)(Loads.Halfword((uint)(ctx.R5 + 30)));
                ctx.R0 = (uint)(ctx.R0 << 31);
                uint lowBitB = (uint)(ctx.R0 >> 31);
                ctx.N = (int)(lowBitB) < 0;
                ctx.Z = lowBitB == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = (uint)(lowBitB);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020328D8, false);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020328A0, 3, false);
                    ctx.R4 = (uint)(Loads.Word((uint)(ctx.R5 + 4)));
                    uint cmpLhsH = ctx.R4;
                    uint cmpRhsH = 0u;
                    uint cmpResH = (uint)(cmpLhsH - cmpRhsH);
                    ctx.N = (int)(cmpResH) < 0;
                    ctx.Z = cmpResH == 0u;
                    ctx.C = cmpLhsH >= cmpRhsH;
                    ctx.V = (int)((cmpLhsH ^ cmpRhsH) & (cmpLhsH ^ cmpResH)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020328D8, false);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020328A0, 2, false) + CPUTiming.FetchCycles(0x020328C0, 6, false);
                        ctx.R0 = (uint)(Loads.Word((uint)(ctx.R4 + 16)));
                        ctx.R0 = (uint)(ctx.R0 << 1);
                        ctx.R0 = (uint)(ctx.R0 >> 29);
                        uint kindDiffB = (uint)(ctx.R0 - 7u);
                        ctx.Z = kindDiffB == 0u;
                        if (ctx.Z) {
                            ctx.R0 = (uint)(ctx.R7);
                        }
                        if (!ctx.Z) {
                            ctx.R0 = (uint)(ctx.R6);
                        }
                        uint cmpLhsI = ctx.R0;
                        uint cmpRhsI = 0u;
                        uint cmpResI = (uint)(cmpLhsI - cmpRhsI);
                        ctx.N = (int)(cmpResI) < 0;
                        ctx.Z = cmpResI == 0u;
                        ctx.C = cmpLhsI >= cmpRhsI;
                        ctx.V = (int)((cmpLhsI ^ cmpRhsI) & (cmpLhsI ^ cmpResI)) < 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032840, false);
                            goto L_02032840;
                        }
                    }
                }
            // Each scan that ends without a match lands here and sets bit 0 of the flags halfword
            // at R5+30, leaving the other bits as they were; flags 0x0002 are stored as 0x0003.
            // Later calls on the same block then stop at their first loop test, and R0 returns the
            // stored flags.
            L_020328D8:;
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020328C0, 2, false) + CPUTiming.FetchCycles(0x020328E0, 3, false);
                ctx.R0 = (uint)(Loads.Halfword((uint)(ctx.R5 + 30)));
                ctx.R0 = (uint)(ctx.R0 & ~1u);
                ctx.R0 = (uint)(ctx.R0 | 1u);
                Memory.Write16((uint)(ctx.R5 + 30), (ushort)(ctx.R0));
                uint popSpC = ctx.R13;
                uint popBaseC = popSpC;
                ctx.R3 = (uint)(Memory.Read32(popBaseC));
                ctx.R4 = (uint)(Memory.Read32((uint)(popBaseC + 0x4)));
                ctx.R5 = (uint)(Memory.Read32((uint)(popBaseC + 0x8)));
                ctx.R6 = (uint)(Memory.Read32((uint)(popBaseC + 0xC)));
                ctx.R7 = (uint)(Memory.Read32((uint)(popBaseC + 0x10)));
                uint popTargetC = (uint)(Memory.Read32((uint)(popBaseC + 0x14)));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseC, 6, false);
                ctx.R13 = (uint)(popSpC + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(popTargetC, (popTargetC & 1u) != 0);
                if ((popTargetC & ~1u) != returnAddress) {
                    switch (popTargetC & ~1u) {
                        case 0x02032798: goto L_02032798;
                        case 0x020327B0: goto L_020327B0;
                        case 0x020327E0: goto L_020327E0;
                        case 0x020327F4: goto L_020327F4;
                        case 0x02032834: goto L_02032834;
                        case 0x02032840: goto L_02032840;
                        case 0x0203285C: goto L_0203285C;
                        case 0x0203288C: goto L_0203288C;
                        case 0x0203289C: goto L_0203289C;
                        case 0x020328D8: goto L_020328D8;
                        default: break;
                    }
                    if ((popTargetC & ~1u) >= 0x02032776 && (popTargetC & ~1u) < 0x020328EC) {
                        throw Recomp.JumpError("FUN_02032774", 0x020328E8, popTargetC);
                    }
                    // Cross-block jump: proper BX LR behavior
                    uint savedLrC = ctx.R14;
                    Recomp.IndirectJump(ctx, popTargetC);
                    Recomp.TailJump(ctx, savedLrC, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((popTargetC & 0x00000001u) << 5), 0xFF);
            }
            /// <summary>
            /// Subtracts the two-word pair at R1 from the pair at R0 in place: (10, 20) minus (3,
            /// 5) leaves (7, 15). The arithmetic is unsigned 32-bit and wraps on underflow. Nothing
            /// is pushed, so the return goes straight through LR.
            /// </summary>
            public static void FUN_020328EC(RecompContext ctx) {
                Recomp.NoteEntry(0x020328EC);
                uint returnAddress = ctx.R14 & ~1u; // Track the actual caller for fallback scanning
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020328E0, 5, false) + CPUTiming.FetchCycles(0x02032900, 4, false);
                Recomp.NoteBlock(ctx, 0x020328EC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020328EC);
                }
                // All four words are loaded before either store, so the result still holds when R0
                // and R1 point to the same pair, which leaves (0, 0).
                ctx.R12 = (uint)(Loads.Word((uint)(ctx.R0)));
                ctx.R3 = (uint)(Loads.Word((uint)(ctx.R1)));
                ctx.R2 = (uint)(Loads.Word((uint)(ctx.R0 + 4)));
                ctx.R1 = (uint)(Loads.Word((uint)(ctx.R1 + 4)));
                ctx.R3 = (uint)(ctx.R12 - ctx.R3);
                ctx.R1 = (uint)(ctx.R2 - ctx.R1);
                Memory.Write32((uint)(ctx.R0), (uint)ctx.R3);
                Memory.Write32((uint)(ctx.R0 + 4), (uint)ctx.R1);
                // With no pop, the return target is LR itself. The range check below covers
                // 0x020328EE up to 0x02032910, this routine's own code after its entry.
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != returnAddress) {
                    if ((target & ~1u) >= 0x020328EE && (target & ~1u) < 0x02032910) {
                        throw Recomp.JumpError("FUN_020328EC", 0x0203290C, target);
                    }
                    // Cross-block jump: proper BX LR behavior
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
            }
        }
    }
}
