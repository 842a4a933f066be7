/*
 * Tests a numbered entry and returns 1 or 0 in R0, working on the RecompContext registers and the
 * shared Memory. Indices below 12 (signed) are looked up in a table of 16-byte records at
 * 35243164, and the result is 1 only when bit 0 of the record's first halfword is set and bit 8 is
 * clear. Indices of 12 or more are passed to FUN_020C9E54 as index minus 12, with R0 = 21, and any
 * nonzero result from it becomes 1. Every path adds its costs to Scheduler.Cycles. Every path ends
 * by popping the saved R3 and return address, then returns, jumps to a label in this routine, or
 * leaves through an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Source: FUN_0205E9AC
            public static void FUN_0205E9AC(RecompContext ctx) {
                // Records entry at the routine's own address. The pending-resume checks below then
                // let an unwinding call chain re-enter this method partway through its body.
                Recomp.NoteEntry(33941932u); // call+resume
                // This is the entry return address with bit 0 (the Thumb bit) cleared. Each exit
                // compares the popped return address, also with bit 0 cleared, against it to
                // decide whether a plain return is enough.
                uint lr_preserve_6585 = ctx.R14 & 0xfffffffeu;
                // When a resume is pending, each candidate is either the point just after the call
                // or a branch target in this routine. The first match jumps straight to its label,
                // which skips the prologue and the cycle charges before that label.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33941948u)) goto LAB_0205e9bc;
                    if (Recomp.TakePendingResume(33941956u)) goto LAB_0205e9c4;
                    if (Recomp.TakePendingResume(33941960u)) goto LAB_0205e9c8;
                    if (Recomp.TakePendingResume(33941984u)) goto LAB_0205e9e4;
                }

                // Charges the fetch cost of the opening instructions before the event check, so a
                // due scheduler event is handled at this block boundary.
                Scheduler.Cycles += CPUTiming.FetchCycles(33941920u, 4, true);
                //  entry(optimized)
                Recomp.NoteBlock(ctx, 33941932u);
                // Scheduler events run only once the accumulated cycle count has reached
                // NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33941932u); }
                // Prologue: R3 goes to SP-8 and R14 to SP-4, then SP drops by 8. All three POP
                // sequences below read the two words back in the same order.
                uint sp_preserve_5643 = ctx.R13;
                uint saveBase_7140 = sp_preserve_5643 - 8u;
                Memory.Write32(saveBase_7140, ctx.R3);
                Memory.Write32(saveBase_7140 + 4u, ctx.R14);
                // The sequential-access discount for the two-word store is taken off the cycle
                // count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase_7140, 2, true);
                ctx.R13 = sp_preserve_5643 - 8u;
                //  MOV this,R0
                ctx.R1 = ctx.R0;
                //  CMP this,#0xc
                uint val1_6538 = ctx.R1;
                // Signed compare of the index with 12. Only N and V are computed because BLT reads
                // nothing else. For R1 = 5, the result 5 - 12 = -7 sets N and leaves V clear, so N
                // != V and the table path is taken. A negative index such as 0xFFFFFFFF also
                // counts as less than 12.
                uint val2_6538 = 12u;
                uint res_6538 = val1_6538 - val2_6538;
                ctx.N = (int)res_6538 < 0;
                ctx.V = (int)((val1_6538 ^ val2_6538) & (val1_6538 ^ res_6538)) < 0;
                //  BLT LAB_0205e9c8
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941960u, true);
                    goto LAB_0205e9c8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33941920u, 4, true);
                //  fallthrough(instrs=4)
                //  MOV R0,#0x15
                ctx.R0 = 21u;
                //  SUB this,R1,#0xc
                uint val1_6539 = ctx.R1;
                // R1 becomes the index minus 12 and R0 is 21; these are the two arguments to
                // FUN_020C9E54. For example, an index of 14 calls it with R0 = 21 and R1 = 2.
                uint val2_6539 = 12u;
                uint res_6539 = val1_6539 - val2_6539;
                ctx.N = (int)res_6539 < 0; ctx.Z = res_6539 == 0; ctx.C = val1_6539 >= val2_6539; ctx.V = (int)((val1_6539 ^ val2_6539) & (val1_6539 ^ res_6539)) < 0;
                ctx.R1 = res_6539;
                //  bl FUN_020c9e54
                Scheduler.Cycles += CPUTiming.JumpCycles(34381396u, true); // direct
                // The return address is the resume point 33941948 with bit 0 set. PushActiveCall
                // records the same point so unwinding can find this call site.
                ctx.R14 = 33941949u;
                Recomp.PushActiveCall(33941948u);
                Funcs.FUN_020C9E54(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and the resume does not land at this call site, the
                // method returns at once and leaves its stack frame in place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941948u)) return;

            LAB_0205e9bc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941920u, 2, true);
                //  fallthrough
                //  MOVS R0,this
                uint val_6540 = ctx.R0;
                // MOVS of a register is modelled as subtracting zero, and only Z is read by the
                // BEQ. A zero result from FUN_020C9E54 therefore leads to returning 0, and any
                // other value to returning 1.
                uint val2_6540 = 0;
                uint res_6540 = val_6540 - val2_6540;
                ctx.Z = res_6540 == 0; ctx.C = val_6540 >= val2_6540; ctx.V = (int)((val_6540 ^ val2_6540) & (val_6540 ^ res_6540)) < 0;
                //  BEQ LAB_0205e9c4
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941956u, true);
                } else {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33941952u, 2, true);
                    //  MOV R0,#0x1
                    uint result_6541 = 1u;
                    ctx.N = (int)result_6541 < 0; ctx.Z = result_6541 == 0;
                    ctx.R0 = result_6541;
                    //  POP {R3,R14}
                    uint spBefore_6538 = ctx.R13;
                    // Epilogue: reads back R3 and the saved return address and raises SP by 8,
                    // which undoes the prologue.
                    uint popBase_8889 = spBefore_6538;
                    ctx.R3 = Memory.Read32(popBase_8889);
                    uint popLdr_6537 = Memory.Read32(popBase_8889 + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase_8889, 2, false);
                    ctx.R13 = spBefore_6538 + 8u;
                    // The branch cost depends on whether the popped target has bit 0 set.
                    Scheduler.Cycles += CPUTiming.JumpCycles(popLdr_6537, (popLdr_6537 & 1) != 0);
                    // A popped address different from the entry return address means the stack
                    // slot was changed. Targets that are known labels of this routine are followed
                    // with goto.
                    if ((popLdr_6537 & 0xfffffffeu) != lr_preserve_6585) {
                        switch (popLdr_6537 & 0xfffffffeu) {
                        case 33941956u: goto LAB_0205e9c4;
                        case 33941960u: goto LAB_0205e9c8;
                        case 33941984u: goto LAB_0205e9e4;
                        }
                        // Any other target inside this routine's own span, from 33941934 up to but
                        // not including 33941992, is not a valid landing point. It raises
                        // JumpError carrying the address of this POP.
                        if ((popLdr_6537 & 0xfffffffeu) - 33941934u < 0x3au)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205E9AC", 33941954u, popLdr_6537);
                        // Targets outside the routine go through IndirectJump. TailJump then gets
                        // the R14 saved before that call together with the entry return address.
                        uint lrBitSave = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, popLdr_6537);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, lrBitSave, lr_preserve_6585);
                    }
                    // Sets the Thumb bit (0x20) of CPSR from bit 0 of the return address, so the
                    // state after return matches the return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popLdr_6537 & 1u) << 5), 0xFF);
                    return;
                }

            LAB_0205e9c4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33941952u, 2, true);
                //  fallthrough(instrs=3)
                //  MOV R0,#0x0
                uint result_6542 = 0u;
                // Sets flags as a MOV immediate does; R0 = 0 is the result of this path.
                ctx.N = (int)result_6542 < 0; ctx.Z = result_6542 == 0;
                ctx.R0 = result_6542;
                //  POP {R3,R14}
                uint spBefore_6539 = ctx.R13;
                uint popBase_8890 = spBefore_6539;
                ctx.R3 = Memory.Read32(popBase_8890);
                uint popLdr_6538 = Memory.Read32(popBase_8890 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase_8890, 2, false);
                ctx.R13 = spBefore_6539 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popLdr_6538, (popLdr_6538 & 1) != 0);
                if ((popLdr_6538 & 0xfffffffeu) != lr_preserve_6585) {
                    switch (popLdr_6538 & 0xfffffffeu) {
                    case 33941956u: goto LAB_0205e9c4;
                    case 33941960u: goto LAB_0205e9c8;
                    case 33941984u: goto LAB_0205e9e4;
                    }
                    if ((popLdr_6538 & 0xfffffffeu) - 33941934u < 0x3au)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205E9AC", 33941958u, popLdr_6538);
                    uint lrBitSave = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popLdr_6538);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, lrBitSave, lr_preserve_6585);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popLdr_6538 & 1u) << 5), 0xFF);
                return;

            LAB_0205e9c8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33941952u, 8, true);
                // Charges the read of the literal word that supplies the table address. The
                // instructions that follow set R1 to index*16, load the first halfword of that
                // record and preset R0 to 0, so failing either bit test leaves 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33941988u);
                //  LAB_0205e9c8 (jumped-in, instrs=8)
                //  LDR data,[DAT_0205e9e4]=>DAT_0219c49c
                ctx.R2 = 35243164u;
                //  LSL this,this,#0x4
                ctx.R1 = ctx.R1 << 4;
                //  LDRH this,[this + data]
                ctx.R1 = Loads.Halfword((ctx.R2 + ctx.R1));
                //  MOV R0,#0x0
                ctx.R0 = 0u;
                //  LSL otherMask,this,#0x1f
                ctx.R2 = ctx.R1 << 31;
                //  LSR otherMask,otherMask,#0x1f
                ctx.R2 = ctx.R2 >> 31;
                //  CMP otherMask,#0x1
                uint val1_6543 = ctx.R2;
                // Bit 0 of the halfword, isolated by shifting left 31 and then right 31, must
                // equal 1. For a halfword of 0x0101 it is 1, so the test passes.
                uint val2_6543 = 1u;
                uint res_6543 = val1_6543 - val2_6543;
                ctx.N = (int)res_6543 < 0; ctx.Z = res_6543 == 0; ctx.C = val1_6543 >= val2_6543; ctx.V = (int)((val1_6543 ^ val2_6543) & (val1_6543 ^ res_6543)) < 0;
                //  BNE LAB_0205e9e4
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33941984u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33941952u, 3, true);
                    //  LSL this,this,#0x17
                    ctx.R1 = ctx.R1 << 23;
                    //  LSR errFlag,this,#0x1f
                    uint result_6544 = ctx.R1 >> 31;
                    // Shifting left 23 and then right 31 isolates bit 8. With 0x0101 it is 1, Z is
                    // clear and the routine returns 0. With 0x0001 it is 0, so the path falls
                    // through and returns 1.
                    ctx.N = (int)result_6544 < 0; ctx.Z = result_6544 == 0; ctx.C = (ctx.R1 & (1u << 30)) != 0;
                    ctx.R1 = result_6544;
                    //  BNE LAB_0205e9e4
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33941984u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33941952u, 1, true);
                        //  MOV R0,#0x1
                        uint result_6545 = 1u;
                        ctx.N = (int)result_6545 < 0; ctx.Z = result_6545 == 0;
                        ctx.R0 = result_6545;
                    }
                }
                //  fallthrough
                //  POP {R3,R14}
            LAB_0205e9e4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33941984u, 1, true);
                // Shared exit for the table path, with R0 already 0 or 1. It uses the same pop and
                // return-address handling as the other two exits.
                uint spBefore_6540 = ctx.R13;
                uint popBase_8891 = spBefore_6540;
                ctx.R3 = Memory.Read32(popBase_8891);
                uint popLdr_6539 = Memory.Read32(popBase_8891 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase_8891, 2, false);
                ctx.R13 = spBefore_6540 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popLdr_6539, (popLdr_6539 & 1) != 0);
                if ((popLdr_6539 & 0xfffffffeu) != lr_preserve_6585) {
                    switch (popLdr_6539 & 0xfffffffeu) {
                    case 33941956u: goto LAB_0205e9c4;
                    case 33941960u: goto LAB_0205e9c8;
                    case 33941984u: goto LAB_0205e9e4;
                    }
                    if ((popLdr_6539 & 0xfffffffeu) - 33941934u < 0x3au)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205E9AC", 33941984u, popLdr_6539);
                    uint lrBitSave = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popLdr_6539);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, lrBitSave, lr_preserve_6585);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popLdr_6539 & 1u) << 5), 0xFF);
            }
        }
    }
}
