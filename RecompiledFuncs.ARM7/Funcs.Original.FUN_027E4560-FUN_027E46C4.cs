/*
 * Emulates a run of ARM7 guest routines at 0x027E4560 to 0x027E46C4. They work on the shared
 * RecompContext registers and flags, the global Scheduler cycle counter and guest memory. Each
 * entry point reports its address to Recomp, charges cycles and lets due scheduler events run
 * before its body. FUN_027E4590 saves registers, reserves a stack frame and reads a record pointed
 * to by R0. It then branches on halfword values to FUN_027E46C4 directly, or through FUN_027E4630
 * or FUN_027E4634, which call FUN_037FE90C and test flags before also reaching FUN_027E46C4.
 * Outgoing calls are bracketed by PushActiveCall/PopActiveCall, and the resume gotos at the top of
 * the two larger methods re-enter at the label matching a pending resume address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Computes in R0 a byte from the incoming R0: an arithmetic shift right by 2, plus 25 when
        /// bit 1 of the input was clear, masked to 8 bits. Example: R0 = 16 has bit 1 clear, so 16
        /// &gt;&gt; 2 = 4 and 4 + 25 = 29; R0 = 18 has bit 1 set, giving 4.
        /// </summary>
        public static void FUN_027E4560(RecompContext ctx) {
            // 41829728 is 0x027E4560, this routine's own guest address; the NoteEntry and
            // NoteBlock arguments in the other methods follow the same pattern.
            Recomp.NoteEntry(41829728u);
            // The return address with the Thumb bit cleared; the exit path compares the jump
            // target against it to tell an ordinary return from any other jump.
            uint entryBase = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 20L;
            Recomp.NoteBlock(ctx, 41829728u);
            // Pending scheduler events run before the body once the accumulated cycle count
            // reaches the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41829728u);
            }
            uint tmpR0 = ctx.R0; // AND
            // Bit 1 can never set the sign bit, so N ends up false; only Z matters, and it must be
            // taken before R0 is shifted below.
            ctx.N = (int)(tmpR0 & 2u) < 0;
            ctx.Z = (tmpR0 & 2u) == 0u;
            // The cast to int makes the shift arithmetic, so a negative R0 keeps its sign bits
            // until the 255 mask.
            ctx.R0 = (uint)((int)ctx.R0 >> 2);
            if (ctx.Z) {
                ctx.R0 += 25u;
            }
            ctx.R0 &= 255u;
            uint tmpR14 = ctx.R14;
            // The jump cost depends on the target and on whether its bit 0 selects Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(
                tmpR14,
                (tmpR14 & 1u) != 0u
            );
            if ((tmpR14 & 0xFFFFFFFEu) == entryBase) {
            } else {
                // Unsigned subtraction makes this a range check: targets from 0x027E4562 to
                // 0x027E4573, inside this routine past its first halfword, raise a jump error
                // instead of being followed.
                if (((tmpR14 & 0xFFFFFFFEu) - 0x027E4562) < 18) {
                    throw Recomp.JumpError("FUN_027E4560", 0x027E4570, tmpR14);
                }
                uint retAddr = ctx.R14;
                // Any other target is dispatched indirectly, and TailJump is then given the saved
                // return address and the entry base.
                Recomp.IndirectJump(ctx, tmpR14);
                Recomp.TailJump(ctx, retAddr, entryBase);
            }

            // Sets the CPSR T bit (bit 5) from bit 0 of R14, so execution continues in Thumb state
            // when that bit is set and in ARM state otherwise, as BX does.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            return;
        }
        /// <summary>
        /// Reads a pointer from guest word 0x027E458C, mixes the 16-bit value it points to into R0
        /// and writes the low half back there. Example: R0 = 0 and a stored 0x8001 give R0 =
        /// 0x10002, then 0x10002 ^ 1 = 0x10003, and 0x0003 is stored.
        /// </summary>
        public static void FUN_027E4574(RecompContext ctx) {
            Recomp.NoteEntry(41829748u);
            uint entryBase = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 42L;
            Recomp.NoteBlock(ctx, 41829748u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41829748u);
            }
            ctx.R2 = Loads.Word(41829772u);
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R0 ^= ctx.R1 << 1;
            // Folds the bits above 16, including the one shifted out of the halfword's top, back
            // into the low half before the 16-bit store truncates.
            ctx.R0 ^= ctx.R0 >> 16;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            uint tmpR14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(
                tmpR14,
                (tmpR14 & 1u) != 0u
            );
            if ((tmpR14 & 0xFFFFFFFEu) == entryBase) {
            } else {
                // The same in-body check as in FUN_027E4560, covering 0x027E4576 up to 0x027E458B.
                if (((tmpR14 & 0xFFFFFFFEu) - 0x027E4576) < 22) {
                    throw Recomp.JumpError("FUN_027E4574", 0x027E4588, tmpR14);
                }
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, tmpR14);
                Recomp.TailJump(ctx, retAddr, entryBase);
            }

            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            return;
        }
        /// <summary>
        /// R0 on entry points to the input record. It is kept in R9 for every later step and for
        /// FUN_027E4634, which runs in this frame.
        /// </summary>
        public static void FUN_027E4590(RecompContext ctx) {
            Recomp.NoteEntry(41829776u);
            uint entryBase = ctx.R14 & 0xFFFFFFFEu;
            // A resume enters directly at the matching label, skipping the prologue and cycle
            // charge; each label is either the return point of a call below or a branch target.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E45C0)) goto L_027E45C0;
                if (Recomp.TakePendingResume(0x027E45D0)) goto L_027E45D0;
                if (Recomp.TakePendingResume(0x027E45FC)) goto L_027E45FC;
                if (Recomp.TakePendingResume(0x027E4618)) goto L_027E4618;
                if (Recomp.TakePendingResume(0x027E4624)) goto L_027E4624;
            }

            Scheduler.Cycles += 64L;
            Recomp.NoteBlock(ctx, 41829776u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41829776u);
            }
            uint regSP = ctx.R13;
            uint tmpSP = regSP - 40u;
            // Stores R3 to R11 and R14 as ten words from SP-40 upward, the full-descending push
            // order, so R3 lands lowest and R14 highest.
            Memory.Write32(tmpSP, ctx.R3);
            Memory.Write32(tmpSP + 4, ctx.R4);
            Memory.Write32(tmpSP + 8, ctx.R5);
            Memory.Write32(tmpSP + 12, ctx.R6);
            Memory.Write32(tmpSP + 16, ctx.R7);
            Memory.Write32(tmpSP + 20, ctx.R8);
            Memory.Write32(tmpSP + 24, ctx.R9);
            Memory.Write32(tmpSP + 28, ctx.R10);
            Memory.Write32(tmpSP + 32, ctx.R11);
            Memory.Write32(tmpSP + 36, ctx.R14);
            // Cycles are credited back for the ten-word store according to the SequentialSaving
            // cost.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(
                tmpSP,
                10
            );
            ctx.R13 = regSP - 40u;
            // A further 1224 bytes (200 + 1024) are reserved; SP+16, SP+24 and SP+78 in this frame
            // are used later here and in FUN_027E4634.
            ctx.R13 -= 200u;
            ctx.R13 -= 1024u;
            ctx.R1 = Loads.Word(41831000u);
            ctx.R9 = ctx.R0;
            // R7 is the pointer stored at offset 1360 of the object whose address sits at
            // 0x027E4A58. Later stores at R7+388 and R7+400, and the reads in FUN_027E4634, rely
            // on R7 staying set.
            ctx.R7 = Loads.Word(ctx.R1 + 1360u);
            ctx.R1 = Loads.Halfword(ctx.R7);
            uint tmpR1 = ctx.R1; // CMP
            uint tmpOp2 = 2u;
            uint tmpR = tmpR1 - tmpOp2;
            ctx.N = (int)tmpR < 0;
            ctx.Z = tmpR == 0u;
            ctx.C = tmpR1 >= tmpOp2;
            ctx.V = (int)((tmpR1 ^ tmpOp2) & (tmpR1 ^ tmpR)) < 0;
            // Chained conditional compares: each later compare runs only while Z is clear, so Z
            // ends set exactly when the halfword is 2, 3 or 5.
            if (!ctx.Z) {
                uint tmpR11 = ctx.R1; // CMP
                uint tmpOp21 = 3u;
                uint tmpR2 = tmpR11 - tmpOp21;
                ctx.N = (int)tmpR2 < 0;
                ctx.Z = tmpR2 == 0u;
                ctx.C = tmpR11 >= tmpOp21;
                ctx.V = (int)((tmpR11 ^ tmpOp21) & (tmpR11 ^ tmpR2)) < 0;
            }
            if (!ctx.Z) {
                uint tmpR12 = ctx.R1; // CMP
                uint tmpOp22 = 5u;
                uint tmpR3 = tmpR12 - tmpOp22;
                ctx.N = (int)tmpR3 < 0;
                ctx.Z = tmpR3 == 0u;
                ctx.C = tmpR12 >= tmpOp22;
                ctx.V = (int)((tmpR12 ^ tmpOp22) & (tmpR12 ^ tmpR3)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto L_027E45D0;
            } else {
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                // R14 is set to 0x027E45C0, the label after this call, so the callee returns
                // there; PushActiveCall records the same address for unwinding.
                ctx.R14 = 41829824u;
                Recomp.PushActiveCall(41829824u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                // Returns early while unwinding is in progress and this frame cannot resume at
                // that return address.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829824u))
                    return;

            }

            L_027E45C0:
            Scheduler.Cycles += 30L;
            ctx.R1 = 38u;
            // Writes 38 to the halfword at R0 as left by FUN_038050B8; FUN_027E46C4 then stores R1
            // = 3 at R0+2 and 4 at R0+8.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 3u;
            Scheduler.Cycles += 22L;
            uint retAddr = ctx.R14;
            Funcs.FUN_027E46C4(ctx);
            Recomp.TailJump(ctx, retAddr, entryBase);
            return;
            L_027E45D0:
            Scheduler.Cycles += 92L;
            // Copies the record's word at +4 to R7+388 and its halfword at +2 to R7+400; R10 keeps
            // that halfword for the mask test in FUN_027E4634.
            ctx.R0 = Loads.Word(ctx.R9 + 4u);
            ctx.R1 = ctx.R13 + 24u;
            Memory.Write32(ctx.R7 + 388u, ctx.R0);
            ctx.R10 = Loads.Halfword(ctx.R9 + 2u);
            ctx.R0 = ctx.R7 + 256u;
            Memory.Write16(ctx.R0 + 144u, (ushort)ctx.R10);
            ctx.R3 = Loads.Halfword(ctx.R9 + 10u);
            ctx.R0 = ctx.R9 + 12u;
            // The halfword at record+10 goes both to SP+16 and to R3; FUN_037FE90C is called with
            // R0 = record+12, R1 = SP+24 and R2 = 6.
            Memory.Write32(ctx.R13 + 16u, ctx.R3);
            ctx.R2 = 6u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41829884u;
            Recomp.PushActiveCall(41829884u);
            Funcs.FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829884u))
                return;

            L_027E45FC:
            Scheduler.Cycles += 20L;
            // R5 takes the record's halfword at +18 and selects the R6/R5 pair set below; R11
            // takes the halfword at +54.
            ctx.R5 = Loads.Halfword(ctx.R9 + 18u);
            ctx.R11 = Loads.Halfword(ctx.R9 + 54u);
            uint tmpR13 = ctx.R5; // CMP
            uint tmpOp23 = 2u;
            uint tmpR4 = tmpR13 - tmpOp23;
            ctx.N = (int)tmpR4 < 0;
            ctx.Z = tmpR4 == 0u;
            ctx.C = tmpR13 >= tmpOp23;
            ctx.V = (int)((tmpR13 ^ tmpOp23) & (tmpR13 ^ tmpR4)) < 0;
            // 2 falls through to R6 = 1, R5 = 0; 3 jumps to R6 = 1, R5 = 1; any other value goes
            // through FUN_027E4630, which sets R6 = 0 and leaves R5 as read.
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
            } else {
                Scheduler.Cycles += 8L;
                uint tmpR131 = ctx.R5; // CMP
                uint tmpOp24 = 3u;
                uint tmpR41 = tmpR131 - tmpOp24;
                ctx.N = (int)tmpR41 < 0;
                ctx.Z = tmpR41 == 0u;
                ctx.C = tmpR131 >= tmpOp24;
                ctx.V = (int)((tmpR131 ^ tmpOp24) & (tmpR131 ^ tmpR41)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L_027E4624;
                } else {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    uint retAddr1 = ctx.R14;
                    Funcs.FUN_027E4630(ctx);
                    Recomp.TailJump(ctx, retAddr1, entryBase);
                    return;
                }
            }

            L_027E4618:
            Scheduler.Cycles += 12L;
            ctx.R6 = 1u;
            ctx.R5 = 0u;
            Scheduler.Cycles += 22L;
            uint retAddr2 = ctx.R14;
            Funcs.FUN_027E4634(ctx);
            Recomp.TailJump(ctx, retAddr2, entryBase);
            return;
            L_027E4624:
            Scheduler.Cycles += 12L;
            ctx.R6 = 1u;
            ctx.R5 = ctx.R6;
            Scheduler.Cycles += 22L;
            uint retAddr3 = ctx.R14;
            Funcs.FUN_027E4634(ctx);
            Recomp.TailJump(ctx, retAddr3, entryBase);
            return;
        }
        /// <summary>
        /// Sets R6 to 0 and calls FUN_027E4634 without its own return handling, so that method's
        /// exit handles the return.
        /// </summary>
        public static void FUN_027E4630(RecompContext ctx) {
            Recomp.NoteEntry(41829936u);
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 41829936u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41829936u);
            }
            ctx.R6 = 0u;
            Funcs.FUN_027E4634(ctx);
        }
        /// <summary>
        /// Continues inside the frame built by FUN_027E4590, relying on R9, R7, R5, R6 and R10 set
        /// there. It calls FUN_037FE90C with R0 = record+22, R1 = SP+78 and R2 = 32, then adjusts
        /// the halfword at SP+24. Finally it chooses between static_2_027E46D4 and a call to
        /// FUN_038050B8 followed by FUN_027E46C4.
        /// </summary>
        public static void FUN_027E4634(RecompContext ctx) {
            Recomp.NoteEntry(41829940u);
            uint entryBase = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E4648)) goto L_027E4648;
                if (Recomp.TakePendingResume(0x027E466C)) goto L_027E466C;
                if (Recomp.TakePendingResume(0x027E4694)) goto L_027E4694;
                if (Recomp.TakePendingResume(0x027E46B4)) goto L_027E46B4;
                if (Recomp.TakePendingResume(0x027E46B8)) goto L_027E46B8;
            }

            Scheduler.Cycles += 22L;
            Recomp.NoteBlock(ctx, 41829940u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41829940u);
            }
            ctx.R1 = ctx.R13 + 78u;
            ctx.R0 = ctx.R9 + 22u;
            ctx.R2 = 32u;
            // R4 keeps the record's halfword at +20, and R8 below keeps the one at +8.
            ctx.R4 = Loads.Halfword(ctx.R9 + 20u);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41829960u;
            Recomp.PushActiveCall(41829960u);
            Funcs.FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829960u))
                return;

            L_027E4648:
            Scheduler.Cycles += 26L;
            // If the halfword at SP+24 differs from the word at 0x027E4A5C and is odd, it is
            // replaced by itself ANDed with that word minus one. Example: 9 against 8 gives 9 & 7
            // = 1; equal or even values are left alone.
            ctx.R1 = Loads.Halfword(ctx.R13 + 24u);
            ctx.R0 = Loads.Word(41831004u);
            ctx.R8 = Loads.Halfword(ctx.R9 + 8u);
            uint tmpR5 = ctx.R1; // CMP
            uint tmpOp2 = ctx.R0;
            uint tmpR = tmpR5 - tmpOp2;
            ctx.Z = tmpR == 0u;
            ctx.V = (int)((tmpR5 ^ tmpOp2) & (tmpR5 ^ tmpR)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
            } else {
                Scheduler.Cycles += 16L;
                uint tmpR1 = ctx.R1; // TST
                uint tmpR11 = tmpR1 & 1u;
                ctx.Z = tmpR11 == 0u;
                if (!ctx.Z) {
                    // The three steps share one condition, since nothing between them changes Z.
                    ctx.R0 = ctx.R0 - 1u;
                }
                if (!ctx.Z) {
                    ctx.R0 = ctx.R1 & ctx.R0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R13 + 24u, (ushort)ctx.R0);
                }
            }

            L_027E466C:
            Scheduler.Cycles += 22L;
            ctx.R1 = ctx.R7 + 256u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 244u);
            // Shifting left 17 then right 16 keeps the low 15 bits of R10, moved up by one.
            // Example: R10 = 3 tests mask 6 against the halfword at R7+500, and the masked result
            // replaces R10.
            ctx.R0 = ctx.R10 << 17;
            uint tmpR12 = ctx.R1 & ctx.R0 >> 16;
            ctx.N = (int)tmpR12 < 0;
            ctx.Z = tmpR12 == 0u;
            ctx.C = ((ctx.R0) & 0x8000u) != 0u;
            ctx.R10 = tmpR12;
            // A zero result goes straight to the FUN_038050B8 call. Otherwise, when bit 0 of the
            // word at R7+200 is set, that call is also taken unless R5 is 1.
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
                goto L_027E46B4;
            } else {
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Word(ctx.R7 + 200u);
                uint tmpR2 = ctx.R0; // TST
                uint tmpR21 = tmpR2 & 1u;
                ctx.Z = tmpR21 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 8L;
                    uint tmpR22 = ctx.R5; // CMP
                    uint tmpOp21 = 1u;
                    uint tmpR3 = tmpR22 - tmpOp21;
                    ctx.N = (int)tmpR3 < 0;
                    ctx.Z = tmpR3 == 0u;
                    ctx.C = tmpR22 >= tmpOp21;
                    ctx.V = (int)((tmpR22 ^ tmpOp21) & (tmpR22 ^ tmpR3)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += 22L;
                        goto L_027E46B4;
                    }
                }
            }

            L_027E4694:
            Scheduler.Cycles += 14L;
            // static_2_027E46D4 is reached only when the record's word at +4 is nonzero with its
            // low two bits clear and its halfword at +8 is at least 64 by unsigned carry; every
            // other case falls to the call at L_027E46B4.
            ctx.R0 = Loads.Word(ctx.R9 + 4u);
            uint tmpR23 = ctx.R0; // CMP
            uint tmpOp22 = 0u;
            uint tmpR4 = tmpR23 - tmpOp22;
            ctx.N = (int)tmpR4 < 0;
            ctx.Z = tmpR4 == 0u;
            ctx.C = tmpR23 >= tmpOp22;
            ctx.V = (int)((tmpR23 ^ tmpOp22) & (tmpR23 ^ tmpR4)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22L;
            } else {
                Scheduler.Cycles += 8L;
                uint tmpR24 = ctx.R0; // TST
                uint tmpR41 = tmpR24 & 3u;
                ctx.N = (int)tmpR41 < 0;
                ctx.Z = tmpR41 == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 14L;
                    ctx.R0 = Loads.Halfword(ctx.R9 + 8u);
                    uint tmpR25 = ctx.R0; // CMP
                    uint tmpOp23 = 64u;
                    uint tmpR51 = tmpR25 - tmpOp23;
                    ctx.N = (int)tmpR51 < 0;
                    ctx.Z = tmpR51 == 0u;
                    ctx.C = tmpR25 >= tmpOp23;
                    ctx.V = (int)((tmpR25 ^ tmpOp23) & (tmpR25 ^ tmpR51)) < 0;
                    if (ctx.C) {
                        Scheduler.Cycles += 22L;
                        uint retAddr3 = ctx.R14;
                        Funcs.static_2_027E46D4(ctx);
                        Recomp.TailJump(ctx, retAddr3, entryBase);
                        return;
                    }
                }
            }

            L_027E46B4:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41830072u;
            Recomp.PushActiveCall(41830072u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41830072u))
                return;

            L_027E46B8:
            Scheduler.Cycles += 26L;
            ctx.R1 = 38u;
            // The same completion as at L_027E45C0, but with 6 as the value FUN_027E46C4 stores at
            // offset 2.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 6u;
            Funcs.FUN_027E46C4(ctx);
        }
        /// <summary>
        /// Finishes the block at R0 by storing R1 at R0+2 and 4 at R0+8, then tail-jumps to
        /// FUN_027E4A44 with the saved return address and entry base.
        /// </summary>
        public static void FUN_027E46C4(RecompContext ctx) {
            Recomp.NoteEntry(41830084u);
            uint entryBase = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 44L;
            Recomp.NoteBlock(ctx, 41830084u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41830084u);
            }
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            ctx.R1 = 4u;
            Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R1);
            Scheduler.Cycles += 22L;
            uint retAddr = ctx.R14;
            Funcs.FUN_027E4A44(ctx);
            Recomp.TailJump(ctx, retAddr, entryBase);
            return;
        }
    }
}
