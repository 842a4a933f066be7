/*
 * Two translated Thumb routines that run guest code against ctx as the register file and
 * Memory/Loads as the guest address space, both ending by storing 3 or 9 at offset 28 of the block
 * at 0x0227B4C0. FUN_020D7264 turns its R2 argument into a 0/1 flag and calls FUN_0200C418; a
 * result of 2 stores 3, and any other result calls FUN_020D71AC and stores 9. FUN_020D72B0 picks a
 * path from the halfword at R0+2 and the word at offset 68. Both share one frame layout, resume
 * labels and return dispatch, so an unwinding call can re-enter at the label after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments arrive in R0, R1 and R2. _fp keeps the caller's return address without its
            /// Thumb bit, so the epilogue can tell a normal return from a jump back into this
            /// routine.
            /// </summary>
            public static void FUN_020D7264(RecompContext ctx) {
                Recomp.NoteEntry(0x020D7264);
                uint _fp = ctx.R14 & ~1u;
                // A pending resume jumps straight to the matching label and skips the prologue, so
                // the frame pushed by the earlier run is the one the epilogue later pops.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020D7272)) goto l_20D7272;
                    if (Recomp.TakePendingResume(0x020D728A)) goto l_20D728A;
                    if (Recomp.TakePendingResume(0x020D7292)) goto l_20D7292;
                    if (Recomp.TakePendingResume(0x020D7298)) goto l_20D7298;
                    if (Recomp.TakePendingResume(0x020D72A0)) goto l_20D72A0;
                }
                // Fetch cost is charged before the block is noted. Pending scheduler events run
                // once Cycles reaches NextEvent, before any guest state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7260, 6, true);
                Recomp.NoteBlock(ctx, 0x020D7264);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020D7264);
                {
                    // Pushes R1 through R5 and LR as one 24-byte frame, lowest register at the
                    // lowest address. Each epilogue pops the same six words in the same order, so
                    // the two layouts must match.
                    uint _sp = ctx.R13;
                    uint _addr = _sp - 24;
                    Memory.Write32(_addr, ctx.R1);
                    Memory.Write32(_addr + 4, ctx.R2);
                    Memory.Write32(_addr + 8, ctx.R3);
                    Memory.Write32(_addr + 12, ctx.R4);
                    Memory.Write32(_addr + 16, ctx.R5);
                    Memory.Write32(_addr + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, true);
                    ctx.R13 = _sp - 24;
                }
                // Moves the R1 argument to R3 and the R0 argument to R4, because R0 and R1 are
                // reused to build the call arguments below.
                ctx.R3 = ctx.R1;
                ctx.R4 = ctx.R0;
                // R1 ends as 1 when R2 is nonzero and 0 when R2 is zero; for example, R2 = 0x40
                // gives 1. The test changes only the Z flag.
                ctx.R1 = 0x00000001;
                {
                    uint _rd_ = ctx.R2;
                    ctx.Z = _rd_ == 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7272, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7260, 1, true);
                    ctx.R1 = 0x00000000;
                }
            // Both outcomes of the test merge here, and this label is also a resume target.
            l_20D7272:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7260, 7, true)
                              + CPUTiming.FetchCycles(0x020D7280, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D72A4);
                // FUN_0200C418 gets R0 = 0x020D7251, R1 = the original R0 (copied by the
                // flag-setting add of zero), R2 = the original R1 and R3 = the word at
                // 0x0227B580+8. It also gets two stack words: [sp] = the halfword at +12 and
                // [sp+4] = the flag.
                ctx.R5 = 0x0227B580;
                ctx.R2 = ctx.R3;
                ctx.R0 = Loads.Halfword(ctx.R5 + 12);
                Memory.Write32(ctx.R13, ctx.R0);
                // Shifting left and then right by 24 keeps only the low byte, zero-extended. The
                // flag is 0 or 1, so it passes through unchanged: 1 becomes 0x01000000 and then 1
                // again.
                ctx.R0 = ctx.R1 << 24;
                ctx.R0 = ctx.R0 >> 24;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D72A8);
                ctx.R0 = 0x020D7251;
                ctx.R3 = Loads.Word(ctx.R5 + 8);
                { uint _op1_ = ctx.R4; uint _op2_ = 0; uint _sum_ = _op1_ + _op2_; ctx.N = (int)_sum_ < 0; ctx.Z = _sum_ == 0; ctx.C = _sum_ < _op1_; ctx.V = (int)((_op1_ ^ _sum_) & (_op2_ ^ _sum_)) < 0; ctx.R1 = _sum_; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C418, true);
                // R14 holds the return label with bit 0 set as the Thumb marker. PushActiveCall
                // records the return point for an unwind inside the callee, and TryResumeAt then
                // decides whether execution continues at l_20D728A or this routine returns at
                // once.
                ctx.R14 = 0x020D728B;
                Recomp.PushActiveCall(0x020D728A);
                Funcs.FUN_0200C418(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020D728A)) return; }
            l_20D728A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7280, 2, true);
                {
                    // A result of exactly 2 takes the path that copies the old state word and
                    // stores 3. Any other value calls FUN_020D71AC and stores 9.
                    uint _rd_ = ctx.R0;
                    uint _op2_ = 2;
                    uint _diff_ = _rd_ - _op2_;
                    ctx.N = (int)_diff_ < 0; ctx.Z = _diff_ == 0;
                    ctx.C = _rd_ >= _op2_; ctx.V = (int)((_rd_ ^ _op2_) & (_rd_ ^ _diff_)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7298, true);
                    goto l_20D7298;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7280, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
                ctx.R14 = 0x020D7293;
                Recomp.PushActiveCall(0x020D7292);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020D7292)) return; }
            l_20D7292:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7280, 3, true);
                {
                    // Loads 9 and sets N and Z from it, leaving C and V as they were.
                    uint _src_ = 9u;
                    ctx.N = (int)_src_ < 0; ctx.Z = _src_ == 0;
                    ctx.R1 = _src_;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D72AC);
                ctx.R0 = 0x0227B4C0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D72A0, true);
                goto l_20D72A0;
            // Copies the current word at offset 28 to offset 88 before the shared store at
            // l_20D72A0 replaces it with 3.
            l_20D7298:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7280, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D72AC);
                ctx.R0 = 0x0227B4C0;
                ctx.R1 = Loads.Word(ctx.R0 + 28);
                Memory.Write32(ctx.R0 + 88, ctx.R1);
                {
                    uint _src_ = 3u;
                    ctx.N = (int)_src_ < 0; ctx.Z = _src_ == 0;
                    ctx.R1 = _src_;
                }
            // Both paths arrive with R0 = 0x0227B4C0 and R1 holding 3 or 9, so this one store sets
            // the state word.
            l_20D72A0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D72A0, 2, true);
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                // _pc takes the popped LR. If it differs from the entry return address, a known
                // label jumps back into the routine. Any other address from 0x020D7266 up to
                // 0x020D72AF raises JumpError (0x020D7266 + 0x4A = 0x020D72B0, and lower addresses
                // wrap to large unsigned values). Addresses outside that range go through
                // IndirectJump and then TailJump.
                uint _pc;
                { uint _addr = ctx.R13; ctx.R1 = Memory.Read32(_addr); ctx.R2 = Memory.Read32(_addr + 4); ctx.R3 = Memory.Read32(_addr + 8); ctx.R4 = Memory.Read32(_addr + 12); ctx.R5 = Memory.Read32(_addr + 16); _pc = Memory.Read32(_addr + 20); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false); ctx.R13 = _addr + 24; Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0); if ((_pc & ~1u) != _fp) { switch (_pc & ~1u) { case 0x020D7272: goto l_20D7272; case 0x020D7298: goto l_20D7298; case 0x020D72A0: goto l_20D72A0; } if ((_pc & ~1u) - 0x020D7266 < 0x4A) throw Recomp.JumpError("FUN_020D7264", 0x020D72A2, _pc); { uint _lr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _lr, _fp); } } }
                // The mask 0xFFFFFFDF clears only bit 5, the Thumb bit, which is then set from bit
                // 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_pc & 1) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// The halfword at R0+2 decides the path, and the R0 argument is not kept after that
            /// load. Only R3 through R5 and LR are saved, so this frame is 16 bytes.
            /// </summary>
            public static void FUN_020D72B0(RecompContext ctx) {
                Recomp.NoteEntry(0x020D72B0);
                uint _fp = ctx.R14 & ~1u;
                // The resume points are the label after each call plus the branch targets. Each
                // one skips the prologue like the resume points in FUN_020D7264.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020D72BC)) goto l_20D72BC;
                    if (Recomp.TakePendingResume(0x020D72C4)) goto l_20D72C4;
                    if (Recomp.TakePendingResume(0x020D72D8)) goto l_20D72D8;
                    if (Recomp.TakePendingResume(0x020D72E2)) goto l_20D72E2;
                    if (Recomp.TakePendingResume(0x020D72EA)) goto l_20D72EA;
                    if (Recomp.TakePendingResume(0x020D72F2)) goto l_20D72F2;
                    if (Recomp.TakePendingResume(0x020D72F4)) goto l_20D72F4;
                    if (Recomp.TakePendingResume(0x020D7300)) goto l_20D7300;
                    if (Recomp.TakePendingResume(0x020D7304)) goto l_20D7304;
                    if (Recomp.TakePendingResume(0x020D730C)) goto l_20D730C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72A0, 4, true);
                Recomp.NoteBlock(ctx, 0x020D72B0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020D72B0);
                {
                    uint _sp = ctx.R13;
                    uint _addr = _sp - 16;
                    Memory.Write32(_addr, ctx.R3);
                    Memory.Write32(_addr + 4, ctx.R4);
                    Memory.Write32(_addr + 8, ctx.R5);
                    Memory.Write32(_addr + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                    ctx.R13 = _sp - 16;
                }
                // A zero halfword goes to the checks at l_20D72C4. A nonzero one calls
                // FUN_020D71AC, stores 9 at offset 28 and returns with R0 = 0x0227B4C0.
                ctx.R0 = Loads.Halfword(ctx.R0 + 2);
                {
                    uint _rd_ = ctx.R0;
                    uint _op2_ = 0;
                    uint _diff_ = _rd_ - _op2_;
                    ctx.N = (int)_diff_ < 0; ctx.Z = _diff_ == 0;
                    ctx.C = _rd_ >= _op2_; ctx.V = (int)((_rd_ ^ _op2_) & (_rd_ ^ _diff_)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D72C4, true);
                    goto l_20D72C4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72A0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
                ctx.R14 = 0x020D72BD;
                Recomp.PushActiveCall(0x020D72BC);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020D72BC)) return; }
            l_20D72BC:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D72A0, 2, true)
                              + CPUTiming.FetchCycles(0x020D72C0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7310);
                ctx.R0 = 0x0227B4C0;
                {
                    uint _src_ = 9u;
                    ctx.N = (int)_src_ < 0; ctx.Z = _src_ == 0;
                    ctx.R1 = _src_;
                }
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                // Uses the same return dispatch as the other epilogues of this routine. The
                // throwing range is 0x020D72B2 up to 0x020D731F (0x020D72B2 + 0x6E = 0x020D7320),
                // and each epilogue passes its own site to JumpError.
                uint _pc;
                { uint _addr = ctx.R13; ctx.R3 = Memory.Read32(_addr); ctx.R4 = Memory.Read32(_addr + 4); ctx.R5 = Memory.Read32(_addr + 8); _pc = Memory.Read32(_addr + 12); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false); ctx.R13 = _addr + 16; Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0); if ((_pc & ~1u) != _fp) { switch ((_pc & ~1u)) { case 0x020D72C4: goto l_20D72C4; case 0x020D72D8: goto l_20D72D8; case 0x020D72F2: goto l_20D72F2; case 0x020D72F4: goto l_20D72F4; case 0x020D7300: goto l_20D7300; case 0x020D730C: goto l_20D730C; } if ((_pc & ~1u) - 0x020D72B2 < 0x6E) throw Recomp.JumpError("FUN_020D72B0", 0x020D72C2, _pc); { uint _lr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _lr, _fp); } } }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_pc & 1) << 5), 0xFF);
                return;
            l_20D72C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72C0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7310);
                // R4 keeps the base 0x0227B4C0 for every later store in this routine. The word at
                // offset 68 is used as a code address; zero skips the indirect call and goes to
                // FUN_020D7348 at l_20D7300.
                ctx.R4 = 0x0227B4C0;
                ctx.R2 = Loads.Word(ctx.R4 + 68);
                { uint _op1_ = ctx.R2; uint _op2_ = 0; uint _diff_ = _op1_ - _op2_; ctx.N = (int)_diff_ < 0; ctx.Z = _diff_ == 0; ctx.C = _op1_ >= _op2_; ctx.V = (int)((_op1_ ^ _op2_) & (_op1_ ^ _diff_)) < 0; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7300, true);
                    goto l_20D7300;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72C0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7314);
                // Stores 3 at offset 28 before the call, then calls through offset 68 with R0 =
                // 0x0227B540 (copied from R5 by the add of zero) and R1 = 0x0227B580. R5 is read
                // again after the call.
                ctx.R5 = 0x0227B540;
                ctx.R0 = 3;
                Memory.Write32(ctx.R4 + 28, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7318);
                ctx.R1 = 0x0227B580;
                { uint _op1_ = ctx.R5; uint _op2_ = 0; uint _sum_ = _op1_ + _op2_; ctx.N = (int)_sum_ < 0; ctx.Z = _sum_ == 0; ctx.C = _sum_ < _op1_; ctx.V = (int)((_op1_ ^ _sum_) & (_op2_ ^ _sum_)) < 0; ctx.R0 = _sum_; }
                { uint _rd_ = ctx.R2; Scheduler.Cycles += CPUTiming.JumpCycles(_rd_, (_rd_ & 1) != 0); ctx.R14 = 0x020D72D9; Recomp.LookupFunc(_rd_)(ctx); if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020D72D8)) return; } }
            l_20D72D8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72C0, 4, true)
                              + CPUTiming.FetchCycles(0x020D72E0, 1, true);
                // The indirect call's result becomes R1 for FUN_0200C3CC. R0 is 0x020D7321 and R2
                // is again 0x0227B540.
                ctx.R1 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D731C);
                ctx.R0 = 0x020D7321;
                { uint _op1_ = ctx.R5; uint _op2_ = 0; uint _sum_ = _op1_ + _op2_; ctx.N = (int)_sum_ < 0; ctx.Z = _sum_ == 0; ctx.C = _sum_ < _op1_; ctx.V = (int)((_op1_ ^ _sum_) & (_op2_ ^ _sum_)) < 0; ctx.R2 = _sum_; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C3CC, true);
                ctx.R14 = 0x020D72E3;
                Recomp.PushActiveCall(0x020D72E2);
                Funcs.FUN_0200C3CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020D72E2)) return; }
            l_20D72E2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72E0, 2, true);
                {
                    // Result 2 sets R0 = 1 and returns with no further store, so offset 28 keeps
                    // the 3 written above. Otherwise FUN_020D71AC runs, 9 is stored and R0 = 0
                    // falls through the test at l_20D72F4.
                    uint _rd_ = ctx.R0;
                    uint _op2_ = 2;
                    uint _diff_ = _rd_ - _op2_;
                    ctx.N = (int)_diff_ < 0; ctx.Z = _diff_ == 0;
                    ctx.C = _rd_ >= _op2_; ctx.V = (int)((_rd_ ^ _op2_) & (_rd_ ^ _diff_)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D72F2, true);
                    goto l_20D72F2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72E0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
                ctx.R14 = 0x020D72EB;
                Recomp.PushActiveCall(0x020D72EA);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020D72EA)) return; }
            l_20D72EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72E0, 4, true);
                // Offset 28 gets 9, and R0 = 0 steers the test at l_20D72F4 into the path that
                // stores 9 again before returning.
                ctx.R0 = 9u;
                Memory.Write32(ctx.R4 + 28, ctx.R0);
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D72F4, true);
                goto l_20D72F4;
            l_20D72F2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72E0, 1, true);
                ctx.R0 = 1;
            l_20D72F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D72E0, 2, true);
                {
                    // R0 here is 1 or 0 from the two branches above, and a nonzero value returns
                    // directly.
                    uint _rd_ = ctx.R0;
                    uint _op2_ = 0;
                    uint _diff_ = _rd_ - _op2_;
                    ctx.N = (int)_diff_ < 0; ctx.Z = _diff_ == 0;
                    ctx.C = _rd_ >= _op2_; ctx.V = (int)((_rd_ ^ _op2_) & (_rd_ ^ _diff_)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D730C, true);
                    goto l_20D730C;
                }
                // Reached from l_20D72F4 when R0 is 0. Reloads the base, stores 9 at offset 28 and
                // returns with R0 = 0x0227B4C0 and R1 = 9.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D72E0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7310);
                ctx.R0 = 0x0227B4C0;
                {
                    uint _src_ = 9u;
                    ctx.N = (int)_src_ < 0; ctx.Z = _src_ == 0;
                    ctx.R1 = _src_;
                }
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                { uint _addr = ctx.R13; ctx.R3 = Memory.Read32(_addr); ctx.R4 = Memory.Read32(_addr + 4); ctx.R5 = Memory.Read32(_addr + 8); _pc = Memory.Read32(_addr + 12); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false); ctx.R13 = _addr + 16; Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0); if ((_pc & ~1u) != _fp) { switch ((_pc & ~1u)) { case 0x020D72C4: goto l_20D72C4; case 0x020D72D8: goto l_20D72D8; case 0x020D72F2: goto l_20D72F2; case 0x020D72F4: goto l_20D72F4; case 0x020D7300: goto l_20D7300; case 0x020D730C: goto l_20D730C; } if ((_pc & ~1u) - 0x020D72B2 < 0x6E) throw Recomp.JumpError("FUN_020D72B0", 0x020D72FE, _pc); { uint _lr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _lr, _fp); } } }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_pc & 1) << 5), 0xFF);
                return;
            // Reached when the word at offset 68 is zero. The store below relies on R4 still
            // holding 0x0227B4C0 from l_20D72C4.
            l_20D7300:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7300, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7348, true);
                ctx.R14 = 0x020D7305;
                Recomp.PushActiveCall(0x020D7304);
                Funcs.FUN_020D7348(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020D7304)) return; }
            l_20D7304:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7300, 2, true);
                {
                    // A nonzero result from FUN_020D7348 returns without a store, while zero
                    // stores 9 at offset 28.
                    uint _rd_ = ctx.R0;
                    uint _op2_ = 0;
                    uint _diff_ = _rd_ - _op2_;
                    ctx.N = (int)_diff_ < 0; ctx.Z = _diff_ == 0;
                    ctx.C = _rd_ >= _op2_; ctx.V = (int)((_rd_ ^ _op2_) & (_rd_ ^ _diff_)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D730C, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7300, 2, true);
                    uint _src_ = 9u;
                    ctx.N = (int)_src_ < 0; ctx.Z = _src_ == 0;
                    ctx.R0 = _src_;
                    Memory.Write32(ctx.R4 + 28, ctx.R0);
                }
            // Common exit for paths whose store is done. R0 is returned as the last call or branch
            // left it.
            l_20D730C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7300, 1, true);
                { uint _addr = ctx.R13; ctx.R3 = Memory.Read32(_addr); ctx.R4 = Memory.Read32(_addr + 4); ctx.R5 = Memory.Read32(_addr + 8); _pc = Memory.Read32(_addr + 12); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false); ctx.R13 = _addr + 16; Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0); if ((_pc & ~1u) != _fp) { switch ((_pc & ~1u)) { case 0x020D72C4: goto l_20D72C4; case 0x020D72D8: goto l_20D72D8; case 0x020D72F2: goto l_20D72F2; case 0x020D72F4: goto l_20D72F4; case 0x020D7300: goto l_20D7300; case 0x020D730C: goto l_20D730C; } if ((_pc & ~1u) - 0x020D72B2 < 0x6E) throw Recomp.JumpError("FUN_020D72B0", 0x020D730C, _pc); { uint _lr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _lr, _fp); } } }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_pc & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
