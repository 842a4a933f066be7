namespace RecompiledFuncs.ARM9;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

[SuppressMessage("Style", "IDE0059:Unnecessary assignment of a value", Justification = "Code generation produces these")]
[SuppressMessage("Style", "IDE1006:Naming Style", Justification = "Code generation uses original function names")]
public static partial class Funcs {
    /// <summary>
    /// Original functions that are stubbed or skipped will panic or no-op.
    /// Use this to recompile them manually, or to split a function so its split halves can be directly CALLed instead of tail called.
    /// </summary>
    /// <remarks>
    /// The contents of these functions are contained within their corresponding normal Function's code,
    /// so long as they weren't detected as stubs or skipped.
    /// Copy and paste from there and then un-indent the code to quickly recompile.
    /// </remarks>
    public static partial class Original {
        public static void FUN_020029CC(RecompContext ctx) {
            Recomp.NoteEntry(0x020029CC);
            // returning instruction address, used at the end for making sure this function only returns to the exact instruction that called it
            uint raIsThumb = ctx.R14 & ~1U;
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020029C0, 10, true) + CPUTiming.FetchCycles(0x020029E0, 12, true);
            Recomp.NoteBlock(ctx, 0x020029CC);
            // Events run only at block starts, and only once the cycle count has reached the next
            // scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020029CC);
            }
            // Charges the literal-pool read before R0 is loaded. The stores that follow clear 13
            // halfwords, 0x02113A00 through 0x02113A19 (26 bytes), all with R1 = 0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020029F8);
            // LDR R0, =0x02113A00
            ctx.R0 = (0x02113A00);
            // MOVS R1, #0
            uint cfbValue021 = 0x00000000;
            // update NZ flags
            ctx.N = (int)cfbValue021 < 0;
            // MOVS #0 leaves Z set and N clear, and the caller sees these flags on return.
            ctx.Z = cfbValue021 == 0;
            ctx.R1 = cfbValue021;
            // STRH R1, [R0]
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // STRH R1, [R0, #2]
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            // STRH R1, [R0, #4]
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            // STRH R1, [R0, #6]
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
            // STRH R1, [R0, #8]
            Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
            // STRH R1, [R0, #0xA]
            Memory.Write16(ctx.R0 + 10, (ushort)ctx.R1);
            // STRH R1, [R0, #0xC]
            Memory.Write16(ctx.R0 + 12, (ushort)ctx.R1);
            // STRH R1, [R0, #0xE]
            Memory.Write16(ctx.R0 + 14, (ushort)ctx.R1);
            // STRH R1, [R0, #0x10]
            Memory.Write16(ctx.R0 + 16, (ushort)ctx.R1);
            // STRH R1, [R0, #0x12]
            Memory.Write16(ctx.R0 + 18, (ushort)ctx.R1);
            // STRH R1, [R0, #0x14]
            Memory.Write16(ctx.R0 + 20, (ushort)ctx.R1);
            // STRH R1, [R0, #0x16]
            Memory.Write16(ctx.R0 + 22, (ushort)ctx.R1);
            // STRH R1, [R0, #0x18]
            Memory.Write16(ctx.R0 + 24, (ushort)ctx.R1);
            // Charges the second literal read. At 0x04000240 a word, three bytes at +4..+6 and a
            // halfword at +8 are written, all zero. Byte +7 is not written.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020029FC);
            // LDR R0, =0x04000240
            ctx.R0 = (0x04000240);
            // STR R1, [R0]
            Memory.Write32(ctx.R0, ctx.R1);
            // STRB R1, [R0, #4]
            Memory.Write8(ctx.R0 + 4, (byte)ctx.R1);
            // STRB R1, [R0, #5]
            Memory.Write8(ctx.R0 + 5, (byte)ctx.R1);
            // STRB R1, [R0, #6]
            Memory.Write8(ctx.R0 + 6, (byte)ctx.R1);
            // STRH R1, [R0, #8]
            Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
            // BX LR. R1 and the flags are left at zero for the caller.
            uint cfbRa022 = ctx.R14;
            // calculate new cycle count before performing indirect branch
            Scheduler.Cycles += CPUTiming.JumpCycles(cfbRa022, (cfbRa022 & 1) != 0);
            // check if the return address has changed
            if ((cfbRa022 & ~1U) != raIsThumb) {
                // does it need to redirect to a skipped or stubbed function?
                if ((cfbRa022 & ~1U) - 0x020029CE < 0x00000032U) {
                    // One unsigned comparison covers both bounds. Addresses 0x020029CE..0x020029FF
                    // lie inside this function's body and cannot be entered mid-way, while
                    // anything lower wraps to a large value. The entry 0x020029CC gives 0xFFFFFFFE
                    // and goes to the indirect jump.
                    throw Recomp.JumpError("FUN_020029CC", 0x020029F6, cfbRa022);
                } else {
                    // perform indirect jump to whatever function is being returned to
                    uint cfbLr023 = ctx.R14;
                    Recomp.IndirectJump(ctx, cfbRa022);
                    // tail the calling function to the one that was jumped to
                    Recomp.TailJump(ctx, cfbLr023, raIsThumb);
                }
            }
            // flip thumb flag to match R14 (in case of longjmp)
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        public static void FUN_02002A00(RecompContext ctx) {
            Recomp.NoteEntry(0x02002A00);
            // returning instruction address, used at the end for making sure this function only returns to the exact instruction that called it
            uint raIsThumb = ctx.R14 & ~1U;
            // On a resume after an unwind, control re-enters at the label right after the call
            // that was active. This skips the prologue, so the registers are not pushed a second
            // time.
            if (Recomp.HasPendingResume) {
                // skip to the entry point given by a deeper unwind (only valid direct-call depth)
                if (Recomp.TakePendingResume(0x02002A10)) {
                    goto funcEntryPoint_02002A10;
                }
                if (Recomp.TakePendingResume(0x02002A30)) {
                    goto funcEntryPoint_02002A30;
                }
                if (Recomp.TakePendingResume(0x02002A34)) {
                    goto funcEntryPoint_02002A34;
                }
                if (Recomp.TakePendingResume(0x02002A54)) {
                    goto funcEntryPoint_02002A54;
                }
                if (Recomp.TakePendingResume(0x02002A5C)) {
                    goto funcEntryPoint_02002A5C;
                }
            }
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A00, 4, false);
            Recomp.NoteBlock(ctx, 0x02002A00);
            // Same event check at the function's first block. It comes after the resume test, so a
            // resumed entry skips it.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02002A00);
            }
            // STMDB SP!, {R4,R5,R6,LR}
            uint cfbSp024 = ctx.R13;
            Memory.Write32(cfbSp024 - 16, ctx.R4);
            Memory.Write32(cfbSp024 + 4 - 16, ctx.R5);
            Memory.Write32(cfbSp024 + 8 - 16, ctx.R6);
            Memory.Write32(cfbSp024 + 12 - 16, ctx.R14);
            // The four stores form one STMDB burst, so the saving for sequential accesses is taken
            // off the cycle count. R13 is lowered only after the stores, which address from the
            // old SP minus 16.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(cfbSp024 - 16, 4, true);
            ctx.R13 = cfbSp024 - 16;
            // MOV R5, R0
            ctx.R5 = ctx.R0;
            // MOV R4, R1
            ctx.R4 = ctx.R1;
            // BL 0x02004984
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x02002A10;
            // The call site is registered as active for the duration of the call, so an unwind can
            // name 0x02002A10 as its resume point.
            Recomp.PushActiveCall(0x02002A10);
            FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept 0x02002A10, this frame
            // returns at once and leaves the unwind to its callers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002A10)) {
                return;
            }
            funcEntryPoint_02002A10:
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A00, 2, false);
            // CMP R5, #0
            uint cfbSrc1025 = ctx.R5;
            // Comparing against zero always sets C and clears V, so only Z decides the BEQ.
            uint cfbSrc2026 = 0x00000000;
            uint cfbResult027 = cfbSrc1025 - cfbSrc2026;
            ctx.N = (int)(cfbResult027) < 0;
            ctx.Z = cfbResult027 == 0;
            ctx.C = cfbSrc1025 >= cfbSrc2026;
            ctx.V = (int)((cfbSrc1025 ^ cfbSrc2026) & (cfbSrc1025 ^ cfbResult027)) < 0;
            // BEQ 0x02002A30
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002A30, false);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A00, 2, false) + CPUTiming.FetchCycles(0x02002A20, 4, false);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002A6C);
                // LDR R1, =0x027E0000
                ctx.R1 = (0x027E0000);
                // MVN R2, R4
                ctx.R2 = ~ctx.R4;
                ctx.R1 = ctx.R1 + 0x3000;
                // 0x027E0000 + 0x3000 + 0xFF8 = 0x027E3FF8. When R0 was non-zero, the R4 bits are
                // cleared there first: with the word at 0x0F and R4 = 0x04, the store writes 0x0B.
                ctx.R3 = Loads.Word(ctx.R1 + 0xFF8);
                // AND R2, R3, R2
                ctx.R2 = ctx.R3 & ctx.R2;
                Memory.Write32(ctx.R1 + 0xFF8, ctx.R2);
            }
            funcEntryPoint_02002A30:
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A20, 1, false);
            // BL 0x02004998
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x02002A34;
            Recomp.PushActiveCall(0x02002A34);
            FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002A34)) {
                return;
            }
            funcEntryPoint_02002A34:
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A20, 3, false) + CPUTiming.FetchCycles(0x02002A40, 2, false);
            // R1 is reloaded here because the R0 == 0 path never set it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002A6C);
            // LDR R1, =0x027E0000
            ctx.R1 = (0x027E0000);
            ctx.R0 = ctx.R1 + 0x3000;
            ctx.R0 = Loads.Word(ctx.R0 + 0xFF8);
            // TST R0, R4
            uint cfbSrc1028 = ctx.R0;
            uint cfbSrc2029 = ctx.R4;
            uint cfbResult030 = cfbSrc1028 & cfbSrc2029;
            ctx.N = (int)(cfbResult030) < 0;
            ctx.Z = cfbResult030 == 0;
            // If any R4 bit is already set in that word, the function returns at once without
            // polling.
            if (!ctx.Z) {
                // add the cycles that were spent before this block
                Scheduler.Cycles += 1;
                // POP {R4,R5,R6}
                uint cfbSp031 = ctx.R13;
                uint cfbAddr032 = cfbSp031;
                ctx.R4 = Memory.Read32(cfbAddr032);
                ctx.R5 = Memory.Read32(cfbAddr032 + 4);
                ctx.R6 = Memory.Read32(cfbAddr032 + 8);
                // POP PC
                uint cfbValue033 = Memory.Read32(cfbAddr032 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(cfbAddr032, 4, false);
                ctx.R13 = cfbSp031 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(cfbValue033, (cfbValue033 & 1) != 0);
                // A return address other than the entry R14 means the stacked LR was changed. If
                // it points at one of this function's labels, it is continued in place.
                if ((cfbValue033 & ~1U) != raIsThumb) {
                    if ((cfbValue033 & ~1U) == 0x02002A30) {
                        goto funcEntryPoint_02002A30;
                    }
                    if ((cfbValue033 & ~1U) == 0x02002A54) {
                        goto funcEntryPoint_02002A54;
                    }
                    // This function's body is 0x02002A02..0x02002A73. 0x02002A30 and 0x02002A54
                    // are continued above by goto, and any other inner address throws. 0x02002A74,
                    // the next function, gives exactly 0x72 and goes out as an indirect jump.
                    if ((cfbValue033 & ~1U) - 0x02002A02 < 0x00000072U) {
                        throw Recomp.JumpError("FUN_02002A00", 0x02002A44, cfbValue033);
                    }
                    else {
                        uint cfbLr034 = ctx.R14;
                        Recomp.IndirectJump(ctx, cfbValue033);
                        Recomp.TailJump(ctx, cfbLr034, raIsThumb);
                    }
                }
                // CPSR bit 5 is the Thumb bit. It is set from bit 0 of the return address, so the
                // state matches the address being returned to.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((cfbValue033 & 1) << 5), 0xFF);
                return;
            }
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A40, 3, false);
            // R1 still holds 0x027E0000 here, so R0 = 0x027E03F8.
            ctx.R0 = ctx.R1 + 0x3F8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002A70);
            // LDR R5, =0x027E0060
            ctx.R5 = (0x027E0060);
            // R6 = 0x027E0000 + 0x3F8 + 0x3C00 = 0x027E3FF8. That is the same word cleared and
            // tested above, and the loop below polls it through R6.
            ctx.R6 = ctx.R0 + 0x3C00;
            funcEntryPoint_02002A54:
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A40, 2, false);
            // The loop head is a block of its own, so queued events are handled on every pass.
            // Without this check no event could run between polls of the word at R6.
            Recomp.NoteBlock(ctx, 0x02002A54);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02002A54);
            }
            // MOV R0, R5
            ctx.R0 = ctx.R5;
            // BL 0x02003460
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003460, true);
            ctx.R14 = 0x02002A5C;
            Recomp.PushActiveCall(0x02002A5C);
            FUN_02003460(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002A5C)) {
                return;
            }
            funcEntryPoint_02002A5C:
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A40, 1, false) + CPUTiming.FetchCycles(0x02002A60, 2, false);
            // LDR R0, [R6]
            ctx.R0 = Loads.Word(ctx.R6);
            // TST R0, R4
            uint cfbSrc1035 = ctx.R0;
            uint cfbSrc2036 = ctx.R4;
            uint cfbResult037 = cfbSrc1035 & cfbSrc2036;
            ctx.N = (int)(cfbResult037) < 0;
            ctx.Z = cfbResult037 == 0;
            // BEQ 0x02002A54
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002A54, false);
                // BEQ loops back while none of the R4 bits are set in the word at R6.
                goto funcEntryPoint_02002A54;
            }
            // add the cycles that were spent before this block
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002A60, 1, false);
            // POP {R4,R5,R6}
            uint cfbSp038 = ctx.R13;
            uint cfbAddr039 = cfbSp038;
            ctx.R4 = Memory.Read32(cfbAddr039);
            ctx.R5 = Memory.Read32(cfbAddr039 + 4);
            ctx.R6 = Memory.Read32(cfbAddr039 + 8);
            // POP PC
            uint cfbValue040 = Memory.Read32(cfbAddr039 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(cfbAddr039, 4, false);
            ctx.R13 = cfbSp038 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(cfbValue040, (cfbValue040 & 1) != 0);
            if ((cfbValue040 & ~1U) != raIsThumb) {
                if ((cfbValue040 & ~1U) == 0x02002A30) {
                    goto funcEntryPoint_02002A30;
                }
                if ((cfbValue040 & ~1U) == 0x02002A54) {
                    goto funcEntryPoint_02002A54;
                }
                if ((cfbValue040 & ~1U) - 0x02002A02 < 0x00000072U) {
                    throw Recomp.JumpError("FUN_02002A00", 0x02002A68, cfbValue040);
                }
                else {
                    uint cfbLr041 = ctx.R14;
                    Recomp.IndirectJump(ctx, cfbValue040);
                    Recomp.TailJump(ctx, cfbLr041, raIsThumb);
                }
            }
            // Same Thumb-state sync as the early return above.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((cfbValue040 & 1) << 5), 0xFF);
        }
        public static void FUN_02002A74(RecompContext ctx) {
            Recomp.NoteEntry(0x02002A74);
            // returning instruction address, used at the end for making sure this function only returns to the exact instruction that called it
            uint raIsThumb = ctx.R14 & ~1U;
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A60, 1, true);
            Recomp.NoteBlock(ctx, 0x02002A74);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02002A74);
            }
            // BX LR
            uint cfbLr042 = ctx.R14;
            // calculate new cycle count before performing indirect branch
            Scheduler.Cycles += CPUTiming.JumpCycles(cfbLr042, (cfbLr042 & 1) != 0);
            // check if the return address has changed
            if ((cfbLr042 & ~1U) != raIsThumb) {
                // This function has no inner range to guard: a changed LR is jumped to directly
                // and then tailed.
                uint cfbLr043 = ctx.R14;
                // perform indirect jump to whatever function is being returned to
                Recomp.IndirectJump(ctx, cfbLr042);
                Recomp.TailJump(ctx, cfbLr043, raIsThumb);
            }
            // flip thumb flag to match R14 (in case of longjmp)
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        public static void FUN_02002A78(RecompContext ctx) {
            Recomp.NoteEntry(0x02002A78);
            // returning instruction address, used at the end for making sure this function only returns to the exact instruction that called it
            uint raIsThumb = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) {
                // skip to the entry point given by a deeper unwind (only valid direct-call depth)
                if (Recomp.TakePendingResume(0x02002A9C)) {
                    goto funcEntryPoint_02002A9C;
                }
                if (Recomp.TakePendingResume(0x02002AB4)) {
                    goto funcEntryPoint_02002AB4;
                }
            }
            // add the cycles that were spent before this block
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002A60, 4, true) + CPUTiming.FetchCycles(0x02002A80, 11, true);
            Recomp.NoteBlock(ctx, 0x02002A78);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02002A78);
            }
            // PUSH {R3,R4,R5,LR}
            uint cfbSp044 = ctx.R13;
            Memory.Write32(cfbSp044 - 16, ctx.R3);
            Memory.Write32(cfbSp044 + 4 - 16, ctx.R4);
            Memory.Write32(cfbSp044 + 8 - 16, ctx.R5);
            Memory.Write32(cfbSp044 + 12 - 16, ctx.R14);
            // Same burst accounting as a four-register STMDB. R13 drops by 16 only after all four
            // stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(cfbSp044 - 16, 4, true);
            ctx.R13 = cfbSp044 - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002AB8);
            // LDR R1, =0x020F9E68
            ctx.R1 = (0x020F9E68);
            // LSLS R2, R0, #1
            ctx.R2 = ctx.R0 << 1;
            // R2 = R0 * 2 indexes a halfword table, and the halfword read becomes a shift count.
            // For R0 = 1 the halfword at 0x020F9E6A is read, and a value of 5 gives R4 = 1 << 5 =
            // 0x20.
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            // MOVS R4, #1
            ctx.R4 = 0x1;
            // ADDS R5, R0, #0 copies the index. Adding zero never carries, so C always ends up
            // clear.
            uint cfbSrc1045 = ctx.R0;
            uint cfbSrc2046 = 0;
            uint cfbResult047 = (uint)((ulong)cfbSrc1045 + cfbSrc2046);
            ctx.C = cfbResult047 < cfbSrc1045;
            ctx.R5 = cfbResult047;
            // LSLS R4, R1
            ctx.R4 = Shifter.LSL(ctx.R4, ctx.R1 & 0xFF);
            // MOVS R1, #0xC
            ctx.R1 = 0xC;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002ABC);
            // LDR R2, =0x02113A1C
            ctx.R2 = (0x02113A1C);
            // MULS R5, R1
            ctx.R1 = ctx.R1 * ctx.R5;
            // MULS leaves R1 = R5 = R0 * 12, the byte offset of entry R0 in a table of 12-byte
            // entries. Each entry's words sit at 0x02113A1C, 0x02113A20 and 0x02113A24. For R0 = 2
            // the offset is 24, and the first word is read at 0x02113A34.
            ctx.R5 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R5);
            // MOVS R0, #0
            ctx.R0 = 0x0;
            // The word is zeroed before the call, so the entry reads as empty while the callback
            // runs and after it returns. A zero word skips the call entirely.
            Memory.Write32(ctx.R2 + ctx.R5, ctx.R0);
            // CMP R1, #0
            uint cfbSrc1048 = ctx.R1;
            uint cfbSrc2049 = 0x00000000;
            uint cfbResult050 = cfbSrc1048 - cfbSrc2049;
            ctx.N = (int)(cfbResult050) < 0;
            ctx.Z = cfbResult050 == 0;
            ctx.C = cfbSrc1048 >= cfbSrc2049;
            ctx.V = (int)((cfbSrc1048 ^ cfbSrc2049) & (cfbSrc1048 ^ cfbResult050)) < 0;
            // BEQ 0x02002A9C
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002A9C, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A80, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002AC0);
                // LDR R0, =0x02113A24
                ctx.R0 = (0x02113A24);
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R5);
                uint cfbAddr051 = ctx.R1;
                // BLX R1
                ctx.R14 = 0x02002A9D;
                Scheduler.Cycles += CPUTiming.JumpCycles(cfbAddr051, (cfbAddr051 & 1) != 0);
                ctx.R14 = 0x02002A9D;
                // Calls the function registered at the address read from the entry, with R0 = the
                // entry's word at 0x02113A24 + R5. R14 = 0x02002A9D returns to 0x02002A9C in Thumb
                // state.
                Recomp.LookupFunc(cfbAddr051).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002A9C)) {
                    return;
                }
            }
            funcEntryPoint_02002A9C:
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002A80, 2, true) + CPUTiming.FetchCycles(0x02002AA0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002AC4);
            // LDR R2, =0x027E0000
            ctx.R2 = (0x027E0000);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002AC8);
            // LDR R0, =0x3FF8
            ctx.R0 = (0x3FF8);
            // LDR R1, [R2, R0]
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R0);
            // ORRS R1, R4
            ctx.R1 = ctx.R1 | ctx.R4;
            // Sets this entry's bit (R4) in the word at 0x027E0000 + 0x3FF8 = 0x027E3FF8.
            // FUN_02002A00 clears that word's bits and then waits on the same word.
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002ACC);
            // LDR R0, =0x02113A20
            ctx.R0 = (0x02113A20);
            // LDR R0, [R0, R5]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R5);
            // CMP R0, #0
            uint cfbSrc1052 = ctx.R0;
            uint cfbSrc2053 = 0x00000000;
            uint cfbResult054 = cfbSrc1052 - cfbSrc2053;
            ctx.N = (int)(cfbResult054) < 0;
            ctx.Z = cfbResult054 == 0;
            ctx.C = cfbSrc1052 >= cfbSrc2053;
            ctx.V = (int)((cfbSrc1052 ^ cfbSrc2053) & (cfbSrc1052 ^ cfbResult054)) < 0;
            // BNE 0x02002AB4
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002AB4, true);
            }
            else {
                // Reached only when the entry's word at 0x02113A20 + R5 is zero. R0 = R4, the
                // entry's bit (copied via ADDS #0), is passed to FUN_02002C44.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002AA0, 3, true);
                uint cfbSrc1055 = ctx.R4;
                uint cfbSrc2056 = 0;
                uint cfbResult057 = (uint)((ulong)cfbSrc1055 + cfbSrc2056);
                ctx.N = (int)(cfbResult057) < 0;
                ctx.Z = cfbResult057 == 0;
                ctx.C = cfbResult057 < cfbSrc1055;
                ctx.V = (int)((cfbSrc1055 ^ cfbResult057) & (cfbSrc2056 ^ cfbResult057)) < 0;
                ctx.R0 = cfbResult057;
                // BL 0x02002C44
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002C44, true);
                ctx.R14 = 0x02002AB5;
                // The resume address is registered with bit 0 clear (0x02002AB4), while R14
                // carries the Thumb bit (0x02002AB5). The labels and TryResumeAt use the cleared
                // form.
                Recomp.PushActiveCall(0x02002AB4);
                FUN_02002C44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002AB4)) {
                    return;
                }
            }
            funcEntryPoint_02002AB4:
            // add the cycles that were spent before this block
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002AA0, 1, true);
            // POP {R3,R4,R5}
            uint cfbSp058 = ctx.R13;
            uint cfbAddr059 = cfbSp058;
            ctx.R3 = Memory.Read32(cfbAddr059);
            ctx.R4 = Memory.Read32(cfbAddr059 + 4);
            ctx.R5 = Memory.Read32(cfbAddr059 + 8);
            // POP PC
            uint cfbValue060 = Memory.Read32(cfbAddr059 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(cfbAddr059, 4, false);
            ctx.R13 = cfbSp058 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(cfbValue060, (cfbValue060 & 1) != 0);
            if ((cfbValue060 & ~1U) != raIsThumb) {
                // Both resume labels of this function are valid return targets and are continued
                // by goto instead of an indirect jump.
                if ((cfbValue060 & ~1U) == 0x02002A9C) {
                    goto funcEntryPoint_02002A9C;
                }
                if ((cfbValue060 & ~1U) == 0x02002AB4) {
                    goto funcEntryPoint_02002AB4;
                }
                // The inner range is 0x02002A7A..0x02002ACF. 0x02002AD0 gives 0x56 and is treated
                // as external.
                if ((cfbValue060 & ~1U) - 0x02002A7A < 0x00000056U) {
                    throw Recomp.JumpError("FUN_02002A78", 0x02002AB4, cfbValue060);
                }
                else {
                    uint cfbLr061 = ctx.R14;
                    Recomp.IndirectJump(ctx, cfbValue060);
                    Recomp.TailJump(ctx, cfbLr061, raIsThumb);
                }
            }
            // Thumb state follows bit 0 of the return address that is in place at the end.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((cfbValue060 & 1) << 5), 0xFF);
        }
        public static void FUN_02002AD0(RecompContext ctx) {
            Recomp.NoteEntry(0x02002AD0);
            // returning instruction address, used at the end for making sure this function only returns to the exact instruction that called it
            uint raIsThumb = ctx.R14 & ~1U;
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002AC0, 3, true);
            Recomp.NoteBlock(ctx, 0x02002AD0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02002AD0);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002AD8);
            // LDR R3, =0x02002A79
            ctx.R3 = (0x02002A79);
            // MOVS R0, #0
            uint cfbValue062 = 0x0;
            // MOVS sets Z and clears N for the index 0. FUN_02002A78 receives these flags as well
            // as R0.
            ctx.N = (int)cfbValue062 < 0;
            ctx.Z = cfbValue062 == 0;
            ctx.R0 = cfbValue062;
            // R3 = 0x02002A79 is FUN_02002A78 with bit 0 set for Thumb, so BX R3 is a tail call
            // with index R0 = 0. R14 is left untouched, so FUN_02002A78 returns straight to this
            // function's caller.
            uint cfbAddr062 = ctx.R3;
            // BX R3
            Scheduler.Cycles += CPUTiming.JumpCycles(cfbAddr062, (cfbAddr062 & 1) != 0);
            // check if the return address has changed
            if ((cfbAddr062 & ~1U) != raIsThumb) {
                // does it need to redirect to a skipped or stubbed function?
                if ((cfbAddr062 & ~1U) - 0x02002AD2 < 0x0000000AU) {
                    // 0x02002A78 - 0x02002AD2 wraps to 0xFFFFFFA6, so the tail call to
                    // FUN_02002A78 never reaches this throw and goes through the indirect jump
                    // below.
                    throw Recomp.JumpError("FUN_02002AD0", 0x02002AD4, cfbAddr062);
                } else {
                    // perform indirect jump to whatever function is being returned to
                    uint cfbLr063 = ctx.R14;
                    Recomp.IndirectJump(ctx, cfbAddr062);
                    // tail the calling function to the one that was jumped to
                    Recomp.TailJump(ctx, cfbLr063, raIsThumb);
                }
            }
            // flip thumb flag to match R14 (in case of longjmp)
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        public static void FUN_02002ADC(RecompContext ctx) {
            Recomp.NoteEntry(0x02002ADC);
            // returning instruction address, used at the end for making sure this function only returns to the exact instruction that called it
            uint raIsThumb = ctx.R14 & ~1U;
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002AC0, 2, true) + CPUTiming.FetchCycles(0x02002AE0, 1, true);
            Recomp.NoteBlock(ctx, 0x02002ADC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02002ADC);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002AE4);
            // LDR R3, =0x02002A79
            ctx.R3 = (0x02002A79);
            // MOVS R0, #1
            uint cfbValue064 = 0x1;
            ctx.N = (int)cfbValue064 < 0;
            ctx.Z = cfbValue064 == 0;
            ctx.R0 = cfbValue064;
            // Same tail call into FUN_02002A78 as FUN_02002AD0, with index R0 = 1.
            uint cfbAddr064 = ctx.R3;
            // BX R3
            Scheduler.Cycles += CPUTiming.JumpCycles(cfbAddr064, (cfbAddr064 & 1) != 0);
            // check if the return address has changed
            if ((cfbAddr064 & ~1U) != raIsThumb) {
                // does it need to redirect to a skipped or stubbed function?
                if ((cfbAddr064 & ~1U) - 0x02002ADE < 0x0000000AU) {
                    throw Recomp.JumpError("FUN_02002ADC", 0x02002AE0, cfbAddr064);
                } else {
                    // perform indirect jump to whatever function is being returned to
                    uint cfbLr065 = ctx.R14;
                    Recomp.IndirectJump(ctx, cfbAddr064);
                    // tail the calling function to the one that was jumped to
                    Recomp.TailJump(ctx, cfbLr065, raIsThumb);
                }
            }
            // flip thumb flag to match R14 (in case of longjmp)
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        public static void FUN_02002AE8(RecompContext ctx) {
            Recomp.NoteEntry(0x02002AE8);
            // returning instruction address, used at the end for making sure this function only returns to the exact instruction that called it
            uint raIsThumb = ctx.R14 & ~1U;
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002AE0, 3, true);
            Recomp.NoteBlock(ctx, 0x02002AE8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02002AE8);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002AF0);
            // LDR R3, =0x02002A79
            ctx.R3 = (0x02002A79);
            // MOVS R0, #2
            uint cfbValue066 = 0x2;
            ctx.N = (int)cfbValue066 < 0;
            ctx.Z = cfbValue066 == 0;
            ctx.R0 = cfbValue066;
            // Same tail call into FUN_02002A78, with index R0 = 2.
            uint cfbAddr066 = ctx.R3;
            // BX R3
            Scheduler.Cycles += CPUTiming.JumpCycles(cfbAddr066, (cfbAddr066 & 1) != 0);
            // check if the return address has changed
            if ((cfbAddr066 & ~1U) != raIsThumb) {
                // does it need to redirect to a skipped or stubbed function?
                if ((cfbAddr066 & ~1U) - 0x02002AEA < 0x0000000AU) {
                    throw Recomp.JumpError("FUN_02002AE8", 0x02002AEC, cfbAddr066);
                } else {
                    // perform indirect jump to whatever function is being returned to
                    uint cfbLr067 = ctx.R14;
                    Recomp.IndirectJump(ctx, cfbAddr066);
                    // tail the calling function to the one that was jumped to
                    Recomp.TailJump(ctx, cfbLr067, raIsThumb);
                }
            }
            // flip thumb flag to match R14 (in case of longjmp)
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        public static void FUN_02002AF4(RecompContext ctx) {
            Recomp.NoteEntry(0x02002AF4);
            // returning instruction address, used at the end for making sure this function only returns to the exact instruction that called it
            uint raIsThumb = ctx.R14 & ~1U;
            // add the cycles that were spent before this block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002AE0, 3, true);
            Recomp.NoteBlock(ctx, 0x02002AF4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02002AF4);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002AFC);
            // LDR R3, =0x02002A79
            ctx.R3 = (0x02002A79);
            // MOVS R0, #3
            uint cfbValue068 = 0x3;
            ctx.N = (int)cfbValue068 < 0;
            ctx.Z = cfbValue068 == 0;
            ctx.R0 = cfbValue068;
            // Same tail call into FUN_02002A78, with index R0 = 3.
            uint cfbAddr068 = ctx.R3;
            // BX R3
            Scheduler.Cycles += CPUTiming.JumpCycles(cfbAddr068, (cfbAddr068 & 1) != 0);
            // check if the return address has changed
            if ((cfbAddr068 & ~1U) != raIsThumb) {
                // does it need to redirect to a skipped or stubbed function?
                if ((cfbAddr068 & ~1U) - 0x02002AF6 < 0x0000000AU) {
                    throw Recomp.JumpError("FUN_02002AF4", 0x02002AF8, cfbAddr068);
                } else {
                    // perform indirect jump to whatever function is being returned to
                    uint cfbLr069 = ctx.R14;
                    Recomp.IndirectJump(ctx, cfbAddr068);
                    // tail the calling function to the one that was jumped to
                    Recomp.TailJump(ctx, cfbLr069, raIsThumb);
                }
            }
            // flip thumb flag to match R14 (in case of longjmp)
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
