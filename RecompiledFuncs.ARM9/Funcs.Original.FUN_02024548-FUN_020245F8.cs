/*
 * Five short guest ARM9 routines are emulated on a shared register context. Each instruction
 * fetch, load and branch adds to a global cycle counter, and scheduler events are serviced on
 * normal entry. Every method computes condition flags explicitly, returns through the saved link
 * register, and finally copies that address's low bit into CPSR bit 5. FUN_02024558 sets bits 0
 * and 1 of the word at 0x02121800+52, which FUN_020245D0 tests against a mask, and it writes its
 * R4 argument into the words at 0x02121880 +12, +16, +24 and +28. FUN_020245E8 points R0 at
 * 0x0212188C and jumps into FUN_020245F8, which compares those word pairs. Pending-resume checks
 * and labels let a method be re-entered partway through after an unwound call.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
using LibRecomp;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Follows a pointer chain from R0 and returns a byte in R0. A nonzero R0 is first
            /// advanced by 4. The word at R0 is then loaded, then the word at that value plus 8,
            /// and finally the byte at that value plus 1. For R0 = 0x100 the chain starts at word
            /// 0x104. A zero R0 skips the +4 and starts reading at address 0.
            /// </summary>
            public static void FUN_02024548(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02024548);
                // This is the entry return address with bit 0 stripped; each exit compares the
                // real return target against it to choose between a plain return and an indirect
                // jump.
                uint lr = ctx.R14 & ~1u;
                // The head block runs unless a pending resume for 0x0202454e is taken; in that
                // case control goes straight to the load sequence using the registers already in
                // the context.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202454e)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02024540, 2, true);
                    Recomp.NoteBlock(ctx, 0x02024548);
                    // Events that are already due are handled before any register is read, so an
                    // event handler sees the registers as they were on entry.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024548);
                    uint _a = ctx.R0;
                    uint _b = 0u;
                    // This compares R0 with zero. N and Z follow R0, C is always set because every
                    // unsigned value is >= 0, and V is always clear.
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _a >= _b;
                    ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) == 1;
                    // Zero branches to the load sequence without adding 4, so R0 stays 0.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202454e, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02024540, 1, true);
                        uint _a2 = ctx.R0;
                        uint _b2 = 4u;
                        // C is set only on unsigned wraparound: 0xFFFFFFFE + 4 gives 2 with C set.
                        uint _r2 = _a2 + _b2;
                        ctx.N = (int)_r2 < 0;
                        ctx.Z = _r2 == 0;
                        ctx.C = _r2 < _a2;
                        ctx.V = (((_a2 ^ _r2) & (_b2 ^ _r2)) >> 31) == 1;
                        ctx.R0 = _r2;
                    }
                }
                // The loop lets a return target of 0x0202454e rerun the load sequence through
                // continue; every other path leaves after one pass.
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02024540, 4, true);
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R0 + 0x8u);
                    ctx.R0 = Memory.Read8(ctx.R0 + 0x1u);
                    uint _t = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
                    if ((_t & ~1u) != lr) {
                        if ((_t & ~1u) == 0x0202454eu) continue;
                        // Unsigned wraparound makes this a single range test. Targets 0x0202454a
                        // through 0x02024555 throw, while lower targets wrap to huge values and
                        // fall through to the indirect jump.
                        if ((_t & ~1u) - 0x0202454au < 0xCu) throw Recomp.JumpError("FUN_02024548", 0x02024554, _t);
                        uint _saveLr = ctx.R14;
                        uint _target = ctx.R14;
                        // Any other target is run through IndirectJump, and TailJump then
                        // reconciles the saved R14 with the caller's lr.
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _saveLr, lr);
                        break;
                    }
                    break;
                } while (true);
                // This clears CPSR bit 5 and copies bit 0 of R14 into it, so the execution state
                // after return matches the low bit of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 255);
            }
            /// <summary>
            /// Saves R4–R6 and R14, then sets bits 0 and 1 of the word at 0x02121800+52. It makes
            /// two helper calls whose order and arguments depend on whether the word at
            /// 0x02121880+36 is zero, then a third call with R6. Finally it stores R4 into four
            /// fields and zero into two fields at 0x02121880, and restores the saved registers.
            /// </summary>
            public static void FUN_02024558(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02024558);
                uint lr = ctx.R14 & ~1u;
                // Each label sits after a helper call. Taking a pending resume for one of them
                // restarts execution there, skipping the prologue and the earlier calls.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0202457au)) goto label_202457A;
                    if (Recomp.TakePendingResume(0x02024586u)) goto label_2024586;
                    if (Recomp.TakePendingResume(0x02024588u)) goto label_2024588;
                    if (Recomp.TakePendingResume(0x02024596u)) goto label_2024596;
                    if (Recomp.TakePendingResume(0x020245a0u)) goto label_20245A0;
                    if (Recomp.TakePendingResume(0x020245a8u)) goto label_20245A8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024540u, 4, true) + CPUTiming.FetchCycles(0x02024560u, 7, true);
                Recomp.NoteBlock(ctx, 0x02024558);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024558);
                uint _a = ctx.R13;
                uint _b = 16u;
                uint _r = _a - _b;
                uint _addr = _r;
                // The four words are written upward from SP-16 in the order R4, R5, R6, R14; the
                // pop at the end reads them back from the same addresses in the same order.
                Memory.Write32(_addr, ctx.R4);
                Memory.Write32(_addr + 4u, ctx.R5);
                Memory.Write32(_addr + 8u, ctx.R6);
                Memory.Write32(_addr + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = (uint)_r;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020245bc);
                ctx.R1 = 0x02121800;
                ctx.R4 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R1 + 52u);
                ctx.R0 = 3u;
                // ORing in 3 sets bits 0 and 1 whatever their earlier value, and the result is
                // stored back to the same word.
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1 + 52u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020245c0);
                ctx.R0 = 0x02121880;
                ctx.R0 = Loads.Word(ctx.R0 + 36u);
                uint _a3 = ctx.R0;
                uint _b3 = 0;
                uint _r3 = _a3 - _b3;
                ctx.Z = _r3 == 0;
                // A zero word selects label_2024588, which makes the same two calls in the
                // opposite order and hands the shifted argument to the other callee.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024588, true);
                    goto label_2024588;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024560u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020245c4);
                ctx.R5 = 0x0400006Cu;
                // This is an arithmetic shift. R4 = 0x1234 gives R6 = 0x12, while R4 = 0xFFFFFF00
                // gives 0xFFFFFFFF because the sign bit is copied down.
                ctx.R6 = (uint)((int)ctx.R4 >> 8);
                ctx.R0 = ctx.R5;
                uint _a4 = ctx.R6;
                uint _b4 = 0u;
                uint _r4 = _a4 + _b4;
                ctx.N = (int)_r4 < 0;
                ctx.Z = _r4 == 0;
                ctx.C = _r4 < _a4;
                ctx.V = (((_a4 ^ _r4) & (_b4 ^ _r4)) >> 31) == 1;
                ctx.R1 = _r4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850, true);
                // The return address is the resume point plus 1. The same resume address is
                // registered with PushActiveCall, so an unwind can re-enter at label_202457A.
                ctx.R14 = 0x0202457b;
                Recomp.PushActiveCall(0x0202457au);
                Funcs.FUN_02001850(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and resuming here is refused, the method returns at
                // once; otherwise execution continues at the next label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202457au)) return;
label_202457A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024560u, 3, true) + CPUTiming.FetchCycles(0x02024580u, 3, true);
                // 0x0400006C - 0x1C = 0x04000050, the value the zero path loads directly. Both
                // paths therefore call FUN_02001890 with 0x04000050 and R1 = 0x37, but here R2 is
                // 0 instead of the shifted argument.
                ctx.R5 = ctx.R5 - 0x1Cu;
                uint _a5 = ctx.R5;
                uint _b5 = 0u;
                uint _r5 = _a5 + _b5;
                ctx.C = _r5 < _a5;
                ctx.V = (((_a5 ^ _r5) & (_b5 ^ _r5)) >> 31) == 1;
                ctx.R0 = _r5;
                ctx.R1 = 0x37u;
                uint _a6 = 0u;
                uint _b6 = 0;
                uint _r6 = _a6 - _b6;
                ctx.N = (int)_r6 < 0;
                ctx.Z = _r6 == 0;
                ctx.R2 = (uint)_r6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001890, true);
                ctx.R14 = 0x02024587;
                Recomp.PushActiveCall(0x02024586u);
                Funcs.FUN_02001890(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024586u)) return;
label_2024586:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024580u, 1, true);
                // The nonzero path rejoins the shared tail at label_20245A0, skipping the
                // zero-path block.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020245a0, true);
                goto label_20245A0;
label_2024588:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024580u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020245c8);
                ctx.R5 = 0x04000050u;
                ctx.R6 = (uint)((int)ctx.R4 >> 8);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0x37u;
                uint _a7 = ctx.R6;
                uint _b7 = 0u;
                uint _r7 = _a7 + _b7;
                ctx.N = (int)_r7 < 0;
                ctx.Z = _r7 == 0;
                ctx.C = _r7 < _a7;
                ctx.V = (((_a7 ^ _r7) & (_b7 ^ _r7)) >> 31) == 1;
                ctx.R2 = (uint)_r7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001890, true);
                ctx.R14 = 0x02024597;
                Recomp.PushActiveCall(0x02024596u);
                Funcs.FUN_02001890(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024596u)) return;
label_2024596:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024580u, 5, true);
                // 0x04000050 + 0x1C gives back 0x0400006C. The zero path therefore calls
                // FUN_02001850 with the same address as the nonzero path, but with R1 = 0.
                ctx.R5 = ctx.R5 + 0x1Cu;
                uint _a8 = ctx.R5;
                uint _b8 = 0u;
                uint _r8 = _a8 + _b8;
                ctx.C = _r8 < _a8;
                ctx.V = (((_a8 ^ _r8) & (_b8 ^ _r8)) >> 31) == 1;
                ctx.R0 = _r8;
                uint _zero = 0u;
                ctx.N = (int)_zero < 0;
                ctx.Z = _zero == 0;
                ctx.R1 = _zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850, true);
                ctx.R14 = 0x020245a1;
                Recomp.PushActiveCall(0x020245a0u);
                Funcs.FUN_02001850(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020245a0u)) return;
// Both paths meet here and call FUN_02001850 with R0 = 0x0400106C and R1 set to the shifted
// argument kept in R6.
label_20245A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020245a0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020245cc);
                ctx.R0 = 0x0400106cu;
                uint _a9 = ctx.R6;
                uint _b9 = 0u;
                uint _r9 = _a9 + _b9;
                ctx.N = (int)_r9 < 0;
                ctx.Z = _r9 == 0;
                ctx.C = _r9 < _a9;
                ctx.V = (((_a9 ^ _r9) & (_b9 ^ _r9)) >> 31) == 1;
                ctx.R1 = _r9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850, true);
                ctx.R14 = 0x020245a9;
                Recomp.PushActiveCall(0x020245a8u);
                Funcs.FUN_02001850(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020245a8u)) return;
label_20245A8:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020245a0u, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020245c0);
                ctx.R0 = 0x02121880;
                uint _a10 = 0;
                uint _b10 = 0;
                uint _r10 = _a10 - _b10;
                ctx.N = (int)_r10 < 0;
                ctx.Z = _r10 == 0;
                ctx.R1 = (uint)_r10;
                // Zero goes to offsets 20 and 32, and the unshifted R4 goes to offsets 12, 16, 24
                // and 28. With base 0x0212188C from FUN_020245E8, FUN_020245F8 compares the pairs
                // 12/16 and 24/28. It therefore returns 1 until those fields change.
                Memory.Write32(ctx.R0 + 20u, ctx.R1);
                Memory.Write32(ctx.R0 + 32u, ctx.R1);
                Memory.Write32(ctx.R0 + 16u, ctx.R4);
                Memory.Write32(ctx.R0 + 28u, ctx.R4);
                Memory.Write32(ctx.R0 + 12u, ctx.R4);
                Memory.Write32(ctx.R0 + 24u, ctx.R4);
                uint _a11 = ctx.R13;
                uint _addr2 = _a11;
                // Pops the four saved words; the saved R14 stays in a local as the return target
                // and is not written back to ctx.R14.
                ctx.R4 = Memory.Read32(_addr2);
                ctx.R5 = Memory.Read32(_addr2 + 4u);
                ctx.R6 = Memory.Read32(_addr2 + 8u);
                uint _saveLr2 = Memory.Read32(_addr2 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 4, false);
                ctx.R13 = (uint)(_a11 + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_saveLr2, (_saveLr2 & 1u) != 0);
                uint _target2 = _saveLr2;
                if ((_target2 & ~1u) != lr) {
                    // A popped target of 0x02024588 or 0x020245a0 re-enters this method's own
                    // blocks by goto instead of an indirect jump.
                    switch (_target2 & ~1u) {
                        case 0x02024588: goto label_2024588;
                        case 0x020245a0: goto label_20245A0;
                    }
                    // Other targets from 0x0202455a through 0x020245cf throw; for example,
                    // 0x02024560 - 0x0202455a = 6, which is below 0x76.
                    if ((_target2 & ~1u) - 0x0202455au < 0x76u) throw Recomp.JumpError("FUN_02024558", 0x020245b8, _target2);
                    uint _saveLr3 = ctx.R14;
                    Recomp.IndirectJump(ctx, _target2);
                    Recomp.TailJump(ctx, _saveLr3, lr);
                }
                // Bit 5 comes from the popped return address, because ctx.R14 was overwritten with
                // call return addresses such as 0x020245a9.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_saveLr2 & 0x1u) << 5), 255);
            }
            /// <summary>
            /// Returns 1 in R0 when every bit set in R0 is also set in the word at 0x02121800+52,
            /// and 0 otherwise. With the word equal to 3, R0 = 1 gives 1 &amp; 3 = 1, which
            /// matches, so the result is 1. R0 = 4 gives 0, which differs, so the result is 0. R0 =
            /// 0 always gives 1.
            /// </summary>
            public static void FUN_020245D0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020245d0);
                uint lr = ctx.R14 & ~1u;
                // Resuming at 0x020245de skips the mask test and enters the loop that returns 0.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020245de)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020245c0u, 5, true);
                    Recomp.NoteBlock(ctx, 0x020245d0);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020245d0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020245e4u);
                    ctx.R1 = 0x02121800;
                    ctx.R1 = Loads.Word(ctx.R1 + 52u);
                    ctx.R1 = ctx.R1 & ctx.R0;
                    uint _a = ctx.R0;
                    uint _b = ctx.R1;
                    // R0 minus (R0 AND word) is zero exactly when masking removed no bits.
                    uint _r = _a - _b;
                    ctx.Z = _r == 0;
                    ctx.C = _a >= _b;
                    ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) == 1;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020245c0u, 2, true);
                        uint _a2 = 1u;
                        uint _b2 = 0u;
                        uint _r2 = _a2 - _b2;
                        ctx.N = (int)_r2 < 0;
                        ctx.Z = _r2 == 0;
                        ctx.R0 = (uint)_r2;
                        uint _t = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
                        if ((_t & ~1u) != lr) {
                            // A target of 0x020245de lands on the return-0 instruction, so it is
                            // handled by jumping to the loop.
                            if ((_t & ~1u) == 0x020245deu) goto loop;
                            // Targets from 0x020245d2 through 0x020245e7 throw.
                            if ((_t & ~1u) - 0x020245d2u < 0x16u) throw Recomp.JumpError("FUN_020245D0", 0x020245dc, _t);
                            uint _saveLr = ctx.R14;
                            uint _target = ctx.R14;
                            Recomp.IndirectJump(ctx, _target);
                            Recomp.TailJump(ctx, _saveLr, lr);
                        }
                    } else {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020245de, true);
                        goto loop;
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 255);
                    // The explicit return keeps the result 1 from falling through the label into
                    // the code that sets R0 to 0.
                    return;
loop:;
                }
                // This is the path that returns 0; continue reruns it when the return target
                // points back at 0x020245de.
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020245c0u, 1, true) + CPUTiming.FetchCycles(0x020245e0u, 1, true);
                    uint _a3 = 0u;
                    uint _b3 = 0u;
                    uint _r3 = _a3 - _b3;
                    ctx.N = (int)_r3 < 0;
                    ctx.Z = _r3 == 0;
                    ctx.R0 = (uint)_r3;
                    uint _t = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
                    if ((_t & ~1u) != lr) {
                        if ((_t & ~1u) == 0x020245deu) continue;
                        if ((_t & ~1u) - 0x020245d2u < 0x16u) throw Recomp.JumpError("FUN_020245D0", 0x020245e0, _t);
                        uint _saveLr = ctx.R14;
                        uint _target = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _saveLr, lr);
                        break;
                    }
                    break;
                } while (true);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 255);
            }
            /// <summary>
            /// Passes 0x0212188C in R0 and tail-jumps to 0x020245F9 without writing R14, so the
            /// callee sees this method's caller as its return address. The low bit 1 is checked in
            /// the jump cycle cost. With the bit cleared, the target 0x020245f8 lies just past the
            /// guarded range: 0x020245f8 - 0x020245ea = 0xE, which is not below 0xE, so nothing is
            /// thrown and IndirectJump runs.
            /// </summary>
            public static void FUN_020245E8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020245e8);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020245e0u, 3, true);
                Recomp.NoteBlock(ctx, 0x020245e8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020245e8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020245f0u);
                ctx.R0 = 0x0212188C;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020245f4u);
                ctx.R3 = 0x020245f9;
                uint _t = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
                if ((_t & ~1u) != lr) {
                    if ((_t & ~1u) - 0x020245eau < 0xEu) throw Recomp.JumpError("FUN_020245E8", 0x020245ec, _t);
                    uint _saveLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, _saveLr, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 255);
            }
            /// <summary>
            /// Treats R0 as a pointer and returns 1 only when word[R0+4] equals word[R0] and
            /// word[R0+16] equals word[R0+12]. The first mismatch jumps to the loop that returns 0.
            /// With R0 = 0x0212188C, these are offsets 16/12 and 28/24 of 0x02121880.
            /// </summary>
            public static void FUN_020245F8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020245f8);
                uint lr = ctx.R14 & ~1u;
                // Resuming at 0x0202460c enters the return-0 loop directly.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202460c)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020245e0u, 4, true);
                    Recomp.NoteBlock(ctx, 0x020245f8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020245f8);
                    ctx.R2 = Loads.Word(ctx.R0 + 4u);
                    ctx.R1 = Loads.Word(ctx.R0);
                    uint _a = ctx.R2;
                    uint _b = ctx.R1;
                    uint _r = _a - _b;
                    ctx.Z = _r == 0;
                    ctx.C = _a >= _b;
                    ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) == 1;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202460c, true);
                        goto loop;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02024600u, 4, true);
                    ctx.R1 = Loads.Word(ctx.R0 + 16u);
                    // R1 must be loaded from R0+16 before R0 itself is replaced by the word at
                    // R0+12.
                    ctx.R0 = Loads.Word(ctx.R0 + 12u);
                    uint _a2 = ctx.R1;
                    uint _b2 = ctx.R0;
                    uint _r2 = _a2 - _b2;
                    ctx.Z = _r2 == 0;
                    ctx.C = _a2 >= _b2;
                    ctx.V = (((_a2 ^ _b2) & (_a2 ^ _r2)) >> 31) == 1;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202460c, true);
                        goto loop;
                    }
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02024600u, 2, true);
                        uint _a3 = 1u;
                        uint _b3 = 0u;
                        uint _r3 = _a3 - _b3;
                        ctx.N = (int)_r3 < 0;
                        ctx.Z = _r3 == 0;
                        ctx.R0 = (uint)_r3;
                        uint _t = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
                        if ((_t & ~1u) != lr) {
                            if ((_t & ~1u) == 0x0202460cu) goto loop;
                            // Targets from 0x020245fa through 0x0202460f throw, since 0x020245fa +
                            // 0x16 = 0x02024610.
                            if ((_t & ~1u) - 0x020245fau < 0x16u) throw Recomp.JumpError("FUN_020245F8", 0x0202460a, _t);
                            uint _saveLr = ctx.R14;
                            uint _target = ctx.R14;
                            Recomp.IndirectJump(ctx, _target);
                            Recomp.TailJump(ctx, _saveLr, lr);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 255);
                    // The explicit return keeps the result 1 from falling into the return-0 loop
                    // below the label.
                    return;
loop:;
                }
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02024600u, 2, true);
                    uint _a4 = 0u;
                    uint _b4 = 0u;
                    uint _r4 = _a4 - _b4;
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0;
                    ctx.R0 = (uint)_r4;
                    uint _t = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
                    if ((_t & ~1u) != lr) {
                        // A target of 0x0202460c reruns this return-0 block instead of going
                        // through an indirect jump.
                        if ((_t & ~1u) == 0x0202460cu) continue;
                        if ((_t & ~1u) - 0x020245fau < 0x16u) throw Recomp.JumpError("FUN_020245F8", 0x0202460e, _t);
                        uint _saveLr = ctx.R14;
                        uint _target = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _saveLr, lr);
                        break;
                    }
                    break;
                } while (true);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 255);
            }
        }
    }
}
