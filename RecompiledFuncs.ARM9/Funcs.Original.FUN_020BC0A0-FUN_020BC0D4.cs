/*
 * Two routines run guest ARM9 Thumb code against the shared register context ctx, emulated memory
 * and the global Cycles counter. FUN_020BC0A0 zeroes two bytes at a fixed address, then spills
 * R0–R3 to the stack and passes their address to FUN_020BBBF0 twice, the second time with R1 = 2.
 * It then hands both results to FUN_02079C0C. FUN_020BC0D4 calls FUN_01FF997C on the buffer at R1,
 * packs five bits of the Word value at R0 into that buffer's first byte, and copies two more
 * source bytes after it. Both record T, the caller's return address, on entry and compare the
 * popped return address with it at exit; each outgoing call is bracketed by active-call markers so
 * an unwind can stop there and a later entry with a pending resume can jump straight to the
 * matching label.
 */
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// R0–R3 are spilled side by side on the stack so that one pointer, R5, can address
            /// them as a contiguous block of memory.
            /// </summary>
            public static void FUN_020BC0A0(RecompContext ctx) {
                NoteEntry(34324640u);
                // T is the return address with its Thumb bit cleared; the exit path compares the
                // popped target with it to choose between a plain return and an indirect jump.
                uint T = ctx.R14 & ~1u;
                // On re-entry after an unwind, TakePendingResume picks the call-site whose resume
                // is pending and jumps past the prologue, so the stack frame and registers must
                // still hold what the first run left there.
                if (HasPendingResume) {
                    if (TakePendingResume(34324660u)) goto L_020BC0B8_call;
                    if (TakePendingResume(34324670u)) goto L_020BC0BE_resume;
                    if (TakePendingResume(34324678u)) goto L_020BC0C6_resume;
                }
                Cycles += CPUTiming.FetchCycles(34324640u, 10, true);
                NoteBlock(ctx, 34324640u);
                // Pending timed events are serviced here, before the prologue writes the stack.
                if (Cycles >= NextEvent) HandleEvents(ctx, 34324640u);
                uint R5 = ctx.R13;
                // First push: R0 at SP-16 up to R3 at SP-4.
                uint R13_2 = R5 - 16u;
                Write32(R13_2 + 0u, ctx.R0);
                Write32(R13_2 + 4u, ctx.R1);
                Write32(R13_2 + 8u, ctx.R2);
                Write32(R13_2 + 12u, ctx.R3);
                Cycles -= CPUTiming.SequentialSaving(R13_2, 4, true);
                ctx.R13 = R5 - 16u;
                uint R5_2 = ctx.R13;
                // Second push stores R3 as a filler word in front of R4, R5 and R14, which keeps
                // this push at 16 bytes. From SP upward the frame is then R3, R4, R5, R14,
                // followed by the spilled R0, R1, R2 and R3.
                uint R13_3 = R5_2 - 16u;
                Write32(R13_3 + 0u, ctx.R3);
                Write32(R13_3 + 4u, ctx.R4);
                Write32(R13_3 + 8u, ctx.R5);
                Write32(R13_3 + 12u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(R13_3, 4, true);
                ctx.R13 = R5_2 - 16u;
                Cycles += CPUTiming.ReadWordCycles(34324688u);
                // R0 gets a fixed address; the bytes at offsets 0 and 6 are then cleared using R1
                // = 0.
                ctx.R0 = 35298048u;
                ctx.R1 = 0u;
                Write8(ctx.R0 + 0, (byte)ctx.R1);
                // SP + 16 skips the second push, so R5 points at the spilled R0 word and is reused
                // as the argument for both calls.
                ctx.R5 = ctx.R13 + 16u;
                Write8(ctx.R0 + 6, (byte)ctx.R1);
                {
                    // Adding zero acts as a flag-setting move: the result equals R5, C and V come
                    // out clear, and N and Z follow the value.
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint res = lhs + rhs;
                    ctx.N = ((int)res < 0);
                    ctx.Z = (res == 0);
                    ctx.C = (res < lhs);
                    ctx.V = (((lhs ^ res) & (rhs ^ res)) >>> 31) != 0;
                    ctx.R0 = res;
                }
                Cycles += CPUTiming.JumpCycles(34323440u, true);
                // R14 is the call-site address plus 1, marking a Thumb return; PushActiveCall and
                // PopActiveCall bracket the call so an unwind can be matched to this site.
                ctx.R14 = 34324661u;
                PushActiveCall(34324660u);
                Funcs.FUN_020BBBF0(ctx);
                PopActiveCall();
                // If an unwind is in progress and TryResumeAt rejects this call-site, the method
                // returns without running the rest.
                if (IsUnwinding) {
                    if (!TryResumeAt(34324660u)) return;
                }
L_020BC0B8_call:
                Cycles += CPUTiming.FetchCycles(34324640u, 5, true);
                // The first result is kept in R4 because R0 is overwritten for the second call.
                ctx.R4 = ctx.R0;
                {
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint res = lhs + rhs;
                    ctx.C = (res < lhs);
                    ctx.V = (((lhs ^ res) & (rhs ^ res)) >>> 31) != 0;
                    ctx.R0 = res;
                    // The second call gets the same pointer in R0 and R1 = 2; N and Z follow R1
                    // because that was the last flag-setting move.
                    ctx.R1 = 2u;
                    ctx.N = ((int)ctx.R1 < 0);
                    ctx.Z = (ctx.R1 == 0);
                }
                Cycles += CPUTiming.JumpCycles(34323440u, true);
                ctx.R14 = 34324671u;
                PushActiveCall(34324670u);
                Funcs.FUN_020BBBF0(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(34324670u)) return;
                }
L_020BC0BE_resume:
                Cycles += CPUTiming.FetchCycles(34324640u, 1, true) + CPUTiming.FetchCycles(34324672u, 3, true);
                // FUN_02079C0C receives the first result in R0 and the second in R1.
                ctx.R1 = ctx.R0;
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint res = lhs + rhs;
                    ctx.N = ((int)res < 0);
                    ctx.Z = (res == 0);
                    ctx.C = (res < lhs);
                    ctx.V = (((lhs ^ res) & (rhs ^ res)) >>> 31) != 0;
                    ctx.R0 = res;
                }
                Cycles += CPUTiming.JumpCycles(34053132u, true);
                ctx.R14 = 34324679u;
                PushActiveCall(34324678u);
                Funcs.FUN_02079C0C(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(34324678u)) return;
                }
