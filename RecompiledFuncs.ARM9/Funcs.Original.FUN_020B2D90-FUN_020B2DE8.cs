/*
 * Three Thumb routines run against a RecompContext register file, using Memory and Loads for data
 * and charging Scheduler.Cycles through CPUTiming for each block. FUN_020B2D90 reads a word and a
 * byte from a fixed block at 35289056. It may call through a pointer stored there, and it clears
 * the block's words at offsets 20 and 16. FUN_020B2DE8 reads the word at offset 16 of the same
 * block and passes it to two calls. FUN_020B2DC8 spills its register arguments to the stack and
 * forwards the second one plus a pointer to the rest. Each routine can be re-entered just after
 * one of its calls through the pending-resume checks, and ends by popping a return address that
 * either returns to the caller, rejoins its own code or is jumped to.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Saves R3 and LR, then works on the block at 35289056. A nonzero word at offset 20 is
            /// called through and then cleared. A zero byte at offset 1 triggers a call to
            /// FUN_020B25F4 with R0 = 35289096. The word at offset 16 is cleared before the frame
            /// is popped.
            /// </summary>
            public static void FUN_020B2D90(RecompContext ctx) {
                Recomp.NoteEntry(34286992u);
                uint uVar1;
                uint uVar2;
                // Bit 0, the Thumb bit, is dropped so the caller's return address can be compared
                // directly with the masked address popped at the end; a match means a plain
                // return.
                uint in_lr = ctx.R14 & 0xfffffffe;
                // Each address is the return point of one call below, and taking it resumes the
                // body just after that call, skipping the prologue, so the frame pushed on the
                // original entry must still be on the stack for the final pop.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34287010u)) goto LAB_fLAB_020b2da2_L87;
                    if (Recomp.TakePendingResume(34287016u)) goto LAB_fLAB_020b2df8_L87;
                    if (Recomp.TakePendingResume(34287030u)) goto LAB_fLAB_020b2e20_L87;
                }
                // Charges the fetch cost of the first instructions, then calls HandleEvents once
                // Cycles has reached NextEvent, before any register or memory work.
                Scheduler.Cycles += CPUTiming.FetchCycles(34286976u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 34286992u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34286992u);
                }
                // Pushes R3 at SP-8 and LR at SP-4, then lowers SP by 8; the pop at the end
                // restores R3 from the lower slot and takes the return address from the upper one.
                uVar1 = ctx.R13;
                uVar2 = uVar1 - 8;
                Memory.Write32(uVar2, ctx.R3);
                Memory.Write32(uVar2 + 4, ctx.R14);
                // The two stores are sequential, so the amount from CPUTiming.SequentialSaving is
                // taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar2, 2, true);
                ctx.R13 = uVar1 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287040u);
                // R0 becomes the word at offset 20 of the fixed block, and the compare with 0
                // below sets all four flags as CMP R0,#0 does; R0 = 0 gives Z = 1 and C = 1.
                ctx.R0 = 35289056u;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint uVar3 = ctx.R0;
                uint uVar4 = 0;
                uint uVar5 = uVar3 - uVar4;
                ctx.N = (int)uVar5 < 0;
                ctx.Z = uVar5 == 0;
                ctx.C = uVar3 >= uVar4;
                ctx.V = (int)((uVar3 ^ uVar4) & (uVar3 ^ uVar5)) < 0;
                // A zero word at offset 20 skips both the indirect call and the clearing of that
                // word, going straight to the byte test.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34287016u, thumb: true);
                    goto LAB_fLAB_020b2df8_L87;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34286976u, 1, thumb: true);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34286976u, 2, thumb: true) + CPUTiming.FetchCycles(34287008u, 1, thumb: true);
                    // The two loads treat the word at offset 20 as a pointer to an object whose
                    // first word points to a table; the entry at offset 4 of that table is the
                    // target, called with R0 still holding the object pointer.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 4);
                    uint uVar6 = ctx.R1;
                    // LR gets 0x020B2DA2 with bit 0 set, so the callee returns in Thumb state;
                    // 0x020B2DA2 is also the first resume address checked at entry.
                    ctx.R14 = 34287011u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(uVar6, (uVar6 & 1) != 0);
                    ctx.R14 = 34287011u;
                    // The target comes from memory, so it is resolved at run time through
                    // Recomp.LookupFunc; its bit 0 decided the jump cost charged above.
                    Recomp.LookupFunc(uVar6)(ctx);
                    // If the callee is unwinding, TryResumeAt decides whether execution continues
                    // here; if it refuses, this routine returns at once without popping its frame.
                    if (Recomp.IsUnwinding) {
                        if (!Recomp.TryResumeAt(34287010u)) return;
                    }
                }
            LAB_fLAB_020b2da2_L87:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287008u, 3, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287040u);
                ctx.R0 = 35289056u;
                ctx.R1 = 0u;
                // Clears the word at offset 20 after the call, so a later run of this routine
                // skips the call unless the word has been set again.
                Memory.Write32(ctx.R0 + 20, ctx.R1);
            LAB_fLAB_020b2df8_L87:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287008u, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287040u);
                ctx.R0 = 35289056u;
                // Only a zero byte at offset 1 leads to the call of FUN_020B25F4; any nonzero byte
                // branches straight to the shared tail.
                ctx.R0 = Memory.Read8(ctx.R0 + 1);
                uint uVar7 = ctx.R0;
                uint uVar8 = 0;
                uint uVar9 = uVar7 - uVar8;
                ctx.N = (int)uVar9 < 0;
                ctx.Z = uVar9 == 0;
                ctx.C = uVar7 >= uVar8;
                ctx.V = (int)((uVar7 ^ uVar8) & (uVar7 ^ uVar9)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34287030u, thumb: true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34287008u, 3, thumb: true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34287044u);
                    // R0 = 35289096, 40 bytes past the block base, is the only register argument
                    // set up for this call.
                    ctx.R0 = 35289096u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34285044u, thumb: true);
                    ctx.R14 = 34287031u;
                    // The call is bracketed with the same return point, 0x020B2DB6, that
                    // TryResumeAt and the entry check use.
                    Recomp.PushActiveCall(34287030u);
                    Funcs.FUN_020B25F4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding) {
                        if (!Recomp.TryResumeAt(34287030u)) return;
                    }
                }
            // The resume point after FUN_020B25F4 and also the head of the loop, which the return
            // dispatch re-enters when the popped address is 0x020B2DB6.
            LAB_fLAB_020b2e20_L87:
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34287008u, 4, thumb: true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34287040u);
                    ctx.R0 = 35289056u;
                    // Zeroes the word at offset 16; as with a Thumb MOVS immediate, N becomes 0
                    // and Z becomes 1, while C and V keep their values.
                    uVar7 = 0u;
                    ctx.N = (int)uVar7 < 0;
                    ctx.Z = uVar7 == 0;
                    ctx.R1 = uVar7;
                    Memory.Write32(ctx.R0 + 16, ctx.R1);
                    uVar1 = ctx.R13;
                    uVar2 = uVar1;
                    // Pops the frame: R3 comes back from SP and the return address from SP+4,
                    // after which SP rises by 8 to its value on entry.
                    ctx.R3 = Memory.Read32(uVar2);
                    uVar8 = Memory.Read32(uVar2 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar2, 2, false);
                    ctx.R13 = uVar1 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(uVar8, (uVar8 & 1) != 0);
                    // Returning to the address the caller passed in LR ends the loop; the CPSR
                    // write at the end then applies the popped Thumb bit.
                    if ((uVar8 & 0xfffffffe) == in_lr) break;
                    // A popped address that is one of this routine's own return points rejoins
                    // that point: 0x020B2DA2 goes to the block after the indirect call and
                    // 0x020B2DA8 to the offset 1 byte test, while 0x020B2DB6 is caught by the loop
                    // condition and runs this tail again.
                    switch (uVar8 & 0xfffffffe) {
                        case 0x020b2da2: {
                            goto LAB_fLAB_020b2da2_L87;
                        }
                        case 0x020b2da8: {
                            goto LAB_fLAB_020b2df8_L87;
                        }
                    }
                } while ((uVar8 & 0xfffffffe) == 0x020b2db6);
                if ((uVar8 & 0xfffffffe) != in_lr) {
                    // Any other target from 0x020B2D92 to 0x020B2DC7 raises a jump error;
                    // 0x020B2DC0 gives 46, below 54, and throws. The subtraction is unsigned, so
                    // an address below the start, such as 0x020B2D90 itself, wraps to a huge value
                    // and goes to the indirect jump.
                    if ((uVar8 & 0xfffffffe) - 34286994u < 54u) {
                        throw (Recomp.JumpError("FUN_020B2D90", 34287036u, uVar8));
                    }
                    // For a target outside the body, the current LR is kept before IndirectJump
                    // runs the target, and TailJump then gets that LR together with the entry
                    // return address.
                    uVar9 = ctx.R14;
                    Recomp.IndirectJump(ctx, uVar8);
                    Recomp.TailJump(ctx, uVar9, in_lr);
                }
                // Sets the T bit (bit 5) from bit 0 of the return address so execution continues in
                // the state its return address encodes. For the return address = 0x020B2DA3 the bit
                // is set; for an even return address it is cleared.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((uVar8 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Spills R0 to R3 in a 16-byte block, pushes R3 and LR below it, and calls
            /// FUN_02002F90 with R0 = 35289120, R1 = the original R1 and R2 pointing at the spilled
            /// R2. Because the spilled R2 and R3 sit directly under the caller's stack pointer,
            /// whatever the caller left there follows them in memory.
            /// </summary>
            public static void FUN_020B2DC8(RecompContext ctx) {
                Recomp.NoteEntry(34287048u);
                uint uVar10;
                uint uVar11;
                uint uVar12;
                uint uVar13;
                uint uVar14;
                uint uVar15;
                uint uVar16;
                uint uVar17;
                uint in_lr = ctx.R14 & 0xfffffffe;
                // There is only one call site, so resuming jumps straight to the epilogue.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34287068u)) goto LAB_fLAB_020b2ddc_L87;
                Scheduler.Cycles += CPUTiming.FetchCycles(34287040u, 10, thumb: true);
                Recomp.NoteBlock(ctx, 34287048u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34287048u);
                }
                // Stores R0 at the new SP through R3 at SP+12, keeping the four argument registers
                // contiguous just below the caller's stack pointer.
                uVar10 = ctx.R13;
                uVar11 = uVar10 - 16;
                Memory.Write32(uVar11, ctx.R0);
                Memory.Write32(uVar11 + 4, ctx.R1);
                Memory.Write32(uVar11 + 8, ctx.R2);
                Memory.Write32(uVar11 + 12, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar11, 4, true);
                ctx.R13 = uVar10 - 16;
                // The second push puts R3 and LR below the spill, so afterwards SP+8 holds the
                // spilled R0 and SP+12 the spilled R1.
                uVar10 = ctx.R13;
                uVar11 = uVar10 - 8;
                Memory.Write32(uVar11, ctx.R3);
                Memory.Write32(uVar11 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar11, 2, true);
                ctx.R13 = uVar10 - 8;
                // R3 = SP+12 with its low two bits cleared (BIC with 3); with SP = 0x1000 this
                // gives 0x100C, the slot of the spilled R1.
                ctx.R3 = ctx.R13 + 12;
                ctx.R2 = 3u;
                ctx.R3 = ctx.R3 & ~ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287076u);
                ctx.R0 = 35289120u;
                // R1 is reloaded from that slot, so the callee gets the original second argument,
                // while the original R0 is kept only in the spill.
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                uVar12 = ctx.R3;
                uVar13 = 4;
                // R2 = R3 + 4 is the slot of the spilled R2, 0x1010 in the example above; the
                // flags follow Thumb ADDS, with C set only on an unsigned carry out.
                uVar14 = uVar12 + uVar13;
                ctx.N = (int)uVar14 < 0;
                ctx.Z = uVar14 == 0;
                ctx.C = uVar14 < uVar12;
                ctx.V = (int)((uVar12 ^ uVar14) & (uVar13 ^ uVar14)) < 0;
                ctx.R2 = uVar14;
                Scheduler.Cycles += CPUTiming.JumpCycles(33566608u, thumb: true);
                ctx.R14 = 34287069u;
                Recomp.PushActiveCall(34287068u);
                // The epilogue does not touch R0, so whatever FUN_02002F90 leaves in R0 passes
                // back to this routine's caller.
                Funcs.FUN_02002F90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(34287068u)) return;
                }
            LAB_fLAB_020b2ddc_L87:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += CPUTiming.FetchCycles(34287040u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34287072u, 2, thumb: true);
                // The first pop restores R3, and the second reuses R3 to take the saved LR. SP +=
                // 16 then drops the spill block, leaving SP at its value on entry.
                uVar12 = ctx.R13;
                uVar13 = uVar12;
                ctx.R3 = Memory.Read32(uVar13);
                ctx.R13 = uVar12 + 4;
                uVar14 = ctx.R13;
                uVar15 = uVar14;
                ctx.R3 = Memory.Read32(uVar15);
                ctx.R13 = uVar14 + 4;
                ctx.R13 = ctx.R13 + 16;
                uVar16 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(uVar16, (uVar16 & 1) != 0);
                // The return goes through the popped value in R3: a match with the entry LR is a
                // plain return, and any other value is checked like a branch.
                if ((uVar16 & 0xfffffffe) != in_lr) {
                    // Targets from 0x020B2DCA to 0x020B2DE7 lie inside this routine and raise a
                    // jump error; unsigned wraparound sends lower addresses to the indirect path.
                    if ((uVar16 & 0xfffffffe) - 34287050u < 30u) {
                        throw (Recomp.JumpError("FUN_020B2DC8", 34287074u, uVar16));
                    }
                    uVar17 = ctx.R14;
                    Recomp.IndirectJump(ctx, uVar16);
                    Recomp.TailJump(ctx, uVar17, in_lr);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((uVar16 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Saves R2 to R6 and LR, keeps R0 in R4 and R1 in R5, and calls FUN_020B2548. It then
            /// calls FUN_020B0D9C with R0 = the word at offset 16 of the block at 35289056, R1 = R5
            /// and R2 = 1. A non-negative result leads to FUN_020B27A8 and FUN_020A5368, and a
            /// negative one leads to FUN_020B2C80 with the frame address.
            /// </summary>
            public static void FUN_020B2DE8(RecompContext ctx) {
                Recomp.NoteEntry(34287080u);
                uint in_lr = ctx.R14 & 0xfffffffe;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34287090u)) goto LAB_fLAB_020b2e30_L87;
                    if (Recomp.TakePendingResume(34287104u)) goto LAB_fLAB_020b2e84_L87;
                    if (Recomp.TakePendingResume(34287116u)) goto LAB_fLAB_020b2ea8_L87;
                    if (Recomp.TakePendingResume(34287124u)) goto LAB_fLAB_020b2ecc_L87;
                    if (Recomp.TakePendingResume(34287126u)) goto LAB_fLAB_020b2f14_L87;
                    if (Recomp.TakePendingResume(34287132u)) goto LAB_fLAB_020b2f24_L87;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34287072u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 34287080u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34287080u);
                }
                // The 24-byte frame holds R2 at SP, R3 at SP+4, R4 to R6 at SP+8 to SP+16 and LR
                // at SP+20; both epilogues pop this same layout.
                uint uVar1 = ctx.R13;
                uint uVar2 = uVar1 - 24;
                Memory.Write32(uVar2, ctx.R2);
                Memory.Write32(uVar2 + 4, ctx.R3);
                Memory.Write32(uVar2 + 8, ctx.R4);
                Memory.Write32(uVar2 + 12, ctx.R5);
                Memory.Write32(uVar2 + 16, ctx.R6);
                Memory.Write32(uVar2 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar2, 6, true);
                ctx.R13 = uVar1 - 24;
                // ADDS R5, R1, #0 copies R1 and sets N and Z from it; C and V end up clear,
                // because adding zero cannot carry or overflow.
                ctx.R4 = ctx.R0;
                uint uVar7 = ctx.R1;
                uint uVar8 = 0;
                uint uVar9 = uVar7 + uVar8;
                ctx.N = (int)uVar9 < 0;
                ctx.Z = uVar9 == 0;
                ctx.C = uVar9 < uVar7;
                ctx.V = (int)((uVar7 ^ uVar9) & (uVar8 ^ uVar9)) < 0;
                ctx.R5 = uVar9;
                Scheduler.Cycles += CPUTiming.JumpCycles(34284872u, thumb: true);
                ctx.R14 = 34287091u;
                Recomp.PushActiveCall(34287090u);
                Funcs.FUN_020B2548(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(34287090u)) return;
                }
            LAB_fLAB_020b2e30_L87:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287072u, 7, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287136u);
                // R6 keeps the block base for both later loads of offset 16, the word that
                // FUN_020B2D90 sets to zero.
                ctx.R6 = 35289056u;
                uVar9 = ctx.R5;
                uVar8 = 0;
                uVar7 = uVar9 + uVar8;
                ctx.C = uVar7 < uVar9;
                ctx.V = (int)((uVar9 ^ uVar7) & (uVar8 ^ uVar7)) < 0;
                ctx.R1 = uVar7;
                ctx.R0 = Loads.Word(ctx.R6 + 16);
                // R2 and R5 are both set to 1, and R5 supplies R1 for the next two calls.
                ctx.R2 = 1u;
                uint uVar10 = 1;
                ctx.N = (int)uVar10 < 0;
                ctx.Z = uVar10 == 0;
                ctx.R5 = uVar10;
                Scheduler.Cycles += CPUTiming.JumpCycles(34278812u, thumb: true);
                ctx.R14 = 34287105u;
                Recomp.PushActiveCall(34287104u);
                Funcs.FUN_020B0D9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(34287104u)) return;
                }
            LAB_fLAB_020b2e84_L87:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287104u, 2, thumb: true);
                uint uVar11 = ctx.R0;
                uint uVar12 = 0;
                uint uVar13 = uVar11 - uVar12;
                ctx.N = (int)uVar13 < 0;
                ctx.Z = uVar13 == 0;
                ctx.C = uVar11 >= uVar12;
                ctx.V = (int)((uVar11 ^ uVar12) & (uVar11 ^ uVar13)) < 0;
                // N != V after comparing R0 with 0 is the signed less-than test, so only a
                // negative result such as 0xFFFFFFFF branches to 0x020B2E16; zero and positive
                // values continue.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34287126u, thumb: true);
                    goto LAB_fLAB_020b2f14_L87;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34287104u, 4, thumb: true);
                // R0 gets back the original first argument and R1 = R5 - 2 = 1 - 2 = 0xFFFFFFFF;
                // this SUBS leaves N = 1, Z = 0, C = 0 because 1 is below 2, and V = 0.
                ctx.R0 = ctx.R4;
                uint uVar14 = ctx.R5;
                uint uVar15 = 2;
                uint uVar16 = uVar14 - uVar15;
                ctx.N = (int)uVar16 < 0;
                ctx.Z = uVar16 == 0;
                ctx.C = uVar14 >= uVar15;
                ctx.V = (int)((uVar14 ^ uVar15) & (uVar14 ^ uVar16)) < 0;
                ctx.R1 = uVar16;
                Scheduler.Cycles += CPUTiming.JumpCycles(34285480u, thumb: true);
                ctx.R14 = 34287117u;
                Recomp.PushActiveCall(34287116u);
                Funcs.FUN_020B27A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(34287116u)) return;
                }
            LAB_fLAB_020b2ea8_L87:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287104u, 4, thumb: true);
                // Reloads the word at offset 16 through R6, and R1 is again 1 from R5, with N and
                // Z set from the ADDS.
                ctx.R0 = Loads.Word(ctx.R6 + 16);
                uint uVar17 = ctx.R5;
                uint uVar18 = 0;
                uint uVar19 = uVar17 + uVar18;
                ctx.N = (int)uVar19 < 0;
                ctx.Z = uVar19 == 0;
                ctx.C = uVar19 < uVar17;
                ctx.V = (int)((uVar17 ^ uVar19) & (uVar18 ^ uVar19)) < 0;
                ctx.R1 = uVar19;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231144u, thumb: true);
                ctx.R14 = 34287125u;
                Recomp.PushActiveCall(34287124u);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(34287124u)) return;
                }
            LAB_fLAB_020b2ecc_L87:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(34287104u, 1, thumb: true);
                // Restores R2 to R6 and takes the return address from SP+20, then raises SP by 24.
                uint uVar20 = ctx.R13;
                uint uVar21 = uVar20;
                ctx.R2 = Memory.Read32(uVar21);
                ctx.R3 = Memory.Read32(uVar21 + 4);
                ctx.R4 = Memory.Read32(uVar21 + 8);
                ctx.R5 = Memory.Read32(uVar21 + 12);
                ctx.R6 = Memory.Read32(uVar21 + 16);
                uint uVar22 = Memory.Read32(uVar21 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar21, 6, false);
                ctx.R13 = uVar20 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(uVar22, (uVar22 & 1) != 0);
                if ((uVar22 & 0xfffffffe) != in_lr) {
                    // A popped return point of 0x020B2E16 rejoins the negative-result path that
                    // calls FUN_020B2C80; other targets from 0x020B2DEA to 0x020B2E23 throw a jump
                    // error.
                    if ((uVar22 & 0xfffffffe) == 34287126u) {
                        goto LAB_fLAB_020b2f14_L87;
                    }
                    if ((uVar22 & 0xfffffffe) - 34287082u < 58u) {
                        throw (Recomp.JumpError("FUN_020B2DE8", 34287124u, uVar22));
                    }
                    uint uVar23 = ctx.R14;
                    Recomp.IndirectJump(ctx, uVar22);
                    Recomp.TailJump(ctx, uVar23, in_lr);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((uVar22 & 1) << 5), 0xff);
                return;
            LAB_fLAB_020b2f14_L87:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287104u, 3, thumb: true);
                // R0 = SP is the address of the 24-byte frame, with the saved R2 at its lowest
                // word.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34286720u, thumb: true);
                ctx.R14 = 34287133u;
                Recomp.PushActiveCall(34287132u);
                Funcs.FUN_020B2C80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(34287132u)) return;
                }
            // Same pop and return checks as the other path, so after FUN_020B2C80 the routine
            // still returns through the saved LR.
            LAB_fLAB_020b2f24_L87:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(34287104u, 1, thumb: true);
                uint uVar24 = ctx.R13;
                uint uVar25 = uVar24;
                ctx.R2 = Memory.Read32(uVar25);
                ctx.R3 = Memory.Read32(uVar25 + 4);
                ctx.R4 = Memory.Read32(uVar25 + 8);
                ctx.R5 = Memory.Read32(uVar25 + 12);
                ctx.R6 = Memory.Read32(uVar25 + 16);
                uint uVar26 = Memory.Read32(uVar25 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar25, 6, false);
                ctx.R13 = uVar24 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(uVar26, (uVar26 & 1) != 0);
                // A popped 0x020B2E16 here sends control back to the FUN_020B2C80 call and runs it
                // again.
                if ((uVar26 & 0xfffffffe) != in_lr) {
                    if ((uVar26 & 0xfffffffe) == 34287126u) {
                        goto LAB_fLAB_020b2f14_L87;
                    }
                    if ((uVar26 & 0xfffffffe) - 34287082u < 58u) {
                        throw (Recomp.JumpError("FUN_020B2DE8", 34287132u, uVar26));
                    }
                    uint uVar27 = ctx.R14;
                    Recomp.IndirectJump(ctx, uVar26);
                    Recomp.TailJump(ctx, uVar27, in_lr);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((uVar26 & 1) << 5), 0xff);
            }
        }
    }
}
