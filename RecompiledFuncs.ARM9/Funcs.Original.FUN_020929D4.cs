/*
 * Runs a two-state step on the emulated ARM9, with a 32-bit state word at 0x21A5D18 choosing the
 * path. In state 0 it calls FUN_02079510 with R0 = 0x129. Bit 2 of the halfword at 0x227AEF4+0x2C
 * then decides whether FUN_020998B0 or FUN_02099A18 is tried first. Only when both return nonzero
 * is the state word incremented; a zero from either stores 7 and 0x20 at offsets 0x28 and 0x74
 * from 0x21A5C98. In state 1 it calls FUN_02098B7C, and a nonzero result stores 4 at offset 0x28,
 * clears the state word and calls FUN_02079528; any other state returns at once.
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes the whole emulated CPU state through ctx. R0 carries the single argument
            /// passed out and each callee's result, which picks the next branch. R3–R5 and R14 are
            /// saved on the emulated stack for the routine's duration. The method returns after one
            /// of its POP sequences, or early when an unwinding callee cannot be resumed here.
            /// </summary>
            public static void FUN_020929D4(RecompContext ctx)
            {
                // Receives the popped return address in each POP block; it is shared so the CPSR
                // update after each block can read it.
                uint __t;
                // Reports entry with the routine's own address before any resume dispatch or
                // timing work happens.
                NoteEntry(0x20929D4);
                // The caller's return address with bit 0 cleared; each POP compares the popped
                // word against it to tell a plain return from a jump elsewhere.
                uint __entryThumb = ctx.R14 & 0xFFFFFFFEu;
                // With a resume pending, the prologue is skipped and control jumps straight to the
                // first listed label that TakePendingResume accepts. Because the push is skipped,
                // the later POP reads whatever frame ctx.R13 points to on resume.
                if (HasPendingResume)
                {
                    // The candidates are the labels below, each sitting either just after a call
                    // or at a branch target.
                    if (TakePendingResume(0x20929E6)) goto L_020929E6;
                    if (TakePendingResume(0x20929EC)) goto L_020929EC;
                    if (TakePendingResume(0x20929FC)) goto L_020929FC;
                    if (TakePendingResume(0x20929FE)) goto L_020929FE;
                    if (TakePendingResume(0x2092A08)) goto L_02092A08;
                    if (TakePendingResume(0x2092A0C)) goto L_02092A0C;
                    if (TakePendingResume(0x2092A1A)) goto L_02092A1A;
                    if (TakePendingResume(0x2092A1E)) goto L_02092A1E;
                    if (TakePendingResume(0x2092A2C)) goto L_02092A2C;
                    if (TakePendingResume(0x2092A30)) goto L_02092A30;
                    if (TakePendingResume(0x2092A3E)) goto L_02092A3E;
                    if (TakePendingResume(0x2092A42)) goto L_02092A42;
                    if (TakePendingResume(0x2092A50)) goto L_02092A50;
                    if (TakePendingResume(0x2092A5A)) goto L_02092A5A;
                    if (TakePendingResume(0x2092A5E)) goto L_02092A5E;
                    if (TakePendingResume(0x2092A6E)) goto L_02092A6E;
                }
                // Charges the entry block's fetch cost before the event check, so events due by
                // the end of this block are seen.
                Cycles += CPUTiming.FetchCycles(0x20929C0u, 6, true);
                NoteBlock(ctx, 0x20929D4);
                // Due events are handled before the frame is built, so a handler sees the
                // registers exactly as the caller left them.
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x20929D4);
                // PUSH {r3-r5, r14}: the frame is 16 bytes below the incoming SP, with R3 at the
                // lowest address and R14 at offset 0xC, the layout every POP below reads back.
                uint __origSP0x20929D4 = ctx.R13; uint __stackAddress0x20929D4 = __origSP0x20929D4 - 16;
                M.Write32(__stackAddress0x20929D4, ctx.R3);
                M.Write32(__stackAddress0x20929D4+0x4, ctx.R4);
                M.Write32(__stackAddress0x20929D4+0x8, ctx.R5);
                M.Write32(__stackAddress0x20929D4+0xC, ctx.R14);
                // The four consecutive word writes form one burst, so the sequential-access saving
                // is deducted after the per-word stores are done.
                Cycles -= CPUTiming.SequentialSaving(__stackAddress0x20929D4, 4, true);
                // SP drops only after the stores, matching a pre-decrement push; an incoming R13
                // of 0x2000 stores at 0x1FF0..0x1FFC and leaves R13 = 0x1FF0.
                ctx.R13 = __origSP0x20929D4 - 16;
                // Each literal-pool constant costs a word read at its pool address; 0x2092A70
                // supplies the state-word address, also reloaded at L_02092A50.
                Cycles += CPUTiming.ReadWordCycles(0x2092A70u);
                ctx.R5 = 0x21A5D18u; // 35282200
                Cycles += CPUTiming.ReadWordCycles(0x2092A74u);
                // R4 is the base for the fields at +0x28 and +0x74 written on the failure and
                // state-1 paths; those writes come after calls and use R4 and R5 as the callees
                // leave them.
                ctx.R4 = 0x21A5C98u; // 35282072
                // The state word picks the path: 0 runs the setup checks, 1 runs the completion
                // check, and anything else returns without work.
                ctx.R0 = Loads.Word(ctx.R5);
                {
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x0u;
                    uint __res = __op1 - __op2;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    // V is set when the operands differ in sign and the result's sign differs from
                    // the first operand's; against 0 it stays false, e.g. 0x80000000 − 0 keeps its
                    // sign.
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) & 0x80000000) != 0;
                }
                // State 0 only charges the taken-branch cost here and falls out of the if into
                // L_020929E6, because the else path always ends in a goto or return.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x20929E6u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x20929E0u, 2, true);
                    {
                        // CMP r0,#1 separates state 1 from every other nonzero value.
                        uint __op1 = ctx.R0;
                        uint __op2 = 1u;
                        uint __res = __op1 - __op2;
                        ctx.N = (int)__res < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __op1 >= __op2;
                        ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) & 0x80000000) != 0;
                    }
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x2092A5Au, true);
                        goto L_02092A5A;
                    }
                    // Any state other than 0 or 1 reaches this exit without touching memory or
                    // calling anything.
                    Cycles += 1 + CPUTiming.FetchCycles(0x20929E0u, 1, true);
                    /* POP {r3-r5, r14} */
                    {
                        // The fourth word goes to __t as the branch target rather than back into
                        // R14.
                        uint __listAddr = ctx.R13;
                        uint __listAddrAligned = __listAddr;
                        ctx.R3 = M.Read32(__listAddrAligned);
                        ctx.R4 = M.Read32(__listAddrAligned + 4);
                        ctx.R5 = M.Read32(__listAddrAligned + 8);
                        __t = M.Read32(__listAddrAligned + 12);
                        // The four sequential reads get the same burst saving as the push.
                        Cycles -= CPUTiming.SequentialSaving(__listAddrAligned, 4, false);
                        // SP rises by 16, exactly undoing the entry push.
                        ctx.R13 = __listAddr + 16;
                        // Jump cost depends on the target address and on whether its bit 0 selects
                        // Thumb.
                        Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                        // When the popped word matches the entry return address with bit 0
                        // ignored, this block is skipped and the method simply returns. For
                        // example, an entry R14 of 0x02001235 gives 0x02001234, which a popped
                        // 0x02001235 matches.
                        if ((__t & 0xFFFFFFFEu) != __entryThumb)
                        {
                            // Bit 0 is cleared so the switch can compare the target against label
                            // addresses.
                            uint __hostThumb = __t & ~1u;
                            // Tail-call thunk: this BX falls through into a register-indirect call.
                            switch (__hostThumb)
                            {
                                // Targets that are labels of this routine are entered directly
                                // rather than through the indirect-jump path.
                                case 0x20929E6:
                                    goto L_020929E6;
                                case 0x20929FC:
                                    goto L_020929FC;
                                case 0x20929FE:
                                    goto L_020929FE;
                                case 0x2092A08:
                                    goto L_02092A08;
                                case 0x2092A1A:
                                    goto L_02092A1A;
                                case 0x2092A2C:
                                    goto L_02092A2C;
                                case 0x2092A3E:
                                    goto L_02092A3E;
                                case 0x2092A50:
                                    goto L_02092A50;
                                case 0x2092A5A:
                                    goto L_02092A5A;
                                case 0x2092A6E:
                                    goto L_02092A6E;
                                default:
                                    // An address inside the routine's own span that is not a known
                                    // label cannot be entered, so JumpError is raised naming POP
                                    // site 0x20929E4. Addresses outside the span fall through to
                                    // the indirect jump.
                                    if (__hostThumb >= 0x20929D6u && __hostThumb < 0x2092A80u)
                                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020929D4", 0x20929E4u, __t);
                                    break;
                            }
                            // R14 is captured before IndirectJump runs the target, and is then
                            // handed to TailJump together with the entry return address.
                            uint __tail_LR0x20929E4 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_LR0x20929E4, __entryThumb);
                        }
                    }
                    // CPSR bit 5 (0x20) is the Thumb bit. It is rebuilt from bit 0 of the popped
                    // return address so execution continues in the instruction set encoded in
                    // the return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t & 1u) << 5), 0xFF);
                    // Ends the unknown-state path with R0 still holding the state value read at
                    // entry.
                    return;
                }
            // State 0 begins: the argument 0x129 for FUN_02079510 comes from the pool word at
            // 0x2092A78.
            L_020929E6:
                Cycles += CPUTiming.FetchCycles(0x20929E0u, 3, true);
                Cycles += CPUTiming.ReadWordCycles(0x2092A78u);
                ctx.R0 = 0x129u;
                Cycles += CPUTiming.JumpCycles(0x2079510u, true);
                // The link value has bit 0 set to mark a Thumb return to 0x20929EC, while
                // PushActiveCall records that address without the bit for the call's duration.
                ctx.R14 = 0x20929EDu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20929ECu);
                Funcs.FUN_02079510(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // ===== POST-CALL =====
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20929ECu)) return;
            // FUN_02079510's R0 result is not examined; R0 is overwritten from the pool two lines
            // below.
            L_020929EC:
                Cycles += CPUTiming.FetchCycles(0x20929E0u, 6, true);
                Cycles += CPUTiming.ReadWordCycles(0x2092A7Cu);
                ctx.R0 = 0x227AEF4u; // 36155124
                // Reads the zero-extended 16-bit field at 0x227AEF4 + 0x2C = 0x227AF20.
                ctx.R0 = Loads.Halfword(ctx.R0 + 0x2C);
                // Shifting left 29 and then logically right 31 isolates bit 2. A halfword of
                // 0x0004 gives 0x80000000 and then 1, while 0x0003 gives 0x60000000 and then 0.
                ctx.R0 = ctx.R0 << 29;
                ctx.R0 = ctx.R0 >> 31;
                {
                    // This compare against 1 updates only Z, the one flag the next branch reads;
                    // N, C and V keep their earlier values.
                    uint __res_0x20929F4 = ctx.R0 - 0x1u;
                    ctx.Z = __res_0x20929F4 == 0;
                }
                // With bit 2 clear, control reaches L_020929FC, which sets R0 to 0. With bit 2
                // set, the else branch sets R0 to 1 and skips that label.
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x20929FCu, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x20929E0u, 2, true);
                    ctx.R0 = 0x1u;
                    Cycles += CPUTiming.JumpCycles(0x20929FEu, true);
                    goto L_020929FE;
                }
            L_020929FC:
                Cycles += CPUTiming.FetchCycles(0x20929E0u, 1, true);
                ctx.R0 = 0x0u;
            // R0 now selects the call order: 0 tries FUN_020998B0 then FUN_02099A18, and 1 tries
            // FUN_02099A18 then FUN_020998B0. The bit extraction yields only 0 or 1, so the direct
            // jump to L_02092A50 needs some other R0.
            L_020929FE:
                Cycles += CPUTiming.FetchCycles(0x20929E0u, 1, true) + CPUTiming.FetchCycles(0x2092A00u, 1, true);
                {
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x0u;
                    uint __res = __op1 - __op2;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) & 0x80000000) != 0;
                }
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2092A08u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x2092A00u, 2, true);
                    {
                        uint __op1 = ctx.R0;
                        uint __op2 = 1u;
                        uint __res = __op1 - __op2;
                        ctx.N = (int)__res < 0;
                        ctx.Z = __res == 0;
                        ctx.C = __op1 >= __op2;
                        ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) & 0x80000000) != 0;
                    }
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x2092A2Cu, true);
                        goto L_02092A2C;
                    }
                    Cycles += CPUTiming.FetchCycles(0x2092A00u, 1, true);
                    Cycles += CPUTiming.JumpCycles(0x2092A50u, true);
                    goto L_02092A50;
                }
            // First check of order 0: FUN_020998B0, whose R0 result is tested at L_02092A0C.
            L_02092A08:
                Cycles += CPUTiming.FetchCycles(0x2092A00u, 2, true);
                Cycles += CPUTiming.JumpCycles(0x20998B0u, true);
                ctx.R14 = 0x2092A0Du;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2092A0Cu);
                Funcs.FUN_020998B0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // ===== POST-CALL =====
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2092A0Cu)) return;
            // A zero result fails the sequence; a nonzero result moves on to FUN_02099A18 at
            // L_02092A1A.
            L_02092A0C:
                Cycles += CPUTiming.FetchCycles(0x2092A00u, 2, true);
                {
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x0u;
                    uint __res = __op1 - __op2;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) & 0x80000000) != 0;
                }
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2092A1Au, true);
                }
                else
                {
                    // Failure exit: stores 7 at R4 + 0x28 = 0x21A5CC0 and 0x20 at R4 + 0x74 =
                    // 0x21A5D0C. The state word is left unchanged, so the next call in state 0
                    // repeats the whole sequence, including FUN_02079510.
                    Cycles += 1 + CPUTiming.FetchCycles(0x2092A00u, 5, true);
                    ctx.R0 = 0x7u;
                    M.Write32(ctx.R4 + 0x28, ctx.R0);
                    ctx.R0 = 0x20u;
                    // MOVS sets N and Z from 0x20, leaving both false, and leaves C and V as the
                    // compare set them.
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    // Both stores run before the POP restores the caller's R4, so they use the
                    // base register as it stands inside this routine.
                    M.Write32(ctx.R4 + 0x74, ctx.R0);
                    /* POP {r3-r5, r14} */
                    {
                        uint __listAddr = ctx.R13;
                        uint __listAddrAligned = __listAddr;
                        ctx.R3 = M.Read32(__listAddrAligned);
                        ctx.R4 = M.Read32(__listAddrAligned + 4);
                        ctx.R5 = M.Read32(__listAddrAligned + 8);
                        __t = M.Read32(__listAddrAligned + 12);
                        Cycles -= CPUTiming.SequentialSaving(__listAddrAligned, 4, false);
                        ctx.R13 = __listAddr + 16;
                        Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                        if ((__t & 0xFFFFFFFEu) != __entryThumb)
                        {
                            uint __hostThumb = __t & ~1u;
                            // Tail-call thunk: this BX falls through into a register-indirect call.
                            switch (__hostThumb)
                            {
                                case 0x20929E6:
                                    goto L_020929E6;
                                case 0x20929FC:
                                    goto L_020929FC;
                                case 0x20929FE:
                                    goto L_020929FE;
                                case 0x2092A08:
                                    goto L_02092A08;
                                case 0x2092A1A:
                                    goto L_02092A1A;
                                case 0x2092A2C:
                                    goto L_02092A2C;
                                case 0x2092A3E:
                                    goto L_02092A3E;
                                case 0x2092A50:
                                    goto L_02092A50;
                                case 0x2092A5A:
                                    goto L_02092A5A;
                                case 0x2092A6E:
                                    goto L_02092A6E;
                                default:
                                    if (__hostThumb >= 0x20929D6u && __hostThumb < 0x2092A80u)
                                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020929D4", 0x2092A18u, __t);
                                    break;
                            }
                            uint __tail_LR0x2092A18 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_LR0x2092A18, __entryThumb);
                        }
                    }
                    // Returns to the caller with the flags left by the MOVS above.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t & 1u) << 5), 0xFF);
                    return;
                }
            // Second check of order 0: FUN_02099A18. Only nonzero results from both calls reach
            // the increment.
            L_02092A1A:
                Cycles += CPUTiming.FetchCycles(0x2092A00u, 2, true);
                Cycles += CPUTiming.JumpCycles(0x2099A18u, true);
                ctx.R14 = 0x2092A1Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2092A1Eu);
                Funcs.FUN_02099A18(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // ===== POST-CALL =====
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2092A1Eu)) return;
            L_02092A1E:
                Cycles += CPUTiming.FetchCycles(0x2092A00u, 1, true) + CPUTiming.FetchCycles(0x2092A20u, 1, true);
                {
                    // This compare leaves N untouched, since the branch reads Z alone.
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x0u;
                    uint __res = __op1 - __op2;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) & 0x80000000) != 0;
                }
                // Nonzero means both checks passed, so control goes straight to the increment.
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2092A50u, true);
                    goto L_02092A50;
                }
                else
                {
                    // Same failure writes as the first check: 7 at 0x21A5CC0 and 0x20 at
                    // 0x21A5D0C, then return with the state still 0.
                    Cycles += 1 + CPUTiming.FetchCycles(0x2092A20u, 5, true);
                    ctx.R0 = 0x7u;
                    M.Write32(ctx.R4 + 0x28, ctx.R0);
                    ctx.R0 = 0x20u;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    M.Write32(ctx.R4 + 0x74, ctx.R0);
                    /* POP {r3-r5, r14} */
                    {
                        uint __listAddr = ctx.R13;
                        uint __listAddrAligned = __listAddr;
                        ctx.R3 = M.Read32(__listAddrAligned);
                        ctx.R4 = M.Read32(__listAddrAligned + 4);
                        ctx.R5 = M.Read32(__listAddrAligned + 8);
                        __t = M.Read32(__listAddrAligned + 12);
                        Cycles -= CPUTiming.SequentialSaving(__listAddrAligned, 4, false);
                        ctx.R13 = __listAddr + 16;
                        Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                        if ((__t & 0xFFFFFFFEu) != __entryThumb)
                        {
                            uint __hostThumb = __t & ~1u;
                            // Tail-call thunk: this BX falls through into a register-indirect call.
                            switch (__hostThumb)
                            {
                                case 0x20929E6:
                                    goto L_020929E6;
                                case 0x20929FC:
                                    goto L_020929FC;
                                case 0x20929FE:
                                    goto L_020929FE;
                                case 0x2092A08:
                                    goto L_02092A08;
                                case 0x2092A1A:
                                    goto L_02092A1A;
                                case 0x2092A2C:
                                    goto L_02092A2C;
                                case 0x2092A3E:
                                    goto L_02092A3E;
                                case 0x2092A50:
                                    goto L_02092A50;
                                case 0x2092A5A:
                                    goto L_02092A5A;
                                case 0x2092A6E:
                                    goto L_02092A6E;
                                default:
                                    if (__hostThumb >= 0x20929D6u && __hostThumb < 0x2092A80u)
                                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020929D4", 0x2092A2Au, __t);
                                    break;
                            }
                            uint __tail_LR0x2092A2A = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_LR0x2092A2A, __entryThumb);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t & 1u) << 5), 0xFF);
                    return;
                }
            // Order 1 runs FUN_02099A18 first, the reverse of order 0.
            L_02092A2C:
                Cycles += CPUTiming.FetchCycles(0x2092A20u, 2, true);
                Cycles += CPUTiming.JumpCycles(0x2099A18u, true);
                ctx.R14 = 0x2092A31u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2092A30u);
                Funcs.FUN_02099A18(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // ===== POST-CALL =====
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2092A30u)) return;
            // Zero fails here; nonzero continues to FUN_020998B0 at L_02092A3E.
            L_02092A30:
                Cycles += CPUTiming.FetchCycles(0x2092A20u, 2, true);
                {
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x0u;
                    uint __res = __op1 - __op2;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) & 0x80000000) != 0;
                }
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2092A3Eu, true);
                }
                else
                {
                    // Failure writes for order 1's first check, identical to the order-0 ones.
                    Cycles += 1 + CPUTiming.FetchCycles(0x2092A20u, 5, true);
                    ctx.R0 = 0x7u;
                    M.Write32(ctx.R4 + 0x28, ctx.R0);
                    ctx.R0 = 0x20u;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    M.Write32(ctx.R4 + 0x74, ctx.R0);
                    /* POP {r3-r5, r14} */
                    {
                        uint __listAddr = ctx.R13;
                        uint __listAddrAligned = __listAddr;
                        ctx.R3 = M.Read32(__listAddrAligned);
                        ctx.R4 = M.Read32(__listAddrAligned + 4);
                        ctx.R5 = M.Read32(__listAddrAligned + 8);
                        __t = M.Read32(__listAddrAligned + 12);
                        Cycles -= CPUTiming.SequentialSaving(__listAddrAligned, 4, false);
                        ctx.R13 = __listAddr + 16;
                        Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                        if ((__t & 0xFFFFFFFEu) != __entryThumb)
                        {
                            uint __hostThumb = __t & ~1u;
                            // Tail-call thunk: this BX falls through into a register-indirect call.
                            switch (__hostThumb)
                            {
                                case 0x20929E6:
                                    goto L_020929E6;
                                case 0x20929FC:
                                    goto L_020929FC;
                                case 0x20929FE:
                                    goto L_020929FE;
                                case 0x2092A08:
                                    goto L_02092A08;
                                case 0x2092A1A:
                                    goto L_02092A1A;
                                case 0x2092A2C:
                                    goto L_02092A2C;
                                case 0x2092A3E:
                                    goto L_02092A3E;
                                case 0x2092A50:
                                    goto L_02092A50;
                                case 0x2092A5A:
                                    goto L_02092A5A;
                                case 0x2092A6E:
                                    goto L_02092A6E;
                                default:
                                    if (__hostThumb >= 0x20929D6u && __hostThumb < 0x2092A80u)
                                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020929D4", 0x2092A3Cu, __t);
                                    break;
                            }
                            uint __tail_LR0x2092A3C = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_LR0x2092A3C, __entryThumb);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t & 1u) << 5), 0xFF);
                    return;
                }
            // Second check of order 1: FUN_020998B0.
            L_02092A3E:
                Cycles += CPUTiming.FetchCycles(0x2092A20u, 1, true) + CPUTiming.FetchCycles(0x2092A40u, 1, true);
                Cycles += CPUTiming.JumpCycles(0x20998B0u, true);
                ctx.R14 = 0x2092A43u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2092A42u);
                Funcs.FUN_020998B0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // ===== POST-CALL =====
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2092A42u)) return;
            // A nonzero result completes order 1 and falls to the increment at L_02092A50.
            L_02092A42:
                Cycles += CPUTiming.FetchCycles(0x2092A40u, 2, true);
                {
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x0u;
                    uint __res = __op1 - __op2;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) & 0x80000000) != 0;
                }
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2092A50u, true);
                }
                else
                {
                    // Failure writes for order 1's second check; the state word stays 0.
                    Cycles += 1 + CPUTiming.FetchCycles(0x2092A40u, 5, true);
                    ctx.R0 = 0x7u;
                    M.Write32(ctx.R4 + 0x28, ctx.R0);
                    ctx.R0 = 0x20u;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    M.Write32(ctx.R4 + 0x74, ctx.R0);
                    /* POP {r3-r5, r14} */
                    {
                        uint __listAddr = ctx.R13;
                        uint __listAddrAligned = __listAddr;
                        ctx.R3 = M.Read32(__listAddrAligned);
                        ctx.R4 = M.Read32(__listAddrAligned + 4);
                        ctx.R5 = M.Read32(__listAddrAligned + 8);
                        __t = M.Read32(__listAddrAligned + 12);
                        Cycles -= CPUTiming.SequentialSaving(__listAddrAligned, 4, false);
                        ctx.R13 = __listAddr + 16;
                        Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                        if ((__t & 0xFFFFFFFEu) != __entryThumb)
                        {
                            uint __hostThumb = __t & ~1u;
                            // Tail-call thunk: this BX falls through into a register-indirect call.
                            switch (__hostThumb)
                            {
                                case 0x20929E6:
                                    goto L_020929E6;
                                case 0x20929FC:
                                    goto L_020929FC;
                                case 0x20929FE:
                                    goto L_020929FE;
                                case 0x2092A08:
                                    goto L_02092A08;
                                case 0x2092A1A:
                                    goto L_02092A1A;
                                case 0x2092A2C:
                                    goto L_02092A2C;
                                case 0x2092A3E:
                                    goto L_02092A3E;
                                case 0x2092A50:
                                    goto L_02092A50;
                                case 0x2092A5A:
                                    goto L_02092A5A;
                                case 0x2092A6E:
                                    goto L_02092A6E;
                                default:
                                    if (__hostThumb >= 0x20929D6u && __hostThumb < 0x2092A80u)
                                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020929D4", 0x2092A4Eu, __t);
                                    break;
                            }
                            uint __tail_LR0x2092A4E = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_LR0x2092A4E, __entryThumb);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t & 1u) << 5), 0xFF);
                    return;
                }
            // Success path: the state word is re-read through R0 rather than R5, incremented with
            // ADDS flags and stored back. Starting from 0 this leaves 1, so the next call takes
            // the FUN_02098B7C path.
            L_02092A50:
                Cycles += 1 + CPUTiming.FetchCycles(0x2092A40u, 5, true);
                Cycles += CPUTiming.ReadWordCycles(0x2092A70u);
                ctx.R0 = 0x21A5D18u; // 35282200
                ctx.R1 = Loads.Word(ctx.R0);
                {
                    uint __op1 = ctx.R1;
                    uint __op2 = 0x1u;
                    uint __res = __op1 + __op2;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    // C is set when the unsigned sum wraps, e.g. 0xFFFFFFFF + 1 gives 0 with C
                    // true.
                    ctx.C = __res < __op1;
                    ctx.V = (((__op1 ^ __res) & (__op2 ^ __res)) & 0x80000000) != 0;
                    ctx.R1 = __res;
                }
                // Stores to the same address the prologue loaded into R5, 0x21A5D18.
                M.Write32(ctx.R0, ctx.R1);
                /* POP {r3-r5, r14} */
                {
                    uint __listAddr = ctx.R13;
                    uint __listAddrAligned = __listAddr;
                    ctx.R3 = M.Read32(__listAddrAligned);
                    ctx.R4 = M.Read32(__listAddrAligned + 4);
                    ctx.R5 = M.Read32(__listAddrAligned + 8);
                    __t = M.Read32(__listAddrAligned + 12);
                    Cycles -= CPUTiming.SequentialSaving(__listAddrAligned, 4, false);
                    ctx.R13 = __listAddr + 16;
                    Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                    if ((__t & 0xFFFFFFFEu) != __entryThumb)
                    {
                        uint __hostThumb = __t & ~1u;
                        // Tail-call thunk: this BX falls through into a register-indirect call.
                        switch (__hostThumb)
                        {
                            case 0x20929E6:
                                goto L_020929E6;
                            case 0x20929FC:
                                goto L_020929FC;
                            case 0x20929FE:
                                goto L_020929FE;
                            case 0x2092A08:
                                goto L_02092A08;
                            case 0x2092A1A:
                                goto L_02092A1A;
                            case 0x2092A2C:
                                goto L_02092A2C;
                            case 0x2092A3E:
                                goto L_02092A3E;
                            case 0x2092A50:
                                goto L_02092A50;
                            case 0x2092A5A:
                                goto L_02092A5A;
                            case 0x2092A6E:
                                goto L_02092A6E;
                            default:
                                if (__hostThumb >= 0x20929D6u && __hostThumb < 0x2092A80u)
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020929D4", 0x2092A58u, __t);
                                break;
                        }
                        uint __tail_LR0x2092A58 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_LR0x2092A58, __entryThumb);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t & 1u) << 5), 0xFF);
                // Returns with R0 holding the state word's address and R1 its new value.
                return;
            // State 1: FUN_02098B7C is called, and its R0 result decides whether the state ends.
            L_02092A5A:
                Cycles += CPUTiming.FetchCycles(0x2092A40u, 2, true);
                Cycles += CPUTiming.JumpCycles(0x2098B7Cu, true);
                ctx.R14 = 0x2092A5Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2092A5Eu);
                Funcs.FUN_02098B7C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // ===== POST-CALL =====
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2092A5Eu)) return;
            L_02092A5E:
                Cycles += CPUTiming.FetchCycles(0x2092A40u, 1, true) + CPUTiming.FetchCycles(0x2092A60u, 1, true);
                {
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x0u;
                    uint __res = __op1 - __op2;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (((__op1 ^ __op2) & (__op1 ^ __res)) & 0x80000000) != 0;
                }
                // Zero leaves the state at 1 and goes straight to the shared exit, so the check
                // repeats on the next call.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x2092A6Eu, true);
                }
                else
                {
                    // Nonzero stores 4 at 0x21A5CC0 and clears the state word through R5, so the
                    // next call starts state 0 again, then calls FUN_02079528.
                    Cycles += CPUTiming.FetchCycles(0x2092A60u, 6, true);
                    ctx.R0 = 0x4u;
                    M.Write32(ctx.R4 + 0x28, ctx.R0);
                    ctx.R0 = 0x0u;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    M.Write32(ctx.R5, ctx.R0);
                    Cycles += CPUTiming.JumpCycles(0x2079528u, true);
                    ctx.R14 = 0x2092A6Fu;
                    // The resume address is L_02092A6E, the shared exit, so a resumed run only
                    // pops the frame.
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x2092A6Eu);
                    Funcs.FUN_02079528(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // ===== POST-CALL =====
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2092A6Eu)) return;
                }
            // Shared exit for state 1, reached with R0 = 0 from FUN_02098B7C or with whatever
            // FUN_02079528 left in R0.
            L_02092A6E:
                Cycles += 1 + CPUTiming.FetchCycles(0x2092A60u, 1, true);
                /* POP {r3-r5, r14} */
                {
                    uint __listAddr = ctx.R13;
                    uint __listAddrAligned = __listAddr;
                    ctx.R3 = M.Read32(__listAddrAligned);
                    ctx.R4 = M.Read32(__listAddrAligned + 4);
                    ctx.R5 = M.Read32(__listAddrAligned + 8);
                    __t = M.Read32(__listAddrAligned + 12);
                    Cycles -= CPUTiming.SequentialSaving(__listAddrAligned, 4, false);
                    ctx.R13 = __listAddr + 16;
                    Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
                    if ((__t & 0xFFFFFFFEu) != __entryThumb)
                    {
                        uint __hostThumb = __t & ~1u;
                        // Tail-call thunk: this BX falls through into a register-indirect call.
                        switch (__hostThumb)
                        {
                            case 0x20929E6:
                                goto L_020929E6;
                            case 0x20929FC:
                                goto L_020929FC;
                            case 0x20929FE:
                                goto L_020929FE;
                            case 0x2092A08:
                                goto L_02092A08;
                            case 0x2092A1A:
                                goto L_02092A1A;
                            case 0x2092A2C:
                                goto L_02092A2C;
                            case 0x2092A3E:
                                goto L_02092A3E;
                            case 0x2092A50:
                                goto L_02092A50;
                            case 0x2092A5A:
                                goto L_02092A5A;
                            case 0x2092A6E:
                                goto L_02092A6E;
                            default:
                                if (__hostThumb >= 0x20929D6u && __hostThumb < 0x2092A80u)
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020929D4", 0x2092A6Eu, __t);
                                break;
                        }
                        uint __tail_LR0x2092A6E = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t);
                        // After the tail jump, control still reaches the CPSR update below, which
                        // uses the popped target's bit 0.
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_LR0x2092A6E, __entryThumb);
                    }
                }
                // This is the method's last statement, so no explicit return follows it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t & 1u) << 5), 0xFF);
            }
        }
    }
}