L_020BC0C6_resume:
                Cycles += 2 + CPUTiming.FetchCycles(34324672u, 4, true);
                // The epilogue pops R3, R4 and R5, restoring the caller's R4 and R5. It then pops
                // the saved R14 into R3 and drops the 16 spilled bytes. Trace from entry SP X:
                // X-32 after the pushes, X-20, X-16, then X again.
                uint R13 = ctx.R13;
                uint R13_4 = R13;
                ctx.R3 = Read32(R13_4 + 0u);
                ctx.R4 = Read32(R13_4 + 4u);
                ctx.R5 = Read32(R13_4 + 8u);
                Cycles -= CPUTiming.SequentialSaving(R13_4, 3, false);
                ctx.R13 = R13 + 12u;
                uint R13_5 = ctx.R13;
                uint R13_6 = R13_5;
                ctx.R3 = Read32(R13_6 + 0u);
                ctx.R13 = R13_5 + 4u;
                ctx.R13 = ctx.R13 + 16u;
                uint jp = ctx.R3;
                Cycles += CPUTiming.JumpCycles(jp, (jp & 1) != 0);
                // A target equal to T is a normal return, and only the Thumb bit of CPSR is
                // updated.
                if ((jp & ~(uint)1) != T) {
                    // Unsigned subtraction makes this a range check: targets 34324642 to 34324691
                    // give 0 to 49 and throw JumpError, while anything below 34324642 wraps to a
                    // huge value and passes.
                    if ((jp & ~(uint)1) - 34324642u < 50u) {
                        throw JumpError("FUN_020BC0A0", 34324684u, jp);
                    }
                    var retAddr = ctx.R14;
                    // Any other target is run through IndirectJump, after which TailJump continues
                    // with the saved R14 and T.
                    IndirectJump(ctx, jp);
                    TailJump(ctx, retAddr, T);
                }
                // Bit 5 of CPSR, the Thumb state bit, is taken from bit 0 of the target.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | (jp & 1u) << 5, 0x000000FF);
            }

            /// <summary>
            /// Takes a source pointer in R0 and a destination in R1; after the moves below, R4
            /// holds the destination and R5 the source for the rest of the routine.
            /// </summary>
            public static void FUN_020BC0D4(RecompContext ctx) {
                NoteEntry(34324692u);
                uint T = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    // The resume targets include the bit-test join points as well as the single
                    // call-site, so a pending resume can continue partway through the bit packing.
                    if (TakePendingResume(34324710u)) goto L_020BC0DC_call;
                    if (TakePendingResume(34324728u)) goto L_020BC0F8_resume;
                    if (TakePendingResume(34324744u)) goto L_020BC10C_resume;
                    if (TakePendingResume(34324760u)) goto L_020BC120_resume;
                    if (TakePendingResume(34324776u)) goto L_020BC134_resume;
                    if (TakePendingResume(34324792u)) goto L_020BC148_resume;
                }
                Cycles += CPUTiming.FetchCycles(34324672u, 6, true) + CPUTiming.FetchCycles(34324704u, 3, true);
                NoteBlock(ctx, 34324692u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34324692u);
                uint R5 = ctx.R13;
                uint R13_2 = R5 - 16u;
                // Saves R4, R5, R6 and the return address; a single pop restores them at exit.
                Write32(R13_2 + 0u, ctx.R4);
                Write32(R13_2 + 4u, ctx.R5);
                Write32(R13_2 + 8u, ctx.R6);
                Write32(R13_2 + 12u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(R13_2, 4, true);
                ctx.R13 = R5 - 16u;
                ctx.R4 = ctx.R1;
                ctx.R5 = ctx.R0;
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint res = lhs + rhs;
                    ctx.C = (res < lhs);
                    ctx.V = (((lhs ^ res) & (rhs ^ res)) >>> 31) != 0;
                    ctx.R0 = res;
                }
                // R6 = 0 is kept to clear destination byte 0 after the call; FUN_01FF997C receives
                // R0 = destination, R1 = 0 and R2 = 8.
                ctx.R6 = 0u;
                ctx.R1 = 0u;
                ctx.R2 = 8u;
                ctx.N = ((int)ctx.R2 < 0);
                ctx.Z = (ctx.R2 == 0);
                Cycles += 2;
                ctx.R14 = 34324711u;
                PushActiveCall(34324710u);
                Funcs.FUN_01FF997C(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(34324710u)) return;
                }
