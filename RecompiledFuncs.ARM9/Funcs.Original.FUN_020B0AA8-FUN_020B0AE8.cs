/*
 * Translates four small Thumb routines into methods that act on a shared RecompContext of
 * registers and flags, reading and writing emulated memory and adding to Scheduler.Cycles as they
 * go. Each method pushes two registers and the return address onto the emulated stack, does its
 * work, and returns by popping that address. When the popped address is not the caller's, it falls
 * back to an indirect jump. The pending-resume checks let a method be re-entered just after one of
 * its calls, skipping the work already done. FUN_020B0ACC stores a constant into the first word of
 * the object in R0, calls FUN_020B0AE8 and then FUN_0205799C on it, and returns that pointer.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

#pragma warning disable CS9113

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Calls FUN_020A4458 with R0 passed through unchanged, R1 = 0x0210A9E4 and R2 =
            /// 0xFFFFFFFF, then returns 1 in R0.
            /// </summary>
            public static void FUN_020B0AA8(RecompContext ctx) {
                Recomp.NoteEntry(0x020B0AA8);
                // The caller's return address with the Thumb bit cleared; the popped return
                // address is compared against it to tell a normal return from a redirected one.
                uint thumbReturn = ctx.R14 & ~1u;
                // When a resume is pending at the return site 0x020B0AB4, the prologue and the
                // call are skipped and execution continues with the code after the call.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B0AB4))) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0AA0, 6, true);
                    Recomp.NoteBlock(ctx, 0x020B0AA8);
                    // Pending scheduler events are handled on entry to the block once the
                    // accumulated cycle count reaches the next event time.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x020B0AA8);
                    }
                    // Pushes a two-word frame, with R3 at SP-8 and R14 at SP-4, then lowers SP by
                    // 8; the pop at the end reads the two words back in the same order.
                    uint bb4_sp = ctx.R13;
                    uint bb4_addr = (uint)(bb4_sp - 8);
                    Write32(bb4_addr, ctx.R3);
                    Write32(bb4_addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(bb4_addr, 2, true);
                    ctx.R13 = (uint)(bb4_sp - 8);
                    ctx.R2 = 0u;
                    // R1 gets the constant directly, but the cost of reading it as a word from
                    // 0x020B0AB8 is still charged.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0AB8u);
                    ctx.R1 = 0x0210A9E4u;
                    // R2 was just zeroed, so its bitwise NOT is 0xFFFFFFFF, which sets N and
                    // clears Z.
                    uint bb7_result = ~ctx.R2;
                    ctx.N = (int) bb7_result < 0;
                    ctx.Z = bb7_result == 0u;
                    ctx.R2 = bb7_result;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
                    // Bit 0 of the return address marks Thumb state; the active-call entry records
                    // the site 0x020B0AB4 without that bit, the same address that
                    // TakePendingResume and TryResumeAt use.
                    ctx.R14 = 0x020B0AB5u;
                    Recomp.PushActiveCall(0x020B0AB4u);
                    Funcs.FUN_020A4458(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, the method stops here unless the unwind can resume at this
                    // call's return site, in which case it falls through to the code after the
                    // call.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0AB4u)) {
                        return;
                    }
                }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0AA0, 2, true);
                // The result is 1 whatever the callee left in R0, and N and Z are set from that
                // constant.
                uint bb5_result = 1u;
                ctx.N = (int) bb5_result < 0;
                ctx.Z = bb5_result == 0u;
                ctx.R0 = bb5_result;
                uint bc0_sp = ctx.R13;
                uint bc0_addr = bc0_sp;
                ctx.R3 = Read32(bc0_addr);
                uint bc0_next = Read32(bc0_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(bc0_addr, 2, false);
                ctx.R13 = (uint)(bc0_sp + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(bc0_next, (bc0_next & 1) != 0);
                // When the popped address differs from the caller's (ignoring bit 0), targets
                // inside this method's own body, 0x020B0AAA up to 0x020B0ABC, raise a JumpError;
                // any other target goes through IndirectJump and then TailJump.
                if ((bc0_next & ~1u) != thumbReturn) {
                    if ((bc0_next & ~1u) >= 0x020B0AAAu && (bc0_next & ~1u) < 0x020B0ABCu) {
                        throw(Recomp.JumpError("FUN_020B0AA8", 0x020B0AB6u, bc0_next));
                    }

                    // R14 is captured before IndirectJump runs and is passed to TailJump together
                    // with the caller's return address.
                    uint tleft = ctx.R14;
                    Recomp.IndirectJump(ctx, bc0_next);
                    Recomp.TailJump(ctx, tleft, thumbReturn);
                }
                // Bit 5 of the CPSR is replaced with bit 0 of the return address, so the Thumb
                // state follows the return address on return.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((bc0_next & 1u) << 5), 0xFFu);
            }

            /// <summary>
            /// When R0 is nonzero, loads the word at R0, reads a function pointer 0x24 bytes past
            /// that word and calls it with the registers as they stand; when R0 = 0 the call is
            /// skipped. Both paths return 1.
            /// </summary>
            public static void FUN_020B0ABC(RecompContext ctx) {
                Recomp.NoteEntry(0x020B0ABC);
                uint thumbReturn = ctx.R14 & ~1u;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B0AC8))) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0AA0, 2, true) + CPUTiming.FetchCycles(0x020B0AC0, 1, true);
                    Recomp.NoteBlock(ctx, 0x020B0ABC);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x020B0ABC);
                    }
                    uint bc4_sp = ctx.R13;
                    uint bc4_addr = (uint)(bc4_sp - 8);
                    Write32(bc4_addr, ctx.R3);
                    Write32(bc4_addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(bc4_addr, 2, true);
                    ctx.R13 = (uint)(bc4_sp - 8);
                    // Compares R0 with zero. Against zero, C is always set, since every unsigned
                    // value is >= 0, and V is always clear, so only Z decides the branch.
                    uint bcc_v0 = ctx.R0;
                    uint bcc_r3 = 0u;
                    uint bcc_result = (uint)(bcc_v0 - bcc_r3);
                    ctx.N = (int) bcc_result < 0;
                    ctx.Z = bcc_result == 0u;
                    ctx.C = bcc_v0 >= bcc_r3;
                    ctx.V = (int)(((bcc_v0 ^ bcc_r3) & (bcc_v0 ^ bcc_result))) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0AC8, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0AC0, 3, true);
                        // Two dependent loads: first the word at R0, then the word at that value
                        // plus 0x24.
                        ctx.R1 = Word(ctx.R0);
                        ctx.R1 = Word(ctx.R1 + 0x24u);
                        uint bd0_fptr = ctx.R1;
                        ctx.R14 = 0x020B0AC9u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(bd0_fptr, (bd0_fptr & 1) != 0);
                        ctx.R14 = 0x020B0AC9u;
                        // The target is resolved at run time through LookupFunc, and bit 0 of the
                        // pointer selects Thumb timing in JumpCycles.
                        Recomp.LookupFunc(bd0_fptr)(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0AC8u)) {
                            return;
                        }
                    }
                }

                uint bd8_next;
                // Loops only when the popped address is 0x020B0AC8, the start of this same
                // epilogue block, so the block runs again against the next frame on the stack;
                // every other path ends at the break or the throw.
                while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0AC0, 2, true);
                    uint bd4_result = 1u;
                    ctx.N = (int) bd4_result < 0;
                    ctx.Z = bd4_result == 0u;
                    ctx.R0 = bd4_result;
                    uint bd8_sp = ctx.R13;
                    uint bd8_addr = bd8_sp;
                    ctx.R3 = Read32(bd8_addr);
                    bd8_next = Read32(bd8_addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(bd8_addr, 2, false);
                    ctx.R13 = (uint)(bd8_sp + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(bd8_next, (bd8_next & 1) != 0);
                    if ((bd8_next & ~1u) != thumbReturn) {
                        if ((bd8_next & ~1u) == 0x020B0AC8u) {
                            continue;
                        }
                        // Other targets from 0x020B0ABE up to 0x020B0ACC lie inside this method
                        // and raise a JumpError.
                        if ((bd8_next & ~1u) >= 0x020B0ABEu && (bd8_next & ~1u) < 0x020B0ACCu) {
                            throw(Recomp.JumpError("FUN_020B0ABC", 0x020B0ACAu, bd8_next));
                        }

                        uint tleft = ctx.R14;
                        Recomp.IndirectJump(ctx, bd8_next);
                        Recomp.TailJump(ctx, tleft, thumbReturn);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((bd8_next & 1u) << 5), 0xFFu);
            }

            /// <summary>
            /// Returns the pointer it was given; R4 carries it across both calls, and FUN_020B0AE8
            /// restores R4 from its own frame before returning.
            /// </summary>
            public static void FUN_020B0ACC(RecompContext ctx) {
                Recomp.NoteEntry(0x020B0ACC);
                uint thumbReturn = ctx.R14 & ~1u;
                // Each resume token names one call's return site: 0x020B0AD8 goes to L0 after the
                // first call, and 0x020B0ADE goes to L1 after the second.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B0AD8)) {
                    goto L0;
                }
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B0ADE)) {
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0AC0, 6, true);
                Recomp.NoteBlock(ctx, 0x020B0ACC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020B0ACC);
                }
                uint bd8_2_sp = ctx.R13;
                uint bd8_2_addr = (uint)(bd8_2_sp - 8);
                Write32(bd8_2_addr, ctx.R4);
                Write32(bd8_2_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(bd8_2_addr, 2, true);
                ctx.R13 = (uint)(bd8_2_sp - 8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0AE4u);
                ctx.R1 = 0x0210AA9Cu;
                // Adding zero copies R0 into R4 and sets N and Z from it, while C and V always
                // come out clear; for R0 = 0x02200000, R4 = 0x02200000 with N and Z clear.
                uint bE8_2_a = ctx.R0;
                uint bE8_2_r3 = 0u;
                uint bE8_2_result = (uint)(bE8_2_a + bE8_2_r3);
                ctx.N = (int) bE8_2_result < 0;
                ctx.Z = bE8_2_result == 0u;
                ctx.C = bE8_2_result < bE8_2_a;
                ctx.V = (int)(((bE8_2_a ^ bE8_2_result) & (bE8_2_r3 ^ bE8_2_result))) < 0;
                ctx.R4 = bE8_2_result;
                // Stores the constant 0x0210AA9C into the first word of the object at R4 before
                // either call.
                Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0AE8, true);
                ctx.R14 = 0x020B0AD9u;
                Recomp.PushActiveCall(0x020B0AD8u);
                Funcs.FUN_020B0AE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0AD8u)) {
                    return;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0AC0, 3, true);
                // FUN_020B0AE8 returns with R0 holding either 0 or a field value, so R0 is set
                // from R4 again to pass the same pointer to the second call.
                uint bf0_a = ctx.R4;
                uint bf0_r3 = 0u;
                uint bf0_result = (uint)(bf0_a + bf0_r3);
                ctx.N = (int) bf0_result < 0;
                ctx.Z = bf0_result == 0u;
                ctx.C = bf0_result < bf0_a;
                ctx.V = (int)(((bf0_a ^ bf0_result) & (bf0_r3 ^ bf0_result))) < 0;
                ctx.R0 = bf0_result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020B0ADFu;
                Recomp.PushActiveCall(0x020B0ADEu);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0ADEu)) {
                    return;
                }
                L1:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0AC0, 1, true) + CPUTiming.FetchCycles(0x020B0AE0, 1, true);
                // The pointer is copied into R0 once more as the return value, and the pop then
                // restores the caller's R4.
                uint bf4_a = ctx.R4;
                uint bf4_r3 = 0u;
                uint bf4_result = (uint)(bf4_a + bf4_r3);
                ctx.N = (int) bf4_result < 0;
                ctx.Z = bf4_result == 0u;
                ctx.C = bf4_result < bf4_a;
                ctx.V = (int)(((bf4_a ^ bf4_result) & (bf4_r3 ^ bf4_result))) < 0;
                ctx.R0 = bf4_result;
                uint bf8_sp = ctx.R13;
                uint bf8_addr = bf8_sp;
                ctx.R4 = Read32(bf8_addr);
                uint bf8_next = Read32(bf8_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(bf8_addr, 2, false);
                ctx.R13 = (uint)(bf8_sp + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(bf8_next, (bf8_next & 1) != 0);
                // Same return check as in the other methods, with this method's body from
                // 0x020B0ACE up to 0x020B0AE8 treated as an invalid target.
                if ((bf8_next & ~1u) != thumbReturn) {
                    if ((bf8_next & ~1u) >= 0x020B0ACEu && (bf8_next & ~1u) < 0x020B0AE8u) {
                        throw(Recomp.JumpError("FUN_020B0ACC", 0x020B0AE0u, bf8_next));
                    }

                    uint tleft = ctx.R14;
                    Recomp.IndirectJump(ctx, bf8_next);
                    Recomp.TailJump(ctx, tleft, thumbReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((bf8_next & 1u) << 5), 0xFFu);
            }

            /// <summary>
            /// Treats R0 as an object pointer. When both the word at offset 4 and the byte at
            /// offset 8 are nonzero, calls FUN_020577D8 with R0 = that word and R1 = that byte,
            /// then clears both fields; otherwise the fields are left as they are.
            /// </summary>
            public static void FUN_020B0AE8(RecompContext ctx) {
                Recomp.NoteEntry(0x020B0AE8);
                uint thumbReturn = ctx.R14 & ~1u;
                // A resume at 0x020B0AFC goes to L0 after FUN_020577D8, so the fields are still
                // cleared; a resume at 0x020B0B02 goes straight to the epilogue.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B0AFC)) {
                    goto L0;
                }
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B0B02)) {
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0AE0, 5, true);
                Recomp.NoteBlock(ctx, 0x020B0AE8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020B0AE8);
                }
                uint bf8_2_sp = ctx.R13;
                uint bf8_2_addr = (uint)(bf8_2_sp - 8);
                Write32(bf8_2_addr, ctx.R4);
                Write32(bf8_2_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(bf8_2_addr, 2, true);
                ctx.R13 = (uint)(bf8_2_sp - 8);
                // R4 keeps the pointer for the rest of the method, because R0 is overwritten by
                // the field load and by the call.
                ctx.R4 = ctx.R0;
                ctx.R0 = Word(ctx.R4 + 0x4u);
                uint bfC_b = ctx.R0;
                uint bfC_r3 = 0u;
                uint bfC_result = (uint)(bfC_b - bfC_r3);
                ctx.N = (int) bfC_result < 0;
                ctx.Z = bfC_result == 0u;
                ctx.C = bfC_b >= bfC_r3;
                ctx.V = (int)(((bfC_b ^ bfC_r3) & (bfC_b ^ bfC_result))) < 0;
                // A zero word at offset 4 goes straight to the epilogue, and R0 = 0 is returned.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0B02, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0AE0, 3, true);
                ctx.R1 = Read8(ctx.R4 + 0x8u);
                uint bfC_2_a = ctx.R1;
                uint bfC_2_r3 = 0u;
                uint bfC_2_result = (uint)(bfC_2_a - bfC_2_r3);
                ctx.N = (int) bfC_2_result < 0;
                ctx.Z = bfC_2_result == 0u;
                ctx.C = bfC_2_a >= bfC_2_r3;
                ctx.V = (int)(((bfC_2_a ^ bfC_2_r3) & (bfC_2_a ^ bfC_2_result))) < 0;
                // A zero byte at offset 8 goes to the epilogue with R0 still holding the nonzero
                // word from offset 4, which becomes the return value.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0B02, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0AE0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020577D8, true);
                ctx.R14 = 0x020B0AFDu;
                Recomp.PushActiveCall(0x020B0AFCu);
                Funcs.FUN_020577D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0AFCu)) {
                    return;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0AE0, 2, true) + CPUTiming.FetchCycles(0x020B0B00, 1, true);
                // After the call, both fields are cleared: the full word at offset 4 and only the
                // single byte at offset 8. R0 stays 0 as the return value.
                uint bff4_result = 0u;
                ctx.N = (int) bff4_result < 0;
                ctx.Z = bff4_result == 0u;
                ctx.R0 = bff4_result;
                Write32(ctx.R4 + 0x4u, ctx.R0);
                Write8(ctx.R4 + 0x8u, (byte)ctx.R0);
                L1:
                uint c00_next;
                // As in FUN_020B0ABC, a popped address of 0x020B0B02, which is this pop block
                // itself, runs the block again; any other address from 0x020B0AEA up to 0x020B0B04
                // is an invalid target.
                while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0B00, 1, true);
                    uint c00_sp = ctx.R13;
                    uint c00_addr = c00_sp;
                    ctx.R4 = Read32(c00_addr);
                    c00_next = Read32(c00_addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(c00_addr, 2, false);
                    ctx.R13 = (uint)(c00_sp + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(c00_next, (c00_next & 1) != 0);
                    if ((c00_next & ~1u) != thumbReturn) {
                        if ((c00_next & ~1u) == 0x020B0B02u) {
                            continue;
                        }
                        if ((c00_next & ~1u) >= 0x020B0AEAu && (c00_next & ~1u) < 0x020B0B04u) {
                            throw(Recomp.JumpError("FUN_020B0AE8", 0x020B0B02u, c00_next));
                        }

                        uint tleft = ctx.R14;
                        Recomp.IndirectJump(ctx, c00_next);
                        Recomp.TailJump(ctx, tleft, thumbReturn);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((c00_next & 1u) << 5), 0xFFu);
            }
        }
    }
}
