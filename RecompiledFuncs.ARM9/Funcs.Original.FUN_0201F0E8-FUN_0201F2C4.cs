/*
 * Three routines run against the register context ctx and guest memory, each taking a destination
 * pointer in R0 and a source pointer in R1. They fill the destination words at offsets 0, 4, 16,
 * 20, 48 and 52 from the source words at 24, 28, 36 and 40 and the halfwords at 32, 34, 44 and 46.
 * FUN_0201F0E8 scales the halfwords at 32 and 34 by the words at 24 and 28, and folds in the R0
 * results of FUN_01FF8F7C and FUN_01FF8F2C. FUN_0201F1EC does the same arithmetic as if both words
 * were 0x1000. FUN_0201F2C4 makes no calls and acts as if the halfword at 34 were 0x1000 and the
 * one at 32 were 0. Each routine saves registers on the guest stack, charges cycles to
 * Scheduler.Cycles, and leaves through its saved link value.
 */
using System;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static unsafe partial class Original
        {
            /// <summary>
            /// Uses a 40-byte frame below R13. R3 to R11 come back restored on a normal exit. R0 to
            /// R2 and the N, Z, C and V flags do not.
            /// </summary>
            public static void FUN_0201F0E8(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x0201F0E8u);
                // The caller's return address with bit 0 cleared. At exit it decides between a
                // plain return and an indirect jump.
                uint __retTo = ctx.R14 & ~1u;
                // On re-entry with a pending resume, control jumps straight to the label after the
                // matching call and skips the prologue. The frame and the ctx registers left by
                // the abandoned pass must still be intact for the code after that label to be
                // correct.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x0201F110u)) goto _ret_0x0201F110;
                    if (TakePendingResume(0x0201F15Cu)) goto _ret_0x0201F15C;
                    if (TakePendingResume(0x0201F174u)) goto _ret_0x0201F174;
                    if (TakePendingResume(0x0201F1D8u)) goto _ret_0x0201F1D8;
                }

                // Cycles for the first block are charged up front. Pending scheduler events are
                // checked only here at entry, never after the later calls.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0E0u, 6, false) + CPUTiming.FetchCycles(0x0201F100u, 4, false);
                NoteBlock(ctx, 0x0201F0E8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0201F0E8u);

                {
                    // Stores R3 to R11 and R14 at rising addresses from R13-40, the layout of a
                    // full-descending push. R13 is lowered only after the stores.
                    uint __sp0 = ctx.R13;
                    uint __sp = __sp0 - 40u;
                    Write32(__sp + 0, ctx.R3);
                    Write32(__sp + 4, ctx.R4);
                    Write32(__sp + 8, ctx.R5);
                    Write32(__sp + 12, ctx.R6);
                    Write32(__sp + 16, ctx.R7);
                    Write32(__sp + 20, ctx.R8);
                    Write32(__sp + 24, ctx.R9);
                    Write32(__sp + 28, ctx.R10);
                    Write32(__sp + 32, ctx.R11);
                    Write32(__sp + 36, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 10, true);
                    ctx.R13 = __sp0 - 40u;
                }
                // R9 keeps the source pointer and R10 the destination pointer, because R0 and R1
                // are overwritten by the call arguments and the return values.
                ctx.R9 = ctx.R1;
                ctx.R2 = Loads.Halfword((ctx.R9) + (44u));
                ctx.R1 = Loads.Halfword((ctx.R9) + (46u));
                ctx.R10 = ctx.R0;
                // Each halfword is shifted into the upper bits, e.g. a halfword 3 at +44 gives R8
                // = 0x3000. The call then receives R0 = h46<<12 and R1 = h44<<12.
                ctx.R8 = ((ctx.R2 << 12));
                ctx.R11 = ((ctx.R1 << 12));
                ctx.R0 = ctx.R11;
                ctx.R1 = ctx.R8;
                Scheduler.Cycles += 2;
                // R14 and the active-call record both carry the label address, so an unwind can
                // name the resume point. If unwinding is active and TryResumeAt rejects that
                // point, the method returns at once without the epilogue, and R13 stays lowered.
                ctx.R14 = 0x0201f110u;
                PushActiveCall(0x0201f110u);
                Funcs.FUN_01FF8F7C(ctx);
                PopActiveCall();
                {
                    if (IsUnwinding && !TryResumeAt(0x0201f110u))
                    {
                        return;
                    }
                }
            _ret_0x0201F110:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F100u, 4, false) + CPUTiming.FetchCycles(0x0201F120u, 8, false) + CPUTiming.FetchCycles(0x0201F140u, 7, false);
                // Four signed 64-bit products of a word and a halfword follow. Each low>>12 |
                // high<<20 pair keeps bits 12..43, which is the product shifted right by 12 and
                // cut to 32 bits. For example, 0x2000 * 0x1800 = 0x3000000 yields 0x3000. The
                // results are R7 = w24*h34, R6 = w24*h32, R5 = w28*h34 and R4 = w28*h32.
                ctx.R0 = Loads.SignedHalfword((ctx.R9) + (34u));
                ctx.R3 = Loads.Word((ctx.R9) + (24u));
                ctx.R5 = Loads.SignedHalfword((ctx.R9) + (32u));
                ctx.R4 = Loads.Word((ctx.R9) + (28u));
                ulong __mul1e = (ulong)((long)(int)ctx.R3 * (int)ctx.R0);
                ctx.R2 = ((uint)__mul1e);
                ctx.R1 = ((uint)(__mul1e >> (int)32));
                ctx.R7 = (((ctx.R2)) >> (int)(12));
                ctx.R7 = ctx.R7 | ((ctx.R1) << (int)(20));
                ulong __mul33 = (ulong)((long)(int)ctx.R3 * (int)ctx.R5);
                ctx.R2 = ((uint)__mul33);
                ctx.R1 = ((uint)(__mul33 >> (int)32));
                ctx.R6 = (((ctx.R2)) >> (int)(12));
                ctx.R6 = ctx.R6 | ((ctx.R1) << (int)(20));
                ulong __mul5f = (ulong)((long)(int)ctx.R4 * (int)ctx.R0);
                ctx.R3 = ((uint)__mul5f);
                ctx.R2 = ((uint)(__mul5f >> (int)32));
                ulong __mul77 = (ulong)((long)(int)ctx.R4 * (int)ctx.R5);
                ctx.R1 = ((uint)__mul77);
                ctx.R0 = ((uint)(__mul77 >> (int)32));
                ctx.R5 = (((ctx.R3)) >> (int)(12));
                ctx.R5 = ctx.R5 | ((ctx.R2) << (int)(20));
                ctx.R4 = (((ctx.R1)) >> (int)(12));
                ctx.R4 = ctx.R4 | ((ctx.R0) << (int)(20));
                // Offsets 0 and 20 get w24*h34 and w28*h34. The code after the call still reads R4
                // to R7 and R9 to R11, so it depends on them surviving FUN_01FF8F2C.
                Write32(ctx.R10 + 0, (ctx).R7);
                Write32(ctx.R10 + 20, (ctx).R5);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0201f15cu;
                PushActiveCall(0x0201f15cu);
                // At this point R0 and R1 hold the high and low words of the w28*h32 product. The
                // R0 returned by the call is the multiplier used next.
                Funcs.FUN_01FF8F2C(ctx);
                PopActiveCall();
                {
                    if (IsUnwinding && !TryResumeAt(0x0201f15cu))
                    {
                        return;
                    }
                }
            _ret_0x0201F15C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F140u, 1, false) + CPUTiming.FetchCycles(0x0201F160u, 5, false);
                // The arguments to this second FUN_01FF8F7C call are the reverse of the first
                // call: R0 = h44<<12 and R1 = h46<<12.
                ctx.R1 = ctx.R11;
                // A 32-bit multiply keeps only the low word. The arithmetic shift then keeps the
                // sign, e.g. 0x800 * -0x1000 = -0x800000 gives -0x800 at offset 4.
                uint __mul8b = ctx.R4 * ctx.R0;
                ctx.R0 = (__mul8b);
                ctx.R0 = (uint)(((int)(ctx).R0) >> (int)(12));
                Write32(ctx.R10 + 4, (ctx).R0);
                ctx.R0 = ctx.R8;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0201f174u;
                PushActiveCall(0x0201f174u);
                Funcs.FUN_01FF8F7C(ctx);
                PopActiveCall();
                {
                    if (IsUnwinding && !TryResumeAt(0x0201f174u))
                    {
                        return;
                    }
                }
            _ret_0x0201F174:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F160u, 3, false) + CPUTiming.FetchCycles(0x0201F180u, 8, false) + CPUTiming.FetchCycles(0x0201F1A0u, 8, false) + CPUTiming.FetchCycles(0x0201F1C0u, 6, false);
                // The raw halfwords and words are reloaded. R11 and R9 get reused below, so the
                // shifted copies and the source pointer are lost from here on.
                ctx.R1 = Loads.Halfword((ctx.R9) + (44u));
                ctx.R0 = Loads.Halfword((ctx.R9) + (46u));
                ctx.R3 = Loads.Word((ctx.R9) + (40u));
                ctx.R2 = Loads.Word((ctx.R9) + (36u));
                // R8 = h46*w40 - h46*2048 = h46*(w40-2048), with 32-bit wraparound. For example,
                // h46 = 256 and w40 = 3072 give 0x40000.
                uint __mul17b = ctx.R3 * ctx.R0;
                ctx.R8 = (__mul17b);
                uint __mul189 = ctx.R2 * ctx.R1;
                ctx.R9 = (__mul189);
                ctx.R2 = 0 - ctx.R0;
                ctx.R8 = ctx.R8 + (((ctx).R2) << (int)(11));
                // R2:R3 = R5*R8 + R4*R9 as a signed 64-bit multiply-accumulate. R5:R8 receives
                // R6*R8, which reuses R8 as the low word after reading it.
                ulong __mulaa = (ulong)((long)(int)ctx.R5 * (int)ctx.R8);
                ctx.R3 = ((uint)__mulaa);
                ctx.R2 = ((uint)(__mulaa >> (int)32));
                ulong __mulbd = (ulong)((long)(int)ctx.R6 * (int)ctx.R8);
                ctx.R8 = ((uint)__mulbd);
                ctx.R5 = ((uint)(__mulbd >> (int)32));
                // R9 = -h44*2048 - w36*h44 = -h44*(w36+2048). For example, h44 = 256 and w36 = 0
                // give -0x80000.
                ctx.R11 = 0 - ctx.R1;
                ctx.R9 = (((ctx).R11) << (int)(11)) - ctx.R9;
                ulong __muld2 = (ulong)((long)(int)ctx.R4 * (int)ctx.R9) + ((((ulong)(ctx.R2) << 32) | (ctx.R3)));
                ctx.R3 = ((uint)__muld2);
                ctx.R2 = ((uint)(__muld2 >> (int)32));
                // R4:R9 = R7*R9. This is the minuend of the 64-bit subtraction below.
                ulong __mulea = (ulong)((long)(int)ctx.R7 * (int)ctx.R9);
                ctx.R9 = ((uint)__mulea);
                ctx.R4 = ((uint)(__mulea >> (int)32));
                {
                    // The low words are subtracted with full flag updates, and C is set when no
                    // borrow occurs. The high-word subtraction on the next line takes one more
                    // when C is clear. For example, a low result 0 - 1 = 0xFFFFFFFF clears C, so
                    // the high word drops by an extra 1.
                    uint __L = ctx.R9;
                    uint __R = ctx.R8;
                    uint __Rem = __L - __R;
                    ctx.N = (__L - __R & 0x80000000) != 0;
                    ctx.Z = (__Rem == 0);
                    ctx.C = __L >= __R;
                    ctx.V = ((__L ^ __R) & (__L ^ __Rem)) >> 31 == 1;
                    ctx.R7 = __Rem;
                }
                ctx.R4 = ctx.R4 - ctx.R5 - (uint)(!ctx.C ? 1 : 0);
                // Bits 8..39 of the 64-bit difference R7*R9 - R6*R8 are added to h44<<15 and
                // stored at offset 48. For example, h44 = 256 adds 0x800000.
                ctx.R5 = (((ctx.R7)) >> (int)(8));
                ctx.R5 = ctx.R5 | ((ctx.R4) << (int)(24));
                ctx.R1 = ctx.R5 + (((ctx).R1) << (int)(15));
                Write32(ctx.R10 + 48, (ctx).R1);
                // Bits 8..39 of R5*R8 + R4*R9 are added to h46<<15 and stored at offset 52.
                ctx.R1 = (((ctx.R3)) >> (int)(8));
                ctx.R1 = ctx.R1 | ((ctx.R2) << (int)(24));
                ctx.R0 = ctx.R1 + (((ctx).R0) << (int)(15));
                Write32(ctx.R10 + 52, (ctx).R0);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0201f1d8u;
                PushActiveCall(0x0201f1d8u);
                Funcs.FUN_01FF8F2C(ctx);
                PopActiveCall();
                {
                    if (IsUnwinding && !TryResumeAt(0x0201f1d8u))
                    {
                        return;
                    }
                }
            _ret_0x0201F1D8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201F1C0u, 2, false) + CPUTiming.FetchCycles(0x0201F1E0u, 3, false);
                // Offset 16 gets -(w24*h32>>12) times the call's R0. The multiply keeps the low 32
                // bits and then shifts right arithmetically by 12.
                ctx.R1 = 0u - ctx.R6;
                uint __mulfe = ctx.R1 * ctx.R0;
                ctx.R0 = (__mulfe);
                ctx.R0 = (uint)(((int)(ctx).R0) >> (int)(12));
                Write32(ctx.R10 + 16, (ctx).R0);
                {
                    // Restores R3 to R11 from the frame. The saved R14 becomes the jump target,
                    // and R13 rises by 40.
                    uint __sp0 = ctx.R13;
                    uint __sp = __sp0;
                    ctx.R3 = Read32((__sp) + (0));
                    ctx.R4 = Read32((__sp) + (4));
                    ctx.R5 = Read32((__sp) + (8));
                    ctx.R6 = Read32((__sp) + (12));
                    ctx.R7 = Read32((__sp) + (16));
                    ctx.R8 = Read32((__sp) + (20));
                    ctx.R9 = Read32((__sp) + (24));
                    ctx.R10 = Read32((__sp) + (28));
                    ctx.R11 = Read32((__sp) + (32));
                    uint __tgt = Read32((__sp) + (36));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 10, false);
                    ctx.R13 = __sp0 + 40u;
                    // Bit 0 of the target selects Thumb timing and, through CPSR bit 5, Thumb
                    // state. A target equal to __retTo takes the plain return. A target inside
                    // this routine's own body past its entry, e.g. 0x0201F1E9 masked to
                    // 0x0201F1E8, cannot be entered here and throws.
                    Scheduler.Cycles += CPUTiming.JumpCycles(__tgt, (__tgt & 1u) != 0u);
                    if ((__tgt & ~1u) != __retTo)
                    {
                        if ((__tgt & ~1u) >= 0x0201f0eau && (__tgt & ~1u) < 0x0201f1ecu)
                        {
                            throw JumpError("FUN_0201F0E8", 0x0201f1e8u, __tgt);
                        }
                        // Any other target goes to IndirectJump, then TailJump with the R14 from
                        // before that jump. Afterwards the code falls through to the same CPSR
                        // update and return.
                        uint __clrSavedT = ctx.R14;
                        IndirectJump(ctx, __tgt);
                        TailJump(ctx, __clrSavedT, __retTo);
                    }
                    // Clears bit 5 and sets it from bit 0 of the target. For example, 0x02000001
                    // sets it and 0x02000000 clears it.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__tgt & 1u) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>
            /// Uses a 32-byte frame that saves R3 to R9 and R14. R12 and R14 then serve as scratch
            /// registers.
            /// </summary>
            public static void FUN_0201F1EC(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x0201F1ECu);
                uint __retTo = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x0201F214u)) goto _ret_0x0201F214;
                    if (TakePendingResume(0x0201F224u)) goto _ret_0x0201F224;
                    if (TakePendingResume(0x0201F240u)) goto _ret_0x0201F240;
                    if (TakePendingResume(0x0201F2ACu)) goto _ret_0x0201F2AC;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F1E0u, 5, false) + CPUTiming.FetchCycles(0x0201F200u, 5, false);
                NoteBlock(ctx, 0x0201F1ECu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0201F1ECu);

                {
                    uint __sp0 = ctx.R13;
                    uint __sp = __sp0 - 32u;
                    Write32(__sp + 0, ctx.R3);
                    Write32(__sp + 4, ctx.R4);
                    Write32(__sp + 8, ctx.R5);
                    Write32(__sp + 12, ctx.R6);
                    Write32(__sp + 16, ctx.R7);
                    Write32(__sp + 20, ctx.R8);
                    Write32(__sp + 24, ctx.R9);
                    Write32(__sp + 28, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 8, true);
                    ctx.R13 = __sp0 - 32u;
                }
                // R5 keeps the source pointer and R6 the destination pointer. R4 = h44<<12 and R7
                // = h46<<12 feed both FUN_01FF8F7C calls.
                ctx.R5 = ctx.R1;
                ctx.R2 = Loads.Halfword((ctx.R5) + (44u));
                ctx.R1 = Loads.Halfword((ctx.R5) + (46u));
                ctx.R6 = ctx.R0;
                ctx.R4 = ((ctx.R2 << 12));
                ctx.R7 = ((ctx.R1 << 12));
                ctx.R0 = ctx.R7;
                ctx.R1 = ctx.R4;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0201f214u;
                PushActiveCall(0x0201f214u);
                Funcs.FUN_01FF8F7C(ctx);
                PopActiveCall();
                {
                    if (IsUnwinding && !TryResumeAt(0x0201f214u))
                    {
                        return;
                    }
                }
            _ret_0x0201F214:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F200u, 3, false) + CPUTiming.FetchCycles(0x0201F220u, 1, false);
                // The signed halfword at 34 is stored unscaled at offsets 0 and 20. It stays in R0
                // as the input to FUN_01FF8F2C.
                ctx.R0 = Loads.SignedHalfword((ctx.R5) + (34u));
                Write32(ctx.R6 + 0, (ctx).R0);
                Write32(ctx.R6 + 20, (ctx).R0);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0201f224u;
                PushActiveCall(0x0201f224u);
                Funcs.FUN_01FF8F2C(ctx);
                PopActiveCall();
                {
                    if (IsUnwinding && !TryResumeAt(0x0201f224u))
                    {
                        return;
                    }
                }
            _ret_0x0201F224:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F220u, 7, false);
                // Offset 4 gets h32 times the call's R0, low 32 bits, shifted right arithmetically
                // by 12. The second call takes R0 = h44<<12 and R1 = h46<<12.
                ctx.R2 = Loads.SignedHalfword((ctx.R5) + (32u));
                ctx.R1 = ctx.R7;
                uint __mul23 = ctx.R2 * ctx.R0;
                ctx.R0 = (__mul23);
                ctx.R2 = (uint)(((int)(ctx).R0) >> (int)(12));
                ctx.R0 = ctx.R4;
                Write32(ctx.R6 + 4, (ctx).R2);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0201f240u;
                PushActiveCall(0x0201f240u);
                Funcs.FUN_01FF8F7C(ctx);
                PopActiveCall();
                {
                    if (IsUnwinding && !TryResumeAt(0x0201f240u))
                    {
                        return;
                    }
                }
            _ret_0x0201F240:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F240u, 8, false) + CPUTiming.FetchCycles(0x0201F260u, 8, false) + CPUTiming.FetchCycles(0x0201F280u, 8, false) + CPUTiming.FetchCycles(0x0201F2A0u, 3, false);
                // Computes the same terms as the first routine: R0 = h46*(w40-2048) and R9 =
                // -h44*(w36+2048). R14 is free to hold h34 because its entry value is already in
                // the frame.
                ctx.R1 = Loads.Halfword((ctx.R5) + (46u));
                ctx.R0 = Loads.Word((ctx.R5) + (40u));
                ctx.R2 = Loads.Halfword((ctx.R5) + (44u));
                ctx.R3 = Loads.Word((ctx.R5) + (36u));
                uint __mul49 = ctx.R0 * ctx.R1;
                ctx.R4 = (__mul49);
                ctx.R0 = 0 - ctx.R1;
                ctx.R0 = ctx.R4 + (((ctx).R0) << (int)(11));
                ctx.R14 = Loads.SignedHalfword((ctx.R5) + (34u));
                uint __mul5d = ctx.R3 * ctx.R2;
                ctx.R4 = (__mul5d);
                ctx.R3 = 0 - ctx.R2;
                ctx.R9 = (((ctx).R3) << (int)(11)) - ctx.R4;
                ctx.R12 = Loads.SignedHalfword((ctx.R5) + (32u));
                // Forms R7:R8 = h34*R9 and R3:R4 = h34*R0 + h32*R9. R0:R14 then receives h32*R0.
                ulong __mul71 = (ulong)((long)(int)ctx.R14 * (int)ctx.R9);
                ctx.R8 = ((uint)__mul71);
                ctx.R7 = ((uint)(__mul71 >> (int)32));
                ulong __mul8b = (ulong)((long)(int)ctx.R14 * (int)ctx.R0);
                ctx.R4 = ((uint)__mul8b);
                ctx.R3 = ((uint)(__mul8b >> (int)32));
                ulong __muld0 = (ulong)((long)(int)ctx.R12 * (int)ctx.R9) + ((((ulong)(ctx.R3) << 32) | (ctx.R4)));
                ctx.R4 = ((uint)__muld0);
                ctx.R3 = ((uint)(__muld0 >> (int)32));
                ulong __mulfa = (ulong)((long)(int)ctx.R12 * (int)ctx.R0);
                ctx.R14 = ((uint)__mulfa);
                ctx.R0 = ((uint)(__mulfa >> (int)32));
                {
                    // This is a 64-bit subtraction of R0:R14 from R7:R8, with the borrow taken
                    // from C as in the first routine.
                    uint __L = ctx.R8;
                    uint __R = ctx.R14;
                    uint __Rem = __L - __R;
                    ctx.N = (__L - __R & 0x80000000) != 0;
                    ctx.Z = (__Rem == 0);
                    ctx.C = __L >= __R;
                    ctx.V = ((__L ^ __R) & (__L ^ __Rem)) >> 31 == 1;
                    ctx.R8 = __Rem;
                }
                ctx.R0 = ctx.R7 - ctx.R0 - (uint)(!ctx.C ? 1 : 0);
                // Offset 48 gets bits 8..39 of (h34*R9 - h32*R0) plus h44<<15. Offset 52 gets bits
                // 8..39 of (h34*R0 + h32*R9) plus h46<<15.
                ctx.R7 = (((ctx.R8)) >> (int)(8));
                ctx.R7 = ctx.R7 | ((ctx.R0) << (int)(24));
                ctx.R0 = ctx.R7 + (((ctx).R2) << (int)(15));
                Write32(ctx.R6 + 48, (ctx).R0);
                ctx.R0 = (((ctx.R4)) >> (int)(8));
                ctx.R0 = ctx.R0 | ((ctx.R3) << (int)(24));
                ctx.R0 = ctx.R0 + (((ctx).R1) << (int)(15));
                Write32(ctx.R6 + 52, (ctx).R0);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0201f2acu;
                PushActiveCall(0x0201f2acu);
                Funcs.FUN_01FF8F2C(ctx);
                PopActiveCall();
                {
                    if (IsUnwinding && !TryResumeAt(0x0201f2acu))
                    {
                        return;
                    }
                }
            _ret_0x0201F2AC:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201F2A0u, 5, false) + CPUTiming.FetchCycles(0x0201F2C0u, 1, false);
                // The halfword at 32 is reloaded from the source rather than taken from R12.
                // Offset 16 then gets -h32 times the call's R0, shifted right arithmetically by
                // 12.
                ctx.R1 = Loads.SignedHalfword((ctx.R5) + (32u));
                ctx.R1 = 0u - ctx.R1;
                uint __mulf1 = ctx.R1 * ctx.R0;
                ctx.R0 = (__mulf1);
                ctx.R0 = (uint)(((int)(ctx).R0) >> (int)(12));
                Write32(ctx.R6 + 16, (ctx).R0);
                {
                    // The exit follows the same rules as FUN_0201F0E8, over a 32-byte frame and
                    // this routine's own address range.
                    uint __sp0 = ctx.R13;
                    uint __sp = __sp0;
                    ctx.R3 = Read32((__sp) + (0));
                    ctx.R4 = Read32((__sp) + (4));
                    ctx.R5 = Read32((__sp) + (8));
                    ctx.R6 = Read32((__sp) + (12));
                    ctx.R7 = Read32((__sp) + (16));
                    ctx.R8 = Read32((__sp) + (20));
                    ctx.R9 = Read32((__sp) + (24));
                    uint __tgt = Read32((__sp) + (28));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 8, false);
                    ctx.R13 = __sp0 + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__tgt, (__tgt & 1u) != 0u);
                    if ((__tgt & ~1u) != __retTo)
                    {
                        if ((__tgt & ~1u) >= 0x0201f1eeu && (__tgt & ~1u) < 0x0201f2c4u)
                        {
                            throw JumpError("FUN_0201F1EC", 0x0201f2c0u, __tgt);
                        }
                        uint __clrSavedT = ctx.R14;
                        IndirectJump(ctx, __tgt);
                        TailJump(ctx, __clrSavedT, __retTo);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__tgt & 1u) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>
            /// Makes no calls, so it has no resume labels, and the whole body's cycles are charged
            /// at once. Uses a 16-byte frame saving R4 to R6 and R14. R1 is overwritten, and R0
            /// still addresses the destination at exit.
            /// </summary>
            public static void FUN_0201F2C4(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x0201F2C4u);
                uint __retTo = ctx.R14 & ~1u;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201F2C0u, 7, false) + CPUTiming.FetchCycles(0x0201F2E0u, 8, false) + CPUTiming.FetchCycles(0x0201F300u, 8, false) + CPUTiming.FetchCycles(0x0201F320u, 6, false);
                NoteBlock(ctx, 0x0201F2C4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0201F2C4u);

                {
                    uint __sp0 = ctx.R13;
                    uint __sp = __sp0 - 16u;
                    Write32(__sp + 0, ctx.R4);
                    Write32(__sp + 4, ctx.R5);
                    Write32(__sp + 8, ctx.R6);
                    Write32(__sp + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 4, true);
                    ctx.R13 = __sp0 - 16u;
                }
                // All source loads come before the line that overwrites R1 with h46*(w40-2048).
                // R14 and R12 hold w24 and w28.
                ctx.R3 = Loads.Halfword((ctx.R1) + (46u));
                ctx.R2 = Loads.Halfword((ctx.R1) + (44u));
                ctx.R4 = Loads.Word((ctx.R1) + (40u));
                ctx.R6 = Loads.Word((ctx.R1) + (36u));
                uint __mul24 = ctx.R4 * ctx.R3;
                ctx.R5 = (__mul24);
                ctx.R4 = 0 - ctx.R3;
                ctx.R14 = Loads.Word((ctx.R1) + (24u));
                ctx.R12 = Loads.Word((ctx.R1) + (28u));
                ctx.R1 = ctx.R5 + (((ctx).R4) << (int)(11));
                // R3 = bits 8..39 of w28*R1 plus h46<<15. For example, w40 = 2048 makes R1 = 0, so
                // h46 = 256 gives R3 = 0x800000.
                ulong __mul44 = (ulong)((long)(int)ctx.R12 * (int)ctx.R1);
                ctx.R5 = ((uint)__mul44);
                ctx.R4 = ((uint)(__mul44 >> (int)32));
                // This zero is stored at both offsets 4 and 16.
                ctx.R1 = 0;
                ctx.R5 = (((ctx.R5)) >> (int)(8));
                ctx.R5 = ctx.R5 | ((ctx.R4) << (int)(24));
                ctx.R3 = ctx.R5 + (((ctx).R3) << (int)(15));
                // R2 = bits 8..39 of w24*(-h44*(w36+2048)) plus h44<<15, which goes to offset 48.
                uint __mul5f = ctx.R6 * ctx.R2;
                ctx.R4 = (__mul5f);
                ctx.R5 = 0 - ctx.R2;
                ctx.R4 = (((ctx).R5) << (int)(11)) - ctx.R4;
                ulong __mul79 = (ulong)((long)(int)ctx.R14 * (int)ctx.R4);
                ctx.R5 = ((uint)__mul79);
                ctx.R4 = ((uint)(__mul79 >> (int)32));
                ctx.R5 = (((ctx.R5)) >> (int)(8));
                ctx.R5 = ctx.R5 | ((ctx.R4) << (int)(24));
                ctx.R2 = ctx.R5 + (((ctx).R2) << (int)(15));
                // The words at 24 and 28 are copied unscaled to offsets 0 and 20.
                Write32(ctx.R0 + 0, (ctx).R14);
                Write32(ctx.R0 + 20, (ctx).R12);
                Write32(ctx.R0 + 4, (ctx).R1);
                Write32(ctx.R0 + 48, (ctx).R2);
                Write32(ctx.R0 + 52, (ctx).R3);
                Write32(ctx.R0 + 16, (ctx).R1);
                {
                    // Restores R4 to R6 and takes the saved R14 as the target. The return, the
                    // Thumb bit and the self-range check work as in the other two routines.
                    uint __sp0 = ctx.R13;
                    uint __sp = __sp0;
                    ctx.R4 = Read32((__sp) + (0));
                    ctx.R5 = Read32((__sp) + (4));
                    ctx.R6 = Read32((__sp) + (8));
                    uint __tgt = Read32((__sp) + (12));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 4, false);
                    ctx.R13 = __sp0 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__tgt, (__tgt & 1u) != 0u);
                    if ((__tgt & ~1u) != __retTo)
                    {
                        if ((__tgt & ~1u) >= 0x0201f2c6u && (__tgt & ~1u) < 0x0201f338u)
                        {
                            throw JumpError("FUN_0201F2C4", 0x0201f334u, __tgt);
                        }
                        uint __clrSavedT = ctx.R14;
                        IndirectJump(ctx, __tgt);
                        TailJump(ctx, __clrSavedT, __retTo);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__tgt & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