L_020BC0DC_call:
                Cycles += CPUTiming.FetchCycles(34324704u, 5, true);
                // Destination byte 0 starts from zero, so the ORs below build it only from source
                // bits.
                Write8(ctx.R4 + 0, (byte)ctx.R6);
                ctx.R0 = Word(ctx.R5);
                // Shifting the chosen bit up to bit 31 and then arithmetic-shifting right by 31
                // yields 0 if the bit was clear or 0xFFFFFFFF if it was set, and Z tells which.
                // The blocks use shifts 31, 30, 28, 27 and 26, which select source bits 0, 1, 3, 4
                // and 5 and OR in 1, 2, 4, 8 and 16. Example: a Word value of 0x3B gives byte
                // 0x1F, while 0x04 leaves the byte 0 because bit 2 is never tested.
                ctx.R0 <<= 31;
                {
                    uint res = (uint)((int)ctx.R0 >> 31);
                    ctx.Z = (res == 0);
                    ctx.R0 = res;
                }
                // A clear bit skips the read-modify-write of the destination byte.
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34324728u, true);
                    goto L_020BC0F0_afterbit;
                }
                Cycles += CPUTiming.FetchCycles(34324704u, 4, true);
                // The byte is re-read before each OR, so bits set by earlier blocks are kept.
                ctx.R1 = Read8(ctx.R4 + 0);
                ctx.R0 = 1u;
                ctx.R0 |= ctx.R1;
                Write8(ctx.R4 + 0, (byte)ctx.R0);
L_020BC0F8_resume:
L_020BC0F0_afterbit:
                Cycles += CPUTiming.FetchCycles(34324704u, 4, true);
                ctx.R0 = Word(ctx.R5);
                ctx.R0 <<= 30;
                {
                    uint res = (uint)((int)ctx.R0 >> 31);
                    ctx.Z = (res == 0);
                    ctx.R0 = res;
                }
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34324744u, true);
                    goto L_020BC108_afterbit;
                }
                Cycles += CPUTiming.FetchCycles(34324736u, 4, true);
                ctx.R1 = Read8(ctx.R4 + 0);
                ctx.R0 = 2u;
                ctx.R0 |= ctx.R1;
                Write8(ctx.R4 + 0, (byte)ctx.R0);
L_020BC10C_resume:
L_020BC108_afterbit:
                Cycles += CPUTiming.FetchCycles(34324736u, 4, true);
                ctx.R0 = Word(ctx.R5);
                ctx.R0 <<= 28;
                {
                    uint res = (uint)((int)ctx.R0 >> 31);
                    ctx.Z = (res == 0);
                    ctx.R0 = res;
                }
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34324760u, true);
                    goto L_020BC120_afterbit;
                }
                Cycles += CPUTiming.FetchCycles(34324736u, 4, true);
                ctx.R1 = Read8(ctx.R4 + 0);
                ctx.R0 = 4u;
                ctx.R0 |= ctx.R1;
                Write8(ctx.R4 + 0, (byte)ctx.R0);
