/*
 * Carries out a guest ARM9 routine against the CPU state in ctx, with guest registers held in ctx
 * and guest memory reached through NTRModern.ARM9.Memory. It saves R3–R7 and LR, reserves 56 bytes
 * of locals, takes a base address from FUN_02056C6C, and passes two 200-byte areas under that base
 * to FUN_0200E480. It then polls until either a global word is nonzero, which returns 0, or a
 * chosen status bit is set. Next, seven rows compare fields at base + 6496 with 176-byte entries
 * at 0x021a5ee8, copying values, calling handlers and raising a stack flag. Eight bytes at
 * 0x0219f804 are then reconciled, and a word at 0x021a5d0c may be rebuilt before the routine
 * returns 1.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02099B3C(LibRecomp.RecompContext ctx) {
                // Reports entry at guest address 0x02099b3c before anything else runs, so the
                // report happens even when the resume dispatch below jumps straight into the body.
                LibRecomp.ARM9.Recomp.NoteEntry(0x02099b3c);
                // Keeps the caller's return address with bit 0 cleared. Bit 0 only marks Thumb
                // state, so 0x02099b45 and 0x02099b44 name the same place. The epilogue compares
                // the popped LR with this tag to tell an ordinary return from a jump into this
                // body or elsewhere.
                uint nRetTag = ctx.R14 & ~1u;
                // When the runtime holds a pending resume, each TakePendingResume below is asked
                // in turn, and the first that accepts its address jumps to the matching label. A
                // jump skips the push and the 56-byte reservation, so the code after the label
                // reads its stack locals relative to whatever R13 ctx already holds. If none
                // accepts, execution falls through to a normal start.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    // Most entries are the points right after a call; the R14 set for that call is
                    // the address plus 1. The others are loop heads and branch targets such as
                    // 0x02099b7e and 0x02099ed6.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099b44)) { goto pr_02099b44; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099b58)) { goto pr_02099b58; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099b66)) { goto pr_02099b66; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099b7a)) { goto pr_02099b7a; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099b7e)) { goto pr_02099b7e; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099b8a)) { goto pr_02099b8a; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099b92)) { goto pr_02099b92; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099b9c)) { goto pr_02099b9c; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099ba8)) { goto pr_02099ba8; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099c08)) { goto pr_02099c08; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099c44)) { goto pr_02099c44; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099c46)) { goto pr_02099c46; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099c5a)) { goto pr_02099c5a; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099c68)) { goto pr_02099c68; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099c8e)) { goto pr_02099c8e; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099c90)) { goto pr_02099c90; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099ca2)) { goto pr_02099ca2; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099cd8)) { goto pr_02099cd8; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099cf2)) { goto pr_02099cf2; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099cf4)) { goto pr_02099cf4; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099d16)) { goto pr_02099d16; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099d30)) { goto pr_02099d30; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099d4a)) { goto pr_02099d4a; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099d94)) { goto pr_02099d94; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099d96)) { goto pr_02099d96; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099dac)) { goto pr_02099dac; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099db2)) { goto pr_02099db2; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099dc4)) { goto pr_02099dc4; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099dec)) { goto pr_02099dec; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099dee)) { goto pr_02099dee; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099e04)) { goto pr_02099e04; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099e3c)) { goto pr_02099e3c; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099e56)) { goto pr_02099e56; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099e58)) { goto pr_02099e58; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099e7e)) { goto pr_02099e7e; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099e98)) { goto pr_02099e98; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099eae)) { goto pr_02099eae; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099ec0)) { goto pr_02099ec0; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099ece)) { goto pr_02099ece; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099ed6)) { goto pr_02099ed6; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099ef8)) { goto pr_02099ef8; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099f12)) { goto pr_02099f12; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099f22)) { goto pr_02099f22; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099f3c)) { goto pr_02099f3c; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099f4c)) { goto pr_02099f4c; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099f60)) { goto pr_02099f60; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099f70)) { goto pr_02099f70; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099f72)) { goto pr_02099f72; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099f86)) { goto pr_02099f86; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099f94)) { goto pr_02099f94; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099fa2)) { goto pr_02099fa2; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099fae)) { goto pr_02099fae; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099fba)) { goto pr_02099fba; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099fbe)) { goto pr_02099fbe; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099fc2)) { goto pr_02099fc2; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02099fc4)) { goto pr_02099fc4; }
                }
                // Fetch costs are charged per 32-byte line: every address passed to FetchCycles
                // here is a multiple of 0x20. For example, 0x02099b3c rounds down to 0x02099b20,
                // and each block adds one count for each line its halfwords fall in.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b20, 0x2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b40, 0x2, true);
                // Events are checked only at this entry and at the loop heads 0x02099b7e,
                // 0x02099c08, 0x02099ed6 and 0x02099ef8. As a result, neither the polling loop nor
                // the row loops can run past NextEvent without handing control to HandleEvents.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02099b3c);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02099b3c);
                // Store-multiple push of 6 registers
                {
                    // Stores R3–R7 and LR in the 24 bytes just below SP, lowest register at the
                    // lowest address, and lowers SP only after all six stores. The epilogue reads
                    // the same six slots back in the same order.
                    uint baseAddr = ctx.R13 - 24u;
                    NTRModern.ARM9.Memory.Write32(baseAddr, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(baseAddr + 4, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(baseAddr + 8, ctx.R5);
                    NTRModern.ARM9.Memory.Write32(baseAddr + 12, ctx.R6);
                    NTRModern.ARM9.Memory.Write32(baseAddr + 16, ctx.R7);
                    NTRModern.ARM9.Memory.Write32(baseAddr + 20, ctx.R14);
                    // The cycle saving for a sequential six-word store is taken off the running
                    // count after the per-word writes.
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(baseAddr, 6, true);
                    ctx.R13 = ctx.R13 - 24u;
                }
                // Reserves 56 bytes of locals. Relative to the new SP, slots +0, +4, +8 and +12
                // later hold entry addresses across calls, +16 is the change flag, and +20 to +52
                // hold entry offsets that are set once after the polling loop.
                ctx.R13 = ctx.R13 - 56;
                // Each direct call follows one pattern. The branch cost is charged, and R14 is set
                // to the return address with bit 0 set for Thumb (0x02099b44 + 1 = 0x02099b45).
                // The resume address stays on the active-call stack while the callee runs and is
                // popped when it returns.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02056c6c, true);
                ctx.R14 = 0x02099b45;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099b44);
                Funcs.FUN_02056C6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left the runtime unwinding, this function returns at once unless
                // TryResumeAt accepts 0x02099b44. If it does, execution carries on at the label
                // below.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099b44)) { return; }
                pr_02099b44:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b40, 10, true);
                // R5 keeps FUN_02056C6C's result as the base address. It is read again after later
                // calls, which relies on R4–R7 being preserved across calls as the ARM calling
                // convention requires.
                ctx.R5 = ctx.R0;
                // The constant is written inline, but the cost of reading the literal word at
                // 0x02099e84 is still charged. Every ReadWordCycles placed before a constant load
                // below works the same way.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e84);
                ctx.R4 = 6496u;
                ctx.R1 = 0u;
                // Writes a zero byte at base + 42 before the two area calls.
                ctx.R0 = ctx.R0 + 42u;
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
                // ADD R0, R5, R4
                {
                    // R0 = base + 6496, the first of two 200-byte areas given to FUN_0200E480 with
                    // R1 = 0 and R2 = 200.
                    uint _lhs = ctx.R5, _rhs = ctx.R4;
                    uint _sum = _lhs + _rhs;
                    // C is set when the unsigned sum wraps, which leaves it smaller than an
                    // operand. V is set when both operands differ in sign from the result, which
                    // is read from the sign bit of (lhs ^ sum) & (rhs ^ sum). For example,
                    // 0x7FFFFFFF + 1 gives 0x80000000 with V set and C clear.
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                ctx.R1 = 0u;
                // MOV R2, #0xC8 (shift=0)
                {
                    uint _op = 200u;
                    ctx.N = ((int)_op) < 0;
                    ctx.Z = _op == 0u;
                    ctx.R2 = _op;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200e480, true);
                ctx.R14 = 0x02099b59;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099b58);
                Funcs.FUN_0200E480(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099b58)) { return; }
                pr_02099b58:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b40, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b60, 3, true);
                // 6496 − 200 = 6296, so the second area ends exactly where the first begins.
                // Together they span base + 6296 up to base + 6695.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 - 200u;
                // ADD R0, R5, R0
                {
                    uint _lhs = ctx.R5, _rhs = ctx.R0;
                    uint _sum = _lhs + _rhs;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                ctx.R1 = 0u;
                // MOV R2, #0xC8 (shift=0)
                {
                    uint _op = 200u;
                    ctx.N = ((int)_op) < 0;
                    ctx.Z = _op == 0u;
                    ctx.R2 = _op;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200e480, true);
                ctx.R14 = 0x02099b67;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099b66);
                Funcs.FUN_0200E480(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099b66)) { return; }
                pr_02099b66:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b60, 10, true);
                // Writes the byte 93 at base + 6296, the first byte of the lower area, once both
                // FUN_0200E480 calls have returned.
                ctx.R0 = ctx.R4;
                ctx.R1 = 93u;
                ctx.R0 = ctx.R0 - 200u;
                NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R0, (byte)ctx.R1);
                // R1 = base + 6296 and R0 = 0x0227ae74 are the arguments for FUN_020D7070. The
                // same 0x0227ae74 is passed as R0 to FUN_020D7128 and FUN_020D703C later.
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 - 200u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e88);
                ctx.R0 = 0x0227ae74u;
                // ADD R1, R5, R1
                {
                    uint _lhs = ctx.R5, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R1 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d7070, true);
                ctx.R14 = 0x02099b7b;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099b7a);
                Funcs.FUN_020D7070(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099b7a)) { return; }
                pr_02099b7a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b60, 2, true);
                // R7 = 1 seeds the bit mask for the poll test. R4 drops to 6496 − 208 = 6288, so
                // base + R4 addresses the word that holds the bit index.
                ctx.R7 = 1u;
                ctx.R4 = ctx.R4 - 208u;
                // Head of the polling loop. The call at 0x02099fbe jumps back here after each
                // round that meets neither exit condition.
                pr_02099b7e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b60, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b80, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02099b7e);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02099b7e);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e8c);
                // Reads the word at 0x02132508. Any nonzero value ends the poll, and the function
                // returns 0 without processing any rows.
                ctx.R0 = 0x02132508u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // CMP R0, #0
                {
                    uint _lhs = ctx.R0, _rhs = 0u;
                    uint _res = _lhs - _rhs;
                    ctx.Z = _res == 0u;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res))) < 0;
                    ctx.N = ((int)_res) < 0;
                }
                // Z set means the word was zero, so polling continues at 0x02099b8a.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099b8a, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b80, 2, true);
                    // MOV R0, #0
                    {
                        uint _op = 0u;
                        ctx.N = ((int)_op) < 0;
                        ctx.Z = _op == 0u;
                        ctx.R0 = _op;
                    }
                    // R0 = 0 becomes the return value. The epilogue at 0x02099fc4 restores the
                    // saved registers.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099fc4, true);
                    goto pr_02099fc4;
                }
                pr_02099b8a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b80, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e88);
                ctx.R0 = 0x0227ae74u;
                // R6 = the word at base + 6288, the index of the bit to test. It is loaded before
                // the call because R6 is kept across calls, while R0–R3 are not.
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d7128, true);
                ctx.R14 = 0x02099b93;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099b92);
                // The result in R0 is the value whose bit R6 is tested.
                Funcs.FUN_020D7128(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099b92)) { return; }
                pr_02099b92:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b80, 4, true);
                // ADD R1, R7, #0x00
                {
                    // Adding zero copies R7 = 1 into R1 while updating C and V, so R1 becomes the
                    // unshifted mask.
                    uint _lhs = ctx.R7, _rhs = 0u;
                    uint _sum = _lhs + _rhs;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R1 = _sum;
                }
                // LSL R1, R1, R6
                {
                    uint _op = ctx.R1;
                    // Only the low byte of R6 is used as the shift amount. With R6 = 3 the mask
                    // becomes 1 << 3 = 8.
                    uint _amt = ctx.R6 & 0xFFu;
                    ctx.C = LibRecomp.Shifter.LSLCarry(_op, _amt, ctx.C);
                    ctx.R1 = LibRecomp.Shifter.LSL(_op, _amt);
                }
                // TST R0, R1
                {
                    // For example, R0 = 0x0A with mask 8 gives 0x0A & 0x08 = 8, so Z is clear and
                    // the poll ends. With mask 1 the result is 0, Z is set, and another round
                    // follows.
                    uint _tst = ctx.R0 & ctx.R1;
                    ctx.N = ((int)_tst) < 0;
                    ctx.Z = _tst == 0u;
                }
                // Bit set: row processing starts at 0x02099b9c. Bit clear: FUN_020249A8 is called
                // and the loop repeats.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099b9c, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b80, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099fbe, true);
                    goto pr_02099fbe;
                }
                pr_02099b9c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099b80, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ba0, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e84);
                // R4 goes back to 6496. FUN_020D703C receives R0 = 0x0227ae74, R1 = the bit index
                // + 1, and R2 = base + 6496.
                ctx.R4 = 6496u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e88);
                ctx.R0 = 0x0227ae74u;
                ctx.R1 = ctx.R6 + 1;
                // ADD R2, R5, R4
                {
                    uint _lhs = ctx.R5, _rhs = ctx.R4;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R2 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d703c, true);
                ctx.R14 = 0x02099ba9;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099ba8);
                Funcs.FUN_020D703C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099ba8)) { return; }
                pr_02099ba8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ba0, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099bc0, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099be0, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c00, 4, true);
                // SP+16 starts at 0. Any difference found in the first row loop sets it to 1, and
                // after all loops a nonzero value leads to a call of FUN_02079B20 with R0 = 1.
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
                // 77 << 4 = 1232 = 7 × 176, which is seven entry strides. SP+24 ends as 1232 + 8 =
                // 1240, because the store of 1232 is replaced two lines later.
                ctx.R0 = 77u;
                ctx.R0 = ctx.R0 << 4;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
                ctx.R0 = ctx.R0 + 8;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
                ctx.R0 = 77u;
                ctx.R0 = ctx.R0 << 4;
                // SP+20, SP+28 and SP+32 also get 1240, the offset of word 8 in the entry seven
                // places on. The loop reads through +20 and +28 and writes through +24 and +32.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 = ctx.R0 + 8;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 = 77u;
                ctx.R0 = ctx.R0 << 4;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
                ctx.R0 = ctx.R0 + 8;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
                ctx.R0 = 77u;
                ctx.R0 = ctx.R0 << 4;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
                ctx.R0 = ctx.R0 + 8;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
                ctx.R0 = 77u;
                ctx.R0 = ctx.R0 << 4;
                ctx.R0 = ctx.R0 + 6;
                // SP+36 = 1232 + 6 = 1238 names byte 6 of the later entry.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R0 = 77u;
                ctx.R0 = ctx.R0 << 4;
                // SP+40 = 1232 + 12 = 1244 names byte 12 of the later entry.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R0);
                ctx.R0 = ctx.R0 + 12;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R0);
                ctx.R0 = 77u;
                ctx.R0 = ctx.R0 << 4;
                // SP+48 and SP+44 = 1232 + 72 = 1304 name halfword 72 of the later entry.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 48u, ctx.R0);
                ctx.R0 = ctx.R0 + 72;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 48u, ctx.R0);
                ctx.R0 = 77u;
                ctx.R0 = ctx.R0 << 4;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 44u, ctx.R0);
                ctx.R0 = ctx.R0 + 72;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 44u, ctx.R0);
                ctx.R0 = 77u;
                ctx.R0 = ctx.R0 << 4;
                // SP+52 = 1232 + 58 = 1290 names halfword 58. Each offset set here mirrors a field
                // the loop handles directly on entry R6 at +6, +8, +12, +58 or +72.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 52u, ctx.R0);
                ctx.R0 = ctx.R0 + 58;
                // R4 = base + 6496 is the start of the 12-byte stride fields, and R6 = 0 starts a
                // row counter that stops at 7.
                ctx.R4 = ctx.R5 + ctx.R4;
                ctx.R6 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 52u, ctx.R0);
                // Row loop head. On each pass R5 is entry R6 at 0x021a5ee8 + 176 × R6, and R7 is
                // R4 + 12 × R6. For R6 = 2, R5 = 0x021a5ee8 + 352 and R7 = R4 + 24.
                pr_02099c08:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c00, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c20, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02099c08);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02099c08);
                ctx.R0 = 176u;
                ctx.R2 = ctx.R6;
                // MUL R2, R0, R2
                ctx.R2 = (unchecked(ctx.R0 * ctx.R2));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R0 = 0x021a5ee8u;
                ctx.R5 = ctx.R0 + ctx.R2;
                ctx.R0 = 12u;
                ctx.R0 = ctx.R6 * ctx.R0;
                ctx.R7 = ctx.R4 + ctx.R0;
                // R7 + 88 = R7 + 7 × 12 + 4, so this reads word 4 at stride position R6 + 7, and
                // it is paired with word 8 of entry R6. The reads at R7 + 4 to R7 + 12 later pair
                // position R6 with entry R6 + 7 instead.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 88u);
                ctx.R0 = 1u;
                ctx.R3 = ctx.R1;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
                // AND R3, R0
                ctx.R3 = ctx.R3 & ctx.R0;
                // AND R0, R1
                ctx.R0 = ctx.R0 & ctx.R1;
                // CMP R3, R0
                {
                    uint _res = ctx.R3 - ctx.R0;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099c5a, true);
                    goto pr_02099c5a;
                }
                // Bit 0 differs, so the flag at SP+16 is set. The new bit chooses the handler: set
                // calls FUN_020A3C34, clear calls FUN_020A3CBC.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c20, 4, true);
                ctx.R0 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
                // CMP R3, #0
                ctx.Z = ctx.R3 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099c46, true);
                    goto pr_02099c46;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c20, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c40, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R1 = 0x021a5ee8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                // R1 + R2 is entry R6 again, and its first byte picks a 288-byte stride from the
                // word at 0x021a752c + 20. A first byte of 3 gives that word + 864.
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R2);
                ctx.R1 = 18u;
                // 18 << 4 = 288, the stride multiplied by the index byte.
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3c34, true);
                ctx.R14 = 0x02099c45;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099c44);
                Funcs.FUN_020A3C34(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099c44)) { return; }
                // After FUN_020A3C34 returns, the other handler's set-up is skipped and execution
                // joins at 0x02099c5a.
                pr_02099c44:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c40, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099c5a, true);
                goto pr_02099c5a;
                // Reached from the bit-0-clear test. It rebuilds the same argument as the set
                // branch, using R2 = 176 × R6 from the row head.
                pr_02099c46:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c40, 10, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R1 = 0x021a5ee8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R2);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3cbc, true);
                ctx.R14 = 0x02099c5b;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099c5a);
                Funcs.FUN_020A3CBC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099c5a)) { return; }
                pr_02099c5a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c40, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c60, 1, true);
                // The whole words are compared after any handler call. If any bit differs, the
                // flag is set and the word from R7 + 88 is copied into entry word 8, so the two
                // then match.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 88u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
                // CMP R0, R1
                {
                    uint _res = ctx.R0 - ctx.R1;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099c68, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c60, 3, true);
                    ctx.R0 = 1u;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
                    NTRModern.ARM9.Memory.Write32(ctx.R5 + 8u, ctx.R1);
                }
                pr_02099c68:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c60, 6, true);
                // Byte 8 at stride position R6 + 7 (R7 + 92 = 84 + 8) is compared with byte 6 of
                // the entry. Unlike the word above, this byte is not copied into the entry on this
                // path.
                ctx.R0 = ctx.R7;
                ctx.R0 = ctx.R0 + 92u;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 6u);
                // CMP R1, R0
                {
                    uint _res = ctx.R1 - ctx.R0;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099ca2, true);
                    goto pr_02099ca2;
                }
                // The bytes differ, so the flag is set. A nonzero new byte calls FUN_020A3D38, and
                // a zero byte calls FUN_020A3C80.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c60, 4, true);
                ctx.R0 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
                // CMP R1, #0
                ctx.Z = ctx.R1 == 0u;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099c90, true);
                    goto pr_02099c90;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c60, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c80, 7, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R1 = 18u;
                // Here the index byte is read through R5, which equals 0x021a5ee8 + 176 × R6, the
                // same address as R1 + R2 above.
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3c80, true);
                ctx.R14 = 0x02099c8f;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099c8e);
                Funcs.FUN_020A3C80(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099c8e)) { return; }
                pr_02099c8e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c80, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099ca2, true);
                goto pr_02099ca2;
                // Nonzero-byte branch. It builds the same 288-stride argument and calls
                // FUN_020A3D38.
                pr_02099c90:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099c80, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ca0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R1 = 18u;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3d38, true);
                ctx.R14 = 0x02099ca3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099ca2);
                Funcs.FUN_020A3D38(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099ca2)) { return; }
                pr_02099ca2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ca0, 2, true);
                // CMP R6, #4
                {
                    // N equal to V after R6 − 4 means R6 ≥ 4 as signed numbers. Rows 4 to 6
                    // therefore skip the pair of calls below and go straight to the halfword
                    // check.
                    uint _lhs = ctx.R6, _rhs = 4u;
                    uint _res = _lhs - _rhs;
                    ctx.N = ((int)_res) < 0;
                    ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res))) < 0;
                }
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099d30, true);
                    goto pr_02099d30;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ca0, 6, true);
                // Byte 9 at stride position R6 + 7 (R7 + 93) is compared with byte 12 of the
                // entry. Equal bytes skip to 0x02099d30, and no path in this section sets the flag
                // or writes either byte.
                ctx.R0 = ctx.R7;
                ctx.R0 = ctx.R0 + 93u;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 12u);
                // CMP R1, R0
                {
                    uint _res = ctx.R1 - ctx.R0;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099d30, true);
                    goto pr_02099d30;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ca0, 2, true);
                // CMP R1, #0
                ctx.Z = ctx.R1 == 0u;
                // A nonzero byte branches to 0x02099cf4, which makes the same two calls in the
                // opposite order.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099cf4, true);
                    goto pr_02099cf4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ca0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099cc0, 12, true);
                // Zero byte: the entry address is kept at SP+12 because R0–R3 do not survive the
                // call. FUN_020C4B80 is then called with R1 = 1 and the 288-stride address chosen
                // by the entry's first byte.
                ctx.R0 = 176u;
                ctx.R1 = ctx.R6;
                // MUL R1, R0, R1
                ctx.R1 = (unchecked(ctx.R0 * ctx.R1));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R0 = 0x021a5ee8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R2 = 0x021a5ee8u;
                ctx.R0 = ctx.R0 + ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                // MOV R1, #1
                {
                    uint _op = 1u;
                    ctx.N = ((int)_op) < 0;
                    ctx.Z = _op == 0u;
                    ctx.R1 = _op;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4b80, true);
                ctx.R14 = 0x02099cd9;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099cd8);
                Funcs.FUN_020C4B80(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099cd8)) { return; }
                pr_02099cd8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099cc0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ce0, 9, true);
                // 11 << 6 = 704 = 4 × 176, so this reads the first byte of the entry four places
                // on. For R6 = 1 that byte is at 0x021a5ee8 + 880.
                ctx.R1 = 11u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
                ctx.R1 = ctx.R1 << 6;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                // Indirect call. The first word at the 288-stride address is a pointer, and the
                // word 24 bytes past it is the target. R0 still holds the 288-stride address as
                // the argument, and LookupFunc maps the guest target to a callable function.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u);
                ctx.R14 = 0x02099cf3;
                // JumpCycles is given the target's bit 0 as its Thumb flag, so a target of
                // 0x020A0001 would be charged as a Thumb jump.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0u);
                ctx.R14 = 0x02099cf3;
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
                // No active call is pushed around an indirect call. Only this unwinding check
                // guards its return.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099cf2)) { return; }
                pr_02099cf2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ce0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099d30, true);
                goto pr_02099d30;
                // Nonzero byte: the indirect call runs first on the entry's own 288-stride
                // address. FUN_020C4B80 with R1 = 1 then runs on the address for the entry four
                // places on. The entry address waits at SP+8.
                pr_02099cf4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ce0, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d00, 11, true);
                ctx.R0 = 176u;
                ctx.R1 = ctx.R6;
                // MUL R1, R0, R1
                ctx.R1 = (unchecked(ctx.R0 * ctx.R1));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R0 = 0x021a5ee8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R2 = 0x021a5ee8u;
                ctx.R0 = ctx.R0 + ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u);
                ctx.R14 = 0x02099d17;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0u);
                ctx.R14 = 0x02099d17;
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099d16)) { return; }
                pr_02099d16:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d00, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d20, 8, true);
                ctx.R1 = 11u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                // Reloads the entry address from SP+8, since the indirect call may have changed
                // R0–R3.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                ctx.R1 = ctx.R1 << 6;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                // MOV R1, #1
                {
                    uint _op = 1u;
                    ctx.N = ((int)_op) < 0;
                    ctx.Z = _op == 0u;
                    ctx.R1 = _op;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4b80, true);
                ctx.R14 = 0x02099d31;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099d30);
                Funcs.FUN_020C4B80(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099d30)) { return; }
                pr_02099d30:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d20, 8, true);
                // Halfword 10 at stride position R6 + 7 (R7 + 94) is compared with entry halfword
                // 72. A difference sets the flag and copies the value in, without any handler
                // call.
                ctx.R0 = ctx.R7;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 + 94u;
                ctx.R1 = ctx.R1 + 72u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                // CMP R1, R0
                {
                    uint _res = ctx.R1 - ctx.R0;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099d4a, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d40, 5, true);
                    ctx.R1 = 1u;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R1);
                    ctx.R1 = ctx.R5;
                    ctx.R1 = ctx.R1 + 72u;
                    NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
                }
                pr_02099d4a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d40, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d60, 11, true);
                // R0 and R2 are rebuilt from R6 and equal R7 and R5. Entry halfword 58 is always
                // written from the byte at R0 + 96 = 7 × 12 + 12, which is byte 12 at stride
                // position R6 + 7.
                ctx.R0 = 12u;
                ctx.R0 = ctx.R6 * ctx.R0;
                ctx.R1 = 176u;
                ctx.R2 = ctx.R6;
                // MUL R2, R1, R2
                ctx.R2 = (unchecked(ctx.R1 * ctx.R2));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R1 = 0x021a5ee8u;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R2 = ctx.R1 + ctx.R2;
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 96u;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1);
                NTRModern.ARM9.Memory.Write16(ctx.R2 + 58u, (ushort)ctx.R1);
                // The second half of the row repeats the checks for stride position R6 (offsets 4
                // to 12) against entry R6 + 7, whose fields sit 1232 bytes further on. Here bit 0
                // of word 4 is compared with bit 0 of the word at entry + 1240.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                ctx.R0 = 1u;
                ctx.R3 = ctx.R1;
                // AND R3, R0
                ctx.R3 = ctx.R3 & ctx.R0;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R0);
                ctx.R0 = 1u;
                // AND R0, R1
                ctx.R0 = ctx.R0 & ctx.R1;
                // CMP R3, R0
                {
                    uint _res = ctx.R3 - ctx.R0;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099db2, true);
                    goto pr_02099db2;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d60, 4, true);
                ctx.R0 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
                // CMP R3, #0
                ctx.Z = ctx.R3 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099d96, true);
                    goto pr_02099d96;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d60, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d80, 10, true);
                // The handler argument now uses the first byte of entry R6 + 7, read at entry +
                // 1232.
                ctx.R1 = 77u;
                ctx.R1 = ctx.R1 << 4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3c34, true);
                ctx.R14 = 0x02099d95;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099d94);
                Funcs.FUN_020A3C34(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099d94)) { return; }
                pr_02099d94:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d80, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099dac, true);
                goto pr_02099dac;
                pr_02099d96:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099d80, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099da0, 6, true);
                ctx.R1 = 77u;
                ctx.R1 = ctx.R1 << 4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3cbc, true);
                ctx.R14 = 0x02099dad;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099dac);
                Funcs.FUN_020A3CBC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099dac)) { return; }
                pr_02099dac:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099da0, 3, true);
                // After either handler, word 4 at position R6 is copied into the later entry's
                // word 8 through the offset at SP+24.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 4u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                pr_02099db2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099da0, 5, true);
                // Only reads happen after the copy above, so on that path the words now match.
                // This branch fires only when bit 0 agreed but other bits differ. It then sets the
                // flag and copies the word through SP+32.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 4u);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R1);
                // CMP R1, R0
                {
                    uint _res = ctx.R1 - ctx.R0;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099dc4, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099da0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099dc0, 2, true);
                    ctx.R1 = 1u;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R1);
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
                    NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
                }
                pr_02099dc4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099dc0, 5, true);
                // Byte 8 at position R6 is compared with entry byte 1238, the mirror of the check
                // at 0x02099c68. A nonzero byte calls FUN_020A3D38 and a zero byte calls
                // FUN_020A3C80.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 8u);
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R1);
                // CMP R0, R1
                {
                    uint _res = ctx.R0 - ctx.R1;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099e04, true);
                    goto pr_02099e04;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099dc0, 4, true);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R1);
                // CMP R0, #0
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099dee, true);
                    goto pr_02099dee;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099dc0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099de0, 6, true);
                ctx.R1 = 77u;
                ctx.R1 = ctx.R1 << 4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                // The argument is indexed by the first byte of entry R6 + 7 (entry + 1232).
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3c80, true);
                ctx.R14 = 0x02099ded;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099dec);
                Funcs.FUN_020A3C80(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099dec)) { return; }
                pr_02099dec:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099de0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099e04, true);
                goto pr_02099e04;
                pr_02099dee:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099de0, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e00, 2, true);
                ctx.R1 = 77u;
                ctx.R1 = ctx.R1 << 4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3d38, true);
                ctx.R14 = 0x02099e05;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099e04);
                Funcs.FUN_020A3D38(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099e04)) { return; }
                pr_02099e04:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e00, 2, true);
                // CMP R6, #4
                {
                    // Rows 4 to 6 again skip the ordered pair of calls, this time for the later
                    // entry.
                    uint _lhs = ctx.R6, _rhs = 4u;
                    uint _res = _lhs - _rhs;
                    ctx.N = ((int)_res) < 0;
                    ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res))) < 0;
                }
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099eae, true);
                    goto pr_02099eae;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e00, 5, true);
                // Byte 9 at position R6 is compared with entry + 1244. Equal bytes skip ahead, and
                // neither byte is written here.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40u);
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 9u);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
                // CMP R1, R0
                {
                    uint _res = ctx.R1 - ctx.R0;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099eae, true);
                    goto pr_02099eae;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e00, 2, true);
                // CMP R1, #0
                ctx.Z = ctx.R1 == 0u;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099e58, true);
                    goto pr_02099e58;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e00, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e20, 14, true);
                // Zero byte: the entry address is saved at SP+4. FUN_020C4B80 with R1 = 1 is
                // called on the address chosen by entry R6 + 7's first byte, since 77 << 4 = 1232.
                ctx.R0 = 176u;
                ctx.R1 = ctx.R6;
                // MUL R1, R0, R1
                ctx.R1 = (unchecked(ctx.R0 * ctx.R1));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R0 = 0x021a5ee8u;
                ctx.R0 = ctx.R0 + ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R1 = 77u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                ctx.R1 = ctx.R1 << 4;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                // MOV R1, #1
                {
                    uint _op = 1u;
                    ctx.N = ((int)_op) < 0;
                    ctx.Z = _op == 0u;
                    ctx.R1 = _op;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4b80, true);
                ctx.R14 = 0x02099e3d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099e3c);
                Funcs.FUN_020C4B80(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099e3c)) { return; }
                pr_02099e3c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e20, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e40, 11, true);
                // 121 << 4 = 1936 = 11 × 176, the first byte of entry R6 + 11. That is four
                // entries past R6 + 7, just as 704 was four past R6.
                ctx.R1 = 121u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                ctx.R1 = ctx.R1 << 4;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u);
                ctx.R14 = 0x02099e57;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0u);
                ctx.R14 = 0x02099e57;
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099e56)) { return; }
                pr_02099e56:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e40, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099eae, true);
                goto pr_02099eae;
                pr_02099e58:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e40, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e60, 15, true);
                // Nonzero byte: the indirect call runs first on entry R6 + 7's address, then
                // FUN_020C4B80 runs on R6 + 11's. The entry address is held at SP+0.
                ctx.R0 = 176u;
                ctx.R1 = ctx.R6;
                // MUL R1, R0, R1
                ctx.R1 = (unchecked(ctx.R0 * ctx.R1));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e90);
                ctx.R0 = 0x021a5ee8u;
                ctx.R0 = ctx.R0 + ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R1 = 77u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R1 = ctx.R1 << 4;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.N = ((int)_sum) < 0;
                    ctx.Z = _sum == 0u;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u);
                ctx.R14 = 0x02099e7f;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0u);
                ctx.R14 = 0x02099e7f;
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099e7e)) { return; }
                pr_02099e7e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e60, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e80, 2, true);
                // R1 = 121 and R0 = 0x021a752c are set before falling into 0x02099e98, which
                // shifts R1 itself.
                ctx.R1 = 121u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099e94);
                ctx.R0 = 0x021a752cu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099e98, true);
                pr_02099e98:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099e80, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ea0, 7, true);
                // The code here expects R1 = 121 and R0 = 0x021a752c on arrival, so that R1 << 4 =
                // 1936 and R0 + 20 reach the right words.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R1 = ctx.R1 << 4;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = 18u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
                // MUL R1, R2, R1
                ctx.R1 = (unchecked(ctx.R2 * ctx.R1));
                // ADD R0, R0, R1
                {
                    uint _lhs = ctx.R0, _rhs = ctx.R1;
                    uint _sum = _lhs + _rhs;
                    ctx.C = _sum < _lhs;
                    ctx.V = ((int)((_lhs ^ _sum) & (_rhs ^ _sum))) < 0;
                    ctx.R0 = _sum;
                }
                // MOV R1, #1
                {
                    uint _op = 1u;
                    ctx.N = ((int)_op) < 0;
                    ctx.Z = _op == 0u;
                    ctx.R1 = _op;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4b80, true);
                ctx.R14 = 0x02099eaf;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099eae);
                Funcs.FUN_020C4B80(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099eae)) { return; }
                pr_02099eae:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ea0, 5, true);
                // Halfword 10 at position R6 is compared with entry + 1304. A difference sets the
                // flag and copies the value in through SP+48.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 10u);
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R1);
                // CMP R1, R0
                {
                    uint _res = ctx.R1 - ctx.R0;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099ec0, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ea0, 4, true);
                    ctx.R1 = 1u;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R1);
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48u);
                    NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
                }
                pr_02099ec0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ec0, 6, true);
                // Byte 12 at position R6 is always written into entry halfword 1290 (1232 + 58),
                // the mirror of the store at entry + 58.
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 12u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
                ctx.R6 = ctx.R6 + 1u;
                NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                // CMP R6, #7
                {
                    uint _lhs = ctx.R6, _rhs = 7u;
                    uint _res = _lhs - _rhs;
                    ctx.N = ((int)_res) < 0;
                    ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res))) < 0;
                }
                // The loop ends once R6 reaches 7. Rows 0 to 6 have then touched entries 0 to 13
                // directly.
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099ece, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ec0, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099c08, true);
                    goto pr_02099c08;
                }
                pr_02099ece:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ec0, 4, true);
                // The second loop covers rows 0 to 6 again. R2 is the table base, R0 = 1244 is
                // byte 12 of entry R6 + 7, and R7 = 176 is the stride. It copies both byte 9
                // values unconditionally, including rows 4 to 6.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099fc8);
                ctx.R2 = 0x021a5ee8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099fcc);
                ctx.R0 = 1244u;
                ctx.R6 = 0u;
                ctx.R7 = 176u;
                pr_02099ed6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ec0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ee0, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02099ed6);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02099ed6);
                ctx.R1 = 12u;
                ctx.R1 = ctx.R6 * ctx.R1;
                ctx.R5 = ctx.R4 + ctx.R1;
                ctx.R1 = ctx.R6;
                // MUL R1, R7, R1
                ctx.R1 = (unchecked(ctx.R7 * ctx.R1));
                ctx.R3 = ctx.R2 + ctx.R1;
                // Byte 9 at position R6 goes to entry R6 + 7 at +1244. R5 then moves on by 93 to
                // byte 9 at position R6 + 7, which goes to entry R6 byte 12.
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 9u);
                ctx.R5 = ctx.R5 + 93u;
                // R6 is raised before the stores, but R3 was already computed from the old value.
                ctx.R6 = ctx.R6 + 1u;
                NTRModern.ARM9.Memory.Write8(ctx.R3 + ctx.R0, (byte)ctx.R1);
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                // CMP R6, #7
                {
                    uint _lhs = ctx.R6, _rhs = 7u;
                    uint _res = _lhs - _rhs;
                    ctx.N = ((int)_res) < 0;
                    ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res))) < 0;
                }
                // The store sits between the compare and the branch and does not touch the flags.
                // The test therefore uses the raised R6, and R6 = 7 leaves the loop.
                NTRModern.ARM9.Memory.Write8(ctx.R3 + 12u, (byte)ctx.R1);
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099ed6, true);
                    goto pr_02099ed6;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ee0, 3, true);
                // Third loop, over four pairs. R7 = 0x0219f804, R1 = 0 is the pair index, and R5 =
                // 0 − 1 = 0xFFFFFFFF, the sign-extended form of the byte 0xFF.
                ctx.R1 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099fd0);
                ctx.R7 = 0x0219f804u;
                ctx.R5 = ctx.R1 - 1u;
                pr_02099ef8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099ee0, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02099ef8);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02099ef8);
                // Bytes are sign-extended, so 0xFF reads as 0xFFFFFFFF and equals R5. Byte R1 is
                // paired with the marker at base + 6496 + 176 + R1.
                ctx.R6 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R7 + ctx.R1);
                ctx.R0 = ctx.R7 + ctx.R1;
                // CMP R6, R5
                {
                    uint _res = ctx.R6 - ctx.R5;
                    ctx.Z = _res == 0u;
                }
                // Current byte is 0xFF and its marker is not: the byte is loaded from 0x02132500 +
                // R1, and execution moves to the upper byte at 0x02099f22.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f12, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f00, 5, true);
                    ctx.R3 = ctx.R4 + ctx.R1;
                    ctx.R2 = 176u;
                    ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R3 + ctx.R2);
                    // CMP R2, R5
                    {
                        uint _res = ctx.R2 - ctx.R5;
                        ctx.Z = _res == 0u;
                    }
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f12, true);
                    } else {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f00, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099fd4);
                        ctx.R2 = 0x02132500u;
                        ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                        NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R2);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f22, true);
                        goto pr_02099f22;
                    }
                }
                // Current byte is not 0xFF but its marker is: the byte is set to 0xFF. When both
                // or neither are 0xFF, the byte is left unchanged, so the re-check here only lets
                // through the case not handled above.
                pr_02099f12:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f00, 2, true);
                // CMP R6, R5
                {
                    uint _res = ctx.R6 - ctx.R5;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f22, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f00, 5, true);
                    ctx.R3 = ctx.R4 + ctx.R1;
                    ctx.R2 = 176u;
                    ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R3 + ctx.R2);
                    // CMP R2, R5
                    {
                        uint _res = ctx.R2 - ctx.R5;
                        ctx.Z = _res == 0u;
                    }
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f22, true);
                    } else {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f20, 1, true);
                        NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R5);
                    }
                }
                pr_02099f22:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f20, 4, true);
                // Byte R1 + 4 is paired with the marker at base + 6496 + 172 + R1. The upper four
                // bytes therefore use markers 172 to 175, and the lower four use 176 to 179.
                ctx.R2 = 4u;
                ctx.R6 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R2);
                // CMP R6, R5
                {
                    uint _res = ctx.R6 - ctx.R5;
                    ctx.Z = _res == 0u;
                }
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f3c, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f20, 5, true);
                    ctx.R3 = ctx.R4 + ctx.R1;
                    ctx.R2 = 172u;
                    ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R3 + ctx.R2);
                    // CMP R2, R5
                    {
                        uint _res = ctx.R2 - ctx.R5;
                        ctx.Z = _res == 0u;
                    }
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f3c, true);
                    } else {
                        // When an upper byte is filled, its value is R1 + 15, so bytes 4 to 7
                        // receive 15 to 18.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f20, 4, true);
                        ctx.R2 = ctx.R1;
                        ctx.R2 = ctx.R2 + 15u;
                        NTRModern.ARM9.Memory.Write8(ctx.R0 + 4u, (byte)ctx.R2);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f4c, true);
                        goto pr_02099f4c;
                    }
                }
                pr_02099f3c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f20, 2, true);
                // CMP R6, R5
                {
                    uint _res = ctx.R6 - ctx.R5;
                    ctx.Z = _res == 0u;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f4c, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f40, 5, true);
                    ctx.R3 = ctx.R4 + ctx.R1;
                    ctx.R2 = 172u;
                    ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R3 + ctx.R2);
                    // CMP R2, R5
                    {
                        uint _res = ctx.R2 - ctx.R5;
                        ctx.Z = _res == 0u;
                    }
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f4c, true);
                    } else {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f40, 1, true);
                        // Marker is 0xFF while the byte is not: the byte is set to 0xFF, matching
                        // the lower-byte rule.
                        NTRModern.ARM9.Memory.Write8(ctx.R0 + 4u, (byte)ctx.R5);
                    }
                }
                pr_02099f4c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f40, 3, true);
                // Four passes, R1 = 0 to 3, cover all eight bytes.
                ctx.R1 = ctx.R1 + 1u;
                // CMP R1, #4
                {
                    uint _lhs = ctx.R1, _rhs = 4u;
                    uint _res = _lhs - _rhs;
                    ctx.N = ((int)_res) < 0;
                    ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res))) < 0;
                }
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099ef8, true);
                    goto pr_02099ef8;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f40, 4, true);
                // A nonzero flag at SP+16 means the first row loop found a difference, and
                // FUN_02079B20 is called with R0 = 1.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099fd8);
                // R5 = 0x021a5d0c is set before the possible call and used after it, so it relies
                // on R5 surviving the call.
                ctx.R5 = 0x021a5d0cu;
                // CMP R0, #0
                {
                    uint _lhs = ctx.R0, _rhs = 0u;
                    uint _res = _lhs - _rhs;
                    ctx.Z = _res == 0u;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res))) < 0;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f60, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f40, 3, true);
                    // MOV R0, #1
                    {
                        uint _op = 1u;
                        ctx.N = ((int)_op) < 0;
                        ctx.Z = _op == 0u;
                        ctx.R0 = _op;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02079b20, true);
                    ctx.R14 = 0x02099f61;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x02099f60);
                    Funcs.FUN_02079B20(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099f60)) { return; }
                }
                pr_02099f60:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f60, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02099fdc);
                // Shifting the halfword at 0x0227aef4 + 44 left by 29 and then right by 31 leaves
                // only its bit 2. For example, 0x0004 becomes 0x80000000 and then 1, while 0x0003
                // becomes 0.
                ctx.R0 = 0x0227aef4u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 44u);
                ctx.R0 = ctx.R0 << 29;
                ctx.R0 = ctx.R0 >> 31;
                // CMP R0, #1
                {
                    uint _res = ctx.R0 - 1u;
                    ctx.Z = _res == 0u;
                }
                // Bit 2 set gives R0 = 1 and skips the mask rebuild. Bit 2 clear gives R0 = 0, and
                // the mask is rebuilt.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f70, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f60, 2, true);
                    ctx.R0 = 1u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f72, true);
                    goto pr_02099f72;
                }
                pr_02099f70:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f60, 1, true);
                ctx.R0 = 0u;
                pr_02099f72:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f60, 2, true);
                // CMP R0, #0
                {
                    uint _lhs = ctx.R0, _rhs = 0u;
                    uint _res = _lhs - _rhs;
                    ctx.Z = _res == 0u;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res))) < 0;
                }
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099fba, true);
                    goto pr_02099fba;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f60, 5, true);
                // The word at 0x021a5d0c is cleared and then rebuilt bit by bit from the byte at
                // base + 6497 (R4 + 1). It is stored again after each bit is added.
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 1u);
                // LSL R2, R2, #31
                {
                    // LSL #31 moves bit 0 to bit 31, so Z tests bit 0. The carry out is the last
                    // bit shifted past bit 31, which is bit 1 of the byte.
                    uint _res = ctx.R2 << 31;
                    ctx.Z = _res == 0u;
                    ctx.C = (ctx.R2 & 2u) != 0u;
                    ctx.R2 = _res;
                }
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f86, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f80, 3, true);
                    // Byte bit 0 sets mask bit 1 (value 2).
                    ctx.R1 = 2u;
                    // ORR R0, R0, R1
                    ctx.R0 = ctx.R0 | ctx.R1;
                    NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                }
                pr_02099f86:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f80, 4, true);
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 1u);
                // Byte bit 1 sets mask bit 0.
                ctx.R1 = 2u;
                // TST R1, R2
                ctx.Z = (ctx.R1 & ctx.R2) == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099f94, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f80, 3, true);
                    ctx.R1 = 1u;
                    // ORR R0, R0, R1
                    ctx.R0 = ctx.R0 | ctx.R1;
                    NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                }
                pr_02099f94:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f80, 4, true);
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 1u);
                // Either byte bit 2 or bit 3 (mask 12) also sets mask bit 0. A byte of 0x0C gives
                // 1, and 0x61 gives 2 | 32 | 64 = 98.
                ctx.R1 = 12u;
                // TST R1, R2
                ctx.Z = (ctx.R1 & ctx.R2) == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099fa2, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099f80, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fa0, 1, true);
                    ctx.R1 = 1u;
                    // ORR R0, R0, R1
                    ctx.R0 = ctx.R0 | ctx.R1;
                    NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                }
                pr_02099fa2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fa0, 4, true);
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 1u);
                // Byte bits 5 and 6 (32 and 64) are copied to the same positions in the mask.
                ctx.R1 = 32u;
                // TST R2, R1
                ctx.Z = (ctx.R2 & ctx.R1) == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099fae, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fa0, 2, true);
                    // ORR R0, R0, R1
                    ctx.R0 = ctx.R0 | ctx.R1;
                    NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                }
                pr_02099fae:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fa0, 4, true);
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 1u);
                ctx.R1 = 64u;
                // TST R2, R1
                ctx.Z = (ctx.R2 & ctx.R1) == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099fba, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fa0, 2, true);
                    // ORR R0, R0, R1
                    ctx.R0 = ctx.R0 | ctx.R1;
                    NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                }
                pr_02099fba:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fa0, 2, true);
                // MOV R0, #1
                {
                    // Every path that finishes the rows returns R0 = 1.
                    uint _op = 1u;
                    ctx.N = ((int)_op) < 0;
                    ctx.Z = _op == 0u;
                    ctx.R0 = _op;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099fc4, true);
                goto pr_02099fc4;
                // The poll found its bit clear. FUN_020249A8 is called, and the loop restarts at
                // 0x02099b7e with R7 still 1; R6 is reloaded each round.
                pr_02099fbe:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fa0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fc0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249a8, true);
                ctx.R14 = 0x02099fc3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02099fc2);
                Funcs.FUN_020249A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02099fc2)) { return; }
                pr_02099fc2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fc0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02099b7e, true);
                goto pr_02099b7e;
                pr_02099fc4:
                uint lr;
                {
                    // Releases the 56-byte reservation, then pops R3–R7 and LR from the six slots
                    // the prologue wrote. SP ends 56 + 24 = 80 bytes above its value after the
                    // reservation, which is its value on entry.
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02099fc0, 2, true);
                    ctx.R13 = ctx.R13 + 56u;
                    uint ldrAddr = ctx.R13;
                    uint retBase = ldrAddr;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(retBase);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(retBase + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(retBase + 8);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(retBase + 12);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(retBase + 16);
                    lr = NTRModern.ARM9.Memory.Read32(retBase + 20);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(retBase, 0x6, false);
                    ctx.R13 = ldrAddr + 24u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 1u) != 0);
                    // A popped address equal to the caller's tag is an ordinary return. Any other
                    // address is treated as a jump target.
                    if ((lr & ~1u) != nRetTag) {
                        uint t = lr & ~1u;
                        // A target inside this body goes to its label. For example, a popped
                        // 0x02099c09 resumes the row loop at 0x02099c08.
                        switch (t) {
                            case 0x02099b7e: goto pr_02099b7e;
                            case 0x02099b8a: goto pr_02099b8a;
                            case 0x02099b9c: goto pr_02099b9c;
                            case 0x02099c08: goto pr_02099c08;
                            case 0x02099c46: goto pr_02099c46;
                            case 0x02099c5a: goto pr_02099c5a;
                            case 0x02099c68: goto pr_02099c68;
                            case 0x02099c90: goto pr_02099c90;
                            case 0x02099ca2: goto pr_02099ca2;
                            case 0x02099cf2: goto pr_02099cf2;
                            case 0x02099cf4: goto pr_02099cf4;
                            case 0x02099d16: goto pr_02099d16;
                            case 0x02099d30: goto pr_02099d30;
                            case 0x02099d4a: goto pr_02099d4a;
                            case 0x02099d96: goto pr_02099d96;
                            case 0x02099dac: goto pr_02099dac;
                            case 0x02099db2: goto pr_02099db2;
                            case 0x02099dc4: goto pr_02099dc4;
                            case 0x02099dee: goto pr_02099dee;
                            case 0x02099e04: goto pr_02099e04;
                            case 0x02099e56: goto pr_02099e56;
                            case 0x02099e58: goto pr_02099e58;
                            case 0x02099e7e: goto pr_02099e7e;
                            case 0x02099e98: goto pr_02099e98;
                            case 0x02099eae: goto pr_02099eae;
                            case 0x02099ec0: goto pr_02099ec0;
                            case 0x02099ece: goto pr_02099ece;
                            case 0x02099ed6: goto pr_02099ed6;
                            case 0x02099ef8: goto pr_02099ef8;
                            case 0x02099f12: goto pr_02099f12;
                            case 0x02099f22: goto pr_02099f22;
                            case 0x02099f3c: goto pr_02099f3c;
                            case 0x02099f4c: goto pr_02099f4c;
                            case 0x02099f60: goto pr_02099f60;
                            case 0x02099f70: goto pr_02099f70;
                            case 0x02099f72: goto pr_02099f72;
                            case 0x02099f86: goto pr_02099f86;
                            case 0x02099f94: goto pr_02099f94;
                            case 0x02099fa2: goto pr_02099fa2;
                            case 0x02099fae: goto pr_02099fae;
                            case 0x02099fba: goto pr_02099fba;
                            case 0x02099fbe: goto pr_02099fbe;
                            case 0x02099fc4: goto pr_02099fc4;
                        }
                        // Unsigned wraparound makes this a single test for 0x02099b3e ≤ t <
                        // 0x02099fe0, because any t below the start wraps to a huge value. An
                        // address in that range with no label raises JumpError naming this
                        // function.
                        if (t - 0x02099b3eu < 0x4a2u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02099B3C", 0x02099fc6, lr); }
                        // Outside the body, the target goes to IndirectJump, and TailJump then
                        // receives R14 as it was before that call, together with the caller's tag.
                        uint _tail_lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_lr, nRetTag);
                    }
                }
                // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the popped return
                // address, and all other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((lr & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
