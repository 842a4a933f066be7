/*
 * Emulates two Thumb routines that work on a shared structure at base address 0x211f9f8, and both
 * skip every call when its first word is zero. FUN_02020360 builds a one-bit mask from the word at
 * offset 0x2c and passes it, with the words at 0x24 and 0x28, to FUN_02005524. It then feeds
 * FUN_02005A04's result through FUN_020058B8 and FUN_020059C0. FUN_0202039C clears the word at
 * offset 0x1c, calls FUN_01FF97D0 and FUN_02003BB8 on the words at 0x0c, 0x10 and 0x14, and hands
 * the same kind of mask to FUN_02005508. Both keep guest registers and flags in the RecompContext,
 * charge cycles to Scheduler.Cycles as they run, and can restart partway through at a call site or
 * branch target when a resume is pending.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;


#pragma warning disable IDE1006, CS0164, CS0219
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// On entry, pc1 keeps the caller's return address with bit 0 cleared, so the epilogue
            /// can tell a plain return from a jump elsewhere.
            /// </summary>
            public static void FUN_02020360(RecompContext ctx) {
                Recomp.NoteEntry(0x2020360u);
                uint pc1 = ((uint)ctx.R14) & ~1u;
                // When a resume is pending, each TakePendingResume probes one restart point: the
                // two branch targets and the return points of the four calls. A match skips the
                // prologue and continues at that label.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2020376u)) goto L0;
                    if (Recomp.TakePendingResume(0x2020378u)) goto L1;
                    if (Recomp.TakePendingResume(0x2020382u)) goto L2;
                    if (Recomp.TakePendingResume(0x2020386u)) goto L3;
                    if (Recomp.TakePendingResume(0x202038Eu)) goto L4;
                    if (Recomp.TakePendingResume(0x2020394u)) goto L5;
                }

                // Charges fetch cycles for the five instructions from 0x2020360 up to the first
                // branch.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020360u, 5, true);
                Recomp.NoteBlock(ctx, 0x2020360u);
                // Pending scheduler events run here, once per block entry, after the accumulated
                // cycles reach Scheduler.NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2020360u);
                // Emulates PUSH {R4, LR}. R4 goes to the lower address and the return address
                // above it, and SP drops by 8 to match the two-word pop at L5.
                uint sourceAddress2 = ctx.R13;
                uint targetAddress2 = sourceAddress2 - 8u;
                Memory.Write32(targetAddress2, ctx.R4);
                Memory.Write32(targetAddress2 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(targetAddress2, 2, true);
                ctx.R13 = sourceAddress2 - 8u;
                // Charges the read of the literal word at 0x2020398, while R3 receives the base
                // address directly as a constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2020398u);
                ctx.R3 = (uint)0x211f9f8;
                ctx.R0 = Loads.Word(ctx.R3);
                {
                    // CMP R0, #0 subtracts zero, so C always ends up set and V clear; only Z
                    // decides the branch, and a zero first word goes straight to the epilogue.
                    uint execOpr1 = (uint)(ctx.R0);
                    uint execOpr2 = (uint)(0x0u);
                    uint execValue = unchecked(execOpr1 - execOpr2);
                    ctx.N = ((int)(execValue)) < 0;
                    ctx.Z = execValue == 0u;
                    ctx.C = execOpr1 >= execOpr2;
                    ctx.V = ((int)((execOpr1 ^ execOpr2) & (execOpr1 ^ execValue))) < 0;
                }

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020394u, true);
                    goto L5;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020360u, 3, true);
                ctx.R1 = Loads.Word((uint)(ctx.R3 + 0x2cu));
                {
                    // Compares the word at offset 0x2c with zero. With V always clear, N != V is
                    // true exactly when bit 31 is set, so a value such as 0xFFFFFFFF branches to
                    // L0 and gets a zero mask.
                    uint execOpr1 = (uint)(ctx.R1);
                    uint execOpr2 = (uint)(0x0u);
                    uint execValue = unchecked(execOpr1 - execOpr2);
                    ctx.N = ((int)(execValue)) < 0;
                    ctx.C = execOpr1 >= execOpr2;
                    ctx.V = ((int)((execOpr1 ^ execOpr2) & (execOpr1 ^ execValue))) < 0;
                }

                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020376u, true);
                } else {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2020360u, 3, true);
                    ctx.R2 = (uint)(0x1u);
                    {
                        // The mask is 1 shifted left by the low byte of R1 only. For a word of 5
                        // this gives R2 = 32.
                        uint execBase = (uint)(ctx.R2);
                        uint execShift = (uint)(ctx.R1 & 0xffu);
                        uint execValue = (uint)(Shifter.LSL(execBase, execShift));
                        ctx.C = Shifter.LSLCarry(execBase, execShift, ctx.C);
                        ctx.R2 = execValue;
                    }

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020378u, true);
                    goto L1;
                }

                // L0 is the branch target 0x2020376 taken for a negative word at 0x2c; it falls
                // into L1 with R2 = 0.
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020360u, 1, true);
                ctx.R2 = (uint)(0x0u);

                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020360u, 4, true) + CPUTiming.FetchCycles(0x2020380u, 1, true);
                // Arguments for FUN_02005524 are R0 and R1 from offsets 0x24 and 0x28, R2 the
                // mask, and R3 zero. Overwriting R3 here is fine because the base address is not
                // needed after this point.
                ctx.R0 = Loads.Word((uint)(ctx.R3 + 0x24u));
                ctx.R1 = Loads.Word((uint)(ctx.R3 + 0x28u));
                {
                    uint execOpr2 = (uint)(0x0u);
                    ctx.N = ((int)(execOpr2)) < 0;
                    ctx.Z = execOpr2 == 0u;
                    ctx.R3 = execOpr2;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005524u, true);
                // R14 is the return point 0x2020382 with bit 0 set, marking a Thumb return.
                // PushActiveCall and PopActiveCall bracket the call with the same address that the
                // resume table and TryResumeAt use.
                ctx.R14 = 0x2020383u;
                Recomp.PushActiveCall(0x2020382u);
                Funcs.FUN_02005524(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the method goes on only if TryResumeAt accepts this call site;
                // otherwise it returns at once and skips the pop at L5.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020382u)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020380u, 2, true);
                // FUN_02005A04 gets no fresh arguments and sees whatever registers FUN_02005524
                // left.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005A04u, true);
                ctx.R14 = 0x2020387u;
                Recomp.PushActiveCall(0x2020386u);
                Funcs.FUN_02005A04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020386u)) return;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020380u, 4, true);
                {
                    // ADDS R4, R0, #0 keeps FUN_02005A04's result in R4. This register is
                    // callee-preserved under the ARM calling convention and restored here at exit,
                    // so the value survives the FUN_020058B8 call. Adding zero leaves C and V
                    // clear.
                    uint execOpr1 = (uint)(ctx.R0);
                    uint execOpr2 = (uint)(0x0u);
                    uint execValue = unchecked(execOpr1 + execOpr2);
                    ctx.C = execValue < execOpr1;
                    ctx.V = ((int)((execOpr1 ^ execValue) & (execOpr2 ^ execValue))) < 0;
                    ctx.R4 = execValue;
                }

                {
                    uint execValue = (uint)0x1u;
                    ctx.N = ((int)(execValue)) < 0;
                    ctx.Z = execValue == 0u;
                    ctx.R0 = execValue;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x20058B8u, true);
                ctx.R14 = 0x202038Fu;
                Recomp.PushActiveCall(0x202038Eu);
                Funcs.FUN_020058B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202038Eu)) return;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020380u, 3, true);
                {
                    // Moves the result kept in R4 back into R0 as the argument for FUN_020059C0.
                    uint execOpr1 = (uint)(ctx.R4);
                    uint execOpr2 = (uint)(0x0u);
                    uint execValue = unchecked(execOpr1 + execOpr2);
                    ctx.N = ((int)(execValue)) < 0;
                    ctx.Z = execValue == 0u;
                    ctx.C = execValue < execOpr1;
                    ctx.V = ((int)((execOpr1 ^ execValue) & (execOpr2 ^ execValue))) < 0;
                    ctx.R0 = execValue;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x20059C0u, true);
                ctx.R14 = 0x2020395u;
                Recomp.PushActiveCall(0x2020394u);
                Funcs.FUN_020059C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020394u)) return;
                L5:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2020380u, 1, true);
                // The popped return address is kept outside the block because L6 needs its bit 0.
                uint value;
                {
                    // Emulates POP {R4, PC}: restores R4, takes the return address into value, and
                    // releases the 8 stack bytes.
                    uint targetAddress = ctx.R13;
                    uint sourceAddress = targetAddress;
                    ctx.R4 = Memory.Read32(sourceAddress);
                    value = Memory.Read32(sourceAddress + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sourceAddress, 2, false);
                    ctx.R13 = targetAddress + 8u;
                    // Bit 0 of the popped address selects Thumb or ARM timing for the return jump.
                    Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1u) != 0u);
                    // A popped address equal to pc1 is an ordinary return. For example, an entry
                    // R14 of 0x2001235 gives pc1 0x2001234, and popping 0x2001235 reaches L6 with
                    // bit 0 set.
                    if ((value & ~1u) == pc1) goto L6;
                    // Popped addresses that match one of this method's labels jump back into the
                    // body.
                    switch (value & ~1u) {
                    case 0x2020376u: { goto L0; }
                    case 0x2020378u: { goto L1; }
                    case 0x2020394u: { goto L5; }
                    }
                    // Any other address inside 0x2020362 to 0x202039B has no label and throws
                    // JumpError. An address outside that range goes to IndirectJump, then TailJump
                    // with the R14 read just before it.
                    if ((value & ~1u) >= 0x2020362u && (value & ~1u) <= 0x202039Bu) throw Recomp.JumpError("FUN_02020360", 0x2020394u, value);
                    uint retAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, value);
                    Recomp.TailJump(ctx, retAddress, pc1);
                }

                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit. All
                // other CPSR bits are kept.
                L6:
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((((uint)value & 1u)) << 5)), 0xff);
            }

            /// <summary>
            /// Uses the same resume, cycle and return handling as FUN_02020360, but with a 16-byte
            /// frame of R3, R4, R5 and LR. The base address lives in R4 so it survives the calls,
            /// and R5 carries the mask.
            /// </summary>
            public static void FUN_0202039C(RecompContext ctx) {
                Recomp.NoteEntry(0x202039Cu);
                uint pc1 = ((uint)ctx.R14) & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20203b4u)) goto L0;
                    if (Recomp.TakePendingResume(0x20203beu)) goto L1;
                    if (Recomp.TakePendingResume(0x20203c6u)) goto L2;
                    if (Recomp.TakePendingResume(0x20203ceu)) goto L3;
                    if (Recomp.TakePendingResume(0x20203d8u)) goto L4;
                    if (Recomp.TakePendingResume(0x20203e4u)) goto L5;
                }

                // The five instructions before the branch straddle a 32-byte boundary: 0x202039C
                // and 0x202039E count in the region at 0x2020380, and the next three in the region
                // at 0x20203A0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020380u, 2, true) + CPUTiming.FetchCycles(0x20203a0u, 3, true);
                Recomp.NoteBlock(ctx, 0x202039Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x202039Cu);
                // Emulates PUSH {R3, R4, R5, LR}, lowest register at the lowest address, matched
                // by the four-word pop at L5.
                uint sourceAddress2 = ctx.R13;
                uint targetAddress2 = sourceAddress2 - 16u;
                Memory.Write32(targetAddress2, ctx.R3);
                Memory.Write32(targetAddress2 + 4u, ctx.R4);
                Memory.Write32(targetAddress2 + 8u, ctx.R5);
                Memory.Write32(targetAddress2 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(targetAddress2, 4, true);
                ctx.R13 = sourceAddress2 - 16u;
                // Charges the read of the literal word at 0x20203e8, while R4 receives the base
                // address as a constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20203e8u);
                ctx.R4 = (uint)0x211f9f8;
                ctx.R0 = Loads.Word(ctx.R4);
                {
                    // As in FUN_02020360, only Z matters after comparing with zero, and a zero
                    // first word skips to the epilogue.
                    uint execOpr1 = (uint)(ctx.R0);
                    uint execOpr2 = (uint)(0x0u);
                    uint execValue = unchecked(execOpr1 - execOpr2);
                    ctx.N = ((int)(execValue)) < 0;
                    ctx.Z = execValue == 0u;
                    ctx.C = execOpr1 >= execOpr2;
                    ctx.V = ((int)((execOpr1 ^ execOpr2) & (execOpr1 ^ execValue))) < 0;
                }

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20203e4u, true);
                    goto L5;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x20203a0u, 7, true);
                ctx.R1 = Loads.Word((uint)(ctx.R4 + 0xcu));
                // R5 = 0 serves twice. It is stored to offset 0x1c below, and it stays the mask
                // for FUN_02005508 when the word at 0x2c is negative.
                ctx.R5 = (uint)0x0u;
                ctx.R2 = Loads.Word((uint)(ctx.R4 + 0x14u));
                {
                    uint execValue = (uint)0x0u;
                    ctx.N = ((int)(execValue)) < 0;
                    ctx.Z = execValue == 0u;
                    ctx.R0 = execValue;
                }

                Memory.Write32((uint)(ctx.R4 + 0x1cu), ctx.R5);
                // The call to FUN_01FF97D0 is charged a fixed 2 cycles instead of JumpCycles. Its
                // arguments are R0 = 0, R1 = word at 0x0c and R2 = word at 0x14.
                Scheduler.Cycles += 2;
                ctx.R14 = 0x20203b5u;
                Recomp.PushActiveCall(0x20203b4u);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20203b4u)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20203a0u, 5, true);
                // Second FUN_01FF97D0 call with the same R0 and R2, but R1 taken from offset 0x10.
                // Both words are reloaded through R4 after the first call returns.
                ctx.R1 = Loads.Word((uint)(ctx.R4 + 0x10u));
                ctx.R2 = Loads.Word((uint)(ctx.R4 + 0x14u));
                {
                    uint execValue = (uint)0x0u;
                    ctx.N = ((int)(execValue)) < 0;
                    ctx.Z = execValue == 0u;
                    ctx.R0 = execValue;
                }

                Scheduler.Cycles += 2;
                ctx.R14 = 0x20203bfu;
                Recomp.PushActiveCall(0x20203beu);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20203beu)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20203a0u, 1, true) + CPUTiming.FetchCycles(0x20203c0u, 3, true);
                ctx.R0 = Loads.Word((uint)(ctx.R4 + 0xcu));
                ctx.R1 = Loads.Word((uint)(ctx.R4 + 0x14u));
                // The false argument charges an ARM-state target, matching the bit-0 convention
                // used at the epilogue. FUN_02003BB8 receives the words at 0x0c and 0x14.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2003BB8u, false);
                ctx.R14 = 0x20203c7u;
                Recomp.PushActiveCall(0x20203c6u);
                Funcs.FUN_02003BB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20203c6u)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20203c0u, 4, true);
                // Repeats the FUN_02003BB8 call for the word at 0x10, again paired with the word
                // at 0x14.
                ctx.R0 = Loads.Word((uint)(ctx.R4 + 0x10u));
                ctx.R1 = Loads.Word((uint)(ctx.R4 + 0x14u));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2003BB8u, false);
                ctx.R14 = 0x20203cfu;
                Recomp.PushActiveCall(0x20203ceu);
                Funcs.FUN_02003BB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20203ceu)) return;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20203c0u, 3, true);
                // The signed test on the word at offset 0x2c works as in FUN_02020360; a negative
                // value branches to L4 with R5 still 0.
                ctx.R1 = Loads.Word((uint)(ctx.R4 + 0x2cu));
                {
                    uint execOpr1 = (uint)(ctx.R1);
                    uint execOpr2 = (uint)(0x0u);
                    uint execValue = unchecked(execOpr1 - execOpr2);
                    ctx.N = ((int)(execValue)) < 0;
                    ctx.C = execOpr1 >= execOpr2;
                    ctx.V = ((int)((execOpr1 ^ execOpr2) & (execOpr1 ^ execValue))) < 0;
                }

                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20203d8u, true);
                } else {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20203c0u, 2, true);
                    // For a word of 3 at offset 0x2c, R5 becomes 1 << 3 = 8. Only the low byte of
                    // R1 is used as the shift amount.
                    ctx.R5 = (uint)(0x1u);
                    {
                        uint execBase = (uint)(ctx.R5);
                        uint execShift = (uint)(ctx.R1 & 0xffu);
                        ctx.R5 = Shifter.LSL(execBase, execShift);
                    }
                }

                // L4 is the branch target 0x20203d8. FUN_02005508 gets R0 and R1 from offsets 0x24
                // and 0x28, R2 the mask from R5, and R3 zero.
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20203c0u, 4, true) + CPUTiming.FetchCycles(0x20203e0u, 2, true);
                ctx.R0 = Loads.Word((uint)(ctx.R4 + 0x24u));
                ctx.R1 = Loads.Word((uint)(ctx.R4 + 0x28u));
                {
                    uint execOpr1 = (uint)(ctx.R5);
                    uint execOpr2 = (uint)(0x0u);
                    uint execValue = unchecked(execOpr1 + execOpr2);
                    ctx.C = execValue < execOpr1;
                    ctx.V = ((int)((execOpr1 ^ execValue) & (execOpr2 ^ execValue))) < 0;
                    ctx.R2 = execValue;
                }

                {
                    uint execValue = (uint)0x0u;
                    ctx.N = ((int)(execValue)) < 0;
                    ctx.Z = execValue == 0u;
                    ctx.R3 = execValue;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005508u, true);
                ctx.R14 = 0x20203e5u;
                Recomp.PushActiveCall(0x20203e4u);
                Funcs.FUN_02005508(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20203e4u)) return;
                L5:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20203e0u, 1, true);
                uint value;
                {
                    // Emulates POP {R3, R4, R5, PC}: restores three registers, takes the return
                    // address into value, and releases 16 bytes.
                    uint targetAddress = ctx.R13;
                    uint sourceAddress = targetAddress;
                    ctx.R3 = Memory.Read32(sourceAddress);
                    ctx.R4 = Memory.Read32(sourceAddress + 4u);
                    ctx.R5 = Memory.Read32(sourceAddress + 8u);
                    value = Memory.Read32(sourceAddress + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sourceAddress, 4, false);
                    ctx.R13 = targetAddress + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1u) != 0u);
                    // A popped address equal to pc1 returns normally through L6. A match with
                    // 0x20203d8 or 0x20203e4 re-enters the body.
                    if ((value & ~1u) == pc1) goto L6;
                    switch (value & ~1u) {
                    case 0x20203d8u: { goto L4;
}
                    case 0x20203e4u: { goto L5;
}
                    }
                    // Unlabelled addresses inside 0x202039e to 0x20203eb throw JumpError; others
                    // go through IndirectJump and TailJump.
                    if ((value & ~1u) >= 0x202039eu && (value & ~1u) <= 0x20203ebu) throw Recomp.JumpError("FUN_0202039C", 0x20203e4u, value);
                    uint retAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, value);
                    Recomp.TailJump(ctx, retAddress, pc1);
                }

                L6:
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((((uint)value & 1u)) << 5)), 0xff);
            }
        }
    }
}
#pragma warning restore IDE1006, CS0164, CS0219