L_020BC120_resume:
L_020BC120_afterbit:
                Cycles += CPUTiming.FetchCycles(34324736u, 4, true);
                ctx.R0 = Word(ctx.R5);
                ctx.R0 <<= 27;
                {
                    uint res = (uint)((int)ctx.R0 >> 31);
                    ctx.Z = (res == 0);
                    ctx.R0 = res;
                }
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34324776u, true);
                    goto L_020BC134_afterbit;
                }
                Cycles += CPUTiming.FetchCycles(34324768u, 4, true);
                ctx.R1 = Read8(ctx.R4 + 0);
                ctx.R0 = 8u;
                ctx.R0 |= ctx.R1;
                Write8(ctx.R4 + 0, (byte)ctx.R0);
L_020BC134_resume:
L_020BC134_afterbit:
                Cycles += CPUTiming.FetchCycles(34324768u, 4, true);
                ctx.R0 = Word(ctx.R5);
                ctx.R0 <<= 26;
                {
                    uint res = (uint)((int)ctx.R0 >> 31);
                    ctx.N = ((int)res < 0);
                    ctx.Z = (res == 0);
                    // Only this last test also sets C, taking bit 30 of the shifted value, which
                    // is the last bit the shift moves out.
                    ctx.C = (ctx.R0 & (1u << 30)) != 0u;
                    ctx.R0 = res;
                }
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34324792u, true);
                    goto L_020BC148_afterbit;
                }
                Cycles += CPUTiming.FetchCycles(34324768u, 4, true);
                ctx.R1 = Read8(ctx.R4 + 0);
                ctx.R0 = 16u;
                ctx.R0 |= ctx.R1;
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                Write8(ctx.R4 + 0, (byte)ctx.R0);
L_020BC148_resume:
L_020BC148_afterbit:
                do {
                    Cycles += 1 + CPUTiming.FetchCycles(34324768u, 4, true) + CPUTiming.FetchCycles(34324800u, 1, true);
                    // Source bytes 4 and 5 are copied unchanged into destination bytes 1 and 2.
                    ctx.R0 = Read8(ctx.R5 + 4);
                    Write8(ctx.R4 + 1, (byte)ctx.R0);
                    ctx.R0 = Read8(ctx.R5 + 5);
                    Write8(ctx.R4 + 2, (byte)ctx.R0);
                    uint jp;
                    {
                        uint R13_3 = ctx.R13;
                        uint R13_4 = R13_3;
                        // Pops the saved registers; the popped return address goes straight into
                        // jp instead of a register.
                        ctx.R4 = Read32(R13_4 + 0u);
                        ctx.R5 = Read32(R13_4 + 4u);
                        ctx.R6 = Read32(R13_4 + 8u);
                        jp = Read32(R13_4 + 12u);
                        Cycles -= CPUTiming.SequentialSaving(R13_4, 4, false);
                        ctx.R13 = R13_3 + 16u;
                        Cycles += CPUTiming.JumpCycles(jp, (jp & 1) != 0);
                        // A target that matches one of the routine's own resume points re-enters
                        // the bit-packing sequence at that label instead of leaving.
                        if ((jp & ~(uint)1) == T) goto L_020BC16C;
                        if ((jp & ~(uint)1) == 34324728u) goto L_020BC0F8_resume;
                        if ((jp & ~(uint)1) == 34324744u) goto L_020BC10C_resume;
                        if ((jp & ~(uint)1) == 34324760u) goto L_020BC120_resume;
                        if ((jp & ~(uint)1) == 34324776u) goto L_020BC134_resume;
                        if ((jp & ~(uint)1) == 34324792u) goto L_020BC148_resume;
                        // Any other target from 34324694 to 34324801 lies inside this routine and
                        // throws JumpError.
                        if ((jp & ~(uint)1) - 34324694u < 108u) {
                            throw JumpError("FUN_020BC0D4", 34324800u, jp);
                        }
                        var retAddr = ctx.R14;
                        IndirectJump(ctx, jp);
                        TailJump(ctx, retAddr, T);
                    }
L_020BC16C:
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | (jp & 1u) << 5, 0x000000FF);
                    return;
                } while (true);
            }
        }
    }
}
