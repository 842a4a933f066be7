/*
 * Three Thumb routines run against a RecompContext: each charges its instruction fetches,
 * literal-pool reads and branches to Scheduler.Cycles and can be re-entered after an unwind at the
 * return point of any call it makes. FUN_0203E420 hands a word held at 0x021324d0 + 0x48 to
 * FUN_02026CE8, then clears it and stores all ones at offset 0x24. FUN_0203E43C walks the bits of
 * the byte at 0x021324d0 + 4, calls FUN_0206A638 for each set bit, then calls FUN_0203E420 and,
 * depending on its arguments and offset 0x3c of the same block, FUN_020743A8 and FUN_0205C7B4.
 * FUN_0203E4AC is a leaf that maps R0 to a band number 1, 2 or 3. All three leave through the same
 * dispatch, which compares the return address with the one the caller passed in.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// When the word at 0x021324d0 + 0x48 is nonzero, it is passed in R0 to FUN_02026CE8; then
        /// the word is zeroed and 0xFFFFFFFF is stored at offset 0x24. When the word is already
        /// zero, neither store happens. R4 and the return address are saved on the stack, so R4
        /// survives the call.
        /// </summary>
        public static void FUN_0203E420(RecompContext ctx) {
            NoteEntry(0x0203e420u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address with it to tell an ordinary return from a jump elsewhere.
            uint _end = ctx.R14 & ~1u;
            // When a pending resume matches one of this function's return points, the prologue is
            // skipped and execution continues just after the interrupted call, or at the epilogue.
            if (HasPendingResume) {
                if (TakePendingResume(0x0203e42e)) goto resume_0203e42e;
                if (TakePendingResume(0x0203e436)) goto resume_0203e436;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e420u, 5, true);
            NoteBlock(ctx, 0x0203e420u);
            // Pending scheduler events run before the block once the cycle count has reached the
            // next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203e420u);
            uint _sp = ctx.R13;
            // R4 and LR are pushed as a two-word block below SP, with the lower register at the
            // lower address, matching the order the epilogue pops them.
            uint _stm = _sp - 0x8;
            Memory.Write32(_stm, ctx.R4);
            Memory.Write32(_stm + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_stm, 2, true);
            ctx.R13 = _sp - 0x8;
            // Charges the literal-pool read that supplies the base address loaded into R4 below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e438);
            ctx.R4 = 0x021324d0;
            ctx.R0 = Word(ctx.R4 + 0x48);
            {
                uint _a = ctx.R0;
                uint _b = 0x0;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((int)((_a ^ _b) & (_a ^ _r))) < 0;
            }
            // A zero word means the call and both stores are skipped, so offset 0x24 is left
            // unchanged.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e436, true);
                goto resume_0203e436;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e420u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
            // Return address for the callee, with bit 0 set so that it returns in Thumb state.
            ctx.R14 = 0x0203e42f;
            // PushActiveCall records the return point so that an unwind can re-enter at
            // resume_0203e42e. If unwinding is under way afterward and this frame cannot resume
            // there, the method returns at once.
            PushActiveCall(0x0203e42e);
            Funcs.FUN_02026CE8(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203e42e)) return;
        resume_0203e42e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e420u, 4, true);
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R4 + 0x48, ctx.R0);
            {
                // R0 is 0 here, so R0 - 1 wraps to 0xFFFFFFFF and offset 0x24 receives all ones;
                // the flags come out with N set and C clear.
                uint _d = ctx.R0;
                uint _b = 0x1;
                uint _r = _d - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _d >= _b;
                ctx.V = ((int)((_d ^ _b) & (_d ^ _r))) < 0;
                ctx.R0 = _r;
            }
            Memory.Write32(ctx.R4 + 0x24, ctx.R0);
        resume_0203e436:;
            uint ___lr;
            // The do/while(false) gives the dispatch one exit. A return address equal to the
            // caller's ends the method, and the resume label continues there. Any other address is
            // run as an indirect jump, followed by a tail jump toward _end.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203e420u, 1, true);
                uint _a = ctx.R13;
                uint _ldm = _a;
                ctx.R4 = Memory.Read32(_ldm);
                ___lr = Memory.Read32(_ldm + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldm, 2, false);
                ctx.R13 = _a + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(___lr, (___lr & 1) != 0);
                if ((___lr & ~1u) == _end) goto done;
                switch (___lr & ~1u) {
                    case 0x0203e436: goto resume_0203e436;
                    // Covers 0x0203e422 up to 0x0203e43b: a return into this body anywhere other
                    // than the resume label cannot be continued, and raises JumpError.
                    case var _switch0 when (___lr & ~1u) - 0x0203e422 < 0x1a:
                        throw JumpError("FUN_0203E420", 0x0203e436, ___lr);
                    default: {
                        uint _t = ctx.R14;
                        IndirectJump(ctx, ___lr);
                        TailJump(ctx, _t, _end);
                        break;
                    }
                }
            } while (false);
        // CPSR bit 5 is the Thumb flag. It is taken from bit 0 of the return address.
        done:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (___lr & 1) << 5, 0xff);
            return;
        }
        /// <summary>
        /// For each set bit n of the byte at 0x021324d0 + 4, calls FUN_0206A638 with R0 = (pointer
        /// stored at 0x0219e1ec) + (n + 10) * 0x30 and R1 = 0, then clears that byte. It then calls
        /// FUN_020743A8 only when the incoming R0 was nonzero, always calls FUN_0203E420, and
        /// stores 0xFFFFFFFF at 0x020fcdec + 0x14.
        /// </summary>
        public static void FUN_0203E43C(RecompContext ctx) {
            NoteEntry(0x0203e43cu);
            uint _end = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x0203e446)) goto resume_0203e446;
                if (TakePendingResume(0x0203e466)) goto resume_0203e466;
                if (TakePendingResume(0x0203e47a)) goto resume_0203e47a;
                if (TakePendingResume(0x0203e47e)) goto resume_0203e47e;
                if (TakePendingResume(0x0203e492)) goto resume_0203e492;
                if (TakePendingResume(0x0203e49e)) goto resume_0203e49e;
            }
            // The prologue's five halfwords straddle the 0x0203e440 boundary: two are charged
            // against the block at 0x0203e420 and three against the block at 0x0203e440.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e420u, 2, true) + CPUTiming.FetchCycles(0x0203e440u, 3, true);
            NoteBlock(ctx, 0x0203e43cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203e43cu);
            uint _sp = ctx.R13;
            // Pushes R3 through R7 and LR, six words or 0x18 bytes; the epilogue pops them in the
            // same order.
            uint _stm = _sp - 0x18;
            Memory.Write32(_stm, ctx.R3);
            Memory.Write32(_stm + 0x4, ctx.R4);
            Memory.Write32(_stm + 0x8, ctx.R5);
            Memory.Write32(_stm + 0xc, ctx.R6);
            Memory.Write32(_stm + 0x10, ctx.R7);
            Memory.Write32(_stm + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_stm, 6, true);
            ctx.R13 = _sp - 0x18;
            // The two arguments move into callee-saved registers because R0 and R1 are overwritten
            // in the loop. R4 is the bit index, starting at 0, and R7 holds the constant 1 used to
            // build each mask.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R4 = 0x0;
            ctx.R7 = 0x1;
        // Loop head. Resuming here re-enters the loop with whatever bit index R4 holds at that
        // point.
        resume_0203e446:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203e440u, 6, true);
            NoteBlock(ctx, 0x0203e446u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203e446u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e4a0u);
            ctx.R0 = 0x021324d0;
            ctx.R1 = Memory.Read8(ctx.R0 + 0x4);
            {
                // Adding 0 to R7 acts as a flag-setting move of 1 into R0 before the shift; only C
                // is updated.
                uint _a = ctx.R7;
                uint _b = 0x0;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.R0 = _r;
            }
            // A register-specified shift uses only the low byte of the amount; with R4 = 3, the
            // mask is 1 << 3 = 8.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xff);
            {
                // Z set means bit R4 of the byte at offset 4 is clear, so the call is skipped for
                // that index.
                uint _r = ctx.R0 & ctx.R1;
                ctx.Z = _r == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e466, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e440u, 7, true) + CPUTiming.FetchCycles(0x0203e460, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e4a4);
                ctx.R0 = 0x0219e1ec;
                ctx.R2 = ctx.R4;
                ctx.R0 = Word(ctx.R0);
                // Worked example: for R4 = 2, the entry is (2 + 10) * 0x30 = 0x240 bytes past the
                // pointer read from 0x0219e1ec.
                ctx.R2 = ctx.R2 + 0xa;
                ctx.R1 = 0x30;
                {
                    uint _m = ctx.R2 * ctx.R1;
                    ctx.R1 = _m;
                    uint _a = ctx.R0;
                    uint _b = ctx.R1;
                    uint _r = _a + _b;
                    ctx.C = _r < _a;
                    ctx.V = ((int)((_a ^ _r) & (_b ^ _r))) < 0;
                    ctx.R0 = _r;
                }
                // R1 = 0 is the second argument, and N and Z are updated as a flag-setting move
                // would set them.
                ctx.R1 = 0x0;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638, true);
                ctx.R14 = 0x0203e467;
                PushActiveCall(0x0203e466);
                Funcs.FUN_0206A638(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0203e466)) return;
            }
        resume_0203e466:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e460, 3, true);
            // Increments R4 and compares it with 9. N != V means R4 < 9 as a signed value, so the
            // loop runs for R4 from 0 through 8 before it falls through.
            ctx.R4 = ctx.R4 + 0x1;
            {
                uint _d = ctx.R4;
                uint _b = 0x9;
                uint _r = _d - _b;
                ctx.N = (int)_r < 0;
                ctx.V = ((int)((_d ^ _b) & (_d ^ _r))) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e446u, true);
                goto resume_0203e446;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e460, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e4a0u);
            ctx.R0 = 0x021324d0;
            ctx.R1 = 0x0;
            // The bitmask byte is cleared only after every index has been visited.
            Memory.Write8(ctx.R0 + 0x4, (byte)ctx.R1);
            {
                // Tests the saved first argument. If it is zero, FUN_020743A8 is skipped; when it
                // is called, R0 still holds 0x021324d0 and R1 is 0.
                uint _d = ctx.R5;
                uint _b = 0x0;
                uint _r = _d - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _d >= _b;
                ctx.V = ((int)((_d ^ _b) & (_d ^ _r))) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e47a, true);
                goto resume_0203e47a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e460, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020743a8, true);
            ctx.R14 = 0x0203e47b;
            PushActiveCall(0x0203e47a);
            Funcs.FUN_020743A8(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203e47a)) return;
        resume_0203e47a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e460, 2, true);
            // FUN_0203E420 is reached on every path, whether or not FUN_020743A8 ran.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e420u, true);
            ctx.R14 = 0x0203e47f;
            PushActiveCall(0x0203e47e);
            Funcs.FUN_0203E420(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203e47e)) return;
        resume_0203e47e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e460, 1, true) + CPUTiming.FetchCycles(0x0203e480, 7, true);
            ctx.R1 = 0x0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e4a8);
            ctx.R0 = 0x020fcdec;
            // ~0 gives 0xFFFFFFFF, which is stored at 0x020fcdec + 0x14.
            ctx.R1 = ~ctx.R1;
            Memory.Write32(ctx.R0 + 0x14, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e4a0u);
            ctx.R0 = 0x021324d0;
            ctx.R0 = Word(ctx.R0 + 0x3c);
            {
                uint _a = ctx.R0;
                uint _b = 0x0;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((int)((_a ^ _b) & (_a ^ _r))) < 0;
            }
            // A zero word at offset 0x3c goes straight to the clearing and the call at
            // resume_0203e492.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e492, true);
                goto resume_0203e492;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e480, 2, true);
            {
                // Tests the saved second argument. N == V means R6 >= 0 as a signed value, which
                // skips to the epilogue and leaves offset 0x3c untouched; R6 = -1, for example,
                // falls through.
                uint _d = ctx.R6;
                uint _b = 0x0;
                uint _r = _d - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _d >= _b;
                ctx.V = ((int)((_d ^ _b) & (_d ^ _r))) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e49e, true);
                goto resume_0203e49e;
            }
        // Reached when offset 0x3c was zero or R6 was negative. It clears offset 0x3c and calls
        // FUN_0205C7B4 with R0 = 1.
        resume_0203e492:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e480, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e4a0u);
            ctx.R0 = 0x021324d0;
            ctx.R1 = 0x0;
            Memory.Write32(ctx.R0 + 0x3c, ctx.R1);
            ctx.R0 = 0x1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c7b4, true);
            ctx.R14 = 0x0203e49f;
            PushActiveCall(0x0203e49e);
            Funcs.FUN_0205C7B4(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203e49e)) return;
        resume_0203e49e:;
            uint ___lr;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203e480, 1, true);
                uint _a = ctx.R13;
                uint _ldm = _a;
                ctx.R3 = Memory.Read32(_ldm);
                ctx.R4 = Memory.Read32(_ldm + 0x4);
                ctx.R5 = Memory.Read32(_ldm + 0x8);
                ctx.R6 = Memory.Read32(_ldm + 0xc);
                ctx.R7 = Memory.Read32(_ldm + 0x10);
                ___lr = Memory.Read32(_ldm + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldm, 6, false);
                ctx.R13 = _a + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(___lr, (___lr & 1) != 0);
                // Only a return address equal to the caller's ends the method here; each resume
                // label below continues inside this function instead.
                if ((___lr & ~1u) == _end) goto done;
                switch (___lr & ~1u) {
                    case 0x0203e446: goto resume_0203e446;
                    case 0x0203e466: goto resume_0203e466;
                    case 0x0203e47a: goto resume_0203e47a;
                    case 0x0203e492: goto resume_0203e492;
                    case 0x0203e49e: goto resume_0203e49e;
                    // Covers 0x0203e43e up to 0x0203e4ab: a return into this body other than at
                    // one of the five labels raises JumpError.
                    case var _switch0 when (___lr & ~1u) - 0x0203e43e < 0x6e:
                        throw JumpError("FUN_0203E43C", 0x0203e49e, ___lr);
                    default: {
                        uint _t = ctx.R14;
                        IndirectJump(ctx, ___lr);
                        TailJump(ctx, _t, _end);
                        break;
                    }
                }
            } while (false);
        done:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (___lr & 1) << 5, 0xff);
            return;
        }
        /// <summary>
        /// Maps R0, read as a signed value, to a band returned in R0: below 20 gives 1, 20 through
        /// 99 gives 2, and 100 or more gives 3. For example, 57 gives 2 and -5 gives 1. No stack
        /// frame is built, so every exit returns through R14 directly.
        /// </summary>
        public static void FUN_0203E4AC(RecompContext ctx) {
            NoteEntry(0x0203e4acu);
            uint _end = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x0203e4b4)) goto resume_0203e4b4;
                if (TakePendingResume(0x0203e4be)) goto resume_0203e4be;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e4a0u, 2, true);
            NoteBlock(ctx, 0x0203e4acu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203e4acu);
            {
                // Compares R0 with 20; N == V means R0 >= 20. Z is not computed because no branch
                // here reads it.
                uint _d = ctx.R0;
                uint _b = 0x14;
                uint _r = _d - _b;
                ctx.N = (int)_r < 0;
                ctx.C = _d >= _b;
                ctx.V = ((int)((_d ^ _b) & (_d ^ _r))) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e4b4, true);
                goto resume_0203e4b4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e4a0u, 2, true);
            ctx.R0 = 0x1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            do {
                // With no saved frame, R14 itself is the return address; a value equal to _end
                // ends the method normally.
                uint ___lr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(___lr, (___lr & 1) != 0);
                if ((___lr & ~1u) == _end) break;
                switch (___lr & ~1u) {
                    case 0x0203e4b4: goto resume_0203e4b4;
                    case 0x0203e4be: goto resume_0203e4be;
                    // Covers 0x0203e4ae through 0x0203e4c1: a return into this body outside the
                    // two labels raises JumpError.
                    case var _switch0 when (___lr & ~1u) - 0x0203e4ae < 0x14:
                        throw JumpError("FUN_0203E4AC", 0x0203e4b2, ___lr);
                    default: {
                        uint _t = ctx.R14;
                        IndirectJump(ctx, ___lr);
                        TailJump(ctx, _t, _end);
                        break;
                    }
                }
            } while (false);
            // CPSR bit 5 is the Thumb flag, taken from bit 0 of R14, as at the other exits.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xff);
            return;
        resume_0203e4b4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e4a0u, 1, true);
            // On arrival from the first comparison N equals V, so this branch is not taken and
            // control goes on to the second comparison.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e4be, true);
                goto resume_0203e4be;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e4a0u, 2, true);
            {
                // Compares R0 with 100; N == V (R0 >= 100) leads to the value 3, otherwise R0
                // becomes 2.
                uint _d = ctx.R0;
                uint _b = 0x64;
                uint _r = _d - _b;
                ctx.N = (int)_r < 0;
                ctx.C = _d >= _b;
                ctx.V = ((int)((_d ^ _b) & (_d ^ _r))) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e4be, true);
                goto resume_0203e4be;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e4a0u, 2, true);
            ctx.R0 = 0x2;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            do {
                uint ___lr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(___lr, (___lr & 1) != 0);
                if ((___lr & ~1u) == _end) break;
                switch (___lr & ~1u) {
                    case 0x0203e4b4: goto resume_0203e4b4;
                    case 0x0203e4be: goto resume_0203e4be;
                    case var _switch0 when (___lr & ~1u) - 0x0203e4ae < 0x14:
                        throw JumpError("FUN_0203E4AC", 0x0203e4bc, ___lr);
                    default: {
                        uint _t = ctx.R14;
                        IndirectJump(ctx, ___lr);
                        TailJump(ctx, _t, _end);
                        break;
                    }
                }
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xff);
            return;
        resume_0203e4be:;
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e4a0u, 1, true) + CPUTiming.FetchCycles(0x0203e4c0, 1, true);
                // R0 = 3 is the result for values of 100 or more; the same return dispatch
                // follows.
                ctx.R0 = 0x3;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                uint ___lr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(___lr, (___lr & 1) != 0);
                if ((___lr & ~1u) == _end) goto done;
                switch (___lr & ~1u) {
                    case 0x0203e4b4: goto resume_0203e4b4;
                    case 0x0203e4be: goto resume_0203e4be;
                    case var _switch0 when (___lr & ~1u) - 0x0203e4ae < 0x14:
                        throw JumpError("FUN_0203E4AC", 0x0203e4c0, ___lr);
                    default: {
                        uint _t = ctx.R14;
                        IndirectJump(ctx, ___lr);
                        TailJump(ctx, _t, _end);
                        break;
                    }
                }
            } while (false);
        done:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xff);
            return;
        }
    }
}
