/*
 * Advances a state machine and a ramp value for the object whose pointer arrives in R0, using its
 * words at 0x7C (state), 0xA0 (ramp), 0x68 and 0x84. State 0 lowers the ramp by 0x400 and state 1
 * raises it by 0x400; each clamps at a limit and moves to state 2, and any other nonzero state
 * becomes 3. A nonzero word at 0x84 skips all of this. After the state step, every path calls the
 * object's function pointer at slot 0xC, feeds a pair from a halfword table to FUN_01FF87CC,
 * rescales the word at 0x20 of the pointer that call returned, and adds the object's word at 0x90
 * into its word at 0x2C. In state 2 it walks a zero-terminated byte list, setting one bit per
 * entry in a 64-bit mask at 0x70 and calling helpers for newly set bits. In state 3, or when the
 * 0x84 word is set, it hands the 0x68 word to FUN_020936EC, clears it, sets the byte at 0x64 and
 * returns 0; otherwise it returns 1.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// The stack frame is 0x18 bytes holding R3-R7 and R14, and each normal exit pops that same
        /// frame. Each call out is followed by an unwinding check whose address also appears in the
        /// resume list at entry.
        /// </summary>
        public static void FUN_020C84E4(RecompContext ctx) {
            Recomp.NoteEntry(0x020C84E4);
            // The caller's return address with bit 0 cleared. Each exit compares the popped
            // address against it to tell a plain return from a return redirected elsewhere.
            uint returnLow = (ctx.R14 & ~(uint)1u);
            // When a resume is pending, control re-enters at the first listed address the runtime
            // accepts and skips the prologue. Registers and the stack frame must therefore already
            // be as that point expects.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020C84F6)) goto L_020C84F6;
                if (Recomp.TakePendingResume(0x020C8502)) goto L_020C8502;
                if (Recomp.TakePendingResume(0x020C8522)) goto L_020C8522;
                if (Recomp.TakePendingResume(0x020C8548)) goto L_020C8548;
                if (Recomp.TakePendingResume(0x020C8552)) goto L_020C8552;
                if (Recomp.TakePendingResume(0x020C8554)) goto L_020C8554;
                if (Recomp.TakePendingResume(0x020C8556)) goto L_020C8556;
                if (Recomp.TakePendingResume(0x020C855E)) goto L_020C855E;
                if (Recomp.TakePendingResume(0x020C857A)) goto L_020C857A;
                if (Recomp.TakePendingResume(0x020C858C)) goto L_020C858C;
                if (Recomp.TakePendingResume(0x020C859A)) goto L_020C859A;
                if (Recomp.TakePendingResume(0x020C85B4)) goto L_020C85B4;
                if (Recomp.TakePendingResume(0x020C85DA)) goto L_020C85DA;
                if (Recomp.TakePendingResume(0x020C85E8)) goto L_020C85E8;
                if (Recomp.TakePendingResume(0x020C85F2)) goto L_020C85F2;
                if (Recomp.TakePendingResume(0x020C8606)) goto L_020C8606;
                if (Recomp.TakePendingResume(0x020C860E)) goto L_020C860E;
                if (Recomp.TakePendingResume(0x020C8626)) goto L_020C8626;
                if (Recomp.TakePendingResume(0x020C8632)) goto L_020C8632;
                if (Recomp.TakePendingResume(0x020C8638)) goto L_020C8638;
                if (Recomp.TakePendingResume(0x020C863A)) goto L_020C863A;
                if (Recomp.TakePendingResume(0x020C8642)) goto L_020C8642;
                if (Recomp.TakePendingResume(0x020C864E)) goto L_020C864E;
                if (Recomp.TakePendingResume(0x020C865A)) goto L_020C865A;
            }
            // The first block's cost is charged before any register or memory work. Pending
            // scheduler events run once the cycle count reaches the next event.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C84E0, 6, true);
            Recomp.NoteBlock(ctx, 0x020C84E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020C84E4);
            }
            // Push of R3-R7 and LR stores six words upward from SP-0x18, so R3 sits at the new SP
            // and LR at SP+0x14. The pop paths read them back at the same offsets.
            uint sp = ctx.R13;
            uint frame = sp - 0x18u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 0x4u, ctx.R4);
            Memory.Write32(frame + 0x8u, ctx.R5);
            Memory.Write32(frame + 0xCu, ctx.R6);
            Memory.Write32(frame + 0x10u, ctx.R7);
            Memory.Write32(frame + 0x14u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = sp - 0x18u;
            // R5 keeps the object pointer for the whole routine, while R0 is reused for loads and
            // call results.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 0x84u;
            ctx.R0 = Loads.Word(ctx.R0);
            // The flags mirror a compare of the word at object+0x84 with zero, and only Z decides
            // the branch.
            uint lhs0 = ctx.R0;
            uint rhs0 = 0x0u;
            uint res0 = lhs0 - rhs0;
            ctx.N = (int)res0 < 0;
            ctx.Z = res0 == 0;
            ctx.C = lhs0 >= rhs0;
            ctx.V = (int)((lhs0 ^ rhs0) & (lhs0 ^ res0)) < 0;
            // A zero at +0x84 goes on to the state machine. A nonzero word releases the +0x68 word
            // at once and returns 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8502, true);
                goto L_020C8502;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C84E0, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936EC, true);
            ctx.R14 = 0x020C84F7;
            // The call is bracketed by the active-call record. If unwinding is under way and this
            // return point does not take the resume, the routine returns at once without popping
            // its frame.
            Recomp.PushActiveCall(0x020C84F6);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C84F6)) return;
L_020C84F6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C84E0, 5, true) + CPUTiming.FetchCycles(0x020C8500, 1, true);
            // R0 stays 0 through the pop, so this path returns 0 after zeroing +0x68 and storing
            // byte 1 at +0x64.
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R5 + 0x68u, ctx.R0);
            ctx.R1 = 0x1u;
            // R5 becomes object+0x64 only for the byte store; the pop restores the caller's R5.
            uint lhs1 = ctx.R5;
            uint rhs1 = 0x64u;
            uint res1 = lhs1 + rhs1;
            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0;
            ctx.C = res1 < lhs1;
            ctx.V = (int)((lhs1 ^ res1) & (rhs1 ^ res1)) < 0;
            ctx.R5 = res1;
            Memory.Write8(ctx.R5, (byte)ctx.R1);
            uint popBase1 = ctx.R13;
            uint popAddr1 = popBase1;
            ctx.R3 = Memory.Read32(popAddr1);
            ctx.R4 = Memory.Read32(popAddr1 + 0x4u);
            ctx.R5 = Memory.Read32(popAddr1 + 0x8u);
            ctx.R6 = Memory.Read32(popAddr1 + 0xCu);
            ctx.R7 = Memory.Read32(popAddr1 + 0x10u);
            uint retAddr1 = Memory.Read32(popAddr1 + 0x14u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr1, 6, false);
            ctx.R13 = popBase1 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr1, (retAddr1 & 1) != 0);
            // A popped address other than the caller's is first matched against this routine's
            // labels. If it still falls inside the routine's span, 0x020C84E6 up to 0x020C8678, a
            // jump error is raised; otherwise it goes through an indirect jump followed by a tail
            // jump.
            if ((retAddr1 & ~(uint)1u) != returnLow) {
                switch (retAddr1 & ~(uint)1u) {
                case 0x020C8502: goto L_020C8502;
                case 0x020C8522: goto L_020C8522;
                case 0x020C8548: goto L_020C8548;
                case 0x020C8552: goto L_020C8552;
                case 0x020C8554: goto L_020C8554;
                case 0x020C8556: goto L_020C8556;
                case 0x020C855E: goto L_020C855E;
                case 0x020C85DA: goto L_020C85DA;
                case 0x020C85F2: goto L_020C85F2;
                case 0x020C8606: goto L_020C8606;
                case 0x020C860E: goto L_020C860E;
                case 0x020C8638: goto L_020C8638;
                case 0x020C863A: goto L_020C863A;
                case 0x020C8642: goto L_020C8642;
                case 0x020C865A: goto L_020C865A;
                }
                if (((retAddr1 & ~(uint)1u) - 0x020C84E6) < (uint)0x192u) throw Recomp.JumpError("FUN_020C84E4", 0x020C8500, retAddr1);
                uint whatAddress1 = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr1);
                Recomp.TailJump(ctx, whatAddress1, returnLow);
            }
            // Bit 0 of the return address sets the Thumb bit, CPSR bit 5, on return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr1 & 0x1u) << 5), 0xFF);
            return;
L_020C8502:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8500, 3, true);
            // State word at +0x7C: 0 takes the falling ramp below and 1 the rising ramp at
            // L_020C8522.
            ctx.R0 = Loads.Word(ctx.R5 + 0x7Cu);
            uint state0 = ctx.R0;
            ctx.Z = state0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8522, true);
                goto L_020C8522;
            }
            // In state 0 the ramp word at +0xA0 drops by 0x400 (1 << 10) and is stored back before
            // the limit test.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8500, 12, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xA0u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 0x1u;
            ctx.R0 = ctx.R0 << 10;
            ctx.R2 = ctx.R1 - ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xA0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8660);
            // 0x5556 is read from the literal pool at 0x020C8660, which is why the word-read cost
            // is charged.
            ctx.R1 = 0x5556u;
            Memory.Write32(ctx.R0, ctx.R2);
            uint lhs2 = ctx.R2;
            uint rhs2 = ctx.R1;
            uint res2 = lhs2 - rhs2;
            ctx.N = (int)res2 < 0;
            ctx.V = (int)((lhs2 ^ rhs2) & (lhs2 ^ res2)) < 0;
            // Signed greater-or-equal: a result at or above 0x5556 stays in state 0. Below that,
            // the word is overwritten with 0x5556 and the state becomes 2. Example: 0x5800 - 0x400
            // = 0x5400, which is below 0x5556, so +0xA0 ends as 0x5556.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8556, true);
                goto L_020C8556;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8520, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8548, true);
            goto L_020C8548;
L_020C8522:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8520, 2, true);
            // Any state other than 1 goes to L_020C8552, which writes 3, so a state of 2 left by
            // an earlier call becomes 3 here.
            uint state1 = ctx.R0 - 0x1u;
            ctx.Z = state1 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8552, true);
                goto L_020C8552;
            }
            // In state 1 the ramp rises by 0x400 and the shift pair cuts it to its low 16 bits.
            // Example: 0xFE00 + 0x400 = 0x10200 becomes 0x0200.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8520, 13, true) + CPUTiming.FetchCycles(0x020C8540, 1, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xA0u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 0x1u;
            ctx.R0 = ctx.R0 << 10;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            ctx.R2 = ctx.R1 >> 16;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xA0u;
            // R0 goes from 0x400 to 0x4000 for the upper bound.
            ctx.R0 = ctx.R0 << 4;
            Memory.Write32(ctx.R1, ctx.R2);
            uint lhs3 = ctx.R2;
            uint rhs3 = ctx.R0;
            uint res3 = lhs3 - rhs3;
            ctx.N = (int)res3 < 0;
            ctx.Z = res3 == 0;
            ctx.V = (int)((lhs3 ^ rhs3) & (lhs3 ^ res3)) < 0;
            // Signed greater-than: a value above 0x4000 is kept and state 1 continues.
            if ((!ctx.Z) && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8556, true);
                goto L_020C8556;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8540, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8664);
            ctx.R1 = 0x2AAAu;
            uint lhs4 = ctx.R2;
            uint rhs4 = ctx.R1;
            uint res4 = lhs4 - rhs4;
            ctx.N = (int)res4 < 0;
            ctx.Z = res4 == 0;
            ctx.V = (int)((lhs4 ^ rhs4) & (lhs4 ^ res4)) < 0;
            // A value at or below 0x2AAA is also kept in state 1. Only a value from 0x2AAB to
            // 0x4000 falls through, is clamped to 0x2AAA and sets state 2. Example: 0x2800 + 0x400
            // = 0x2C00 lands in that band, so +0xA0 becomes 0x2AAA.
            if ((ctx.Z) || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8556, true);
                goto L_020C8556;
            }
L_020C8548:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8540, 5, true);
            // Shared clamp: R1 holds the limit (0x5556 or 0x2AAA) chosen by the path that got
            // here.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xA0u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = 0x2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8554, true);
            goto L_020C8554;
L_020C8552:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8540, 1, true);
            // Every state other than 0 and 1 is rewritten as 3.
            ctx.R0 = 0x3u;
L_020C8554:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8540, 1, true);
            Memory.Write32(ctx.R5 + 0x7Cu, ctx.R0);
L_020C8556:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8540, 4, true);
            // The object's first word points to a table, and the word at +0xC of that table is
            // called with the object in R0. Unlike the direct calls, this call is not recorded
            // with PushActiveCall.
            uint lhs5 = ctx.R5;
            uint rhs5 = 0x0u;
            uint res5 = lhs5 + rhs5;
            ctx.N = (int)res5 < 0;
            ctx.Z = res5 == 0;
            ctx.C = res5 < lhs5;
            ctx.V = (int)((lhs5 ^ res5) & (rhs5 ^ res5)) < 0;
            ctx.R0 = res5;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0xCu);
            uint target = ctx.R1;
            ctx.R14 = 0x020C855F;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            ctx.R14 = 0x020C855F;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C855E)) return;
L_020C855E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8540, 1, true) + CPUTiming.FetchCycles(0x020C8560, 13, true);
            // The index is the ramp word shifted right arithmetically by 4. The table at
            // 0x020DDBF8 holds pairs of signed halfwords read at byte offsets index*4 and
            // index*4+2. Example: 0x5556 >> 4 = 0x555, so the pair comes from offsets 0x1554 and
            // 0x1556.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xA0u;
            ctx.R1 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8668);
            ctx.R3 = 0x020DDBF8u;
            ctx.R1 = (uint)((int)ctx.R1 >> 4);
            ctx.R2 = ctx.R1 << 1;
            ctx.R1 = ctx.R2 << 1;
            ctx.R2 = ctx.R2 + 0x1u;
            ctx.R2 = ctx.R2 << 1;
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
            uint lhs6 = ctx.R0;
            uint rhs6 = 0x0u;
            uint res6 = lhs6 + rhs6;
            ctx.N = (int)res6 < 0;
            ctx.Z = res6 == 0;
            ctx.C = res6 < lhs6;
            ctx.V = (int)((lhs6 ^ res6) & (rhs6 ^ res6)) < 0;
            // R4 keeps the value the indirect call left in R0, and the later field updates act on
            // it. R0 still passes it to FUN_01FF87CC together with the two halfwords in R1 and R2.
            ctx.R4 = res6;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C857B;
            Recomp.PushActiveCall(0x020C857A);
            Funcs.FUN_01FF87CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C857A)) return;
L_020C857A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8560, 3, true) + CPUTiming.FetchCycles(0x020C8580, 6, true);
            // R7 = 0x1000 is an argument here and later the rounding source (0x1000 >> 1). After
            // the FUN_02098F24 call it becomes 1.
            ctx.R7 = 0x1u;
            ctx.R7 = ctx.R7 << 12;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C866C);
            ctx.R3 = 0xFFFFF000u;
            // The fifth argument goes in the stack slot at SP, which held the saved R3, so every
            // later pop returns R3 as 0x1000 instead of the caller's value. R0-R3 carry R4, R4,
            // 0x1000 and 0xFFFFF000.
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R4;
            uint lhs7 = ctx.R7;
            uint rhs7 = 0x0u;
            uint res7 = lhs7 + rhs7;
            ctx.N = (int)res7 < 0;
            ctx.Z = res7 == 0;
            ctx.C = res7 < lhs7;
            ctx.V = (int)((lhs7 ^ res7) & (rhs7 ^ res7)) < 0;
            ctx.R2 = res7;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C858D;
            Recomp.PushActiveCall(0x020C858C);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C858C)) return;
L_020C858C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8580, 7, true);
            // The word at R4+0x20 is sign-extended into R0:R1 and 0x19A zero-extended into R2:R3
            // as two 64-bit arguments. This call is entered in ARM state.
            ctx.R0 = Loads.Word(ctx.R4 + 0x20u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8670);
            ctx.R2 = 0x19Au;
            // The carry takes bit 30, the last bit an arithmetic shift by 31 moves out.
            uint signBits = (uint)((int)ctx.R0 >> 31);
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R1 = signBits;
            ctx.R3 = 0x0u;
            uint zero0 = 0x0u;
            ctx.N = (int)zero0 < 0;
            ctx.Z = zero0 == 0;
            // R6 = 0 is the zero high addend for the carry add below and later the list index.
            ctx.R6 = zero0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020C859B;
            Recomp.PushActiveCall(0x020C859A);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C859A)) return;
L_020C859A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8580, 3, true) + CPUTiming.FetchCycles(0x020C85A0, 10, true);
            // R0:R1 is taken as a 64-bit result, has 0x800 added with carry into the high word,
            // and is shifted right by 12 as (high << 20) | (low >> 12). Example: a result of
            // 0x1800 gives (0x1800 + 0x800) >> 12 = 2, stored at R4+0x20.
            ctx.R2 = ctx.R7 >> 1;
            uint lhs8 = ctx.R0;
            uint rhs8 = ctx.R2;
            uint res8 = lhs8 + rhs8;
            ctx.C = res8 < lhs8;
            ctx.R2 = res8;
            ctx.R1 = ctx.R1 + ctx.R6 + (ctx.C ? 1u : 0u);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            Memory.Write32(ctx.R4 + 0x20u, ctx.R1);
            // FUN_02095118 receives R4+0x24 and object+0x94.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x24u;
            uint lhs9 = ctx.R1;
            uint rhs9 = 0x94u;
            uint res9 = lhs9 + rhs9;
            ctx.N = (int)res9 < 0;
            ctx.Z = res9 == 0;
            ctx.C = res9 < lhs9;
            ctx.V = (int)((lhs9 ^ res9) & (rhs9 ^ res9)) < 0;
            ctx.R1 = res9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
            ctx.R14 = 0x020C85B5;
            Recomp.PushActiveCall(0x020C85B4);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C85B4)) return;
L_020C85B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C85A0, 6, true) + CPUTiming.FetchCycles(0x020C85C0, 3, true);
            // Adds the word at object+0x90 into R4+0x2C.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x90u;
            ctx.R1 = Loads.Word(ctx.R4 + 0x2Cu);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R4 + 0x2Cu, ctx.R0);
            // Only a call that moved the ramp into state 2 runs the list walk; other states go to
            // the state-3 check.
            ctx.R0 = Loads.Word(ctx.R5 + 0x7Cu);
            uint state2 = ctx.R0 - 0x2u;
            ctx.Z = state2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8642, true);
                goto L_020C8642;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C85C0, 4, true);
            // The byte at +8 of the +0x68 object is kept in R4. Unless it is 0xD, 0xE or 0xF, it
            // is replaced by 0x16 for the FUN_02098F24 call and written back after it.
            ctx.R1 = Loads.Word(ctx.R5 + 0x68u);
            ctx.R4 = Memory.Read8(ctx.R1 + 0x8u);
            uint lhs10 = ctx.R4;
            uint rhs10 = 0xDu;
            uint res10 = lhs10 - rhs10;
            ctx.Z = res10 == 0;
            ctx.C = lhs10 >= rhs10;
            ctx.V = (int)((lhs10 ^ rhs10) & (lhs10 ^ res10)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C85DA, true);
                goto L_020C85DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C85C0, 2, true);
            uint lhs11 = ctx.R4;
            uint rhs11 = 0xEu;
            uint res11 = lhs11 - rhs11;
            ctx.Z = res11 == 0;
            ctx.C = lhs11 >= rhs11;
            ctx.V = (int)((lhs11 ^ rhs11) & (lhs11 ^ res11)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C85DA, true);
                goto L_020C85DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C85C0, 2, true);
            uint lhs12 = ctx.R4;
            uint rhs12 = 0xFu;
            uint res12 = lhs12 - rhs12;
            ctx.Z = res12 == 0;
            ctx.C = lhs12 >= rhs12;
            ctx.V = (int)((lhs12 ^ rhs12) & (lhs12 ^ res12)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C85DA, true);
                goto L_020C85DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C85C0, 2, true);
            ctx.R0 = 0x16u;
            Memory.Write8(ctx.R1 + 0x8u, (byte)ctx.R0);
L_020C85DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C85C0, 3, true) + CPUTiming.FetchCycles(0x020C85E0, 4, true);
            // FUN_02098F24 gets the +0x68 word and three zeros, and R6 = 0 starts the list index.
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            ctx.R1 = 0x0u;
            ctx.R2 = 0x0u;
            ctx.R3 = 0x0u;
            uint zero1 = 0x0u;
            ctx.N = (int)zero1 < 0;
            ctx.Z = zero1 == 0;
            ctx.R6 = zero1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098F24, true);
            ctx.R14 = 0x020C85E9;
            Recomp.PushActiveCall(0x020C85E8);
            Funcs.FUN_02098F24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C85E8)) return;
L_020C85E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C85E0, 5, true);
            // The pointer is reloaded because the call changed R0. R4's saved byte is restored,
            // then R4 and R7 both become 1 as shift bases for the two mask words.
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            ctx.R7 = 0x1u;
            Memory.Write8(ctx.R0 + 0x8u, (byte)ctx.R4);
            ctx.R4 = 0x1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C863A, true);
            goto L_020C863A;
L_020C85F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C85E0, 6, true);
            // Loop head for each list entry, so block accounting and event handling run once per
            // entry.
            Recomp.NoteBlock(ctx, 0x020C85F2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020C85F2);
            }
            // The entry byte in R1 is stored at +7 of the +0x68 object and read back as the bit
            // number.
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            Memory.Write8(ctx.R0 + 0x7u, (byte)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            ctx.R0 = Memory.Read8(ctx.R0 + 0x7u);
            uint lhs13 = ctx.R0;
            uint rhs13 = 0x20u;
            ctx.C = lhs13 >= rhs13;
            // Unsigned compare: numbers 0x20 and above select the second mask word with bit n -
            // 0x20, and smaller numbers select the first word with bit n. Example: 0x25 gives word
            // index 1 and mask 1 << 5 = 0x20.
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8606, true);
                goto L_020C8606;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C85E0, 1, true) + CPUTiming.FetchCycles(0x020C8600, 3, true);
            uint lhs14 = ctx.R4;
            uint rhs14 = 0x0u;
            uint res14 = lhs14 + rhs14;
            ctx.C = res14 < lhs14;
            ctx.R3 = res14;
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R0 & 0xFFu);
            ctx.R0 = 0x0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C860E, true);
            goto L_020C860E;
L_020C8606:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C8600, 4, true);
            ctx.R0 = ctx.R0 - 0x20u;
            uint lhs15 = ctx.R7;
            uint rhs15 = 0x0u;
            uint res15 = lhs15 + rhs15;
            ctx.C = res15 < lhs15;
            ctx.R3 = res15;
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R0 & 0xFFu);
            ctx.R0 = ctx.R7;
L_020C860E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8600, 6, true);
            // The word index times 4 picks the mask word at object+0x70 or object+0x74.
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = ctx.R5 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R2 + 0x70u);
            uint lhs16 = ctx.R3;
            uint rhs16 = 0x0u;
            uint res16 = lhs16 + rhs16;
            ctx.C = res16 < lhs16;
            ctx.V = (int)((lhs16 ^ res16) & (rhs16 ^ res16)) < 0;
            ctx.R1 = res16;
            // A number whose bit is already set gets no calls and moves straight to the next
            // entry.
            uint maskTest = ctx.R1 & ctx.R0;
            ctx.Z = maskTest == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8638, true);
                goto L_020C8638;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8600, 3, true) + CPUTiming.FetchCycles(0x020C8620, 3, true);
            // For a new bit, the mask is stored first and then the entry number is passed to
            // FUN_02098988.
            uint maskSet = ctx.R0 | ctx.R3;
            ctx.N = (int)maskSet < 0;
            ctx.Z = maskSet == 0;
            ctx.R0 = maskSet;
            Memory.Write32(ctx.R2 + 0x70u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            ctx.R0 = Memory.Read8(ctx.R0 + 0x7u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020C8627;
            Recomp.PushActiveCall(0x020C8626);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8626)) return;
L_020C8626:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8620, 2, true);
            uint lhs17 = ctx.R0;
            uint rhs17 = 0x0u;
            uint res17 = lhs17 - rhs17;
            ctx.Z = res17 == 0;
            ctx.C = lhs17 >= rhs17;
            ctx.V = (int)((lhs17 ^ rhs17) & (lhs17 ^ res17)) < 0;
            // A zero from FUN_02098988 skips the two follow-up calls, but the bit stays set either
            // way.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8638, true);
                goto L_020C8638;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8620, 4, true);
            // FUN_02092380 gets 0 and the +0x68 word; FUN_020A2284 then gets the +0x68 word.
            ctx.R1 = Loads.Word(ctx.R5 + 0x68u);
            uint zero2 = 0x0u;
            ctx.N = (int)zero2 < 0;
            ctx.Z = zero2 == 0;
            ctx.R0 = zero2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02092380, true);
            ctx.R14 = 0x020C8633;
            Recomp.PushActiveCall(0x020C8632);
            Funcs.FUN_02092380(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8632)) return;
L_020C8632:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8620, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2284, true);
            ctx.R14 = 0x020C8639;
            Recomp.PushActiveCall(0x020C8638);
            Funcs.FUN_020A2284(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8638)) return;
L_020C8638:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8620, 1, true);
            // Advances to the next list entry.
            ctx.R6 = ctx.R6 + 0x1u;
L_020C863A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8620, 3, true) + CPUTiming.FetchCycles(0x020C8640, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8674);
            // The byte list at 0x021A756C is indexed by R6. A zero byte ends the walk, so a list
            // whose first byte is zero runs no iterations.
            ctx.R0 = 0x021A756Cu;
            ctx.R1 = Memory.Read8(ctx.R0 + ctx.R6);
            uint entry = ctx.R1;
            ctx.Z = entry == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C85F2, true);
                goto L_020C85F2;
            }
L_020C8642:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8640, 3, true);
            // State 3 releases the +0x68 word as the early exit does and returns 0; any other
            // state returns 1.
            ctx.R0 = Loads.Word(ctx.R5 + 0x7Cu);
            uint lhs18 = ctx.R0;
            uint rhs18 = 0x3u;
            uint res18 = lhs18 - rhs18;
            ctx.N = (int)res18 < 0;
            ctx.Z = res18 == 0;
            ctx.C = lhs18 >= rhs18;
            ctx.V = (int)((lhs18 ^ rhs18) & (lhs18 ^ res18)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C865A, true);
                goto L_020C865A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8640, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936EC, true);
            ctx.R14 = 0x020C864F;
            Recomp.PushActiveCall(0x020C864E);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C864E)) return;
L_020C864E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C8640, 6, true);
            // Same release as the early exit: +0x68 is cleared, byte 1 goes to object+0x64, and R0
            // is left 0 as the result.
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R5 + 0x68u, ctx.R0);
            ctx.R1 = 0x1u;
            uint lhs19 = ctx.R5;
            uint rhs19 = 0x64u;
            uint res19 = lhs19 + rhs19;
            ctx.N = (int)res19 < 0;
            ctx.Z = res19 == 0;
            ctx.C = res19 < lhs19;
            ctx.V = (int)((lhs19 ^ res19) & (rhs19 ^ res19)) < 0;
            ctx.R5 = res19;
            Memory.Write8(ctx.R5, (byte)ctx.R1);
            uint popBase2 = ctx.R13;
            uint popAddr2 = popBase2;
            ctx.R3 = Memory.Read32(popAddr2);
            ctx.R4 = Memory.Read32(popAddr2 + 0x4u);
            ctx.R5 = Memory.Read32(popAddr2 + 0x8u);
            ctx.R6 = Memory.Read32(popAddr2 + 0xCu);
            ctx.R7 = Memory.Read32(popAddr2 + 0x10u);
            uint retAddr2 = Memory.Read32(popAddr2 + 0x14u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr2, 6, false);
            ctx.R13 = popBase2 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr2, (retAddr2 & 1) != 0);
            if ((retAddr2 & ~(uint)1u) != returnLow) {
                switch (retAddr2 & ~(uint)1u) {
                case 0x020C8502: goto L_020C8502;
                case 0x020C8522: goto L_020C8522;
                case 0x020C8548: goto L_020C8548;
                case 0x020C8552: goto L_020C8552;
                case 0x020C8554: goto L_020C8554;
                case 0x020C8556: goto L_020C8556;
                case 0x020C855E: goto L_020C855E;
                case 0x020C85DA: goto L_020C85DA;
                case 0x020C85F2: goto L_020C85F2;
                case 0x020C8606: goto L_020C8606;
                case 0x020C860E: goto L_020C860E;
                case 0x020C8638: goto L_020C8638;
                case 0x020C863A: goto L_020C863A;
                case 0x020C8642: goto L_020C8642;
                case 0x020C865A: goto L_020C865A;
                }
                if (((retAddr2 & ~(uint)1u) - 0x020C84E6) < (uint)0x192u) throw Recomp.JumpError("FUN_020C84E4", 0x020C8658, retAddr2);
                uint whatAddress2 = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr2);
                Recomp.TailJump(ctx, whatAddress2, returnLow);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr2 & 0x1u) << 5), 0xFF);
            return;
L_020C865A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C8640, 2, true);
            // Return value 1, with flags matching a move of 1.
            uint one = 0x1u;
            ctx.N = (int)one < 0;
            ctx.Z = one == 0;
            ctx.R0 = one;
            uint popBase3 = ctx.R13;
            uint popAddr3 = popBase3;
            ctx.R3 = Memory.Read32(popAddr3);
            ctx.R4 = Memory.Read32(popAddr3 + 0x4u);
            ctx.R5 = Memory.Read32(popAddr3 + 0x8u);
            ctx.R6 = Memory.Read32(popAddr3 + 0xCu);
            ctx.R7 = Memory.Read32(popAddr3 + 0x10u);
            uint retAddr3 = Memory.Read32(popAddr3 + 0x14u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr3, 6, false);
            ctx.R13 = popBase3 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr3, (retAddr3 & 1) != 0);
            if ((retAddr3 & ~(uint)1u) != returnLow) {
                switch (retAddr3 & ~(uint)1u) {
                case 0x020C8502: goto L_020C8502;
                case 0x020C8522: goto L_020C8522;
                case 0x020C8548: goto L_020C8548;
                case 0x020C8552: goto L_020C8552;
                case 0x020C8554: goto L_020C8554;
                case 0x020C8556: goto L_020C8556;
                case 0x020C855E: goto L_020C855E;
                case 0x020C85DA: goto L_020C85DA;
                case 0x020C85F2: goto L_020C85F2;
                case 0x020C8606: goto L_020C8606;
                case 0x020C860E: goto L_020C860E;
                case 0x020C8638: goto L_020C8638;
                case 0x020C863A: goto L_020C863A;
                case 0x020C8642: goto L_020C8642;
                case 0x020C865A: goto L_020C865A;
                }
                if (((retAddr3 & ~(uint)1u) - 0x020C84E6) < (uint)0x192u) throw Recomp.JumpError("FUN_020C84E4", 0x020C865C, retAddr3);
                uint whatAddress3 = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr3);
                Recomp.TailJump(ctx, whatAddress3, returnLow);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr3 & 0x1u) << 5), 0xFF);
        }
    }
}
