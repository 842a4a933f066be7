/*
 * A recompiled Thumb routine that saves R3–R7 and the return address on the emulated stack, then
 * reads a flag bit through two chained tables, indexed by a word read from a fixed address. When
 * the bit is clear it makes two calls and returns. When it is set it makes the same two calls and
 * checks a signed halfword at offset 18 of the object in R0. It then compares FUN_02087190's
 * result against the caller's R2 and then R3, and on each lower result calls FUN_02089B9C and,
 * unless that returns -1, FUN_02089CA0. Each call is wrapped by PushActiveCall/PopActiveCall and
 * an unwinding check, and the labels after calls serve as resume points. Cycle costs go to
 * Scheduler.Cycles throughout.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// On entry, R0 holds an object address kept in R5, R2 and R3 are values kept in R6 and
            /// R7 for the two comparisons, and R14 is the caller's return address.
            /// </summary>
            public static void FUN_0208A878(RecompContext ctx) {
                NoteEntry(34121848);
                // target is the return address with the Thumb bit cleared. Both epilogues compare
                // the popped return address to it to tell a plain return from any other route.
                uint target = ctx.R14 & ~1u;
                // After an earlier run unwound out of a nested call, TakePendingResume picks the
                // matching address and control jumps to the label just after that call, skipping
                // the prologue. Each decimal constant is the hexadecimal address in its label
                // name, e.g. 34121892 is 0x0208A8A4.
                if (HasPendingResume) {
                    if (TakePendingResume(34121892)) goto label_0208A8A4;
                    if (TakePendingResume(34121904)) goto label_0208A8B0;
                    if (TakePendingResume(34121918)) goto label_0208A8BE;
                    if (TakePendingResume(34121928)) goto label_0208A8C8;
                    if (TakePendingResume(34121944)) goto label_0208A8D8;
                    if (TakePendingResume(34121950)) goto label_0208A8DE;
                    if (TakePendingResume(34121962)) goto label_0208A8EA;
                    if (TakePendingResume(34121978)) goto label_0208A8FA;
                    if (TakePendingResume(34121980)) goto label_0208A8FC;
                    if (TakePendingResume(34121988)) goto label_0208A904;
                    if (TakePendingResume(34122000)) goto label_0208A910;
                }
                // Charges the fetch cost of the entry block, then lets due scheduler events run
                // before any emulated register or memory changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(34121824u, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34121856u, 13, true);
                NoteBlock(ctx, 34121848);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34121848);
                // Pushes R3–R7 and R14 as six words below the stack pointer, lowest register at
                // the lowest address. Both epilogues read this same layout back at offsets 0 to
                // 20, so the 24-byte size must stay in step with them.
                uint a3 = ctx.R13;
                uint a4 = a3 - 24u;
                Write32(a4, ctx.R3);
                Write32(a4 + 4u, ctx.R4);
                Write32(a4 + 8u, ctx.R5);
                Write32(a4 + 12u, ctx.R6);
                Write32(a4 + 16u, ctx.R7);
                Write32(a4 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(a4, 6, true);
                ctx.R13 = a3 - 24u;
                // R5, R6 and R7 keep the incoming R0, R2 and R3 across the calls below, because
                // R0–R3 are reused as call arguments.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34122004u);
                ctx.R0 = 35282072;
                ctx.R6 = ctx.R2;
                // The word at offset 100 of the fixed base is used as an index. The add of zero
                // only recomputes V, and the index is then scaled by 176, so index 3 gives byte
                // offset 528 into the table at 35282732.
                ctx.R2 = Word(ctx.R0 + 100u);
                ctx.R7 = ctx.R3;
                ctx.R0 = 176;
                uint p0 = ctx.R2;
                uint p1 = 0;
                uint r0 = p0 + p1;
                ctx.V = (((p0 ^ r0) & (p1 ^ r0)) >> 31) != 0;
                ctx.R3 = r0;
                uint t0 = ctx.R0 * ctx.R3;
                ctx.R3 = t0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34122008u);
                ctx.R0 = 35282732;
                // The byte read there is doubled to index a halfword table, e.g. byte 7 selects
                // offset 14. C takes bit 31 of a byte value, so it is always clear here.
                ctx.R0 = Read8(ctx.R0 + ctx.R3);
                uint t1 = ctx.R0 << 1;
                ctx.C = (ctx.R0 >> 31) != 0;
                ctx.R2 = t1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34122012u);
                ctx.R0 = 34633088;
                ctx.R2 = Halfword(ctx.R0 + ctx.R2);
                ctx.R0 = 2;
                // Only bit 1 (mask 2) of that halfword picks the path. Clear goes to
                // label_0208A8FC for the short two-call sequence, and set continues with the long
                // sequence.
                uint t2 = ctx.R0 & ctx.R2;
                ctx.Z = t2 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34121980u, true);
                    goto label_0208A8FC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34121856u, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34121888u, 2, true);
                // FUN_02089A3C gets R0=100, R1=0, R2=0 here. The short path passes the same R0 and
                // R2 but leaves R1 as the caller's incoming value.
                ctx.R0 = 100;
                ctx.R1 = 0;
                uint t3 = 0;
                ctx.N = (int)(t3) < 0;
                ctx.Z = t3 == 0;
                ctx.R2 = t3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34118204u, true);
                // R14 is set to the odd address after the call so the callee returns in Thumb
                // state, and every call below follows the same pattern. If the callee is unwinding
                // and TryResumeAt does not claim this address, the method returns at once and
                // leaves its pushed frame in place.
                ctx.R14 = 34121893u;
                PushActiveCall(34121892);
                Funcs.FUN_02089A3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34121892)) return;
                label_0208A8A4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34121888u, 6, true);
                // FUN_0208A268 gets the saved object in R0, with R1=1 and R2=R3=0.
                uint k0 = ctx.R5;
                uint k1 = 0;
                uint k2 = k0 + k1;
                ctx.C = k2 < k0;
                ctx.V = (((k0 ^ k2) & (k1 ^ k2)) >> 31) != 0;
                ctx.R0 = k2;
                ctx.R1 = 1;
                ctx.R2 = 0;
                uint k3 = 0;
                ctx.N = (int)(k3) < 0;
                ctx.Z = k3 == 0;
                ctx.R3 = k3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34120296u, true);
                ctx.R14 = 34121905u;
                PushActiveCall(34121904);
                Funcs.FUN_0208A268(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34121904)) return;
                label_0208A8B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34121888u, 4, true);
                // R4=18 serves as the offset of the signed halfword read from the saved object
                // and, later, as the base for -1. A field value of exactly 2 skips every remaining
                // call and goes to the final epilogue.
                ctx.R4 = 18;
                ctx.R0 = SignedHalfword(ctx.R5 + ctx.R4);
                uint q0 = ctx.R0;
                uint q1 = 2;
                uint q2 = q0 - q1;
                ctx.N = (int)(q2) < 0;
                ctx.Z = q2 == 0;
                ctx.C = q0 >= q1;
                ctx.V = (((q0 ^ q1) & (q0 ^ q2)) >> 31) != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122000u, true);
                    goto label_0208A910;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34121888u, 3, true);
                uint n0 = 100;
                ctx.N = (int)(n0) < 0;
                ctx.Z = n0 == 0;
                ctx.R0 = n0;
                // FUN_02087190 is called with R0=100, and its result is compared signed against
                // the caller's R2 in R6. N equal to V means result >= R6, which skips to the
                // second comparison; e.g. 12 against 10 skips, while 5 against 10 goes on.
                Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
                ctx.R14 = 34121919u;
                PushActiveCall(34121918);
                Funcs.FUN_02087190(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34121918)) return;
                label_0208A8BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(34121888u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34121920u, 1, true);
                uint t4 = ctx.R0;
                uint t5 = ctx.R6;
                uint t6 = t4 - t5;
                ctx.N = (int)(t6) < 0;
                ctx.C = t4 >= t5;
                ctx.V = (((t4 ^ t5) & (t4 ^ t6)) >> 31) != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34121944u, true);
                    goto label_0208A8D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34121920u, 3, true);
                uint o0 = 0;
                ctx.N = (int)(o0) < 0;
                ctx.Z = o0 == 0;
                ctx.R0 = o0;
                // On a lower result, FUN_02089B9C(0) runs and its result moves to R1 as the second
                // argument of FUN_02089CA0.
                Scheduler.Cycles += CPUTiming.JumpCycles(34118556u, true);
                ctx.R14 = 34121929u;
                PushActiveCall(34121928);
                Funcs.FUN_02089B9C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34121928)) return;
                label_0208A8C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34121920u, 4, true);
                ctx.R1 = ctx.R0;
                // R4 goes from 18 to -1 (0xFFFFFFFF). A FUN_02089B9C result of -1 skips
                // FUN_02089CA0, and any other result is passed to it with R0 as the saved object
                // and R2=80.
                ctx.R4 -= 19;
                uint r1 = ctx.R1;
                uint r2 = ctx.R4;
                uint r3 = r1 - r2;
                ctx.Z = r3 == 0;
                ctx.C = r1 >= r2;
                ctx.V = (((r1 ^ r2) & (r1 ^ r3)) >> 31) != 0;
                // Both branches rejoin at label_0208A8D8; the equal branch only charges the jump.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34121944u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34121920u, 4, true);
                    uint u0 = ctx.R5;
                    uint u1 = 0;
                    uint u2 = u0 + u1;
                    ctx.C = u2 < u0;
                    ctx.V = (((u0 ^ u2) & (u1 ^ u2)) >> 31) != 0;
                    ctx.R0 = u2;
                    uint u3 = 80;
                    ctx.N = (int)(u3) < 0;
                    ctx.Z = u3 == 0;
                    ctx.R2 = u3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34118816u, true);
                    ctx.R14 = 34121945u;
                    PushActiveCall(34121944);
                    Funcs.FUN_02089CA0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34121944)) return;
                }
                label_0208A8D8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34121920u, 3, true);
                // In the second comparison, FUN_02087190(100) is called again and compared signed
                // against the caller's R3 in R7. A result greater than or equal to it ends the
                // routine through label_0208A910.
                uint v0 = 100;
                ctx.N = (int)(v0) < 0;
                ctx.Z = v0 == 0;
                ctx.R0 = v0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
                ctx.R14 = 34121951u;
                PushActiveCall(34121950);
                Funcs.FUN_02087190(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34121950)) return;
                label_0208A8DE:
                Scheduler.Cycles += CPUTiming.FetchCycles(34121920u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34121952u, 1, true);
                uint w0 = ctx.R0;
                uint w1 = ctx.R7;
                uint w2 = w0 - w1;
                ctx.N = (int)(w2) < 0;
                ctx.Z = w2 == 0;
                ctx.C = w0 >= w1;
                ctx.V = (((w0 ^ w1) & (w0 ^ w2)) >> 31) != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122000u, true);
                    goto label_0208A910;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34121952u, 4, true);
                // R4 is zeroed so that R4 - 1 gives the same -1 compared against the FUN_02089B9C
                // result as in the first block; -1 returns without calling FUN_02089CA0.
                ctx.R4 = 0;
                uint x0 = 0;
                ctx.N = (int)(x0) < 0;
                ctx.Z = x0 == 0;
                ctx.R0 = x0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34118556u, true);
                ctx.R14 = 34121963u;
                PushActiveCall(34121962);
                Funcs.FUN_02089B9C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34121962)) return;
                label_0208A8EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34121952u, 4, true);
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R4 - 1;
                uint y0 = ctx.R1;
                uint y1 = ctx.R0;
                uint y2 = y0 - y1;
                ctx.N = (int)(y2) < 0;
                ctx.Z = y2 == 0;
                ctx.C = y0 >= y1;
                ctx.V = (((y0 ^ y1) & (y0 ^ y2)) >> 31) != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122000u, true);
                    goto label_0208A910;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34121952u, 4, true);
                uint z0 = ctx.R5;
                uint z1 = 0;
                uint z2 = z0 + z1;
                ctx.C = z2 < z0;
                ctx.V = (((z0 ^ z2) & (z1 ^ z2)) >> 31) != 0;
                ctx.R0 = z2;
                uint z3 = 80;
                ctx.N = (int)(z3) < 0;
                ctx.Z = z3 == 0;
                ctx.R2 = z3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34118816u, true);
                ctx.R14 = 34121979u;
                PushActiveCall(34121978);
                Funcs.FUN_02089CA0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34121978)) return;
                label_0208A8FA:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34121952u, 1, true);
                uint bs = ctx.R13;
                uint ba = bs;
                ctx.R3 = Read32(ba);
                ctx.R4 = Read32(ba + 4u);
                ctx.R5 = Read32(ba + 8u);
                ctx.R6 = Read32(ba + 12u);
                ctx.R7 = Read32(ba + 16u);
                uint pc = Read32(ba + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ba, 6, false);
                ctx.R13 = bs + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);
                // A popped address other than target is routed three ways. Addresses of labels in
                // this method re-enter there. Any other address in the 166 bytes starting two past
                // the entry raises JumpError. Anything else runs through IndirectJump and then
                // TailJump.
                if ((pc & ~1u) != target) {
                    uint backTarget = pc & ~1u;
                    switch (backTarget) {
                        case 34121944:
                            goto label_0208A8D8;
                        case 34121980:
                            goto label_0208A8FC;
                        case 34122000:
                            goto label_0208A910;
                        default:
                            if ((((pc & ~1u) - 34121850u) & 0xFFFFFFFEu) < 0xA6u) throw JumpError("FUN_0208A878", 34121978u, pc);
                            // ret keeps R14 from before IndirectJump, so TailJump receives that
                            // value together with target.
                            uint ret = ctx.R14;
                            IndirectJump(ctx, pc);
                            TailJump(ctx, ret, target);
                            // Bit 5 of CPSR, the Thumb bit, is replaced by bit 0 of the return
                            // address, and every other bit is kept.
                            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 0xFF);
                            return;
                    }
                } else {
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 0xFF);
                    return;
                }
                // The short path, taken when bit 1 of the looked-up halfword is clear.
                label_0208A8FC:
                Scheduler.Cycles += CPUTiming.FetchCycles(34121952u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34121984u, 2, true);
                ctx.R0 = 100;
                uint ia = 0;
                ctx.N = (int)(ia) < 0;
                ctx.Z = ia == 0;
                ctx.R2 = ia;
                Scheduler.Cycles += CPUTiming.JumpCycles(34118204u, true);
                ctx.R14 = 34121989u;
                PushActiveCall(34121988);
                Funcs.FUN_02089A3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34121988)) return;
                label_0208A904:
                Scheduler.Cycles += CPUTiming.FetchCycles(34121984u, 6, true);
                uint ib = ctx.R5;
                uint ic = 0;
                uint id = ib + ic;
                ctx.C = id < ib;
                ctx.V = (((ib ^ id) & (ic ^ id)) >> 31) != 0;
                ctx.R0 = id;
                ctx.R1 = 1;
                ctx.R2 = 0;
                uint ie = 0;
                ctx.N = (int)(ie) < 0;
                ctx.Z = ie == 0;
                ctx.R3 = ie;
                Scheduler.Cycles += CPUTiming.JumpCycles(34120296u, true);
                ctx.R14 = 34122001u;
                PushActiveCall(34122000);
                Funcs.FUN_0208A268(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34122000)) return;
                // The final epilogue for the other exits pops the frame and returns when the
                // popped address matches target. A popped 34122000 restarts the loop and pops
                // another 24-byte frame, so each pass takes one frame until it finds a match or
                // routes elsewhere.
                label_0208A910:
                uint retAddr;
                while (true) {
                    // Charges one cycle plus the fetch of the pop, and subtracts SequentialSaving
                    // for the six consecutive word reads.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34121984u, 1, true);
                    uint ds = ctx.R13;
                    uint da = ds;
                    ctx.R3 = Read32(da);
                    ctx.R4 = Read32(da + 4u);
                    ctx.R5 = Read32(da + 8u);
                    ctx.R6 = Read32(da + 12u);
                    ctx.R7 = Read32(da + 16u);
                    retAddr = Read32(da + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(da, 6, false);
                    ctx.R13 = ds + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
                    if ((retAddr & ~1u) == target) break;
                    uint backTarget = retAddr & ~1u;
                    switch (backTarget) {
                        case 34121944:
                            goto label_0208A8D8;
                        case 34121980:
                            goto label_0208A8FC;
                        case 34122000:
                            goto label_0208A910;
                        default:
                            if ((((retAddr & ~1u) - 34121850u) & 0xFFFFFFFEu) < 0xA6u) throw JumpError("FUN_0208A878", 34122000u, retAddr);
                            uint ret = ctx.R14;
                            IndirectJump(ctx, retAddr);
                            TailJump(ctx, ret, target);
                            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (retAddr & 1u) << 5, 0xFF);
                            return;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (retAddr & 1u) << 5, 0xFF);
                return;
            }
        }
    }
}
