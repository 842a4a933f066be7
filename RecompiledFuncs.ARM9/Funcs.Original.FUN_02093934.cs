/*
 * Runs a Thumb routine against the guest CPU context. It takes an object pointer in R0, a second
 * argument in R1 and a record pointer in R2, fills word fields of the object (+8, +12, +16, +44,
 * +48, +52, and on some paths +20 to +28), then hands the object to FUN_020938F4. Control runs
 * straight through a chain of guest calls. Each call is followed by a label, so a pending resume
 * or an unwinding call can re-enter at that call's return address. A selector returned by
 * FUN_02093A90 picks either a table-entry path or a computed-vector path, and both paths join at
 * L21. State is shared through ctx registers and flags, emulated Memory (including a 168-byte
 * stack frame) and Scheduler.Cycles, which is charged per block and checked for due events on
 * entry.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On return, R4–R7 and R13 are restored from the frame, and R0 holds what FUN_020938F4
        /// returned.
        /// </summary>
        public static void FUN_02093934(RecompContext ctx)
        {
            // Entry is noted before the resume check, so resumed entries are recorded too.
            Recomp.NoteEntry(34158900u);
            // This is the caller's return address with bit 0 (the Thumb flag) cleared. The
            // epilogue compares the popped return address against it to tell a normal return from
            // a jump elsewhere.
            uint pc = ctx.R14 & 4294967294u;
            // Each candidate address is offered in turn, and the first one TakePendingResume
            // accepts jumps to its label. Most candidates are the return addresses written to R14
            // before each call; the rest are branch targets inside the routine. If none is taken,
            // execution falls through to a normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34158920u)) goto L0;
                if (Recomp.TakePendingResume(34158926u)) goto L1;
                if (Recomp.TakePendingResume(34158936u)) goto L2;
                if (Recomp.TakePendingResume(34158946u)) goto L3;
                if (Recomp.TakePendingResume(34158956u)) goto L4;
                if (Recomp.TakePendingResume(34158958u)) goto L5;
                if (Recomp.TakePendingResume(34158974u)) goto L6;
                if (Recomp.TakePendingResume(34158976u)) goto L7;
                if (Recomp.TakePendingResume(34158990u)) goto L8;
                if (Recomp.TakePendingResume(34159002u)) goto L9;
                if (Recomp.TakePendingResume(34159050u)) goto L10;
                if (Recomp.TakePendingResume(34159062u)) goto L11;
                if (Recomp.TakePendingResume(34159074u)) goto L12;
                if (Recomp.TakePendingResume(34159080u)) goto L13;
                if (Recomp.TakePendingResume(34159086u)) goto L14;
                if (Recomp.TakePendingResume(34159092u)) goto L15;
                if (Recomp.TakePendingResume(34159122u)) goto L16;
                if (Recomp.TakePendingResume(34159146u)) goto L17;
                if (Recomp.TakePendingResume(34159156u)) goto L18;
                if (Recomp.TakePendingResume(34159166u)) goto L19;
                if (Recomp.TakePendingResume(34159194u)) goto L20;
                if (Recomp.TakePendingResume(34159196u)) goto L21;
                if (Recomp.TakePendingResume(34159206u)) goto L22;
                if (Recomp.TakePendingResume(34159218u)) goto L23;
                if (Recomp.TakePendingResume(34159226u)) goto L24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34158880u, 6, true) + CPUTiming.FetchCycles(34158912u, 4, true);
            Recomp.NoteBlock(ctx, 34158900u);
            // If the cycle counter has reached the next scheduled event, events are handled before
            // the frame is built.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34158900u);
            // Pushes R4–R7 and R14. Adding 4294967276 wraps to subtracting 20, leaving five words
            // at the new stack pointer with R4 at the lowest address. The epilogue pops them in
            // the same order.
            uint _t0 = ctx.R13;
            uint _a0 = _t0 + 4294967276u;
            ctx.R13 = _t0 + 4294967276u;
            Memory.Write32(_a0, ctx.R4);
            Memory.Write32(_a0 + 4u, ctx.R5);
            Memory.Write32(_a0 + 8u, ctx.R6);
            Memory.Write32(_a0 + 12u, ctx.R7);
            Memory.Write32(_a0 + 16u, ctx.R14);
            // The five stores are sequential, so the saving for sequential accesses is subtracted
            // from the charged cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a0, 5, true);
            // Adding 4294967148 wraps to subtracting 148, which reserves locals: words at
            // SP+0..+8, SP+12, SP+24..+32, a buffer at SP+36 and a word at SP+144. The whole frame
            // is 168 bytes, released at L24 by adding 148 and then popping 20.
            ctx.R13 = ctx.R13 + 4294967148u;
            // R5 keeps the object pointer and R4 the record pointer for the whole routine. Both
            // registers were saved by the prologue, so the callees are expected to preserve them
            // across the calls.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R2;
            ctx.R0 = ctx.R1;
            // Copies R5 into R1 with an add of zero, which clears C and V as a flag-setting add
            // would. N and Z are then set from the constant 6.
            uint _s0 = ctx.R5;
            uint _d0 = 0u;
            uint _r0 = _s0 + _d0;
            ctx.C = _r0 < _s0;
            ctx.V = (int)((_s0 ^ _r0) & (_d0 ^ _r0)) < 0;
            ctx.R1 = _r0;
            ctx.R2 = 6u;
            ctx.N = (int)(6u) < 0;
            ctx.Z = (6u) == 0;
            // R6 holds 6 across the call, and L2 turns it into 4294967294 by subtracting 8.
            ctx.R6 = 6u;
            Scheduler.Cycles += 2L;
            // The return address is made odd (x/2*2+1 clears and then sets bit 0) so that the
            // callee returns in Thumb state. The same address is registered with PushActiveCall
            // and tested by TryResumeAt.
            ctx.R14 = (uint)(34158920u / 2 * 2 + 1);
            Recomp.PushActiveCall(34158920u);
            // Called with R0 = second argument, R1 = object pointer, R2 = 6.
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding and this frame can't resume at its return address, the
            // routine stops here. Otherwise it continues at L0, which is also the resume target
            // for this address.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158920u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158912u, 3, true);
            // The object's first halfword is passed in R0 to FUN_02087918.
            ctx.R0 = Loads.Halfword(ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34109720u, true);
            ctx.R14 = (uint)(34158926u / 2 * 2 + 1);
            Recomp.PushActiveCall(34158926u);
            Funcs.FUN_02087918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158926u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158912u, 5, true);
            // R7 points at the local buffer at SP+36. FUN_02093820 receives that buffer in R0 and
            // the previous call's result in R1.
            ctx.R7 = ctx.R13 + 36u;
            ctx.R1 = ctx.R0;
            uint _s1 = ctx.R7;
            uint _d1 = 0u;
            uint _r1 = _s1 + _d1;
            ctx.N = (int)(_r1) < 0;
            ctx.Z = (_r1) == 0;
            ctx.C = _r1 < _s1;
            ctx.V = (int)((_s1 ^ _r1) & (_d1 ^ _r1)) < 0;
            ctx.R0 = _r1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34158624u, true);
            ctx.R14 = (uint)(34158936u / 2 * 2 + 1);
            Recomp.PushActiveCall(34158936u);
            Funcs.FUN_02093820(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158936u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158912u, 4, true);
            // The word at SP+144 lies 108 bytes past the buffer start. R6 becomes 6 - 8 =
            // 4294967294 (-2 signed), the marker it is compared against.
            ctx.R0 = Loads.Word(ctx.R13 + 144u);
            ctx.R6 = ctx.R6 - 8u;
            uint _s2 = ctx.R0;
            uint _d2 = ctx.R6;
            uint _r2 = _s2 - _d2;
            ctx.Z = (_r2) == 0;
            // Only when the word equals 4294967294 is R7 cleared; otherwise R7 still points at the
            // buffer.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34158946u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34158944u, 1, true);
            ctx.R7 = 0u;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158944u, 3, true);
            // Byte 20 of R7's target becomes a boolean: 1 gives R0 = 1 and any other value gives
            // 0. The result is stored at object+8.
            ctx.R0 = Memory.Read8(ctx.R7 + 20u);
            uint _s3 = ctx.R0;
            uint _d3 = 1u;
            uint _r3 = _s3 - _d3;
            ctx.Z = (_r3) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34158956u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34158944u, 2, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34158958u, true);
            goto L5;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158944u, 1, true);
            ctx.R0 = 0u;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158944u, 6, true);
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            // R0 = ~1 = 4294967294, the same marker as at L2. When SP+144 holds it, R0 becomes 0;
            // otherwise R0 points at the buffer again.
            ctx.R0 = 1u;
            ctx.R1 = Loads.Word(ctx.R13 + 144u);
            ctx.R0 = ~ctx.R0;
            uint _s4 = ctx.R1;
            uint _d4 = ctx.R0;
            uint _r4 = _s4 - _d4;
            ctx.Z = (_r4) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34158974u, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34158944u, 2, true);
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34158976u, true);
            goto L7;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158944u, 1, true);
            ctx.R0 = ctx.R13 + 36u;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158976u, 5, true);
            // Byte 18 of that target is stored at object+12 as an index and compared with byte 8
            // of the record.
            ctx.R1 = Memory.Read8(ctx.R0 + 18u);
            Memory.Write32(ctx.R5 + 12u, ctx.R1);
            ctx.R0 = Memory.Read8(ctx.R4 + 8u);
            uint _s5 = ctx.R0;
            uint _d5 = ctx.R1;
            uint _r5 = _s5 - _d5;
            ctx.N = (int)(_r5) < 0;
            ctx.Z = (_r5) == 0;
            ctx.V = (int)((_s5 ^ _d5) & (_s5 ^ _r5)) < 0;
            // object+12 is kept only when the record byte is signed-greater than the index. For
            // example, record byte 4 with index 3 gives 1, with Z and N clear, so the branch is
            // taken; index 4 gives Z set, so object+12 is reset to 0. Both values are
            // zero-extended bytes, so V stays clear and this acts as a plain greater-than.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34158990u, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34158976u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158976u, 6, true);
            // FUN_02093A90 gets the record in R0, the index in R1 and a literal constant in R2,
            // and its R0 result is the selector tested at L9. The record pointer is also stored at
            // object+16.
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34159232u);
            ctx.R2 = 34635504u;
            uint _s6 = ctx.R4;
            uint _d6 = 0u;
            uint _r6 = _s6 + _d6;
            ctx.N = (int)(_r6) < 0;
            ctx.Z = (_r6) == 0;
            ctx.C = _r6 < _s6;
            ctx.V = (int)((_s6 ^ _r6) & (_d6 ^ _r6)) < 0;
            ctx.R0 = _r6;
            Memory.Write32(ctx.R5 + 16u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34159248u, true);
            ctx.R14 = (uint)(34159002u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159002u);
            Funcs.FUN_02093A90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159002u)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34158976u, 3, true) + CPUTiming.FetchCycles(34159008u, 1, true);
            ctx.R7 = 0u;
            // R7 = ~0 = 4294967295. A selector equal to it (-1) takes the L13 path, and any other
            // value indexes a table.
            ctx.R7 = ~ctx.R7;
            uint _s7 = ctx.R0;
            uint _d7 = ctx.R7;
            uint _r7 = _s7 - _d7;
            ctx.N = (int)(_r7) < 0;
            ctx.Z = (_r7) == 0;
            ctx.C = _s7 >= _d7;
            ctx.V = (int)((_s7 ^ _d7) & (_s7 ^ _r7)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34159080u, true);
                goto L13;
            }
            // The record has 16-byte slots from offset 52, indexed by object+12, and each slot's
            // first word is a table pointer. Table entries are 24 bytes, starting 4 bytes in. For
            // example, index 2 and selector 3 read the pointer at record+84 and use the entry at
            // pointer+4+72. The entry address goes to object+44.
            Scheduler.Cycles += CPUTiming.FetchCycles(34159008u, 13, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R2 = 24u;
            ctx.R1 = ctx.R1 << 4;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R1 + 52u);
            ctx.R3 = ctx.R1 + 4u;
            ctx.R1 = ctx.R0;
            uint _m0 = ctx.R2 * ctx.R1;
            ctx.R1 = _m0;
            ctx.R0 = ctx.R3 + ctx.R1;
            Memory.Write32(ctx.R5 + 44u, ctx.R0);
            // If the entry's word at +4 or at +16 is non-zero, the routine jumps to L21, and
            // object+44 keeps the entry address.
            ctx.R1 = Loads.Word(ctx.R0 + 4u);
            uint _q0 = ctx.R1;
            ctx.Z = (_q0) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34159196u, true);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34159008u, 2, true) + CPUTiming.FetchCycles(34159040u, 1, true);
            ctx.R1 = Loads.Word(ctx.R0 + 16u);
            uint _q1 = ctx.R1;
            ctx.Z = (_q1) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34159196u, true);
                goto L21;
            }
            // When both words are zero, the routine called at the start runs again with R0 =
            // entry, R1 = object+20 and R2 still 24 from the index math.
            Scheduler.Cycles += CPUTiming.FetchCycles(34159040u, 4, true);
            ctx.R1 = ctx.R5;
            uint _s8 = ctx.R1;
            uint _d8 = 20u;
            uint _r8 = _s8 + _d8;
            ctx.N = (int)(_r8) < 0;
            ctx.Z = (_r8) == 0;
            ctx.C = _r8 < _s8;
            ctx.V = (int)((_s8 ^ _r8) & (_d8 ^ _r8)) < 0;
            ctx.R1 = _r8;
            Scheduler.Cycles += 2L;
            ctx.R14 = (uint)(34159050u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159050u);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159050u)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159040u, 6, true);
            // FUN_0202B228 is called on object fields +24/+28 here and on +36/+40 next, each pair
            // passed as (R0, R1).
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 24u;
            uint _s9 = ctx.R1;
            uint _d9 = 28u;
            uint _r9 = _s9 + _d9;
            ctx.N = (int)(_r9) < 0;
            ctx.Z = (_r9) == 0;
            ctx.C = _r9 < _s9;
            ctx.V = (int)((_s9 ^ _r9) & (_d9 ^ _r9)) < 0;
            ctx.R1 = _r9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33731112u, true);
            ctx.R14 = (uint)(34159062u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159062u);
            Funcs.FUN_0202B228(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159062u)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159040u, 5, true) + CPUTiming.FetchCycles(34159072u, 1, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 36u;
            uint _sa = ctx.R1;
            uint _da = 40u;
            uint _ra = _sa + _da;
            ctx.N = (int)(_ra) < 0;
            ctx.Z = (_ra) == 0;
            ctx.C = _ra < _sa;
            ctx.V = (int)((_sa ^ _ra) & (_da ^ _ra)) < 0;
            ctx.R1 = _ra;
            Scheduler.Cycles += CPUTiming.JumpCycles(33731112u, true);
            ctx.R14 = (uint)(34159074u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159074u);
            Funcs.FUN_0202B228(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159074u)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159072u, 3, true);
            // On this path, object+44 is redirected to object+20, replacing the entry address
            // stored above.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34159194u, true);
            goto L20;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159072u, 3, true);
            // On the selector -1 path, the record word at +20 goes to FUN_0201EA2C. Its result and
            // the index from object+12 then go to FUN_0202E8F0.
            ctx.R0 = Loads.Word(ctx.R4 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33679916u, true);
            ctx.R14 = (uint)(34159086u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159086u);
            Funcs.FUN_0201EA2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159086u)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159072u, 3, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745136u, true);
            ctx.R14 = (uint)(34159092u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159092u);
            Funcs.FUN_0202E8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159092u)) return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159072u, 6, true) + CPUTiming.FetchCycles(34159104u, 9, true);
            // The signed halfwords at +50, +52 and +54 of the returned pointer are widened into
            // words at SP+0, +4 and +8. R6 keeps SP so these can be read back after the call.
            // FUN_02069B7C gets R0 = SP and R1 = pointer + 56.
            ctx.R1 = ctx.R0;
            ctx.R0 = 50u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R6 = ctx.R13;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 52u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 54u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 + 56u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            uint _sc = ctx.R6;
            uint _dc = 0u;
            uint _rc = _sc + _dc;
            ctx.N = (int)(_rc) < 0;
            ctx.Z = (_rc) == 0;
            ctx.C = _rc < _sc;
            ctx.V = (int)((_sc ^ _rc) & (_dc ^ _rc)) < 0;
            ctx.R0 = _rc;
            Scheduler.Cycles += CPUTiming.JumpCycles(33987452u, true);
            ctx.R14 = (uint)(34159122u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159122u);
            Funcs.FUN_02069B7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159122u)) return;
            L16:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34159104u, 7, true) + CPUTiming.FetchCycles(34159136u, 5, true);
            // The three words at SP+0..+8 are copied to SP+24..+32 as a two-word load/store
            // followed by a single word, and the sequential saving is subtracted per pair.
            // Afterwards R6 = SP+12 and R3 = SP+24.
            ctx.R2 = ctx.R13 + 24u;
            var _l10 = ctx.R6;
            var _ia0 = _l10;
            ctx.R0 = Memory.Read32(_ia0);
            ctx.R1 = Memory.Read32(_ia0 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ia0, 2, false);
            ctx.R6 = _l10 + 8u;
            ctx.R3 = ctx.R2;
            var _l11 = ctx.R2;
            var _ia1 = _l11;
            Memory.Write32(_ia1, ctx.R0);
            Memory.Write32(_ia1 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ia1, 2, true);
            ctx.R2 = _l11 + 8u;
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R6 = ctx.R13 + 12u;
            Memory.Write32(ctx.R2, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34159236u);
            // FUN_02069B2C gets R0 = SP+12, R1 = SP+24 and a literal constant in R2.
            ctx.R2 = 34635096u;
            ctx.R0 = ctx.R6;
            uint _sd = ctx.R3;
            uint _dd = 0u;
            uint _rd = _sd + _dd;
            ctx.N = (int)(_rd) < 0;
            ctx.Z = (_rd) == 0;
            ctx.C = _rd < _sd;
            ctx.V = (int)((_sd ^ _rd) & (_dd ^ _rd)) < 0;
            ctx.R1 = _rd;
            Scheduler.Cycles += CPUTiming.JumpCycles(33987372u, true);
            ctx.R14 = (uint)(34159146u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159146u);
            Funcs.FUN_02069B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159146u)) return;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159136u, 5, true);
            // FUN_02029164 runs on object+32 with SP+12. Its result is passed as R1 to a second
            // call on object+20.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 32u;
            uint _se = ctx.R6;
            uint _de = 0u;
            uint _re = _se + _de;
            ctx.N = (int)(_re) < 0;
            ctx.Z = (_re) == 0;
            ctx.C = _re < _se;
            ctx.V = (int)((_se ^ _re) & (_de ^ _re)) < 0;
            ctx.R1 = _re;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = (uint)(34159156u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159156u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159156u)) return;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159136u, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint _sf = ctx.R0;
            uint _df = 20u;
            uint _rf = _sf + _df;
            ctx.N = (int)(_rf) < 0;
            ctx.Z = (_rf) == 0;
            ctx.C = _rf < _sf;
            ctx.V = (int)((_sf ^ _rf) & (_df ^ _rf)) < 0;
            ctx.R0 = _rf;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = (uint)(34159166u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159166u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159166u)) return;
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159136u, 1, true) + CPUTiming.FetchCycles(34159168u, 13, true);
            // R7 still holds 4294967295, so each multiply wraps to negation: the words at
            // object+20, +24 and +28 are replaced by their negatives, e.g. 5 becomes 4294967291
            // (-5). R0 ends at object+20 for the store at L20.
            ctx.R1 = Loads.Word(ctx.R5 + 20u);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R1;
            uint _m1 = ctx.R7 * ctx.R2;
            ctx.R2 = _m1;
            ctx.R1 = Loads.Word(ctx.R5 + 24u);
            Memory.Write32(ctx.R5 + 20u, ctx.R2);
            ctx.R2 = ctx.R1;
            uint _m2 = ctx.R7 * ctx.R2;
            ctx.R2 = _m2;
            ctx.R1 = Loads.Word(ctx.R5 + 28u);
            Memory.Write32(ctx.R5 + 24u, ctx.R2);
            ctx.R2 = ctx.R1;
            uint _m3 = ctx.R7 * ctx.R2;
            ctx.R2 = _m3;
            ctx.R0 = ctx.R0 + 20u;
            Memory.Write32(ctx.R5 + 28u, ctx.R2);
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159168u, 1, true);
            // Both non-table paths store object+20 here; the table path with a non-zero entry word
            // skips this store.
            Memory.Write32(ctx.R5 + 44u, ctx.R0);
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159168u, 2, true) + CPUTiming.FetchCycles(34159200u, 3, true);
            // Two more FUN_02093A90 lookups use the same record and index with different literal
            // constants. Their results fill object+48 and object+52 on each path.
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34159240u);
            ctx.R2 = 34635496u;
            uint _sg = ctx.R4;
            uint _dg = 0u;
            uint _rg = _sg + _dg;
            ctx.N = (int)(_rg) < 0;
            ctx.Z = (_rg) == 0;
            ctx.C = _rg < _sg;
            ctx.V = (int)((_sg ^ _rg) & (_dg ^ _rg)) < 0;
            ctx.R0 = _rg;
            Scheduler.Cycles += CPUTiming.JumpCycles(34159248u, true);
            ctx.R14 = (uint)(34159206u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159206u);
            Funcs.FUN_02093A90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159206u)) return;
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159200u, 6, true);
            Memory.Write32(ctx.R5 + 48u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34159244u);
            ctx.R2 = 34635512u;
            uint _sh = ctx.R4;
            uint _dh = 0u;
            uint _rh = _sh + _dh;
            ctx.N = (int)(_rh) < 0;
            ctx.Z = (_rh) == 0;
            ctx.C = _rh < _sh;
            ctx.V = (int)((_sh ^ _rh) & (_dh ^ _rh)) < 0;
            ctx.R0 = _rh;
            Scheduler.Cycles += CPUTiming.JumpCycles(34159248u, true);
            ctx.R14 = (uint)(34159218u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159218u);
            Funcs.FUN_02093A90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159218u)) return;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34159200u, 4, true);
            Memory.Write32(ctx.R5 + 52u, ctx.R0);
            uint _si = ctx.R5;
            uint _di = 0u;
            uint _ri = _si + _di;
            ctx.N = (int)(_ri) < 0;
            ctx.Z = (_ri) == 0;
            ctx.C = _ri < _si;
            ctx.V = (int)((_si ^ _ri) & (_di ^ _ri)) < 0;
            ctx.R0 = _ri;
            // FUN_020938F4 receives the object pointer as its only set-up argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(34158836u, true);
            ctx.R14 = (uint)(34159226u / 2 * 2 + 1);
            Recomp.PushActiveCall(34159226u);
            Funcs.FUN_020938F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34159226u)) return;
            L24:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34159200u, 2, true);
            // Drops the 148 bytes of locals, then pops R4–R7 and the saved return address from the
            // five words pushed at entry. The return address is held in _n0 instead of a register.
            ctx.R13 = ctx.R13 + 148u;
            var _l20 = ctx.R13;
            var _ia2 = _l20;
            ctx.R4 = Memory.Read32(_ia2);
            ctx.R5 = Memory.Read32(_ia2 + 4u);
            ctx.R6 = Memory.Read32(_ia2 + 8u);
            ctx.R7 = Memory.Read32(_ia2 + 12u);
            var _n0 = Memory.Read32(_ia2 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ia2, 5, false);
            ctx.R13 = _l20 + 20u;
            // Charges jump cycles to the popped target, in Thumb mode when its bit 0 is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(_n0, (_n0 & 1u) != 0);
            // A target equal to the caller's return address is a normal return. Any other target
            // that matches a branch label in this routine re-enters it there; the comparisons are
            // split by value ranges to narrow the search.
            if ((_n0 & ~1u) != pc)
            {
                var _n1 = _n0 & ~1u;
                if (_n1 <= 34158974u)
                {
                    if (_n1 <= 34158956u)
                    {
                        switch (_n1)
                        {
                            case 34158946u: goto L3;
                            case 34158956u: goto L4;
                        }
                    }
                    else
                    {
                        switch (_n1)
                        {
                            case 34158958u: goto L5;
                            case 34158974u: goto L6;
                        }
                    }
                }
                else if (_n1 <= 34158990u)
                {
                    switch (_n1)
                    {
                        case 34158976u: goto L7;
                        case 34158990u: goto L8;
                    }
                }
                else
                {
                    switch (_n1)
                    {
                        case 34159080u: goto L13;
                        case 34159194u: goto L20;
                        case 34159196u: goto L21;
                    }
                }
                // The unsigned subtraction makes this a range check. Targets from 34158902 to
                // 34159247 that matched no label throw JumpError, while lower targets wrap to huge
                // values and pass. Any other target is jumped to indirectly, and control then
                // passes on through TailJump with the current R14 and the expected return address.
                if ((_n0 & ~1u) - 34158902u < 346u) throw Recomp.JumpError("FUN_02093934", 34159228u, _n0);
                var retPC = ctx.R14;
                Recomp.IndirectJump(ctx, _n0);
                Recomp.TailJump(ctx, retPC, pc);
            }
            // Bit 5 of CPSR (the Thumb state bit) follows bit 0 of the return address, and
            // 4294967263 clears only that bit before it is set again.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (_n0 & 1u) << 5, 255);
        }
    }
}
