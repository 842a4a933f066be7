/*
 * Sets up 15 entries. First it writes 0xFF to the 4 bytes at 35242200. Then an index i runs from 0
 * to 14, and each pass calls FUN_01FF9A60 with R0 = 34491424 + i*16, R1 = 35243164 + i*16 and R2 =
 * 16. When the word at 35242104 + 80 is nonzero, the pass also calls FUN_02035FD8 and FUN_0205EA98
 * on the 320-byte record at 35245740 + i*320. Each pass then stores a halfword at offset 24 of
 * that record: 16 if bit 8 of entry i's first halfword at 35243164 is set, otherwise 8. R4 to R7
 * carry the loop state across the calls and are saved with R3 and R14 in a 24-byte frame.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Source: FUN_0205EA1C
            public static void FUN_0205EA1C(RecompContext ctx) {
                Recomp.NoteEntry(33942044u); // call+resume
                // The entry return address with bit 0 cleared, compared against the popped address
                // at exit.
                uint lr_preserve_6550 = ctx.R14 & 0xfffffffeu;
                // A pending resume can land at either loop head, after any of the three calls, or
                // at either branch of the 16/8 choice.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33942052u)) goto LAB_0205ea24;
                    if (Recomp.TakePendingResume(33942062u)) goto LAB_0205ea2e;
                    if (Recomp.TakePendingResume(33942090u)) goto LAB_0205ea4a;
                    if (Recomp.TakePendingResume(33942114u)) goto LAB_0205ea62;
                    if (Recomp.TakePendingResume(33942122u)) goto LAB_0205ea6a;
                    if (Recomp.TakePendingResume(33942136u)) goto LAB_0205ea80;
                    if (Recomp.TakePendingResume(33942138u)) goto LAB_0205ea82;
                }

                // Charges the fetch cost of the opening instructions before the event check.
                Scheduler.Cycles += CPUTiming.FetchCycles(33942016u, 2, true) + CPUTiming.FetchCycles(33942048u, 2, true);
                //  entry(optimized)
                Recomp.NoteBlock(ctx, 33942044u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33942044u); }
                // Prologue: R3, R4, R5, R6, R7 and R14 are stored in six words below SP, then SP
                // drops by 24.
                uint sp_preserve_5616 = ctx.R13;
                uint saveBase_7088 = sp_preserve_5616 - 24u;
                Memory.Write32(saveBase_7088, ctx.R3);
                Memory.Write32(saveBase_7088 + 4u, ctx.R4);
                Memory.Write32(saveBase_7088 + 8u, ctx.R5);
                Memory.Write32(saveBase_7088 + 12u, ctx.R6);
                Memory.Write32(saveBase_7088 + 16u, ctx.R7);
                Memory.Write32(saveBase_7088 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase_7088, 6, true);
                ctx.R13 = sp_preserve_5616 - 24u;
                //  MOV R2,#0x0
                ctx.R2 = 0u;
                // The fill loop takes R0 = 35242200 as its base. R1 = 0 - 1 wraps to 0xFFFFFFFF,
                // and its low byte 0xFF is what the loop stores.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33942148u);
                //  LDR R0,[DAT_0205ea84]=>DAT_0219c0d8
                ctx.R0 = 35242200u;
                //  SUB R1,R2,#0x1
                ctx.R1 = ctx.R2 - 1u;
                //  fallthrough
                //  LAB_0205ea24 (jumped-in, instrs=4)
                LAB_0205ea24: ;
                // The block is noted and events are checked on every pass of the fill loop, so the
                // scheduler can run between iterations.
                Scheduler.Cycles += CPUTiming.FetchCycles(33942048u, 4, true);
                Recomp.NoteBlock(ctx, 33942052u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33942052u); }
                //  STRB R1,[R0 + R2*0x1]
                Memory.Write8((ctx.R0 + ctx.R2), (byte)ctx.R1);
                //  ADD R2,R2,#0x1
                ctx.R2 = ctx.R2 + 1u;
                //  CMP R2,#0x4
                uint val1_6552 = ctx.R2;
                // Signed compare of R2 with 4. The loop continues after R2 = 1, 2 and 3 and stops
                // after the fourth byte, so offsets 0 to 3 receive 0xFF.
                uint val2_6552 = 4u;
                uint res_6552 = val1_6552 - val2_6552;
                ctx.N = (int)res_6552 < 0; ctx.V = (int)((val1_6552 ^ val2_6552) & (val1_6552 ^ res_6552)) < 0;
                //  BLT LAB_0205ea24
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33942052u, true);
                    goto LAB_0205ea24;
                }
                // The fill loop is done. R4 = 0 starts the outer index i.
                Scheduler.Cycles += CPUTiming.FetchCycles(33942048u, 1, true);
                //  fallthrough
                //  MOV R4,#0x0
                ctx.R4 = 0u;
                //  fallthrough
                //  LAB_0205ea2e (jumped-in, instrs=9)
                LAB_0205ea2e: ;
                // Outer loop head: the events check runs once per entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(33942048u, 9, true) + CPUTiming.FetchCycles(33942080u, 5, true);
                Recomp.NoteBlock(ctx, 33942062u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33942062u); }
                //  LSL R0,R4,#0x2
                ctx.R0 = ctx.R4 << 2;
                //  ADD R0,R4,R0
                ctx.R0 = ctx.R4 + ctx.R0;
                //  LSL R1,R0,#0x6
                ctx.R1 = ctx.R0 << 6;
                // At this point R1 = i*5*64 = i*320, the record offset. For i = 2 it is 640, so R5
                // ends up at 35245740 + 640 + 24. R6 = i*16 indexes the 16-byte entries.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33942152u);
                //  LDR R0,[DAT_0205ea88]=>DAT_0219ceac
                ctx.R0 = 35245740u;
                //  LSL R6,R4,#0x4
                ctx.R6 = ctx.R4 << 4;
                //  ADD R5,R0,R1
                ctx.R5 = ctx.R0 + ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33942156u);
                //  LDR R0,[DAT_0205ea8c]=>DAT_020e4c20
                ctx.R0 = 34491424u;
                // R0 and R1 point at entry i in two tables with a 16-byte stride, and R2 = 16 is
                // the third argument to FUN_01FF9A60.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33942160u);
                //  LDR R1,[DAT_0205ea90]=>DAT_0219c49c
                ctx.R1 = 35243164u;
                //  ADD R0,r0,R6
                ctx.R0 = ctx.R0 + ctx.R6;
                //  ADD R1,r1,R6
                ctx.R1 = ctx.R1 + ctx.R6;
                //  MOV r2,#0x10
                ctx.R2 = 16u;
                //  ADD R5,R5,#0x18
                uint val1_6553 = ctx.R5;
                // R5 moves to offset 24 of the record, where the halfword is stored at the end of
                // the pass. It has to survive the calls below.
                uint val2_6553 = 24u;
                uint res_6553 = val1_6553 + val2_6553;
                ctx.N = (int)res_6553 < 0; ctx.Z = res_6553 == 0; ctx.C = res_6553 < val1_6553; ctx.V = (int)((val1_6553 ^ res_6553) & (val2_6553 ^ res_6553)) < 0;
                ctx.R5 = res_6553;
                //  bl FUN_01ff9a60
                Scheduler.Cycles += 2; // direct
                ctx.R14 = 33942091u;
                Recomp.PushActiveCall(33942090u);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the method returns here unless the resume lands at this call
                // site.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33942090u)) return;

            LAB_0205ea4a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33942080u, 4, true);
                //  LAB_0205ea4a (jumped-in, instrs=4)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33942164u);
                //  LDR R0,[DAT_0205ea94]=>DAT_0219c078
                ctx.R0 = 35242104u;
                //  LDR R0,[R0 + 0x50]
                ctx.R0 = Loads.Word((ctx.R0 + 80u));
                //  MOVS R0,R0
                uint val_6554 = ctx.R0;
                // Zero test only: when the word at 35242104 + 80 is 0, both calls are skipped. R7
                // is set only on the nonzero path and is read only there.
                uint val2_6554 = 0;
                uint res_6554 = val_6554 - val2_6554;
                ctx.Z = res_6554 == 0;
                //  BEQ LAB_0205ea6a
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33942122u, true);
                    goto LAB_0205ea6a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33942080u, 7, true) + CPUTiming.FetchCycles(33942112u, 1, true);
                //  LSL R0,R4,#0x2
                ctx.R0 = ctx.R4 << 2;
                //  ADD R0,R4,R0
                ctx.R0 = ctx.R4 + ctx.R0;
                //  LSL R7,R0,#0x6
                ctx.R7 = ctx.R0 << 6;
                // R7 = i*320 is kept in a register so the record address can be rebuilt after the
                // next call. FUN_02035FD8 receives R0 = the record address and R1 = 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33942152u);
                //  LDR R0,[DAT_0205ea88]=>DAT_0219ceac
                ctx.R0 = 35245740u;
                //  MOV r1,#0x0
                ctx.R1 = 0u;
                //  ADD R0,R0,R7
                uint val1_6555 = ctx.R0;
                uint val2_6555 = ctx.R7;
                uint res_6555 = val1_6555 + val2_6555;
                ctx.N = (int)res_6555 < 0; ctx.Z = res_6555 == 0; ctx.C = res_6555 < val1_6555; ctx.V = (int)((val1_6555 ^ res_6555) & (val2_6555 ^ res_6555)) < 0;
                ctx.R0 = res_6555;
                //  BL FUN_02035fd8
                Scheduler.Cycles += CPUTiming.JumpCycles(33775576u, true); // direct
                ctx.R14 = 33942115u;
                Recomp.PushActiveCall(33942114u);
                Funcs.FUN_02035FD8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33942114u)) return;

            LAB_0205ea62:
                Scheduler.Cycles += CPUTiming.FetchCycles(33942112u, 4, true);
                //  LAB_0205ea62 (jumped-in, instrs=4)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33942152u);
                //  LDR R0,[DAT_0205ea88]=>DAT_0219ceac
                ctx.R0 = 35245740u;
                //  ADD R0,r0,R7
                uint val1_6556 = ctx.R0;
                // The record address is rebuilt from the literal and R7 because R0 is not reused
                // after the call. It is then passed to FUN_0205EA98.
                uint val2_6556 = ctx.R7;
                uint res_6556 = val1_6556 + val2_6556;
                ctx.N = (int)res_6556 < 0; ctx.Z = res_6556 == 0; ctx.C = res_6556 < val1_6556; ctx.V = (int)((val1_6556 ^ res_6556) & (val2_6556 ^ res_6556)) < 0;
                ctx.R0 = res_6556;
                //  BL FUN_0205ea98
                Scheduler.Cycles += CPUTiming.JumpCycles(33942168u, true); // direct
                ctx.R14 = 33942123u;
                Recomp.PushActiveCall(33942122u);
                Funcs.FUN_0205EA98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33942122u)) return;

            LAB_0205ea6a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33942112u, 5, true);
                //  LAB_0205ea6a (jumped-in, instrs=5)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33942160u);
                //  LDR R0,[DAT_0205ea90]=>DAT_0219c49c
                ctx.R0 = 35243164u;
                //  LDRH=>LAB_0205ea72 R0,[R0 + R6*0x1]
                ctx.R0 = Loads.Halfword((ctx.R0 + ctx.R6));
                //  LSL R0,R0,#0x17
                ctx.R0 = ctx.R0 << 23;
                //  LSR=>LAB_0205ea7c R0,R0,#0x1f
                uint result_6557 = ctx.R0 >> 31;
                // Bit 8 of entry i's first halfword (shift left 23, then right 31) chooses the
                // value: set gives 16 and clear gives 8. For example, 0x0100 stores 16 and 0x0001
                // stores 8.
                ctx.Z = result_6557 == 0;
                ctx.R0 = result_6557;
                //  BEQ LAB_0205ea80
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33942136u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33942112u, 2, true);
                    //  MOV R0,#0x10
                    ctx.R0 = 16u;
                    //  B LAB_0205ea82
                    Scheduler.Cycles += CPUTiming.JumpCycles(33942138u, true); // direct
                    goto LAB_0205ea82;
                }
                //  fallthrough
                //  LAB_0205ea80 (jumped-in, instrs=1)
                LAB_0205ea80: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33942112u, 1, true);
                //  MOV R0,#0x8
                ctx.R0 = 8u;
                //  fallthrough
                //  LAB_0205ea82 (jumped-in, instrs=3)
                LAB_0205ea82: ;
                // R4 is incremented before the store, which does not affect the address in R5. The
                // halfword goes to offset 24 of the record.
                Scheduler.Cycles += CPUTiming.FetchCycles(33942112u, 3, true) + CPUTiming.FetchCycles(33942144u, 1, true);
                //  ADD R4,R4,#0x1
                ctx.R4 = ctx.R4 + 1u;
                //  STRH R0,[R5]
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                //  CMP R4,#0xf
                uint val1_6559 = ctx.R4;
                // The loop runs while i < 15 (signed), so the body covers i = 0 to 14 and the last
                // record starts at 35245740 + 14*320.
                uint val2_6559 = 15u;
                uint res_6559 = val1_6559 - val2_6559;
                ctx.N = (int)res_6559 < 0; ctx.Z = res_6559 == 0; ctx.C = val1_6559 >= val2_6559; ctx.V = (int)((val1_6559 ^ val2_6559) & (val1_6559 ^ res_6559)) < 0;
                //  BLT LAB_0205ea2e
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33942062u, true);
                    goto LAB_0205ea2e;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33942144u, 1, true);
                //  fallthrough
                //  POP {r3,R4,R5,R6,R7,R14}
                uint spBefore_6543 = ctx.R13;
                // Epilogue: restores R3 to R7, reads the saved return address and raises SP by 24.
                uint popBase_8894 = spBefore_6543;
                ctx.R3 = Memory.Read32(popBase_8894);
                ctx.R4 = Memory.Read32(popBase_8894 + 4u);
                ctx.R5 = Memory.Read32(popBase_8894 + 8u);
                ctx.R6 = Memory.Read32(popBase_8894 + 12u);
                ctx.R7 = Memory.Read32(popBase_8894 + 16u);
                uint popLdr_6542 = Memory.Read32(popBase_8894 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase_8894, 6, false);
                ctx.R13 = spBefore_6543 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popLdr_6542, (popLdr_6542 & 1) != 0);
                // A return address other than the entry one is followed to a known label if it
                // matches.
                if ((popLdr_6542 & 0xfffffffeu) != lr_preserve_6550) {
                    switch (popLdr_6542 & 0xfffffffeu) {
                    case 33942052u: goto LAB_0205ea24;
                    case 33942062u: goto LAB_0205ea2e;
                    case 33942122u: goto LAB_0205ea6a;
                    case 33942136u: goto LAB_0205ea80;
                    case 33942138u: goto LAB_0205ea82;
                    }
                    // Targets from 33942046 up to but not including 33942168 that are not known
                    // labels raise JumpError carrying the address of this POP.
                    if ((popLdr_6542 & 0xfffffffeu) - 33942046u < 0x7au)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205EA1C", 33942146u, popLdr_6542);
                    // Targets outside the routine go through IndirectJump, followed by TailJump
                    // with the saved R14 and the entry return address.
                    uint lrBitSave = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popLdr_6542);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, lrBitSave, lr_preserve_6550);
                }
                // The Thumb bit follows bit 0 of the return address, so the state after return
                // matches the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popLdr_6542 & 1u) << 5), 0xFF);
            }
        }
    }
}
