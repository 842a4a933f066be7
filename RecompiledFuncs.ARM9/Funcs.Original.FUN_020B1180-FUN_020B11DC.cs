/*
 * Four recompiled Thumb routines share one RecompContext register file. Each pushes a stack frame,
 * makes two or three calls into other recompiled functions, then pops the frame to return. Three
 * of them call FUN_020A5080 or FUN_020A50C0 with R1 = 2 and R2 pointing at the first stack slot,
 * then pass the word read back from that slot on to a second call. Every call site is recorded, so
 * when Recomp is unwinding, a later entry with a pending resume jumps straight to the label after
 * that call. Cycle costs are added to Scheduler.Cycles block by block, and pending events are
 * handled only at entry.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps R0 in R4 and calls FUN_020A5080 with R1 = 2 and R2 = SP, then branches on the
        /// signed result. A non-negative R0 leads to L2, where the word at SP+0 goes to
        /// FUN_0200FC0C and 0 is returned. A negative R0 leads to FUN_020A5B64 with the saved R0
        /// and a constant in R1, and its R0 is left as the return value.
        /// </summary>
        public static void FUN_020B1180(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B1180);
            // Caller's return address with the Thumb bit cleared. Each pop path compares the
            // popped return address against it to choose between a plain return and an indirect
            // jump.
            uint lr = (uint)ctx.R14 & 0xFFFFFFFEu;
            // After an unwind, entry resumes at the label following the interrupted call. Each key
            // is that call site's address, one less than the R14 value set there, because R14
            // carries the Thumb bit. Resuming skips the push, so the later pops read the frame
            // left at R13 by the earlier run.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B118C)) goto L0;
                if (Recomp.TakePendingResume(0x020B1198)) goto L1;
                if (Recomp.TakePendingResume(0x020B119A)) goto L2;
                if (Recomp.TakePendingResume(0x020B11A0)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1180, 6, true);
            Recomp.NoteBlock(ctx, 0x020B1180);
            // Scheduler events are serviced only here, at entry, once the cycle count has reached
            // the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B1180);
            uint _oldSP = ctx.R13;
            uint _newSP = _oldSP - 16u;
            // Frame layout: saved R2 at SP+0, R3 at +4, R4 at +8 and the return address at +12.
            // SP+0 is also the slot whose address is passed in R2 and read back at L2.
            Memory.Write32(_newSP + 0, ctx.R2);
            Memory.Write32(_newSP + 4, ctx.R3);
            Memory.Write32(_newSP + 8, ctx.R4);
            Memory.Write32(_newSP + 12, ctx.R14);
            // SequentialSaving is subtracted for the four consecutive word stores of the push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_newSP, 4, true);
            ctx.R13 = _oldSP - 16u;
            // R1 = 2 and R2 = SP are arguments for FUN_020A5080. The following add-of-0 block
            // copies R0 into R4; since _r equals _a, C and V always come out false. R4 then
            // carries the first argument across the calls.
            ctx.R1 = 2u;
            ctx.R2 = ctx.R13;
            { uint _a = ctx.R0; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = unchecked(((int)(_a ^ _r) & (int)(_b ^ _r)) < 0); ctx.R4 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080, true);
            // R14 gets the return address with bit 0 set, for a return in Thumb state.
            // PushActiveCall records the same site without that bit.
            ctx.R14 = 0x020B118Du;
            Recomp.PushActiveCall(0x020B118Cu);
            Funcs.FUN_020A5080(ctx);
            // PopActiveCall runs before the unwinding check, so the active-call record stays
            // balanced whether the function continues or leaves early.
            Recomp.PopActiveCall();
            // While unwinding, unless the resume target is this call site, the function returns at
            // once without popping its frame. Otherwise execution continues at the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B118Cu)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1180, 2, true);
            { uint _a = ctx.R0; uint _b = 0u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = unchecked(((int)(_a ^ _b) & (int)(_a ^ _r)) < 0); }
            // Comparing R0 with 0 leaves C set and V clear, so N == V holds exactly when bit 31 of
            // R0 is clear. Example: R0 = 5 branches to L2, while R0 = 0xFFFFFFFF sets N and falls
            // through to the FUN_020A5B64 call.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B119Au, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1180, 4, true);
            // The constant placed in R1 is a literal word at 0x020B11A4, so a word read from that
            // address is charged first.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B11A4u);
            ctx.R1 = 0x0210AB62u;
            { uint _a = ctx.R4; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = unchecked(((int)(_a ^ _r) & (int)(_b ^ _r)) < 0); ctx.R0 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020B1199u;
            Recomp.PushActiveCall(0x020B1198u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1198u)) return;
            L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B1180, 1, true);
            // R0 still holds FUN_020A5B64's result. The pop restores R2–R4 and takes the saved
            // return address. If it equals the entry return address, the function just returns. A
            // target of L2 jumps there; any other target inside this function's range throws a
            // JumpError. Anything else goes through IndirectJump followed by TailJump.
            uint _lr;
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R3 = Memory.Read32(_sp + 4u); ctx.R4 = Memory.Read32(_sp + 8u); _lr = Memory.Read32(_sp + 12u); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, false); ctx.R13 = _sp + 16u; Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1u) != 0); if ((_lr & ~1u) != lr) { if ((_lr & ~1u) == 0x020B119Au) goto L2; if ((_lr & ~1u) >= 0x020B1182u && (_lr & ~1u) <= 0x020B11A7u) throw Recomp.JumpError("FUN_020B1180", 0x020B1198u, _lr); uint _savedLR = ctx.R14; Recomp.IndirectJump(ctx, _lr); Recomp.TailJump(ctx, _savedLR, lr); } }
            // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address, and all other
            // bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_lr & 1u) << 5), 0xFF);
            return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1180, 3, true);
            // Reads SP+0, the slot whose address FUN_020A5080 received in R2. If that callee left
            // it unchanged, it still holds the R2 value saved at entry.
            ctx.R0 = Loads.Word(ctx.R13 + 0 /* #0 */);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC0C, true);
            ctx.R14 = 0x020B11A1u;
            Recomp.PushActiveCall(0x020B11A0u);
            Funcs.FUN_0200FC0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B11A0u)) return;
            // After FUN_0200FC0C, R0 is overwritten with 0 (N clear, Z set) and the frame is
            // popped with the same return checks as the other exit. This branch therefore always
            // returns 0, whatever the callee produced.
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B11A0, 2, true);
            { uint _r = 0; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R3 = Memory.Read32(_sp + 4u); ctx.R4 = Memory.Read32(_sp + 8u); _lr = Memory.Read32(_sp + 12u); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, false); ctx.R13 = _sp + 16u; Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1u) != 0); if ((_lr & ~1u) != lr) { if ((_lr & ~1u) == 0x020B119Au) goto L2; if ((_lr & ~1u) >= 0x020B1182u && (_lr & ~1u) <= 0x020B11A7u) throw Recomp.JumpError("FUN_020B1180", 0x020B11A2u, _lr); uint _savedLR = ctx.R14; Recomp.IndirectJump(ctx, _lr); Recomp.TailJump(ctx, _savedLR, lr); } }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_lr & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Saves R4 and the return address and passes R0 unchanged to FUN_0200FBE4. It then calls
        /// FUN_020A4490 with the original R0 plus that result in R1, and returns 1 whatever either
        /// callee produced.
        /// </summary>
        public static void FUN_020B11A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B11A8);
            uint lr = (uint)ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B11B0)) goto L0;
                if (Recomp.TakePendingResume(0x020B11B8)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B11A0, 4, true);
            Recomp.NoteBlock(ctx, 0x020B11A8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B11A8);
            uint _oldSP = ctx.R13;
            uint _newSP = _oldSP - 8u;
            // An 8-byte frame: R4 at SP+0 and the return address at SP+4. The pop below reads them
            // back in the same order.
            Memory.Write32(_newSP + 0, ctx.R4);
            Memory.Write32(_newSP + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_newSP, 2, true);
            ctx.R13 = _oldSP - 8u;
            { uint _a = ctx.R0; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = unchecked(((int)(_a ^ _r) & (int)(_b ^ _r)) < 0); ctx.R4 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBE4, true);
            ctx.R14 = 0x020B11B1u;
            Recomp.PushActiveCall(0x020B11B0u);
            Funcs.FUN_0200FBE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B11B0u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B11A0, 4, true);
            // R1 takes FUN_0200FBE4's result and R0 gets back the argument kept in R4, so
            // FUN_020A4490 receives the first argument and that result.
            ctx.R1 = ctx.R0;
            { uint _a = ctx.R4; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = unchecked(((int)(_a ^ _r) & (int)(_b ^ _r)) < 0); ctx.R0 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x020B11B9u;
            Recomp.PushActiveCall(0x020B11B8u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B11B8u)) return;
            L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B11A0, 2, true);
            { uint _r = 1u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            // No label in this function is accepted as a return target. A popped address in
            // 0x020B11AA..0x020B11BB that differs from the entry return address throws.
            uint _lr;
            { uint _sp = ctx.R13; ctx.R4 = Memory.Read32(_sp); _lr = Memory.Read32(_sp + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false); ctx.R13 = _sp + 8u; Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1u) != 0); if ((_lr & ~1u) != lr) { if ((_lr & ~1u) >= 0x020B11AAu && (_lr & ~1u) <= 0x020B11BBu) throw Recomp.JumpError("FUN_020B11A8", 0x020B11BAu, _lr); uint _savedLR = ctx.R14; Recomp.IndirectJump(ctx, _lr); Recomp.TailJump(ctx, _savedLR, lr); } }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_lr & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Same frame and same first call as FUN_020B1180, but with no branch on the result. The
        /// word at SP+0 goes to FUN_0200DFB8, FUN_020A4490 then gets the saved R0 and that result,
        /// and 1 is returned.
        /// </summary>
        public static void FUN_020B11BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B11BC);
            uint lr = (uint)ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B11C8)) goto L0;
                if (Recomp.TakePendingResume(0x020B11CE)) goto L1;
                if (Recomp.TakePendingResume(0x020B11D6)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B11A0, 2, true) + CPUTiming.FetchCycles(0x020B11C0, 4, true);
            Recomp.NoteBlock(ctx, 0x020B11BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B11BC);
            uint _oldSP = ctx.R13;
            uint _newSP = _oldSP - 16u;
            Memory.Write32(_newSP + 0, ctx.R2);
            Memory.Write32(_newSP + 4, ctx.R3);
            Memory.Write32(_newSP + 8, ctx.R4);
            Memory.Write32(_newSP + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_newSP, 4, true);
            ctx.R13 = _oldSP - 16u;
            ctx.R1 = 2u;
            ctx.R2 = ctx.R13;
            { uint _a = ctx.R0; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = unchecked(((int)(_a ^ _r) & (int)(_b ^ _r)) < 0); ctx.R4 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080, true);
            ctx.R14 = 0x020B11C9u;
            Recomp.PushActiveCall(0x020B11C8u);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B11C8u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B11C0, 3, true);
            // SP+0 is the slot whose address FUN_020A5080 got in R2 at the first call.
            ctx.R0 = Loads.Word(ctx.R13 + 0 /* #0 */);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFB8, true);
            ctx.R14 = 0x020B11CFu;
            Recomp.PushActiveCall(0x020B11CEu);
            Funcs.FUN_0200DFB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B11CEu)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B11C0, 4, true);
            // FUN_0200DFB8's result moves to R1 and the entry R0, kept in R4, is restored for
            // FUN_020A4490.
            ctx.R1 = ctx.R0;
            { uint _a = ctx.R4; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = unchecked(((int)(_a ^ _r) & (int)(_b ^ _r)) < 0); ctx.R0 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x020B11D7u;
            Recomp.PushActiveCall(0x020B11D6u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B11D6u)) return;
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B11C0, 2, true);
            { uint _r = 1u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            // R0 = 1 is returned after the pop. Return targets inside 0x020B11BE..0x020B11D9
            // throw, and other mismatches jump indirectly.
            uint _lr;
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R3 = Memory.Read32(_sp + 4u); ctx.R4 = Memory.Read32(_sp + 8u); _lr = Memory.Read32(_sp + 12u); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, false); ctx.R13 = _sp + 16u; Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1u) != 0); if ((_lr & ~1u) != lr) { if ((_lr & ~1u) >= 0x020B11BEu && (_lr & ~1u) <= 0x020B11D9u) throw Recomp.JumpError("FUN_020B11BC", 0x020B11D8u, _lr); uint _savedLR = ctx.R14; Recomp.IndirectJump(ctx, _lr); Recomp.TailJump(ctx, _savedLR, lr); } }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_lr & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Follows FUN_020B11BC step for step with different callees. FUN_020A50C0 takes R1 = 2 and
        /// R2 = SP, the word at SP+0 goes to FUN_02018C80, FUN_020A44D4 receives the saved R0 and
        /// that result, and 1 is returned.
        /// </summary>
        public static void FUN_020B11DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B11DC);
            uint lr = (uint)ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B11E8)) goto L0;
                if (Recomp.TakePendingResume(0x020B11EE)) goto L1;
                if (Recomp.TakePendingResume(0x020B11F6)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B11C0, 2, true) + CPUTiming.FetchCycles(0x020B11E0, 4, true);
            Recomp.NoteBlock(ctx, 0x020B11DC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B11DC);
            uint _oldSP = ctx.R13;
            uint _newSP = _oldSP - 16u;
            Memory.Write32(_newSP + 0, ctx.R2);
            Memory.Write32(_newSP + 4, ctx.R3);
            Memory.Write32(_newSP + 8, ctx.R4);
            Memory.Write32(_newSP + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_newSP, 4, true);
            ctx.R13 = _oldSP - 16u;
            ctx.R1 = 2u;
            ctx.R2 = ctx.R13;
            { uint _a = ctx.R0; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = unchecked(((int)(_a ^ _r) & (int)(_b ^ _r)) < 0); ctx.R4 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
            ctx.R14 = 0x020B11E9u;
            Recomp.PushActiveCall(0x020B11E8u);
            Funcs.FUN_020A50C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B11E8u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B11E0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0 /* #0 */);
            // This call's timing passes false where the others pass true. The return paths derive
            // that argument from bit 0 of the target, the Thumb bit, so the callee is charged as
            // entered in ARM state. R14 still has bit 0 set for the return into this Thumb code.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018C80, false);
            ctx.R14 = 0x020B11EFu;
            Recomp.PushActiveCall(0x020B11EEu);
            Funcs.FUN_02018C80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B11EEu)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B11E0, 4, true);
            // FUN_02018C80's result becomes R1 and the entry R0 from R4 becomes R0 for
            // FUN_020A44D4.
            ctx.R1 = ctx.R0;
            { uint _a = ctx.R4; uint _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = unchecked(((int)(_a ^ _r) & (int)(_b ^ _r)) < 0); ctx.R0 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
            ctx.R14 = 0x020B11F7u;
            Recomp.PushActiveCall(0x020B11F6u);
            Funcs.FUN_020A44D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B11F6u)) return;
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B11E0, 2, true);
            { uint _r = 1u; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            // The pop and return checks mirror FUN_020B11BC, with this function's own range
            // 0x020B11DE..0x020B11F9 rejected as a return target.
            uint _lr;
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R3 = Memory.Read32(_sp + 4u); ctx.R4 = Memory.Read32(_sp + 8u); _lr = Memory.Read32(_sp + 12u); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, false); ctx.R13 = _sp + 16u; Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1u) != 0); if ((_lr & ~1u) != lr) { if ((_lr & ~1u) >= 0x020B11DEu && (_lr & ~1u) <= 0x020B11F9u) throw Recomp.JumpError("FUN_020B11DC", 0x020B11F8u, _lr); uint _savedLR = ctx.R14; Recomp.IndirectJump(ctx, _lr); Recomp.TailJump(ctx, _savedLR, lr); } }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_lr & 1u) << 5), 0xFF);
        }
    }
}
