/*
 * Four guest-CPU routines run on a RecompContext, each modelling its steps as changes to
 * registers, condition flags, emulated memory and the scheduler cycle count. Each pushes its
 * callee-saved registers and link value onto the emulated stack and runs its body as blocks split
 * at calls. It then pops and either returns to the caller's address or passes an unexpected target
 * to Recomp.IndirectJump and TailJump. FUN_0202E1C0, FUN_0202E1DC and FUN_0202E260 write a fixed
 * word into the first word of the object passed in R0 and hand it to helpers. FUN_0202E1F8 clamps
 * a count against the word at object+20, subtracts it there and picks a follow-up call from bits
 * 4-7 of the word at object+24. Every call site is bracketed by PushActiveCall/PopActiveCall and a
 * resume check, so a routine can be re-entered part way through, skipping blocks already finished.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using MEM = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an object pointer in R0 and stores 0x020FAF94 into its first word. It passes the
        /// word at object+16 to FUN_02026CE8, then passes the object itself to FUN_0205799C, and
        /// returns the object pointer in R0 with R4 restored from the frame.
        /// </summary>
        public static void FUN_0202E1C0(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x0202E1C0u);
            // Bit 0 only selects the instruction set of the return, so it is cleared here. The
            // popped target is compared against this value at the end to tell a plain return from
            // a redirected one.
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            int resumeAt = 0;
            // A pending resume names the call site whose callee was interrupted. resumeAt 1 skips
            // the first block and resumeAt 2 skips both, so execution continues just after that
            // call with the registers as the runtime left them.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202E1CEu)) {
                    resumeAt = 1;
                } else if (Recomp.TakePendingResume(0x0202E1D4u)) {
                    resumeAt = 2;
                }
            }
            if (resumeAt < 1) {
                // Cycles for the first seven instructions are charged up front, and due scheduler
                // events are handled before any state changes, but only on a fresh entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E1C0u, 7, true);
                Recomp.NoteBlock(ctx, 0x0202E1C0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0202E1C0u);
                }
                uint sp = ctx.R13;
                uint frame = sp - 8u;
                // R4 goes at the lower address, so the pop at the end reads R4 from stack and the
                // return target from stack+4.
                MEM.Write32(frame, ctx.R4);
                MEM.Write32(frame + 4u, ctx.R14);
                // The cost of the two stores is reduced by the saving CPUTiming reports for
                // sequential accesses.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = frame;
                uint value = ctx.R0;
                // Flag-setting register move: N and Z come from the copied value, and C and V are
                // cleared. R4 keeps the object pointer across both calls because R0 is reused for
                // arguments.
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = false;
                ctx.V = false;
                ctx.R4 = value;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E1D8u);
                // The constant comes from a literal word, whose read cost is charged just above.
                // It is written into the object's first word before either helper runs.
                ctx.R0 = 0x020FAF94u;
                MEM.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Word(ctx.R4 + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                // The callee's return address is one past the call site, with bit 0 set so the
                // return stays in the same instruction set. PushActiveCall records the call site
                // for resume tracking.
                ctx.R14 = 0x0202E1CFu;
                Recomp.PushActiveCall(0x0202E1CEu);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                // During an unwind, if this call site is not the resume point, the routine stops
                // here and leaves its frame on the emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E1CEu)) {
                    return;
                }
            }
            if (resumeAt < 2) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E1C0u, 3, true);
                // R4 still holds the object pointer, so it becomes the only argument to
                // FUN_0205799C.
                uint value = ctx.R4;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = value;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x0202E1D5u;
                Recomp.PushActiveCall(0x0202E1D4u);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E1D4u)) {
                    return;
                }
            }
            // The extra cycle plus two fetches cover the final move and the pop.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202E1C0u, 2, true);
            uint result = ctx.R4;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = result;
            uint stack = ctx.R13;
            // R4 is copied to R0 as the return value before it is restored from the frame, so
            // these two steps cannot swap.
            ctx.R4 = MEM.Read32(stack);
            uint target = MEM.Read32(stack + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 2, false);
            ctx.R13 = stack + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A popped target other than the entry return address is not a plain return.
            if ((target & 0xFFFFFFFEu) != returnAddr) {
                // Unsigned subtraction folds both bounds into one test. Targets 0x0202E1C2 through
                // 0x0202E1DB give 0..25, while lower ones wrap to large values. A jump back inside
                // this routine has no block to continue at, so it raises a jump error.
                if ((target & 0xFFFFFFFEu) - 0x0202E1C2u < 26u) {
                    throw Recomp.JumpError("FUN_0202E1C0", 0x0202E1D6u, target);
                }
                // Any other target goes through IndirectJump, and TailJump then finishes toward
                // the address the caller expected, using the link value from before the jump.
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkReg, returnAddr);
            }
            // CPSR bit 5 is the Thumb state flag. It is cleared and then set from bit 0 of the
            // return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// Uses the same frame and resume scheme as FUN_0202E1C0. Here the object in R0 gets
        /// 0x020FAFA4 as its first word and is passed unchanged in R0 to FUN_0202DCBC, then to
        /// FUN_0205799C. The object pointer is returned in R0.
        /// </summary>
        public static void FUN_0202E1DC(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x0202E1DCu);
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            int resumeAt = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202E1E8u)) {
                    resumeAt = 1;
                } else if (Recomp.TakePendingResume(0x0202E1EEu)) {
                    resumeAt = 2;
                }
            }
            if (resumeAt < 1) {
                // The charge is split by 32-byte window: the instructions at 0x0202E1DC and
                // 0x0202E1DE fall in the window at 0x0202E1C0, and the next four in the one at
                // 0x0202E1E0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E1C0u, 2, true) + CPUTiming.FetchCycles(0x0202E1E0u, 4, true);
                Recomp.NoteBlock(ctx, 0x0202E1DCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0202E1DCu);
                }
                uint sp = ctx.R13;
                uint frame = sp - 8u;
                MEM.Write32(frame, ctx.R4);
                MEM.Write32(frame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = frame;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E1F4u);
                // R1 is loaded before the move, so R0 still holds the object when FUN_0202DCBC is
                // called. The store puts the constant into the object's first word.
                ctx.R1 = 0x020FAFA4u;
                uint value = ctx.R0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = false;
                ctx.V = false;
                ctx.R4 = value;
                MEM.Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DCBCu, true);
                ctx.R14 = 0x0202E1E9u;
                Recomp.PushActiveCall(0x0202E1E8u);
                Funcs.FUN_0202DCBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E1E8u)) {
                    return;
                }
            }
            if (resumeAt < 2) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E1E0u, 3, true);
                uint value = ctx.R4;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = value;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x0202E1EFu;
                Recomp.PushActiveCall(0x0202E1EEu);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E1EEu)) {
                    return;
                }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202E1E0u, 2, true);
            uint result = ctx.R4;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = result;
            uint stack = ctx.R13;
            ctx.R4 = MEM.Read32(stack);
            uint target = MEM.Read32(stack + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 2, false);
            ctx.R13 = stack + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddr) {
                // Targets 0x0202E1DE through 0x0202E1F7 (26 bytes) lie inside this routine and
                // have no matching block, so they raise a jump error.
                if ((target & 0xFFFFFFFEu) - 0x0202E1DEu < 26u) {
                    throw Recomp.JumpError("FUN_0202E1DC", 0x0202E1F0u, target);
                }
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkReg, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// Takes an object in R0 and a signed count in R1 and limits the count to the word at
        /// object+20. It passes the count's negation to FUN_02026998 and, with that result kept in
        /// R6, calls FUN_0202E19C on the word at object+16. It then lowers object+20 by the count.
        /// Depending on object+24, it may pass object+28, the result and the count to FUN_02005234
        /// or FUN_020052E0, and finally hands the result to FUN_02026CE8.
        /// </summary>
        public static void FUN_0202E1F8(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x0202E1F8u);
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            // block selects the switch case to run. -1 is a fresh entry, and each pending-resume
            // address maps to the case that starts there.
            int block = -1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202E206u)) {
                    block = 0;
                } else if (Recomp.TakePendingResume(0x0202E20Cu)) {
                    block = 1;
                } else if (Recomp.TakePendingResume(0x0202E218u)) {
                    block = 2;
                } else if (Recomp.TakePendingResume(0x0202E230u)) {
                    block = 3;
                } else if (Recomp.TakePendingResume(0x0202E238u)) {
                    block = 4;
                } else if (Recomp.TakePendingResume(0x0202E23Cu)) {
                    block = 5;
                } else if (Recomp.TakePendingResume(0x0202E248u)) {
                    block = 6;
                } else if (Recomp.TakePendingResume(0x0202E24Au)) {
                    block = 7;
                } else if (Recomp.TakePendingResume(0x0202E256u)) {
                    block = 8;
                } else if (Recomp.TakePendingResume(0x0202E25Cu)) {
                    block = 9;
                }
            }
            // Each case sets block and breaks to move to the next. Only case 9 finishes normally,
            // and the unwind checks return early.
            while (true) {
                switch (block) {
                case -1: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E1E0u, 4, true) + CPUTiming.FetchCycles(0x0202E200u, 2, true);
                    Recomp.NoteBlock(ctx, 0x0202E1F8u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x0202E1F8u);
                    }
                    uint sp = ctx.R13;
                    uint frame = sp - 16u;
                    MEM.Write32(frame, ctx.R4);
                    MEM.Write32(frame + 4u, ctx.R5);
                    MEM.Write32(frame + 8u, ctx.R6);
                    MEM.Write32(frame + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = frame;
                    // R5 keeps the object and R4 the count for the rest of the routine.
                    ctx.R5 = ctx.R0;
                    ctx.R0 = Word(ctx.R5 + 20u);
                    ctx.R4 = ctx.R1;
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R4;
                    // Signed compare of the stored limit against the count; greater-than holds
                    // when Z is clear and N equals V. Limit 10 with count 16 gives diff -6, N set
                    // and V clear, so R4 becomes 10. Limit 10 with count 4 gives diff 6, so R4
                    // stays 4.
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0u;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    if (!ctx.Z && ctx.N == ctx.V) {
                        // The taken branch skips the move and is charged only the jump; the
                        // fall-through pays one fetch for the move.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E206u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E200u, 1, true);
                        ctx.R4 = ctx.R0;
                    }
                    block = 0;
                    break;
                }
                case 0: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E200u, 3, true);
                    uint count = ctx.R4;
                    // Negation as subtraction from zero. C is set only when the count is 0 (no
                    // borrow). V is set only for 0x80000000, whose negation is itself.
                    uint negated = 0u - count;
                    ctx.N = (int)negated < 0;
                    ctx.Z = negated == 0u;
                    ctx.C = count == 0u;
                    ctx.V = (int)(count & negated) < 0;
                    ctx.R0 = negated;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                    ctx.R14 = 0x0202E20Du;
                    Recomp.PushActiveCall(0x0202E20Cu);
                    Funcs.FUN_02026998(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E20Cu)) {
                        return;
                    }
                    block = 1;
                    break;
                }
                case 1: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E200u, 6, true);
                    // The FUN_02026998 result is kept in R6 so it survives the later calls and
                    // reaches FUN_02026CE8 at the end.
                    ctx.R6 = ctx.R0;
                    ctx.R0 = Word(ctx.R5 + 16u);
                    ctx.R1 = ctx.R6;
                    uint value = ctx.R4;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R2 = value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19Cu, true);
                    ctx.R14 = 0x0202E219u;
                    Recomp.PushActiveCall(0x0202E218u);
                    Funcs.FUN_0202E19C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E218u)) {
                        return;
                    }
                    block = 2;
                    break;
                }
                case 2: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E200u, 4, true) + CPUTiming.FetchCycles(0x0202E220u, 4, true);
                    ctx.R0 = Word(ctx.R5 + 20u);
                    ctx.R1 = Word(ctx.R5 + 24u);
                    // The clamped count is subtracted from the word at object+20 and written back
                    // before the dispatch below.
                    ctx.R0 = ctx.R0 - ctx.R4;
                    MEM.Write32(ctx.R5 + 20u, ctx.R0);
                    ctx.R0 = 0xF0u;
                    // Only bits 4-7 of the word at object+24 choose the next step, so kind is a
                    // multiple of 0x10 from 0 to 0xF0 and the signed compares act like unsigned
                    // ones.
                    ctx.R0 = ctx.R0 & ctx.R1;
                    uint kind = ctx.R0;
                    uint diff = kind - 0x20u;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0u;
                    ctx.V = (int)((kind ^ 0x20u) & (kind ^ diff)) < 0;
                    // Kind above 0x20 goes on to case 3. Exactly 0x20 passes the N == V test and
                    // goes to case 8. Values below 0x20 are checked against 0x10.
                    if (!ctx.Z && ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E230u, true);
                        block = 3;
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E220u, 1, true);
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E256u, true);
                            block = 8;
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E220u, 2, true);
                            // Only Z is recomputed here. Kind 0x10 goes to case 7, and the
                            // remaining value 0x00 goes to case 8.
                            ctx.Z = ctx.R0 - 0x10u == 0u;
                            if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E24Au, true);
                                block = 7;
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E220u, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E256u, true);
                                block = 8;
                            }
                        }
                    }
                    break;
                }
                case 3: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E220u, 2, true);
                    uint kind = ctx.R0;
                    uint diff = kind - 0x30u;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0u;
                    ctx.V = (int)((kind ^ 0x30u) & (kind ^ diff)) < 0;
                    // Coming from case 2, kind is a multiple of 0x10 above 0x20. Either it is
                    // 0x30, which goes to case 5, or it is 0x40 or more, which passes through case
                    // 4 to case 8.
                    if (!ctx.Z && ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E238u, true);
                        block = 4;
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E220u, 1, true);
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E23Cu, true);
                            block = 5;
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E220u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E256u, true);
                            block = 8;
                        }
                    }
                    break;
                }
                case 4: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E220u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E256u, true);
                    block = 8;
                    break;
                }
                case 5: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E220u, 2, true) + CPUTiming.FetchCycles(0x0202E240u, 4, true);
                    // R5 is advanced to object+28 and passed first, with the FUN_02026998 result
                    // and the clamped count. Case 7 does the same for FUN_020052E0.
                    ctx.R5 = ctx.R5 + 28u;
                    ctx.R0 = ctx.R5;
                    ctx.R1 = ctx.R6;
                    uint value = ctx.R4;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R2 = value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005234u, false);
                    ctx.R14 = 0x0202E249u;
                    Recomp.PushActiveCall(0x0202E248u);
                    Funcs.FUN_02005234(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E248u)) {
                        return;
                    }
                    block = 6;
                    break;
                }
                case 6: {
                    // One fetch for the branch to the shared final call.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E240u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E256u, true);
                    block = 8;
                    break;
                }
                case 7: {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E240u, 6, true);
                    ctx.R5 = ctx.R5 + 28u;
                    ctx.R0 = ctx.R5;
                    ctx.R1 = ctx.R6;
                    uint value = ctx.R4;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R2 = value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020052E0u, false);
                    ctx.R14 = 0x0202E257u;
                    Recomp.PushActiveCall(0x0202E256u);
                    Funcs.FUN_020052E0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E256u)) {
                        return;
                    }
                    block = 8;
                    break;
                }
                case 8: {
                    // Every dispatch outcome meets here, handing the FUN_02026998 result in R6 to
                    // FUN_02026CE8.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E240u, 3, true);
                    uint value = ctx.R6;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R0 = value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                    ctx.R14 = 0x0202E25Du;
                    Recomp.PushActiveCall(0x0202E25Cu);
                    Funcs.FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E25Cu)) {
                        return;
                    }
                    block = 9;
                    break;
                }
                case 9: {
                    // Pops the four saved words. R0 is not set here, so the routine returns
                    // whatever FUN_02026CE8 left in R0.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202E240u, 1, true);
                    uint stack = ctx.R13;
                    ctx.R4 = MEM.Read32(stack);
                    ctx.R5 = MEM.Read32(stack + 4u);
                    ctx.R6 = MEM.Read32(stack + 8u);
                    uint target = MEM.Read32(stack + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 4, false);
                    ctx.R13 = stack + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint dest = target & 0xFFFFFFFEu;
                    if (dest != returnAddr) {
                        // A popped target at a block start inside this routine continues the loop
                        // at that case instead of leaving.
                        int internalBlock = dest switch {
                            0x0202E206u => 0,
                            0x0202E230u => 3,
                            0x0202E238u => 4,
                            0x0202E23Cu => 5,
                            0x0202E24Au => 7,
                            0x0202E256u => 8,
                            _ => -1
                        };
                        if (internalBlock >= 0) {
                            block = internalBlock;
                            continue;
                        }
                        // Other targets from 0x0202E1FA through 0x0202E25D lie inside the routine
                        // without a matching case and raise a jump error. Anything outside goes
                        // through IndirectJump and TailJump.
                        if (dest - 0x0202E1FAu < 100u) {
                            throw Recomp.JumpError("FUN_0202E1F8", 0x0202E25Cu, target);
                        }
                        uint linkReg = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkReg, returnAddr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                    return;
                }
                }
            }
        }

        /// <summary>
        /// Writes 0x020FAFA4 into the first word of the object in R0, passes the object to
        /// FUN_0202DCBC and returns the object pointer in R0. Unlike FUN_0202E1DC it has no second
        /// call, so one resume point covers it.
        /// </summary>
        public static void FUN_0202E260(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x0202E260u);
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            // The && keeps TakePendingResume from running when nothing is pending; a taken resume
            // goes straight to the epilogue.
            bool resumed = Recomp.HasPendingResume && Recomp.TakePendingResume(0x0202E26Cu);
            if (!resumed) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E260u, 6, true);
                Recomp.NoteBlock(ctx, 0x0202E260u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0202E260u);
                }
                uint sp = ctx.R13;
                uint frame = sp - 8u;
                MEM.Write32(frame, ctx.R4);
                MEM.Write32(frame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = frame;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E270u);
                ctx.R1 = 0x020FAFA4u;
                uint value = ctx.R0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = false;
                ctx.V = false;
                ctx.R4 = value;
                MEM.Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DCBCu, true);
                ctx.R14 = 0x0202E26Du;
                Recomp.PushActiveCall(0x0202E26Cu);
                Funcs.FUN_0202DCBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E26Cu)) {
                    return;
                }
            }
            // The epilogue returns the object pointer kept in R4, then restores R4 and the return
            // target from the frame.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202E260u, 2, true);
            uint result = ctx.R4;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = result;
            uint stack = ctx.R13;
            ctx.R4 = MEM.Read32(stack);
            uint target = MEM.Read32(stack + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 2, false);
            ctx.R13 = stack + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddr) {
                // Targets 0x0202E262 through 0x0202E273 lie inside the routine and raise a jump
                // error.
                if ((target & 0xFFFFFFFEu) - 0x0202E262u < 18u) {
                    throw Recomp.JumpError("FUN_0202E260", 0x0202E26Eu, target);
                }
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkReg, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
        }
    }
}
