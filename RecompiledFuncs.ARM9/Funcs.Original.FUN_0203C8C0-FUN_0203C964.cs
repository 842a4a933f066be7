/*
 * Three guest ARM Thumb routines run on the emulated registers in ctx, guest memory and the shared
 * Cycles counter, and all follow the same frame: charge fetch cycles and service due events, push
 * registers to the guest stack, do the work through calls into other Funcs entries, then pop and
 * return through the popped link value. FUN_0203C8C0 stores r1 into the record at r0+12. When the
 * word at 0x219e578+36 is negative, it replaces that word with a value obtained through a chain of
 * calls. When r1 is below that word, it passes r1*12 and the record to two more calls.
 * FUN_0203C918 and FUN_0203C964 build a four-word block on the stack from their argument and a
 * call result, index two tables with a second call's result, call FUN_0203C5FC and then
 * FUN_020A4490, and return 1. Every call site records its return address so that a pending resume
 * can re-enter the routine just after that call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203C8C0(RecompContext ctx)
        {
            NoteEntry(0x203c8c0u);
            // This is the caller's return address with bit 0 (the Thumb flag) cleared. The exit
            // compares the popped link value against it to tell a normal return from any other
            // jump.
            uint resumeLr = ctx.R14 & ~1u;
            // When a resume is pending, each call-site label is offered in turn, and the first one
            // TakePendingResume accepts is entered directly, skipping the prologue. The code
            // relies on the frame pushed during the earlier run still being on the guest stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x203c8dcu)) goto L_0x203c8dc;
                if (TakePendingResume(0x203c8e2u)) goto L_0x203c8e2;
                if (TakePendingResume(0x203c8e8u)) goto L_0x203c8e8;
                if (TakePendingResume(0x203c8f0u)) goto L_0x203c8f0;
                if (TakePendingResume(0x203c904u)) goto L_0x203c904;
                if (TakePendingResume(0x203c90eu)) goto L_0x203c90e;
            }
            // The cost of the first block is charged up front, and HandleEvents runs before the
            // body once the cycle count has reached the next scheduled event.
            Cycles += CPUTiming.FetchCycles(0x203c8c0u, 8, true);
            NoteBlock(ctx, 0x203c8c0u);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x203c8c0u);
        entry_0203c8c0:
            {
                // This emulates push {r3-r7, lr}: six words are stored upward from sp-24, with r3
                // at the lowest address and the link value at sp+20. The pop at exit reads them
                // back from the same layout. SequentialSaving is subtracted once for the whole
                // six-word burst.
                uint oldSp = ctx.R13;
                uint sp = oldSp - 24u;
                Write32(sp, ctx.R3);
                Write32(sp + 4u, ctx.R4);
                Write32(sp + 8u, ctx.R5);
                Write32(sp + 12u, ctx.R6);
                Write32(sp + 16u, ctx.R7);
                Write32(sp + 20u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
                ctx.R13 = oldSp - 24u;
            }
            // r5 keeps the record pointer from r0 and r4 the value from r1 for the whole routine,
            // so both must survive every call below in these callee-saved registers.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            Cycles += CPUTiming.ReadWordCycles(0x203c910u);
            ctx.R6 = 0x219e578u;
            Write32(ctx.R5 + 12u, // str r4, [r5, #0xc]
                ctx.R4);
            ctx.R0 = Word(ctx.R6 + 36u);
            // This compares the word with zero. V is always 0 here because c ^ diff0 is zero, so N
            // == V reduces to the word being non-negative as a signed value. For example,
            // 0xFFFFFFFF sets N and falls through to the call chain, while 0 or 5 skips straight
            // to L_0x203c8f0.
            uint c = ctx.R0;
            uint c0 = 0u;
            uint diff0 = c - c0;
            ctx.N = (int)diff0 < 0;
            ctx.V = (int)((c ^ c0) & (c ^ diff0)) < 0;
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x203c8f0u, true);
                goto L_0x203c8f0;
            }
            Cycles += CPUTiming.FetchCycles(0x203c8c0u, 6, true);
            Cycles += CPUTiming.ReadWordCycles(0x203c914u);
            ctx.R7 = 0x219e4fcu;
            ctx.R1 = Word(ctx.R6 + 40u);
            // These flag updates emulate adds r0, r7, #0 and movs r2, #0. They leave R0 =
            // 0x219e4fc, R1 = the word at 0x219e578+40 and R2 = 0 as the arguments of
            // FUN_0202D894.
            uint a = ctx.R7;
            uint b = (uint)0u;
            uint sum = a + b;
            ctx.C = sum < a;
            ctx.V = (int)((a ^ sum) & (b ^ sum)) < 0;
            ctx.R0 = sum;
            uint sum2 = 0u + 0u;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0u;
            ctx.R2 = sum2;
            Cycles += CPUTiming.JumpCycles(0x202d894u, true);
            // R14 gets the return address with bit 0 set for Thumb, and
            // PushActiveCall/PopActiveCall bracket the call. If the callee leaves the runtime
            // unwinding, the routine returns at once unless TryResumeAt claims this return point.
            ctx.R14 = 0x203c8dd;
            PushActiveCall(0x203c8dcu);
            Funcs.FUN_0202D894(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c8dcu)) return;
        L_0x203c8dc:
            Cycles += CPUTiming.FetchCycles(0x203c8c0u, 2, true) + CPUTiming.FetchCycles(0x203c8e0u, 1, true);
            // R0 is reset to the 0x219e4fc base held in r7 before FUN_0202E0AC. The same call is
            // repeated after the store below.
            uint z = ctx.R7;
            uint z12 = 0u;
            uint sum3 = z + z12;
            ctx.N = (int)sum3 < 0;
            ctx.Z = sum3 == 0u;
            ctx.C = sum3 < z;
            ctx.V = (int)((z ^ sum3) & (z12 ^ sum3)) < 0;
            ctx.R0 = sum3;
            Cycles += CPUTiming.JumpCycles(0x202e0acu, true);
            ctx.R14 = 0x203c8e3;
            PushActiveCall(0x203c8e2u);
            Funcs.FUN_0202E0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c8e2u)) return;
        L_0x203c8e2:
            Cycles += CPUTiming.FetchCycles(0x203c8e0u, 3, true);
            // Only R1 is set to 12 here. R0 still carries whatever FUN_0202E0AC returned, so
            // FUN_020187F4 receives that value and 12.
            uint zz = 0xc;
            ctx.N = (int)zz < 0;
            ctx.Z = zz == 0u;
            ctx.R1 = zz;
            Cycles += CPUTiming.JumpCycles(0x20187f4u, false);
            ctx.R14 = 0x203c8e9;
            PushActiveCall(0x203c8e8u);
            Funcs.FUN_020187F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c8e8u)) return;
        L_0x203c8e8:
            Cycles += CPUTiming.FetchCycles(0x203c8e0u, 4, true);
            Write32(ctx.R6 + 36u, // str r0, [r6, #0x24]
                ctx.R0);
            // The result of FUN_020187F4 has just replaced the word at 0x219e578+36. The signed
            // test at L_0x203c8f0 therefore compares r4 against this new value.
            uint y = ctx.R7;
            uint y36 = 0u;
            uint sum4 = y + y36;
            ctx.N = (int)sum4 < 0;
            ctx.Z = sum4 == 0u;
            ctx.C = sum4 < y;
            ctx.V = (int)((y ^ sum4) & (y36 ^ sum4)) < 0;
            ctx.R0 = sum4;
            Cycles += CPUTiming.JumpCycles(0x202e0acu, true);
            ctx.R14 = 0x203c8f1;
            PushActiveCall(0x203c8f0u);
            Funcs.FUN_0202E0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c8f0u)) return;
        L_0x203c8f0:
            Cycles += CPUTiming.FetchCycles(0x203c8e0u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x203c910u);
            // Both paths meet here. The word at 0x219e578+36 is reloaded from the literal and
            // compared with r4 as signed values, and r4 >= word (N == V) jumps to the exit. For
            // example, r4 = 5 against 5 gives diff 0 and exits, while r4 = 3 against 5 gives a
            // negative diff with N = 1 and V = 0, and continues.
            ctx.R0 = 0x219e578u;
            ctx.R0 = Word(ctx.R0 + 36u);
            uint x = ctx.R4;
            uint x48 = ctx.R0;
            uint diff = x - x48;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = x >= x48;
            ctx.V = (int)((x ^ x48) & (x ^ diff)) < 0;
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x203c90eu, true);
                goto L_0x203c90e;
            }
            Cycles += CPUTiming.FetchCycles(0x203c8e0u, 4, true) + CPUTiming.FetchCycles(0x203c900u, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x203c914u);
            // r6 is repointed to 0x219e4fc for the two calls below. FUN_0202E128 gets R0 =
            // 0x219e4fc and R1 = the low 32 bits of r4 * 12; for example, r4 = 5 gives 60.
            ctx.R6 = 0x219e4fcu;
            ctx.R1 = 12u;
            uint f = ctx.R6;
            uint f4 = 0u;
            uint sum5 = f + f4;
            ctx.C = sum5 < f;
            ctx.V = (int)((f ^ sum5) & (f4 ^ sum5)) < 0;
            ctx.R0 = sum5;
            uint prd = ctx.R4 * ctx.R1;
            ctx.R1 = prd;
            ctx.N = (int)prd < 0;
            ctx.Z = prd == 0u;
            Cycles += CPUTiming.JumpCycles(0x202e128u, true);
            ctx.R14 = 0x203c905;
            PushActiveCall(0x203c904u);
            Funcs.FUN_0202E128(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c904u)) return;
        L_0x203c904:
            Cycles += CPUTiming.FetchCycles(0x203c900u, 5, true);
            // FUN_0202E19C receives R0 = 0x219e4fc, R1 = the record pointer kept in r5 and R2 =
            // 12.
            ctx.R0 = ctx.R6;
            uint f5 = ctx.R5;
            uint f512 = 0u;
            uint sum6 = f5 + f512;
            ctx.C = sum6 < f5;
            ctx.V = (int)((f5 ^ sum6) & (f512 ^ sum6)) < 0;
            ctx.R1 = sum6;
            uint fz = 0xc;
            ctx.N = (int)fz < 0;
            ctx.Z = fz == 0u;
            ctx.R2 = fz;
            Cycles += CPUTiming.JumpCycles(0x202e19cu, true);
            ctx.R14 = 0x203c90f;
            PushActiveCall(0x203c90eu);
            Funcs.FUN_0202E19C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c90eu)) return;
        L_0x203c90e:
            Cycles += 1;
            Cycles += CPUTiming.FetchCycles(0x203c900u, 1, true);
            // This emulates pop {r3-r7, pc}. The six words are read back from the prologue's
            // layout and sp moves up 24. The last word becomes loadResult, and its bit 0 selects
            // Thumb for the jump cost and for the final CPSR.
            uint basePtr = ctx.R13;
            uint loadPtrL6 = basePtr;
            ctx.R3 = Read32(loadPtrL6);
            ctx.R4 = Read32(loadPtrL6 + 4u);
            ctx.R5 = Read32(loadPtrL6 + 8u);
            ctx.R6 = Read32(loadPtrL6 + 12u);
            ctx.R7 = Read32(loadPtrL6 + 16u);
            uint loadResult = Read32(loadPtrL6 + 20u);
            Cycles -= CPUTiming.SequentialSaving(loadPtrL6, 6, false);
            ctx.R13 = basePtr + 24u;
            Cycles += CPUTiming.JumpCycles(loadResult, (loadResult & 1u) != 0u);
            // A target equal to the entry return address is a normal return and goes straight to
            // the epilogue. The two labels in the switch are re-entered in place.
            if ((loadResult & 0xfffffffe) == resumeLr) goto L_0x203c934;
            switch(loadResult & 0xfffffffe)
            {
                case 0x203c8f0:
                {
                    goto L_0x203c8f0;
                }
                case 0x203c90e:
                {
                    goto L_0x203c90e;
                }
                default:
                {
                    // Any other target inside 0x203c8c2..0x203c917 has no label to land on and
                    // raises JumpError; for example, 0x203c8d0 - 0x203c8c2 = 14 < 86. Lower
                    // addresses wrap to large unsigned values, and 0x203c918 gives exactly 86, so
                    // these are dispatched outside.
                    if ((loadResult & 0xfffffffe) - 0x203c8c2u < 86u)
                        throw JumpError("FUN_0203C8C0", 0x203c90eu, loadResult);
                    // R14 is captured before IndirectJump runs, so TailJump gets the link value as
                    // it stood at exit together with the entry return address.
                    uint target = ctx.R14;
                    IndirectJump(ctx, loadResult);
                    TailJump(ctx, target, resumeLr);
                    break;
                }
            }
        // CPSR bit 5, the ARM Thumb state bit, is cleared and then set from bit 0 of the return
        // target. A return address with bit 0 set therefore leaves the processor in Thumb state.
        L_0x203c934:
            // Epilogue
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((loadResult & 1u) << 5), 0x000000FF);
        }
        public static void FUN_0203C918(RecompContext ctx)
        {
            NoteEntry(0x203c918u);
            uint resumeLr = ctx.R14 & ~1u;
            // A pending resume is matched against this routine's four call-site labels, in this
            // order.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x203c922u)) goto L_0x203c922;
                if (TakePendingResume(0x203c934u)) goto L_0x203c934;
                if (TakePendingResume(0x203c94eu)) goto L_0x203c94e;
                if (TakePendingResume(0x203c956u)) goto L_0x203c956;
            }
            Cycles += CPUTiming.FetchCycles(0x203c900u, 4, true) + CPUTiming.FetchCycles(0x203c920u, 1, true);
            NoteBlock(ctx, 0x203c918u);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x203c918u);
        entry_0203c918:
            {
                // This emulates push {r3, r4, lr} followed by sub sp, #20. It saves 12 bytes of
                // registers with the link value on top, then opens a 20-byte scratch area at the
                // new sp, which the stores below fill at offsets 0 through 16.
                uint oldSp = ctx.R13;
                uint sp = oldSp - 12u;
                Write32(sp, ctx.R3);
                Write32(sp + 4u, ctx.R4);
                Write32(sp + 8u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(sp, 3, true);
                ctx.R13 = oldSp - 12u;
                ctx.R13 = ctx.R13 - 20u;
            }
            // The incoming R0 is copied into r4, which keeps it across the first call. R0 itself
            // is passed unchanged to FUN_020A532C.
            uint g = ctx.R0;
            uint g0 = 0u;
            uint sum7 = g + g0;
            ctx.N = (int)sum7 < 0;
            ctx.Z = sum7 == 0u;
            ctx.C = sum7 < g;
            ctx.V = (int)((g ^ sum7) & (g0 ^ sum7)) < 0;
            ctx.R4 = sum7;
            Cycles += CPUTiming.JumpCycles(0x20a532cu, true);
            ctx.R14 = 0x203c923;
            PushActiveCall(0x203c922u);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c922u)) return;
        L_0x203c922:
            Cycles += CPUTiming.FetchCycles(0x203c920u, 9, true);
            // This builds the words at sp+4..sp+19 as FUN_020A532C's result, r4, the result again
            // and r4. FUN_02032D04 is then called with R0 = sp+4, pointing at that block, and R1 =
            // 0.
            ctx.R1 = ctx.R13 + 4u;
            Write32(ctx.R13 + 12u, // str r0, [sp, #0xc]
                ctx.R0);
            Write32(ctx.R13 + 4u, // str r0, [sp, #0x4]
                ctx.R0);
            uint h = ctx.R1;
            uint h0 = 0u;
            uint sum8 = h + h0;
            ctx.C = sum8 < h;
            ctx.V = (int)((h ^ sum8) & (h0 ^ sum8)) < 0;
            ctx.R0 = sum8;
            uint sum9 = 0u + 0u;
            ctx.N = (int)sum9 < 0;
            ctx.Z = sum9 == 0u;
            ctx.R1 = sum9;
            Write32(ctx.R13 + 16u, // str r4, [sp, #0x10]
                ctx.R4);
            Write32(ctx.R13 + 8u, // str r4, [sp, #0x8]
                ctx.R4);
            Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x203c935;
            PushActiveCall(0x203c934u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c934u)) return;
        L_0x203c934:
            Cycles += CPUTiming.FetchCycles(0x203c920u, 6, true) + CPUTiming.FetchCycles(0x203c940u, 7, true);
            // The result of FUN_02032D04 becomes a table index. The constant 1 is stored at [sp],
            // the first stack-passed argument under the ARM procedure call standard.
            ctx.R1 = ctx.R0;
            ctx.R0 = 1u;
            Write32(ctx.R13, // str r0, [sp]
                ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x203c95cu);
            ctx.R0 = 0x20e3070u;
            // This is a two-level lookup with 8-byte strides. For example, an index of 3 reads the
            // word at 0x20e3070 + 24, and if that word is 5, R0 becomes 0x20e3110 + 40 =
            // 0x20e3138. Both shifts drop any bits moved past bit 31.
            ctx.R2 = ctx.R1 << 3;
            ctx.R0 = Word(ctx.R0 + ctx.R2);
            Cycles += CPUTiming.ReadWordCycles(0x203c960u);
            ctx.R3 = 0x20e3110u;
            ctx.R0 = ctx.R0 << 3;
            uint i = ctx.R3;
            uint i0 = ctx.R0;
            uint sum10 = i + i0;
            ctx.C = sum10 < i;
            ctx.V = (int)((i ^ sum10) & (i0 ^ sum10)) < 0;
            ctx.R0 = sum10;
            // FUN_0203C5FC is called with R2 = 0 and R3 = 1, besides the table address in R0 and
            // the index in R1.
            uint sum11 = 0u + 0u;
            ctx.R2 = sum11;
            uint sum12 = 0u + 1u;
            ctx.N = (int)sum12 < 0;
            ctx.Z = sum12 == 0u;
            ctx.R3 = sum12;
            Cycles += CPUTiming.JumpCycles(0x203c5fcu, true);
            ctx.R14 = 0x203c94f;
            PushActiveCall(0x203c94eu);
            Funcs.FUN_0203C5FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c94eu)) return;
        L_0x203c94e:
            Cycles += CPUTiming.FetchCycles(0x203c940u, 4, true);
            // This reloads [sp+8], the copy of r4 written before FUN_02032D04 received a pointer
            // to this block, and passes it with R1 = 0 to FUN_020A4490.
            ctx.R0 = Word(ctx.R13 + 8u);
            uint j = 0u;
            uint sum13 = j + 0u;
            ctx.N = (int)sum13 < 0;
            ctx.Z = sum13 == 0u;
            ctx.R1 = sum13;
            Cycles += CPUTiming.JumpCycles(0x20a4490u, true);
            ctx.R14 = 0x203c957;
            PushActiveCall(0x203c956u);
            Funcs.FUN_020A4490(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c956u)) return;
        L_0x203c956:
            Cycles += 1;
            Cycles += CPUTiming.FetchCycles(0x203c940u, 3, true);
            // R0 = 1 is the return value. The scratch area is dropped before the pop so that sp
            // points back at the saved r3.
            uint k = 0u;
            uint sum14 = k + 1u;
            ctx.N = (int)sum14 < 0;
            ctx.Z = sum14 == 0u;
            ctx.R0 = sum14;
            ctx.R13 = ctx.R13 + 20u;
            uint basePtr = ctx.R13;
            uint loadPtrL6 = basePtr;
            ctx.R3 = Read32(loadPtrL6);
            ctx.R4 = Read32(loadPtrL6 + 4u);
            uint loadResult = Read32(loadPtrL6 + 8u);
            Cycles -= CPUTiming.SequentialSaving(loadPtrL6, 3, false);
            ctx.R13 = basePtr + 12u;
            Cycles += CPUTiming.JumpCycles(loadResult, (loadResult & 1u) != 0u);
            // There is no in-function label to re-enter here. A mismatched target inside
            // 0x203c91a..0x203c963 throws JumpError (for example, 0x203c940 - 0x203c91a = 38 <
            // 74), and anything else goes through IndirectJump and TailJump.
            if ((loadResult & 0xfffffffe) != resumeLr)
            {
                if ((loadResult & 0xfffffffe) - 0x203c91au < 74u)
                    throw JumpError("FUN_0203C918", 0x203c95au, loadResult);
                uint target = ctx.R14;
                IndirectJump(ctx, loadResult);
                TailJump(ctx, target, resumeLr);
            }
        // This is the same CPSR Thumb-bit update as at the end of FUN_0203C8C0.
        L_0x203c9a0:
            // Epilogue
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((loadResult & 1u) << 5), 0x000000FF);
        }
        /// <summary>
        /// The frame and call sequence match FUN_0203C918. The differences are at L_0x203c980,
        /// where 2 is stored at [sp] and R3 is 0 for FUN_0203C5FC.
        /// </summary>
        public static void FUN_0203C964(RecompContext ctx)
        {
            NoteEntry(0x203c964u);
            uint resumeLr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x203c96eu)) goto L_0x203c96e;
                if (TakePendingResume(0x203c980u)) goto L_0x203c980;
                if (TakePendingResume(0x203c99au)) goto L_0x203c99a;
                // A pending resume is matched against this routine's own four call-site labels.
                if (TakePendingResume(0x203c9a2u)) goto L_0x203c9a2;
            }
            Cycles += CPUTiming.FetchCycles(0x203c960u, 5, true);
            NoteBlock(ctx, 0x203c964u);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x203c964u);
        entry_0203c964:
            {
                uint oldSp = ctx.R13;
                uint sp = oldSp - 12u;
                Write32(sp, ctx.R3);
                Write32(sp + 4u, ctx.R4);
                Write32(sp + 8u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(sp, 3, true);
                ctx.R13 = oldSp - 12u;
                ctx.R13 = ctx.R13 - 20u;
            }
            uint m = ctx.R0;
            uint m0 = 0u;
            uint sum15 = m + m0;
            ctx.N = (int)sum15 < 0;
            ctx.Z = sum15 == 0u;
            ctx.C = sum15 < m;
            ctx.V = (int)((m ^ sum15) & (m0 ^ sum15)) < 0;
            ctx.R4 = sum15;
            Cycles += CPUTiming.JumpCycles(0x20a532cu, true);
            ctx.R14 = 0x203c96f;
            PushActiveCall(0x203c96eu);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c96eu)) return;
        L_0x203c96e:
            Cycles += CPUTiming.FetchCycles(0x203c960u, 9, true);
            // This is the same four-word block at sp+4..sp+19 (call result, r4, call result, r4),
            // whose address is passed to FUN_02032D04 with R1 = 0.
            ctx.R1 = ctx.R13 + 4u;
            Write32(ctx.R13 + 12u, // str r0, [sp, #0xc]
                ctx.R0);
            Write32(ctx.R13 + 4u, // str r0, [sp, #0x4]
                ctx.R0);
            uint n = ctx.R1;
            uint n0 = 0u;
            uint sum16 = n + n0;
            ctx.C = sum16 < n;
            ctx.V = (int)((n ^ sum16) & (n0 ^ sum16)) < 0;
            ctx.R0 = sum16;
            uint sum17 = 0u + 0u;
            ctx.N = (int)sum17 < 0;
            ctx.Z = sum17 == 0u;
            ctx.R1 = sum17;
            Write32(ctx.R13 + 16u, // str r4, [sp, #0x10]
                ctx.R4);
            Write32(ctx.R13 + 8u, // str r4, [sp, #0x8]
                ctx.R4);
            Cycles += CPUTiming.JumpCycles(0x2032d04u, true);
            ctx.R14 = 0x203c981;
            PushActiveCall(0x203c980u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c980u)) return;
        L_0x203c980:
            Cycles += CPUTiming.FetchCycles(0x203c980u, 13, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = 2u;
            Write32(ctx.R13, // str r0, [sp]
                ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x203c9a8u);
            ctx.R0 = 0x20e3070u;
            ctx.R2 = ctx.R1 << 3;
            ctx.R0 = Word(ctx.R0 + ctx.R2);
            Cycles += CPUTiming.ReadWordCycles(0x203c9acu);
            ctx.R3 = 0x20e3110u;
            ctx.R0 = ctx.R0 << 3;
            uint i = ctx.R3;
            uint i0 = ctx.R0;
            uint sum18 = i + i0;
            ctx.C = sum18 < i;
            ctx.V = (int)((i ^ sum18) & (i0 ^ sum18)) < 0;
            ctx.R0 = sum18;
            uint sum19 = 0u + 0u;
            ctx.R2 = sum19;
            uint o = 0u;
            uint sum20 = o + 0u;
            ctx.N = (int)sum20 < 0;
            ctx.Z = sum20 == 0u;
            ctx.R3 = sum20;
            Cycles += CPUTiming.JumpCycles(0x203c5fcu, true);
            ctx.R14 = 0x203c99b;
            PushActiveCall(0x203c99au);
            Funcs.FUN_0203C5FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c99au)) return;
        L_0x203c99a:
            Cycles += CPUTiming.FetchCycles(0x203c980u, 3, true) + CPUTiming.FetchCycles(0x203c9a0u, 1, true);
            // R0 comes from [sp+8], the r4 copy placed in the block that was passed to
            // FUN_02032D04.
            ctx.R0 = Word(ctx.R13 + 8u);
            uint p = 0u;
            uint sum21 = p + 0u;
            ctx.N = (int)sum21 < 0;
            ctx.Z = sum21 == 0u;
            ctx.R1 = sum21;
            Cycles += CPUTiming.JumpCycles(0x20a4490u, true);
            ctx.R14 = 0x203c9a3;
            PushActiveCall(0x203c9a2u);
            Funcs.FUN_020A4490(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203c9a2u)) return;
        L_0x203c9a2:
            Cycles += 1;
            Cycles += CPUTiming.FetchCycles(0x203c9a0u, 3, true);
            uint q = 0u;
            // The routine returns 1 in R0 after releasing the 20-byte scratch area, as
            // FUN_0203C918 does.
            uint sum22 = q + 1u;
            ctx.N = (int)sum22 < 0;
            ctx.Z = sum22 == 0u;
            ctx.R0 = sum22;
            ctx.R13 = ctx.R13 + 20u;
            uint basePtr = ctx.R13;
            uint loadPtrL6 = basePtr;
            ctx.R3 = Read32(loadPtrL6);
            ctx.R4 = Read32(loadPtrL6 + 4u);
            uint loadResult = Read32(loadPtrL6 + 8u);
            Cycles -= CPUTiming.SequentialSaving(loadPtrL6, 3, false);
            ctx.R13 = basePtr + 12u;
            Cycles += CPUTiming.JumpCycles(loadResult, (loadResult & 1u) != 0u);
            // A mismatched target inside 0x203c966..0x203c9af throws JumpError; for example,
            // 0x203c9a6 - 0x203c966 = 64 < 74. Other targets go through IndirectJump and TailJump.
            if ((loadResult & 0xfffffffe) != resumeLr)
            {
                if ((loadResult & 0xfffffffe) - 0x203c966u < 74u)
                    throw JumpError("FUN_0203C964", 0x203c9a6u, loadResult);
                uint target = ctx.R14;
                IndirectJump(ctx, loadResult);
                TailJump(ctx, target, resumeLr);
            }
        // This is the same Thumb-bit CPSR update driven by bit 0 of the popped target.
        L_0x203c9ec:
            // Epilogue
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((loadResult & 1u) << 5), 0x000000FF);
        }
    }
}
