/*
 * Reads the first halfword of the 16-byte record for index R0 in the table at 35243164, the same
 * table FUN_0205E9AC reads, and returns a flag in R0. R3 starts at 1 and becomes 0 only when bit 8
 * of the halfword is clear and bit 0 is set. R2 starts at 1 and becomes 0 only when R3 is 0 and
 * bit 1 is also set. The result is R2, so 0 means bits 0 and 1 are set with bit 8 clear. R3, R4,
 * R5 and the return address are kept in a 16-byte frame, and the exit applies the same
 * return-address checks as the sibling routines.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Source: FUN_0205E9E8
            public static void FUN_0205E9E8(RecompContext ctx) {
                Recomp.NoteEntry(33941992u); // call+resume
                // The entry return address with bit 0 cleared, used at exit to recognise a plain
                // return.
                uint lr_preserve_6549 = ctx.R14 & 0xfffffffeu;
                // A pending resume may land at either merge label, skipping the prologue and the
                // bit tests before it.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33942020u)) goto LAB_0205ea14;
                    if (Recomp.TakePendingResume(33942034u)) goto LAB_0205ea22;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33941984u, 10, true);
                //  entry(optimized)
                Recomp.NoteBlock(ctx, 33941992u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33941992u); }
                // Prologue: R3, R4, R5 and R14 go to SP-16 through SP-4 in that order, then SP
                // drops by 16.
                uint sp_preserve_5605 = ctx.R13;
                uint saveBase_7112 = sp_preserve_5605 - 16u;
                Memory.Write32(saveBase_7112, ctx.R3);
                Memory.Write32(saveBase_7112 + 4u, ctx.R4);
                Memory.Write32(saveBase_7112 + 8u, ctx.R5);
                Memory.Write32(saveBase_7112 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase_7112, 4, true);
                ctx.R13 = sp_preserve_5605 - 16u;
                // Charges the read of the literal word holding the table base. The instructions
                // that follow compute the record offset index*16 and load its first halfword into
                // R4.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33942040u);
                //  LDR r1,[DAT_0205ea18]=>DAT_0219c49c
                ctx.R1 = 35243164u;
                //  LSL R0,R0,#0x4
                ctx.R0 = ctx.R0 << 4;
                //  LDRH R4,[r1 + R0]
                ctx.R4 = Loads.Halfword((ctx.R1 + ctx.R0));
                //  MOV r2,#0x1
                ctx.R2 = 1u;
                //  MOV R3,#0x1
                ctx.R3 = 1u;
                //  LSL R5,R4,#0x17
                ctx.R5 = ctx.R4 << 23;
                //  LSR=>LAB_0205ea08 R5,R5,#0x1f
                ctx.R5 = ctx.R5 >> 31;
                //  CMP R5,#0x1
                uint val1_6546 = ctx.R5;
                // R5 holds bit 8 of the halfword (shift left 23, then right 31). If it is 1, R3
                // stays 1 and the later bit 1 test is skipped. For example, 0x0103 returns 1.
                uint val2_6546 = 1u;
                uint res_6546 = val1_6546 - val2_6546;
                ctx.Z = res_6546 == 0;
                //  BEQ LAB_0205ea14
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33942020u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33941984u, 2, true) + CPUTiming.FetchCycles(33942016u, 1, true);
                    //  LSL R4,R4,#0x1f
                    ctx.R4 = ctx.R4 << 31;
                    //  LSR R4,R4,#0x1f
                    uint result_6547 = ctx.R4 >> 31;
                    // R4 is now bit 0. If it is clear, R3 stays 1, so only the case with bit 8 = 0
                    // and bit 0 = 1 reaches R3 = 0.
                    ctx.Z = result_6547 == 0;
                    ctx.R4 = result_6547;
                    //  BEQ LAB_0205ea14
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33942020u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33942016u, 1, true);
                        //  MOV R3,#0x0
                        ctx.R3 = 0u;
                    }
                }
                //  fallthrough
                //  LAB_0205ea14 (jumped-in, instrs=2)
                LAB_0205ea14: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33942016u, 2, true);
                //  CMP R3,#0x0
                uint val1_6549 = ctx.R3;
                // A nonzero R3 keeps R2 = 1 and goes straight to the return.
                uint val2_6549 = 0u;
                uint res_6549 = val1_6549 - val2_6549;
                ctx.Z = res_6549 == 0;
                //  BNE LAB_0205ea22
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33942034u, true);
                } else {
                    // The halfword is loaded again because R4 was overwritten. R1 and R0 still
                    // hold the table base and index*16.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33942016u, 4, true);
                    //  fallthrough(instrs=4)
                    //  LDRH R0,[r1 + R0]
                    ctx.R0 = Loads.Halfword((ctx.R1 + ctx.R0));
                    //  LSL R0,R0,#0x1e
                    ctx.R0 = ctx.R0 << 30;
                    //  LSR R0,R0,#0x1f
                    uint result_6550 = ctx.R0 >> 31;
                    // This is bit 1 (shift left 30, then right 31); when it is set, R2 becomes 0.
                    // For 0x0003, bit 8 is 0 and bit 0 is 1, so R3 = 0; bit 1 is 1, so the result
                    // is 0. For 0x0001, bit 1 is 0 and the result is 1.
                    ctx.Z = result_6550 == 0;
                    ctx.R0 = result_6550;
                    //  BEQ LAB_0205ea22
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33942034u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33942016u, 1, true);
                        //  MOV r2,#0x0
                        ctx.R2 = 0u;
                    }
                }
                uint or_preserve_6547;
                uint and_result_6609;
                //  fallthrough
                //  LAB_0205ea22 (jumped-in, instrs=2)
                LAB_0205ea22: ;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33942016u, 2, true);
                //  ADDS R0,r2,#0x0
                or_preserve_6547 = ctx.R2;
                uint op_8847 = 0u;
                uint res_8847 = or_preserve_6547 + op_8847;
                ctx.N = (int)res_8847 < 0; ctx.Z = res_8847 == 0; ctx.C = res_8847 < or_preserve_6547; ctx.V = (int)((or_preserve_6547 ^ res_8847) & (op_8847 ^ res_8847)) < 0;
                and_result_6609 = res_8847;
                ctx.R0 = and_result_6609;
                //  POP {r3,R4,R5,R14}
                uint spBefore_6542 = ctx.R13;
                // Epilogue: restores R3, R4 and R5, reads the saved return address and raises SP
                // by 16.
                uint popBase_8893 = spBefore_6542;
                ctx.R3 = Memory.Read32(popBase_8893);
                ctx.R4 = Memory.Read32(popBase_8893 + 4u);
                ctx.R5 = Memory.Read32(popBase_8893 + 8u);
                uint popLdr_6541 = Memory.Read32(popBase_8893 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase_8893, 4, false);
                ctx.R13 = spBefore_6542 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popLdr_6541, (popLdr_6541 & 1) != 0);
                // A return address other than the entry one is followed to a known label if it
                // matches.
                if ((popLdr_6541 & 0xfffffffeu) != lr_preserve_6549) {
                    switch (popLdr_6541 & 0xfffffffeu) {
                    case 33942020u: goto LAB_0205ea14;
                    case 33942034u: goto LAB_0205ea22;
                    }
                    // Targets from 33941994 through 33942043 that are not known labels raise
                    // JumpError carrying the address of this POP.
                    if ((popLdr_6541 & 0xfffffffeu) - 33941994u <= 0x31u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205E9E8", 33942036u, popLdr_6541);
                    // Targets outside the routine go through IndirectJump, followed by TailJump
                    // with the saved R14.
                    uint lrBitSave = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popLdr_6541);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, lrBitSave, lr_preserve_6549);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
