/*
 * Runs a Thumb routine on the emulated ARM9 register context, keeping scheduler cycle counts and
 * the N, Z, C and V flags in step with each instruction. It saves R3–R7 and the link register on
 * the emulated stack and calls FUN_02005158. The incoming R3, kept in R5, then picks a path. If it
 * is zero, a function pointer from the caller's first stack argument (R4) may be called. Otherwise
 * FUN_02005014 runs, FUN_02002B9C follows when R4 is nonzero, and one of four FUN_01FF96C0 calls
 * is made, chosen by whether R4 and the third stack argument are zero. Each of the five epilogues
 * pops the frame and checks the popped return address against the one saved on entry, and labels
 * after every call let the Recomp layer re-enter the body part-way.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Inputs are the caller's R0–R3 plus three stack words, and the result is left in the
        /// context registers. Exits happen either through an epilogue or early, when a callee
        /// starts an unwind that this frame cannot resume.
        /// </summary>
        public static void FUN_02004F68(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x2004F68u);
            // Keeps the caller's return address with bit 0 (the Thumb marker) cleared. Each
            // epilogue compares the popped return word against it to tell a plain return from a
            // changed one.
            uint __savedT = ctx.R14 & ~1u;
            // Crumb state machine for mid-run entries
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // Each call-return label is tried in turn, and the first address that
                // TakePendingResume accepts jumps straight past the prologue. Execution then
                // continues with the registers and the emulated stack frame as they already stand,
                // without pushing again.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004F7Eu)) {
                    goto resume_0x2004F7E;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004F8Au)) {
                    goto resume_0x2004F8A;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004F8Eu)) {
                    goto resume_0x2004F8E;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004F94u)) {
                    goto resume_0x2004F94;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004FA2u)) {
                    goto resume_0x2004FA2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004FBEu)) {
                    goto resume_0x2004FBE;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004FC2u)) {
                    goto resume_0x2004FC2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004FD8u)) {
                    goto resume_0x2004FD8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004FDCu)) {
                    goto resume_0x2004FDC;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004FF8u)) {
                    goto resume_0x2004FF8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2004FFCu)) {
                    goto resume_0x2004FFC;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2005010u)) {
                    goto resume_0x2005010;
                }
            }
            // The entry block's fetch cost is charged before NoteBlock. The event check below then
            // sees the updated count, and HandleEvents runs only once Cycles has reached
            // NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004F60u, 11, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2004F68u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2004F68u);
            // PUSH {R3,R4,R5,R6,R7,R14}
            uint __old_sp = ctx.R13;
            // Six words are written from the lowest address upward, so R3 lands at SP−24 and the
            // return address R14 at SP−4, matching the order the POPs read them back.
            uint __base0 = ctx.R13 - 24u;
            NTRModern.ARM9.Memory.Write32(__base0 + 0u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(__base0 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__base0 + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(__base0 + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(__base0 + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(__base0 + 20u, ctx.R14);
            // After charging the stores, the saving that CPUTiming computes for six sequential
            // word accesses from __base0 is taken back off the count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)__base0, 6, true);
            // After this 24-byte push and the 8-byte SUB below, SP sits 32 bytes under the
            // caller's SP. The caller's stack arguments are therefore read at SP+32, SP+36 and
            // SP+40.
            ctx.R13 = (uint)(__old_sp - 24u);
            // SUB SP, SP, #0x8
            ctx.R13 = ctx.R13 - 0x8u;
            // STR R2, [SP, #0x4]
            ctx.R5 = ctx.R3;
            // The incoming R2 is parked at SP+4 for the later FUN_01FF96C0 calls. R5 keeps the
            // incoming R3, and R2 is then overwritten with that same value before FUN_02005158 is
            // called.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R2);
            ctx.R2 = ctx.R5;
            // MOV R3, #0x0
            ctx.R3 = 0u;
            // MOV R6, R0
            ctx.R6 = ctx.R0;
            // ADD R7, R1, #0x0
            uint __op1 = ctx.R1;
            uint __op2 = 0U;
            uint __res = (uint)(__op1 + __op2);
            ctx.N = (int)__res < 0;
            ctx.Z = __res == 0u;
            // With a zero addend the sum equals R1. C and V therefore come out clear, while N and
            // Z follow the sign and zero state of R1.
            ctx.C = __res < __op1;
            // V is the sign bit of (op1^res)&(op2^res), which is set only when both operands share
            // a sign that the result lacks.
            ctx.V = (int)((__op1 ^ __res) & (__op2 ^ __res)) < 0;
            ctx.R7 = __res;
            // LDR R4, [SP, #0x20]
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            // BL FUN_02005158
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2005158u, true);
            // The link value is the address of the instruction after the call with bit 0 set, so a
            // return into it stays in Thumb state.
            ctx.R14 = 0x2004F7Fu;
            // PushActiveCall records the return address 0x2004F7E for the duration of the callee,
            // and PopActiveCall removes it once the callee returns. If the callee starts an
            // unwind, TryResumeAt decides whether execution carries on at the label below or this
            // method returns at once.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2004F7Eu);
            Funcs.FUN_02005158(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2004F7Eu)) {
                return;
            }
            // Both the fall-through and a resume land here. The test of R5 (the incoming R3) then
            // chooses between the function-pointer path and the longer path at resume_0x2004F8E.
            resume_0x2004F7E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004F60u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004F80u, 1, true);
            // Only Z is computed because the following BNE reads nothing else. This acts as a
            // compare of R5 with zero.
            uint __res1 = ctx.R5;
            ctx.Z = __res1 == 0u;
            // BNE
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004F8Eu, true);
                goto resume_0x2004F8E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004F80u, 2, true);
            // CMP R4, #0x0
            uint __res2 = ctx.R4;
            uint __op3 = 0U;
            uint __res3 = (uint)(__res2 - __op3);
            ctx.N = (int)__res3 < 0;
            ctx.Z = __res3 == 0u;
            // For a subtraction, C means no borrow, so comparing with zero always leaves C set. N
            // and Z then follow R4 itself.
            ctx.C = __res2 >= __op3;
            ctx.V = (int)((__res2 ^ __op3) & (__res2 ^ __res3)) < 0;
            // BEQ
            if (ctx.Z) {
                // With both R5 and R4 zero there is nothing to call, so control goes straight to
                // the last epilogue at resume_0x2005010.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2005010u, true);
                goto resume_0x2005010;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004F80u, 2, true);
            // LDR R0, [SP, #0x24]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
            // R4 holds the function pointer taken from the first stack argument, and R0 holds the
            // second stack argument. Bit 0 of the pointer tells JumpCycles whether the target is
            // Thumb code.
            uint __call0_target = ctx.R4;
            ctx.R14 = 0x2004F8Bu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__call0_target, (__call0_target & 1u) != 0u);
            // BLX R4
            ctx.R14 = 0x2004F8Bu;
            // LookupFunc maps the emulated address to its C# method. Unlike the BL calls, no
            // PushActiveCall or PopActiveCall surrounds this call.
            LibRecomp.ARM9.Recomp.LookupFunc(__call0_target)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2004F8Au)) {
                return;
            }
            resume_0x2004F8A:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004F80u, 2, true);
            // ADD SP, SP, #0x8
            ctx.R13 = ctx.R13 + 8u;
            // POP {R3,R4,R5,R6,R7,R15}
            uint __ea0 = ctx.R13;
            // The frame is read back in push order: R3–R7 are restored and the sixth word is the
            // return address. After the ADD above, SP again points at the slot where R3 was
            // stored.
            uint __base4 = __ea0;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__base4 + 0u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__base4 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__base4 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(__base4 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(__base4 + 16u);
            uint __ret0 = NTRModern.ARM9.Memory.Read32(__base4 + 20u);
            // The same sequential-access saving as in the push is subtracted here, computed with
            // the flag set to false for a read.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)__base4, 6, false);
            ctx.R13 = (uint)(__ea0 + 24u);
            // The return is charged against the popped address, using its bit 0 for Thumb or ARM
            // timing.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret0, (__ret0 & 1u) != 0u);
            // When the popped address matches the one on entry, control skips this block and
            // simply writes the Thumb bit and returns.
            if ((__ret0 & ~1u) != __savedT) {
                uint __cr = __ret0 & ~1u;
                // Any of the six listed local addresses, with bit 0 cleared, jumps back into this
                // body at the matching label instead of returning.
                switch (__cr) {
                    case 0x2004F8Au: goto resume_0x2004F8A;
                    case 0x2004F8Eu: goto resume_0x2004F8E;
                    case 0x2004FC2u: goto resume_0x2004FC2;
                    case 0x2004FDCu: goto resume_0x2004FDC;
                    case 0x2004FFCu: goto resume_0x2004FFC;
                    case 0x2005010u: goto resume_0x2005010;
                }
                // Unsigned subtraction makes this a single range test for addresses 0x2004F6A up
                // to 0x2005013, because lower addresses wrap to huge values. For example,
                // 0x2004F80 gives 0x16 < 0xAA and throws, while 0x2005020 gives 0xB6 and takes the
                // other branch.
                if ((__ret0 & ~1u) - 0x2004F6Au < 0xAAu) {
                    // The error names this function, the address of the POP that produced the
                    // target, and the popped value.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004F68", 0x2004F8Cu, __ret0);
                } else {
                    // The current R14 is captured before IndirectJump runs the target. TailJump
                    // then receives it together with the return address saved on entry.
                    uint __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret0);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, __savedT);
                }
            }
            // Bit 5 of CPSR is the Thumb flag. It is set from bit 0 of the return address, and all
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((__ret0 & 1u) << 5), 0xFF);
            return;
            // This path is reached only when the incoming R3 is nonzero, either from the BNE above
            // or by resuming or redirecting here. It passes the incoming R0 (kept in R6) to
            // FUN_02005014.
            resume_0x2004F8E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004F80u, 3, true);
            // ADDS R0, R6, #0x0
            uint __op5 = ctx.R6;
            uint __op6 = 0U;
            uint __res5 = (uint)(__op5 + __op6);
            ctx.N = (int)__res5 < 0;
            ctx.Z = __res5 == 0u;
            ctx.C = __res5 < __op5;
            ctx.V = (int)((__op5 ^ __res5) & (__op6 ^ __res5)) < 0;
            // As in the other ADDs with zero, C and V end up clear. Nothing before the next call
            // reads these flags.
            ctx.R0 = __res5;
            // BL FUN_02005014
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2005014u, true);
            ctx.R14 = 0x2004F95u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2004F94u);
            Funcs.FUN_02005014(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2004F94u)) {
                return;
            }
            resume_0x2004F94:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004F80u, 2, true);
            // R4 here is still the first stack argument, since FUN_02005014 is expected to
            // preserve R4. A zero value skips FUN_02002B9C and goes to the FUN_01FF96C0 pair at
            // resume_0x2004FDC.
            uint __res8 = ctx.R4;
            ctx.Z = __res8 == 0u;
            // BEQ
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004FDCu, true);
                goto resume_0x2004FDC;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004F80u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FA0u, 1, true);
            // LDR R2, [SP, #0x24]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
            // ADD R0, R6, #0x0
            ctx.R0 = ctx.R6;
            // ADD R1, R4, #0x0
            uint __op7 = ctx.R4;
            // FUN_02002B9C is passed R0 = incoming R0, R1 = first stack argument and R2 = second
            // stack argument.
            uint __op8 = 0U;
            uint __res7 = (uint)(__op7 + __op8);
            ctx.N = (int)__res7 < 0;
            ctx.Z = __res7 == 0u;
            ctx.C = __res7 < __op7;
            ctx.V = (int)((__op7 ^ __res7) & (__op8 ^ __res7)) < 0;
            ctx.R1 = __res7;
            // Unlike the other BLs, the jump cycles for this call are charged before R14 is set,
            // but before the call itself in the same way.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2002B9Cu, true);
            // BL FUN_02002B9C
            ctx.R14 = 0x2004FA3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2004FA2u);
            Funcs.FUN_02002B9C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2004FA2u)) {
                return;
            }
            resume_0x2004FA2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FA0u, 3, true);
            // LDR R0, [SP, #0x28]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40u);
            // R0 holds the third stack argument. Zero selects the variant at resume_0x2004FC2, and
            // nonzero falls through to the variant built here.
            uint __res10 = ctx.R0;
            ctx.Z = __res10 == 0u;
            // BEQ
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004FC2u, true);
                goto resume_0x2004FC2;
            }
            // Each FUN_01FF96C0 call passes R0 = incoming R0, R1 = incoming R1, R2 = incoming R2
            // (from SP+4) and a word at SP+0. R3 is built from a shifted constant OR'd with R5 >>
            // 2.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FA0u, 11, true);
            // MOV R3, #0x31
            ctx.R3 = 49u;
            // MOV R0, #0x0
            ctx.R0 = 0u;
            // STR R0, [SP, #0x0]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // LDR R2, [SP, #0x4]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            // LSR R4, R5, #0x2
            ctx.R4 = ctx.R5 >> 2;
            // LSL R3, R3, #0x1a
            ctx.R3 = ctx.R3 << 26;
            // MOV R0, R6
            ctx.R0 = ctx.R6;
            // ADD R1, R7, #0x0
            uint __op11 = ctx.R7;
            // Only C and V are set here, because the ORR that follows overwrites N and Z.
            uint __op12 = 0U;
            uint __res13 = (uint)(__op11 + __op12);
            ctx.C = __res13 < __op11;
            ctx.V = (int)((__op11 ^ __res13) & (__op12 ^ __res13)) < 0;
            ctx.R1 = __res13;
            // ORR R3, R4
            uint __res14 = ctx.R3 | ctx.R4;
            // Worked example: 0x31 << 26 is 0xC4000000, so an incoming R3 of 0x200 gives R4 = 0x80
            // and R3 = 0xC4000080.
            ctx.N = (int)__res14 < 0;
            ctx.Z = __res14 == 0u;
            ctx.R3 = __res14;
            // These BL calls to FUN_01FF96C0 are charged a flat 2 cycles rather than a JumpCycles
            // lookup.
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            // BL FUN_01FF96C0
            ctx.R14 = 0x2004FBFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2004FBEu);
            // After this call the code falls into an epilogue of its own rather than rejoining the
            // other paths.
            Funcs.FUN_01FF96C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2004FBEu)) {
                return;
            }
            resume_0x2004FBE:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FA0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FC0u, 1, true);
            // ADD SP, SP, #0x8
            ctx.R13 = ctx.R13 + 8u;
            // POP {R3,R4,R5,R6,R7,R15}
            uint __ea1 = ctx.R13;
            // This epilogue matches the first one. Only the error address passed to JumpError
            // differs, naming the POP that follows this call.
            uint __base16 = __ea1;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__base16 + 0u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__base16 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__base16 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(__base16 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(__base16 + 16u);
            uint __ret1 = NTRModern.ARM9.Memory.Read32(__base16 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)__base16, 6, false);
            ctx.R13 = (uint)(__ea1 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret1, (__ret1 & 1u) != 0u);
            if ((__ret1 & ~1u) != __savedT) {
                uint __cr = __ret1 & ~1u;
                switch (__cr) {
                    case 0x2004F8Au: goto resume_0x2004F8A;
                    case 0x2004F8Eu: goto resume_0x2004F8E;
                    case 0x2004FC2u: goto resume_0x2004FC2;
                    case 0x2004FDCu: goto resume_0x2004FDC;
                    case 0x2004FFCu: goto resume_0x2004FFC;
                    case 0x2005010u: goto resume_0x2005010;
                }
                if ((__ret1 & ~1u) - 0x2004F6Au < 0xAAu) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004F68", 0x2004FC0u, __ret1);
                } else {
                    uint __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, __savedT);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((__ret1 & 1u) << 5), 0xFF);
            return;
            // This variant is reached when FUN_02002B9C ran and the third stack argument is zero.
            // It stores 4 at SP+0 and uses 0x11 << 26 = 0x44000000, so an incoming R3 of 0x200
            // yields R3 = 0x44000080.
            resume_0x2004FC2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FC0u, 11, true);
            // MOV R3, #0x11
            ctx.R3 = 17u;
            // MOV R0, #0x4
            ctx.R0 = 4u;
            // STR R0, [SP, #0x0]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // LDR R2, [SP, #0x4]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            // LSR R4, R5, #0x2
            ctx.R4 = ctx.R5 >> 2;
            // LSL R3, R3, #0x1a
            ctx.R3 = ctx.R3 << 26;
            // MOV R0, R6
            ctx.R0 = ctx.R6;
            // ADD R1, R7, #0x0
            uint __op17 = ctx.R7;
            // As in the earlier variant, only C and V are written because the ORR sets N and Z.
            uint __op18 = 0U;
            uint __res18 = (uint)(__op17 + __op18);
            ctx.C = __res18 < __op17;
            ctx.V = (int)((__op17 ^ __res18) & (__op18 ^ __res18)) < 0;
            ctx.R1 = __res18;
            // ORR R3, R4
            uint __res19 = ctx.R3 | ctx.R4;
            ctx.N = (int)__res19 < 0;
            ctx.Z = __res19 == 0u;
            ctx.R3 = __res19;
            // Again a flat 2 cycles are charged for the BL.
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            // BL FUN_01FF96C0
            ctx.R14 = 0x2004FD9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2004FD8u);
            Funcs.FUN_01FF96C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2004FD8u)) {
                return;
            }
            // Resuming here after an unwind in FUN_01FF96C0 skips straight to the frame release
            // and pop.
            resume_0x2004FD8:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FC0u, 2, true);
            // ADD SP, SP, #0x8
            ctx.R13 = ctx.R13 + 8u;
            // POP {R3,R4,R5,R6,R7,R15}
            uint __ea2 = ctx.R13;
            uint __base21 = __ea2;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__base21 + 0u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__base21 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__base21 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(__base21 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(__base21 + 16u);
            uint __ret2 = NTRModern.ARM9.Memory.Read32(__base21 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)__base21, 6, false);
            ctx.R13 = (uint)(__ea2 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret2, (__ret2 & 1u) != 0u);
            if ((__ret2 & ~1u) != __savedT) {
                uint __cr = __ret2 & ~1u;
                switch (__cr) {
                    case 0x2004F8Au: goto resume_0x2004F8A;
                    case 0x2004F8Eu: goto resume_0x2004F8E;
                    case 0x2004FC2u: goto resume_0x2004FC2;
                    case 0x2004FDCu: goto resume_0x2004FDC;
                    case 0x2004FFCu: goto resume_0x2004FFC;
                    case 0x2005010u: goto resume_0x2005010;
                }
                if ((__ret2 & ~1u) - 0x2004F6Au < 0xAAu) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004F68", 0x2004FDAu, __ret2);
                } else {
                    uint __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, __savedT);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((__ret2 & 1u) << 5), 0xFF);
            return;
            // This path is reached when the incoming R3 is nonzero but the first stack argument is
            // zero. The third stack argument is tested again to choose between the two remaining
            // FUN_01FF96C0 variants.
            resume_0x2004FDC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FC0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FE0u, 1, true);
            // LDR R0, [SP, #0x28]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40u);
            uint __res24 = ctx.R0;
            ctx.Z = __res24 == 0u;
            // BEQ
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004FFCu, true);
                goto resume_0x2004FFC;
            }
            // This variant stores 0 at SP+0 and uses 0x21 << 26 = 0x84000000. For example, an
            // incoming R3 of 0x40 gives R4 = 0x10 and R3 = 0x84000010.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FE0u, 11, true);
            // MOV R3, #0x21
            ctx.R3 = 33u;
            // MOV R0, #0x0
            ctx.R0 = 0u;
            // STR R0, [SP, #0x0]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // LDR R2, [SP, #0x4]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            // LSR R4, R5, #0x2
            ctx.R4 = ctx.R5 >> 2;
            // LSL R3, R3, #0x1a
            ctx.R3 = ctx.R3 << 26;
            // MOV R0, R6
            ctx.R0 = ctx.R6;
            // ADD R1, R7, #0x0
            uint __op29 = ctx.R7;
            uint __op30 = 0U;
            uint __res31 = (uint)(__op29 + __op30);
            ctx.C = __res31 < __op29;
            ctx.V = (int)((__op29 ^ __res31) & (__op30 ^ __res31)) < 0;
            ctx.R1 = __res31;
            // ORR R3, R4
            uint __res32 = ctx.R3 | ctx.R4;
            ctx.N = (int)__res32 < 0;
            ctx.Z = __res32 == 0u;
            ctx.R3 = __res32;
            // The flat 2-cycle charge and ordering match the other FUN_01FF96C0 calls.
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            // BL FUN_01FF96C0
            ctx.R14 = 0x2004FF9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2004FF8u);
            Funcs.FUN_01FF96C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2004FF8u)) {
                return;
            }
            resume_0x2004FF8:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FE0u, 2, true);
            // ADD SP, SP, #0x8
            ctx.R13 = ctx.R13 + 8u;
            // POP {R3,R4,R5,R6,R7,R15}
            uint __ea3 = ctx.R13;
            uint __base33 = __ea3;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__base33 + 0u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__base33 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__base33 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(__base33 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(__base33 + 16u);
            uint __ret3 = NTRModern.ARM9.Memory.Read32(__base33 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)__base33, 6, false);
            ctx.R13 = (uint)(__ea3 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret3, (__ret3 & 1u) != 0u);
            if ((__ret3 & ~1u) != __savedT) {
                uint __cr = __ret3 & ~1u;
                switch (__cr) {
                    case 0x2004F8Au: goto resume_0x2004F8A;
                    case 0x2004F8Eu: goto resume_0x2004F8E;
                    case 0x2004FC2u: goto resume_0x2004FC2;
                    case 0x2004FDCu: goto resume_0x2004FDC;
                    case 0x2004FFCu: goto resume_0x2004FFC;
                    case 0x2005010u: goto resume_0x2005010;
                }
                if ((__ret3 & ~1u) - 0x2004F6Au < 0xAAu) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004F68", 0x2004FFAu, __ret3);
                } else {
                    uint __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, __savedT);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((__ret3 & 1u) << 5), 0xFF);
            return;
            // This is the last variant: the constant 4 is stored at SP+0 first and then shifted,
            // so 4 << 24 = 0x04000000. An incoming R3 of 0x200 then gives R3 = 0x04000080.
            resume_0x2004FFC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2004FE0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2005000u, 8, true);
            // MOV R3, #0x4
            ctx.R3 = 4u;
            // STR R3, [SP, #0x0]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
            // LDR R2, [SP, #0x4]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            // LSR R4, R5, #0x2
            ctx.R4 = ctx.R5 >> 2;
            // LSL R3, R3, #0x18
            ctx.R3 = ctx.R3 << 24;
            // MOV R0, R6
            ctx.R0 = ctx.R6;
            // ADD R1, R7, #0x0
            uint __op37 = ctx.R7;
            uint __op38 = 0U;
            uint __res38 = (uint)(__op37 + __op38);
            ctx.C = __res38 < __op37;
            ctx.V = (int)((__op37 ^ __res38) & (__op38 ^ __res38)) < 0;
            ctx.R1 = __res38;
            // ORR R3, R4
            uint __res39 = ctx.R3 | ctx.R4;
            ctx.N = (int)__res39 < 0;
            ctx.Z = __res39 == 0u;
            ctx.R3 = __res39;
            // The flat cycle charge is the same as for the other FUN_01FF96C0 calls.
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            // BL FUN_01FF96C0
            ctx.R14 = 0x2005011u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2005010u);
            Funcs.FUN_01FF96C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2005010u)) {
                return;
            }
            // This label is reached in three ways: after the last FUN_01FF96C0 call, by resuming
            // there, or from the early BEQ when both the incoming R3 and the first stack argument
            // are zero. In that last case nothing beyond FUN_02005158 has run.
            resume_0x2005010:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2005000u, 2, true);
            // ADD SP, SP, #0x8
            ctx.R13 = ctx.R13 + 8u;
            // POP {R3,R4,R5,R6,R7,R15}
            uint __ea4 = ctx.R13;
            // The pop is the same as in the other epilogues, and the same return-address checks
            // follow.
            uint __base40 = __ea4;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__base40 + 0u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__base40 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__base40 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(__base40 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(__base40 + 16u);
            uint __ret4 = NTRModern.ARM9.Memory.Read32(__base40 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)__base40, 6, false);
            ctx.R13 = (uint)(__ea4 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret4, (__ret4 & 1u) != 0u);
            if ((__ret4 & ~1u) != __savedT) {
                uint __cr = __ret4 & ~1u;
                switch (__cr) {
                    case 0x2004F8Au: goto resume_0x2004F8A;
                    case 0x2004F8Eu: goto resume_0x2004F8E;
                    case 0x2004FC2u: goto resume_0x2004FC2;
                    case 0x2004FDCu: goto resume_0x2004FDC;
                    case 0x2004FFCu: goto resume_0x2004FFC;
                    case 0x2005010u: goto resume_0x2005010;
                }
                if ((__ret4 & ~1u) - 0x2004F6Au < 0xAAu) {
                    // The address reported is that of the POP after the final call.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004F68", 0x2005012u, __ret4);
                } else {
                    uint __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret4);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, __savedT);
                }
            }
            // The Thumb bit of CPSR is set from bit 0 of the popped return word, with the other
            // bits kept, before the method ends.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((__ret4 & 1u) << 5), 0xFF);
        }
    }
}
