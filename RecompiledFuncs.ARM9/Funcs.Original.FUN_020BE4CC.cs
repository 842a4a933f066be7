/*
 * Runs the Thumb routine at 0x020BE4CC on the emulated registers, memory and cycle counter, and
 * returns 0 or 1 in R0. It reads a pointer from offset 0x10 of the block in R0. When that pointer
 * is nonzero, it tests the word at the pointer's offset 0x10 and the halfword at its offset 2. The
 * result is 1 when bit 20 is clear, bits 28 to 30 are neither 1 nor 4 and the halfword is 65
 * through 90, or when bit 20 is set and the halfword is 0x1005. Guest instructions are grouped
 * into blocks guarded by resumeAt, so a forward branch or a resume skips straight to a later
 * block. The closing POP either returns, re-enters a block, or passes control to IndirectJump and
 * TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using M = NTRModern.ARM9.Memory;
using S = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All guest state lives in ctx. On a normal return R0 holds the 0 or 1 result, R3 to R7
        /// and R13 are restored from the stack, and the CPSR Thumb bit is taken from bit 0 of R14.
        /// </summary>
        public static void FUN_020BE4CC(RecompContext ctx) {
            // 34333900 is 0x020BE4CC, the entry address. The other decimal constants are guest
            // addresses written the same way; for example 34333940 is 0x020BE4F4 and 34334006 is
            // 0x020BE536.
            NoteEntry(34333900u);
            // Thumb code
            // Note: LR bit 0 indicates Thumb mode. Align the return address.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // Zero means start at the entry block. Any other value is the guest address of the
            // first block to run, and every block whose address is at or above it then runs in
            // address order.
            uint resumeAt = 0u;
            // Each internal branch target is offered to TakePendingResume in address order, and
            // the first one accepted becomes the starting block, which skips the entry block and
            // its push.
            if (HasPendingResume) {
                if (TakePendingResume(34333940u)) resumeAt = 34333940u;
                else if (TakePendingResume(34333956u)) resumeAt = 34333956u;
                else if (TakePendingResume(34333968u)) resumeAt = 34333968u;
                else if (TakePendingResume(34333980u)) resumeAt = 34333980u;
                else if (TakePendingResume(34333996u)) resumeAt = 34333996u;
                else if (TakePendingResume(34333998u)) resumeAt = 34333998u;
                else if (TakePendingResume(34334006u)) resumeAt = 34334006u;
            }
            // The loop body runs once on a normal return and repeats only when the popped PC lands
            // on one of the internal block addresses.
            while (true) {
                if (resumeAt == 0u) {
                    // 34333888 is 0x020BE4C0. The later fetch charges also use 0x020BE4E0,
                    // 0x020BE500 and 0x020BE520, each 32 bytes apart, with the count of
                    // instructions the block runs from that range; here 0x020BE4CC to 0x020BE4D6
                    // is six.
                    S.Cycles += CPUTiming.FetchCycles(34333888u, 6, true);
                    NoteBlock(ctx, 34333900u);
                    // Scheduler events are serviced only at this point, before the push; resumed
                    // paths do not check them.
                    if (S.Cycles >= S.NextEvent) {
                        HandleEvents(ctx, 34333900u);
                    }
                    // 0x020BE4CC: PUSH {R3, R4, R5, R6, R7, LR}
                    {
                        // Registers are stored lowest first, so R3 sits at the new SP and R14 at
                        // SP+20. The POP at the end reads back the same layout, so the two sets of
                        // offsets must stay in step.
                        uint _sp = ctx.R13 - 24u;
                        M.Write32(_sp, ctx.R3);
                        M.Write32(_sp + 4, ctx.R4);
                        M.Write32(_sp + 8, ctx.R5);
                        M.Write32(_sp + 12, ctx.R6);
                        M.Write32(_sp + 16, ctx.R7);
                        M.Write32(_sp + 20, ctx.R14);
                        // The charge is reduced by what SequentialSaving returns for six
                        // consecutive words at _sp.
                        S.Cycles -= CPUTiming.SequentialSaving(_sp, 6, true);
                        ctx.R13 = ctx.R13 - 24u;
                    }
                    // 0x020BE4CE: LDR R4, [R0, #0x10]
                    ctx.R4 = Word(ctx.R0 + 16);
                    // 0x020BE4D0: MOV R1, #0
                    ctx.R1 = 0u;
                    // 0x020BE4D2: MOV R12, R1
                    ctx.R12 = ctx.R1;
                    // 0x020BE4D4: CMP R4, #0
                    {
                        // Full NZCV for CMP R4, #0, though the BEQ reads only Z. A null pointer at
                        // R0+0x10 goes straight to the epilogue with R12 still 0, so the routine
                        // returns 0.
                        uint _lhs = ctx.R4; uint _rhs = 0u; uint _res = _lhs - _rhs;
                        ctx.N = (int)_res < 0;
                        ctx.Z = _res == 0u;
                        ctx.C = _lhs >= _rhs;
                        ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
                    }
                    // 0x020BE4D6: BEQ 0x020BE536
                    if (ctx.Z) {
                        S.Cycles += CPUTiming.JumpCycles(34334006u, true);
                        // The epilogue address is above every guarded block, so all of them are
                        // skipped.
                        resumeAt = 34334006u;
                    } else {
                        // Nine instructions are charged here: four from 0x020BE4D8 to 0x020BE4DE
                        // in the range at 0x020BE4C0, and five from 0x020BE4E0 on, which is why
                        // the cost is split across two addresses.
                        S.Cycles += CPUTiming.FetchCycles(34333888u, 4, true) + CPUTiming.FetchCycles(34333920u, 5, true);
                        // 0x020BE4D8: LDR R6, [R4, #0x10]
                        ctx.R6 = Word(ctx.R4 + 16);
                        // 0x020BE4DA: MOV R0, #1
                        ctx.R0 = 1u;
                        // 0x020BE4DC: LSL R5, R6, #0xb
                        ctx.R5 = ctx.R6 << 11;
                        // 0x020BE4DE: MOV R1, R12
                        ctx.R1 = ctx.R12;
                        // 0x020BE4E0: MOV R2, R12
                        ctx.R2 = ctx.R12;
                        // 0x020BE4E2: MOV R3, R12
                        ctx.R3 = ctx.R12;
                        // 0x020BE4E4: MOV R7, R12
                        ctx.R7 = ctx.R12;
                        // 0x020BE4E6: LSR R5, R5, #0x1f
                        {
                            // Shifting left by 11 and then right by 31 isolates bit 20 of the word
                            // at R4+0x10; for 0x00100000, R5 becomes 1. Only Z is recorded,
                            // because the following BNE reads nothing else.
                            uint _r = ctx.R5 >> 31;
                            ctx.Z = _r == 0u;
                            ctx.R5 = _r;
                        }
                        // 0x020BE4E8: BNE 0x020BE4F4
                        if (!ctx.Z) {
                            S.Cycles += CPUTiming.JumpCycles(34333940u, true);
                        } else {
                            S.Cycles += CPUTiming.FetchCycles(34333920u, 4, true);
                            // 0x020BE4EA: LSL R6, R6, #1
                            ctx.R6 = ctx.R6 << 1;
                            // 0x020BE4EC: LSR R6, R6, #0x1d
                            ctx.R6 = ctx.R6 >> 29;
                            // 0x020BE4EE: CMP R6, #1
                            {
                                // After the left shift by 1 and right shift by 29, R6 holds bits
                                // 28 to 30. For example, 0x10000000 gives 1, which leaves R7 at 0
                                // so the range chain yields nothing.
                                uint _res = ctx.R6 - 1u;
                                ctx.Z = _res == 0u;
                            }
                            // 0x020BE4F0: BEQ 0x020BE4F4
                            if (ctx.Z) {
                                S.Cycles += CPUTiming.JumpCycles(34333940u, true);
                            } else {
                                S.Cycles += CPUTiming.FetchCycles(34333920u, 1, true);
                                // 0x020BE4F2: MOV R7, R0
                                ctx.R7 = ctx.R0;
                            }
                        }
                        // Both paths of the bit-20 test meet at 0x020BE4F4. R7 is 1 only when bit
                        // 20 is clear and the three-bit field is not 1.
                        resumeAt = 34333940u;
                    }
                }
                // A fresh run arrives here with resumeAt at 0x020BE4F4, so this block and every
                // later one run in address order.
                if (resumeAt <= 34333940u) {
                    S.Cycles += CPUTiming.FetchCycles(34333920u, 2, true);
                    // 0x020BE4F4: CMP R7, #0
                    {
                        // Comparing with zero leaves the value unchanged, so only the zero test is
                        // recorded.
                        uint _res = ctx.R7;
                        ctx.Z = _res == 0u;
                    }
                    // 0x020BE4F6: BEQ 0x020BE504
                    if (ctx.Z) {
                        S.Cycles += CPUTiming.JumpCycles(34333956u, true);
                    } else {
                        S.Cycles += CPUTiming.FetchCycles(34333920u, 4, true) + CPUTiming.FetchCycles(34333952u, 1, true);
                        // 0x020BE4F8: LDR R6, [R4, #0x10]
                        ctx.R6 = Word(ctx.R4 + 16);
                        // 0x020BE4FA: LSL R6, R6, #1
                        ctx.R6 = ctx.R6 << 1;
                        // 0x020BE4FC: LSR R6, R6, #0x1d
                        ctx.R6 = ctx.R6 >> 29;
                        // 0x020BE4FE: CMP R6, #4
                        {
                            // The field is read again from memory rather than reused from the
                            // earlier test. A value of 4 leaves R3 at 0.
                            uint _res = ctx.R6 - 4u;
                            ctx.Z = _res == 0u;
                        }
                        // 0x020BE500: BEQ 0x020BE504
                        if (ctx.Z) {
                            S.Cycles += CPUTiming.JumpCycles(34333956u, true);
                        } else {
                            S.Cycles += CPUTiming.FetchCycles(34333952u, 1, true);
                            // 0x020BE502: MOV R3, #1
                            ctx.R3 = 1u;
                        }
                    }
                }
                if (resumeAt <= 34333956u) {
                    S.Cycles += CPUTiming.FetchCycles(34333952u, 2, true);
                    // 0x020BE504: CMP R3, #0
                    {
                        uint _res = ctx.R3;
                        ctx.Z = _res == 0u;
                    }
                    // 0x020BE506: BEQ 0x020BE510
                    if (ctx.Z) {
                        S.Cycles += CPUTiming.JumpCycles(34333968u, true);
                    } else {
                        S.Cycles += CPUTiming.FetchCycles(34333952u, 3, true);
                        // 0x020BE508: LDRH R3, [R4, #0x2]
                        ctx.R3 = Halfword(ctx.R4 + 2);
                        // 0x020BE50A: CMP R3, #0x40
                        {
                            // BLS branches when C is clear or Z is set, meaning the halfword at
                            // R4+2 is at most 64. A value of 65 sets R2 to 1; 64 does not.
                            uint _lhs = ctx.R3; uint _rhs = 64u; uint _res = _lhs - _rhs;
                            ctx.Z = _res == 0u;
                            ctx.C = _lhs >= _rhs;
                        }
                        // 0x020BE50C: BLS 0x020BE510
                        if (!ctx.C || ctx.Z) {
                            S.Cycles += CPUTiming.JumpCycles(34333968u, true);
                        } else {
                            S.Cycles += CPUTiming.FetchCycles(34333952u, 1, true);
                            // 0x020BE50E: MOV R2, #1
                            ctx.R2 = 1u;
                        }
                    }
                }
                if (resumeAt <= 34333968u) {
                    S.Cycles += CPUTiming.FetchCycles(34333952u, 2, true);
                    // 0x020BE510: CMP R2, #0
                    {
                        uint _res = ctx.R2;
                        ctx.Z = _res == 0u;
                    }
                    // 0x020BE512: BEQ 0x020BE51C
                    if (ctx.Z) {
                        S.Cycles += CPUTiming.JumpCycles(34333980u, true);
                    } else {
                        S.Cycles += CPUTiming.FetchCycles(34333952u, 3, true);
                        // 0x020BE514: LDRH R2, [R4, #0x2]
                        ctx.R2 = Halfword(ctx.R4 + 2);
                        // 0x020BE516: CMP R2, #0x5b
                        {
                            // BHS reads only C, so a halfword of 91 or more leaves R1 at 0. With
                            // the previous block, R1 becomes 1 only for 65 through 90.
                            uint _lhs = ctx.R2; uint _rhs = 91u;
                            ctx.C = _lhs >= _rhs;
                        }
                        // 0x020BE518: BHS 0x020BE51C
                        if (ctx.C) {
                            S.Cycles += CPUTiming.JumpCycles(34333980u, true);
                        } else {
                            S.Cycles += CPUTiming.FetchCycles(34333952u, 1, true);
                            // 0x020BE51A: MOV R1, #1
                            ctx.R1 = 1u;
                        }
                    }
                }
                // If R1 is 1, control goes to the final test with R0 still 1 from the first block.
                // Otherwise only the bit-20 path can still produce 1.
                if (resumeAt <= 34333980u) {
                    S.Cycles += CPUTiming.FetchCycles(34333952u, 2, true);
                    // 0x020BE51C: CMP R1, #0
                    {
                        uint _res = ctx.R1;
                        ctx.Z = _res == 0u;
                    }
                    // 0x020BE51E: BNE 0x020BE52E
                    if (!ctx.Z) {
                        S.Cycles += CPUTiming.JumpCycles(34333998u, true);
                        // Jumping to 0x020BE52E bypasses the MOV R0, #0 block at 0x020BE52C, which
                        // keeps R0 at 1.
                        resumeAt = 34333998u;
                    } else {
                        S.Cycles += CPUTiming.FetchCycles(34333984u, 2, true);
                        // 0x020BE520: CMP R5, #1
                        {
                            // R5 is 1 exactly when bit 20 was set, and only then is the halfword
                            // compared with 0x1005.
                            uint _res = ctx.R5 - 1u;
                            ctx.Z = _res == 0u;
                        }
                        // 0x020BE522: BNE 0x020BE52C
                        if (!ctx.Z) {
                            S.Cycles += CPUTiming.JumpCycles(34333996u, true);
                        } else {
                            S.Cycles += CPUTiming.FetchCycles(34333984u, 4, true);
                            // 0x020BE524: LDRH R2, [R4, #0x2]
                            ctx.R2 = Halfword(ctx.R4 + 2);
                            // 0x020BE526: LDR R1, =0x1005
                            S.Cycles += CPUTiming.ReadWordCycles(34334012u);
                            // The literal-pool load at 0x020BE53C (34334012) is charged as a word
                            // read, but 0x1005 is placed in R1 directly without reading guest
                            // memory.
                            ctx.R1 = 4101u;
                            // 0x020BE528: CMP R2, R1
                            {
                                uint _res = ctx.R2 - ctx.R1;
                                ctx.Z = _res == 0u;
                            }
                            // 0x020BE52A: BEQ 0x020BE52E
                            if (ctx.Z) {
                                S.Cycles += CPUTiming.JumpCycles(34333998u, true);
                                resumeAt = 34333998u;
                            }
                        }
                    }
                }
                // Runs on fall-through or on a resume at 0x020BE52C. Every path that fails the
                // tests gets its 0 result here.
                if (resumeAt <= 34333996u) {
                    S.Cycles += CPUTiming.FetchCycles(34333984u, 1, true);
                    // 0x020BE52C: MOV R0, #0
                    ctx.R0 = 0u;
                }
                // When R0 is 1, R12 becomes 1. When R0 is 0, R12 keeps its current value, which is
                // 0 on a run from entry.
                if (resumeAt <= 34333998u) {
                    S.Cycles += CPUTiming.FetchCycles(34333984u, 2, true);
                    // 0x020BE52E: CMP R0, #0
                    {
                        uint _lhs = ctx.R0; uint _rhs = 0u; uint _res = _lhs - _rhs;
                        ctx.N = (int)_res < 0;
                        ctx.Z = _res == 0u;
                        ctx.C = _lhs >= _rhs;
                        ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0;
                    }
                    // 0x020BE530: BEQ 0x020BE536
                    if (ctx.Z) {
                        S.Cycles += CPUTiming.JumpCycles(34334006u, true);
                    } else {
                        S.Cycles += CPUTiming.FetchCycles(34333984u, 2, true);
                        // 0x020BE532: MOV R0, #1
                        {
                            // MOVS sets N and Z from the constant 1; C and V keep the values from
                            // the preceding CMP.
                            uint _r = 1u;
                            ctx.N = (int)_r < 0;
                            ctx.Z = _r == 0u;
                            ctx.R0 = _r;
                        }
                        // 0x020BE534: MOV R12, R0
                        ctx.R12 = ctx.R0;
                    }
                }
                // The epilogue always runs. It charges one cycle plus the fetch of the last two
                // instructions at 0x020BE536 and 0x020BE538.
                S.Cycles += 1L + CPUTiming.FetchCycles(34333984u, 2, true);
                // 0x020BE536: MOV R0, R12
                ctx.R0 = ctx.R12;
                // 0x020BE538: POP {R3, R4, R5, R6, R7, PC}
                uint _pclp;
                {
                    // Reads back the frame written by the push. The saved R14 comes back as the
                    // new PC, not into R14.
                    uint _sp = ctx.R13;
                    ctx.R3 = M.Read32(_sp);
                    ctx.R4 = M.Read32(_sp + 4);
                    ctx.R5 = M.Read32(_sp + 8);
                    ctx.R6 = M.Read32(_sp + 12);
                    ctx.R7 = M.Read32(_sp + 16);
                    _pclp = M.Read32(_sp + 20);
                    S.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                    ctx.R13 = _sp + 24;
                    // Bit 0 of the popped value selects the Thumb or ARM form of the branch cost.
                    S.Cycles += CPUTiming.JumpCycles(_pclp, (_pclp & 1) != 0);
                }
                // Bit 0 is the interworking mode bit, so it is cleared before comparing against
                // addresses.
                uint _target = _pclp & 0xFFFFFFFEu;
                // In the usual case the popped value is the caller's R14, so the routine returns.
                if (_target == returnAddress) {
                    break;
                }
                // A popped PC equal to a block address re-enters the loop at that block without
                // pushing again.
                if (_target == 34333940u || _target == 34333956u || _target == 34333968u
                    || _target == 34333980u || _target == 34333996u || _target == 34333998u
                    || _target == 34334006u) {
                    resumeAt = _target;
                    continue;
                }
                // Any other target from 0x020BE4CE to 0x020BE53F falls between block boundaries
                // and cannot be resumed, so it is reported with the POP address 0x020BE538.
                if (_target >= 34333902u && _target < 34334016u) {
                    throw JumpError("FUN_020BE4CC", 34334008u, _pclp);
                }
                // R14 is read before IndirectJump runs, so TailJump receives the value it had at
                // the POP, together with this routine's return address.
                uint _pclr = ctx.R14;
                IndirectJump(ctx, _pclp);
                TailJump(ctx, _pclr, returnAddress);
                break;
            }
            // Sets CPSR bit 5, the Thumb bit, from bit 0 of R14. The value passed keeps every
            // other CPSR bit, and it is written with mask 0xFF.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
