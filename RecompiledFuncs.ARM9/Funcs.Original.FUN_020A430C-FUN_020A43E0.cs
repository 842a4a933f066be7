/*
 * Four routines that work on an ARM register context (ctx). Each one charges fetch, load and
 * branch cycles to the scheduler and handles any due events before its body runs. FUN_020A430C and
 * FUN_020A4388 share one shape: they call FUN_020B0028 with the object pointer in R0 and copy two
 * words from the pointer it returns into a 16-byte stack frame. When the first of those words
 * equals one of three constants, they pass the pair to FUN_020A4350 (into the object at offset 64
 * or 80) and then call FUN_020AFFCC on the object. FUN_020A4350 stores a two-word pair into a
 * destination, raising a counter for the new pair and lowering one for the old, and calls through
 * a table when the old counter reaches zero. FUN_020A43E0 only returns all bits set in R0, and
 * every exit matches its link address against the caller's.
 */
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_020a430c @ 0x020a430c
        public static void FUN_020A430C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A430Cu);
            // Keeps the caller's return address with the Thumb bit cleared. The epilogue compares
            // the popped link value against it to choose between a plain return and a jump
            // elsewhere.
            uint entryLR = ctx.R14 & 0xFFFFFFFEu;
            // When execution is resuming inside this function, each TakePendingResume test matches
            // one of four resume points and jumps straight there, skipping the prologue. Code
            // after those labels addresses the frame through SP, so the frame pushed on first
            // entry is expected to still be in place.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A4318u)) goto L_020A4318;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A4332u)) goto L_020A4332;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A433Cu)) goto L_020A433C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A4342u)) goto L_020A4342;
            }
            // Charges fetch time for the first block. If the running cycle count has reached the
            // scheduler's next event, the pending events are handled before the body runs.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4300u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A430Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A430Cu);
            }
            // Pushes R2, R3, R4 and LR as a 16-byte frame, lowest register at the lowest address,
            // and subtracts the sequential-access saving once for the four-word burst. The R2 and
            // R3 slots are later reused as an 8-byte local buffer.
            uint sp = ctx.R13;
            uint addr = sp - 16u;
            NTRModern.ARM9.Memory.Write32(addr, ctx.R2);
            NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R3);
            NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16u;
            // Sets R1 to 0xFFFFFFFF (0 inverted) for FUN_020B0028, with R0 passed unchanged.
            // Adding zero copies R0 into R4 with flags so the object pointer survives the call; C
            // and V always end false, since r equals a (a = 0x1000 gives r = 0x1000, so r < a is
            // false).
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            { uint a = ctx.R0; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R4 = r; }
            // Every direct call sets LR to the return address with bit 0 set and marks the return
            // point as the active call. After the callee returns, execution stops here if an
            // unwind is in progress that cannot resume at this address.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0028u, true); ctx.R14 = 0x020A4319u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A4318u);
            Funcs.FUN_020B0028(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A4318u)) return;
L_020A4318:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4300u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4320u, 3, true);
            // Treats the R0 returned by FUN_020B0028 as a pointer to two words and copies them to
            // [SP] and [SP+4], overwriting the saved R2 and R3. That buffer's address becomes the
            // source argument for FUN_020A4350.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // The first word is tested against three constants in turn. For example, 134218240
            // fails the first compare, sets Z on the second and reaches the store path. Only the
            // third compare is a full subtract that also sets N, C and V.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A4344u); ctx.R0 = 134217984u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            { uint rd = ctx.R1; uint rSub = ctx.R0; uint r = rd - rSub; ctx.Z = r == 0; }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4332u, true); goto L_020A4332; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4320u, 3, true); NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A4348u); ctx.R0 = 134218240u; { uint rd = ctx.R1; uint rSub = ctx.R0; uint r = rd - rSub; ctx.Z = r == 0; }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4332u, true); goto L_020A4332; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4320u, 3, true); NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A434Cu); ctx.R0 = 16777217u; { uint a = ctx.R1; uint b = ctx.R0; uint r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            // A mismatch on all three skips to the epilogue, bypassing both FUN_020A4350 and
            // FUN_020AFFCC, and returns with R0 still holding 16777217.
            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4342u, true); goto L_020A4342; }
// Reached only when the first copied word matched. R0 becomes the object pointer plus 64 as the
// destination, and R1 becomes SP, the stack pair, as the source for FUN_020A4350.
L_020A4332:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4320u, 5, true); ctx.R0 = ctx.R4; { uint _a = ctx.R0; uint _imm = 64u; uint r = _a + _imm; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < _a; ctx.V = (int)((_a ^ r) & (_imm ^ r)) < 0; ctx.R0 = r; }
            ctx.R1 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4350u, true); ctx.R14 = 0x020A433Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A433Cu);
            Funcs.Original.FUN_020A4350(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A433Cu)) return;
// After the store, FUN_020AFFCC is called with R0 set to the object pointer kept in R4; adding
// zero only moves R4 into R0 with flags.
L_020A433C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4320u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4340u, 1, true);
            { uint _a = ctx.R4; uint _imm = 0u; uint r = _a + _imm; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < _a; ctx.V = (int)((_a ^ r) & (_imm ^ r)) < 0; ctx.R0 = r; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020AFFCCu, true); ctx.R14 = 0x020A4343u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A4342u);
            Funcs.FUN_020AFFCC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A4342u)) return;
            uint lr;
// Shared epilogue: pops R2, R3, R4 and the saved LR. Because the R2 and R3 slots were overwritten
// with the copied words, those registers come back holding the pair rather than their entry
// values.
L_020A4342:
            do {
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4340u, 1, true);
            uint popAddr = ctx.R13;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(popAddr);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr + 8u);
            lr = NTRModern.ARM9.Memory.Read32(popAddr + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = popAddr + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 1) != 0);
            // A popped address equal to the caller's return, ignoring bit 0, is an ordinary
            // return. Otherwise this function's own labels are re-entered, any other address
            // inside its range throws, and anything outside is taken as an indirect jump followed
            // by a tail jump.
            if ((lr & 0xFFFFFFFEu) == entryLR) goto L_done;
            switch (lr & 0xFFFFFFFEu)
            {
                case 0x020A4332u: goto L_020A4332;
                case 0x020A4342u: goto L_020A4342;
                default: break;
            }
            // The unsigned subtraction makes one compare cover 0x020A430E up to 0x020A4350. For
            // example, 0x020A4320 gives 0x12 < 0x42 and throws, while 0x020A4300 wraps to a huge
            // value and goes to the indirect jump.
            if ((lr & 0xFFFFFFFEu) - 0x020A430Eu < 0x42u)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A430C", 0x020A4342u, lr);
            }
            uint __indirectCallLR = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __indirectCallLR, entryLR);
            } while (false);
// Bit 0 of the return address is copied into CPSR bit 5, the Thumb flag. Returning to 0x020A4319
// leaves Thumb set, and an even address clears it.
L_done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (lr & 1) << 5, 0xFF);
        }

        // FUN_020a4350 @ 0x020a4350
        public static void FUN_020A4350(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A4350u);
            uint entryLR = ctx.R14 & 0xFFFFFFFEu;
            // Resuming re-enters at one of the two labels below, skipping the prologue and the
            // store of the new pair.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A436Eu)) goto L_020A436E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A4384u)) goto L_020A4384;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4340u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4360u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A4350u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A4350u);
            }
            // Saves R3, R4, R5 and LR in a 16-byte frame, because R3 and R5 serve as scratch and
            // are restored for the caller.
            uint sp = ctx.R13;
            uint addr = sp - 16u;
            NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16u;
            // R0 is the destination and R1 the source of a two-word pair. Both old destination
            // words are read first (the first into R3, the second into R0), because the old values
            // drive the release step after the new pair is written.
            ctx.R4 = ctx.R0;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            // 2 << 26 = 0x08000000, a one-bit mask for bit 27, which is tested on the first word
            // of the new pair and then of the old pair.
            ctx.R1 = 2u;
            ctx.R1 = ctx.R1 << 26;
            // Writes the source pair into the destination, the second word at +4 and the first
            // word at +0, after both old words have been captured.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R5);
            { uint _t = ctx.R1 & ctx.R5; ctx.Z = _t == 0; }
            // If the new first word has bit 27 set, the new second word is used as a pointer and
            // the word at its offset 4 is raised by one; otherwise that step is skipped.
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A436Eu, true); goto L_020A436E; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4360u, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4u);
            ctx.R1 = ctx.R1 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + 4u, ctx.R1);
// Same bit test on the old first word; when it is set, the word at offset 4 of the old second word
// is lowered. Raising before lowering means storing a pair over itself with a counter of 1 goes 1
// → 2 → 1 and never reaches zero.
L_020A436E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4360u, 4, true);
            ctx.R1 = 2u;
            ctx.R1 = ctx.R1 << 26;
            { uint _t = ctx.R1 & ctx.R3; ctx.Z = _t == 0; }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4384u, true); goto L_020A4384; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4360u, 4, true);
            // The subtract sets Z exactly when the counter was 1. For example, 1 becomes 0 and
            // falls through to the call, while 3 becomes 2 and skips to the epilogue; the lowered
            // value is stored either way.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
            { uint s = ctx.R1; uint t = 1u; ctx.N = ((s - t) & 0x80000000u) != 0; ctx.Z = s == t; ctx.C = s >= t; ctx.V = (((s ^ t) & (s ^ (s - t))) & 0x80000000u) != 0; ctx.R1 = s - t; }
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4384u, true); goto L_020A4384; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4360u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4380u, 2, true);
            // At zero, the word at the old object's offset 0 is read as a table address and its
            // entry at offset 8 is called, with R0 still the old object. LookupFunc resolves that
            // address to a routine when it runs.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 8u);
            uint callTarget = ctx.R1;
            ctx.R14 = 0x020A4385u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
            ctx.R14 = 0x020A4385u;
            LibRecomp.ARM9.Recomp.LookupFunc(callTarget)(ctx);
            // This indirect call pushes no active-call marker, but the unwinding check still
            // applies at return address 0x020A4384.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A4384u)) return;
            uint lr;
// Returns the destination pointer in R0, copied from R4 before R4 is restored, then pops the frame
// and dispatches on the saved LR as the other routines do.
L_020A4384:
            do {
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4380u, 2, true);
            { uint _a = ctx.R4; uint _imm = 0u; uint r = _a + _imm; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < _a; ctx.V = (int)((_a ^ r) & (_imm ^ r)) < 0; ctx.R0 = r; }
            uint popAddr = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddr + 8u);
            lr = NTRModern.ARM9.Memory.Read32(popAddr + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = popAddr + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 1) != 0);
            if ((lr & 0xFFFFFFFEu) == entryLR) goto L_done;
            switch (lr & 0xFFFFFFFEu)
            {
                case 0x020A436Eu: goto L_020A436E;
                case 0x020A4384u: goto L_020A4384;
                default: break;
            }
            // Covers 0x020A4352 up to 0x020A4388; any popped address in that range other than the
            // two labels throws.
            if ((lr & 0xFFFFFFFEu) - 0x020A4352u < 0x36u)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A4350", 0x020A4386u, lr);
            }
            uint __indirectCallLR = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __indirectCallLR, entryLR);
            } while (false);
L_done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (lr & 1) << 5, 0xFF);
        }

        // FUN_020a4388 @ 0x020a4388
        public static void FUN_020A4388(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A4388u);
            uint entryLR = ctx.R14 & 0xFFFFFFFEu;
            // Five resume points: after FUN_020B0028, the store path, after FUN_020A4350, the byte
            // write, and the epilogue after FUN_020AFFCC.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A4394u)) goto L_020A4394;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A43AEu)) goto L_020A43AE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A43B8u)) goto L_020A43B8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A43C6u)) goto L_020A43C6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A43D2u)) goto L_020A43D2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4380u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A4388u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A4388u);
            }
            // Same frame as FUN_020A430C: the R2 and R3 save slots become the two-word buffer, and
            // R4 will hold the object pointer across calls.
            uint sp = ctx.R13;
            uint addr = sp - 16u;
            NTRModern.ARM9.Memory.Write32(addr, ctx.R2);
            NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R3);
            NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16u;
            // Calls FUN_020B0028 with the object in R0 and R1 = 0xFFFFFFFF, keeping the object in
            // R4.
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            { uint a = ctx.R0; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R4 = r; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0028u, true); ctx.R14 = 0x020A4395u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A4394u);
            Funcs.FUN_020B0028(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A4394u)) return;
L_020A4394:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4380u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43A0u, 1, true);
            // Copies the two words at the returned pointer to [SP] and [SP+4], then matches the
            // first against the same three constants as FUN_020A430C. A mismatch goes straight to
            // the epilogue, skipping the store, both field writes and FUN_020AFFCC.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A43D4u); ctx.R0 = 134217984u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            { uint rd = ctx.R1; uint rSub = ctx.R0; uint r = rd - rSub; ctx.Z = r == 0; }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A43AEu, true); goto L_020A43AE; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43A0u, 3, true); NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A43D8u); ctx.R0 = 134218240u; { uint rd = ctx.R1; uint rSub = ctx.R0; uint r = rd - rSub; ctx.Z = r == 0; }
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A43AEu, true); goto L_020A43AE; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43A0u, 3, true); NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A43DCu); ctx.R0 = 16777217u; { uint a = ctx.R1; uint b = ctx.R0; uint r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A43D2u, true); goto L_020A43D2; }
// Passes the stack pair to FUN_020A4350 with the destination at object + 80, where FUN_020A430C
// uses + 64.
L_020A43AE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43A0u, 5, true); ctx.R0 = ctx.R4; { uint _a = ctx.R0; uint _imm = 80u; uint r = _a + _imm; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < _a; ctx.V = (int)((_a ^ r) & (_imm ^ r)) < 0; ctx.R0 = r; }
            ctx.R1 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4350u, true); ctx.R14 = 0x020A43B9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A43B8u);
            Funcs.Original.FUN_020A4350(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A43B8u)) return;
L_020A43B8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43A0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43C0u, 2, true);
            // After the store, the word at object + 76 is cleared. R1 is reloaded from [SP]
            // because FUN_020A4350 overwrites R1.
            ctx.R2 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 76u, ctx.R2);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020A43DCu); ctx.R0 = 16777217u;
            { uint rd = ctx.R1; uint rSub = ctx.R0; uint r = rd - rSub; ctx.Z = r == 0; }
            // R2 stays 0 when the first word equals 16777217 and becomes 1 for either of the other
            // two constants. For example, a first word of 134217984 leaves R2 = 1.
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A43C6u, true); goto L_020A43C6; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43C0u, 1, true);
            ctx.R2 = 1u;
// Stores that 0 or 1 as a single byte at object + 72, then calls FUN_020AFFCC with R0 set to the
// object.
L_020A43C6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43C0u, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 72u;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R2);
            { uint _a = ctx.R4; uint _imm = 0u; uint r = _a + _imm; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < _a; ctx.V = (int)((_a ^ r) & (_imm ^ r)) < 0; ctx.R0 = r; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020AFFCCu, true); ctx.R14 = 0x020A43D3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A43D2u);
            Funcs.FUN_020AFFCC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A43D2u)) return;
            uint lr;
// Pops R2, R3, R4 and LR; R2 and R3 come back holding the copied pair rather than their entry
// values.
L_020A43D2:
            do {
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43C0u, 1, true);
            uint popAddr = ctx.R13;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(popAddr);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddr + 4u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddr + 8u);
            lr = NTRModern.ARM9.Memory.Read32(popAddr + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = popAddr + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 1) != 0);
            if ((lr & 0xFFFFFFFEu) == entryLR) goto L_done;
            switch (lr & 0xFFFFFFFEu)
            {
                case 0x020A43AEu: goto L_020A43AE;
                case 0x020A43C6u: goto L_020A43C6;
                case 0x020A43D2u: goto L_020A43D2;
                default: break;
            }
            // Covers 0x020A438A up to 0x020A43E0; any other in-range address than the three labels
            // throws.
            if ((lr & 0xFFFFFFFEu) - 0x020A438Au < 0x56u)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A4388", 0x020A43D2u, lr);
            }
            uint __indirectCallLR = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __indirectCallLR, entryLR);
            } while (false);
L_done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (lr & 1) << 5, 0xFF);
        }

        // FUN_020a43e0 @ 0x020a43e0
        public static void FUN_020A43E0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A43E0u);
            uint entryLR = ctx.R14 & 0xFFFFFFFEu;
            // A single block: charge its fetch cycles, handle any due events, set R0 and return.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A43E0u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A43E0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A43E0u);
            }
            // R0 becomes ~0 = 0xFFFFFFFF, and the move-not sets N and clears Z.
            ctx.R0 = 0u;
            { uint a = ~ctx.R0; ctx.N = (int)a < 0; ctx.Z = a == 0; ctx.R0 = a; }
            uint lr = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 1) != 0);
            // With no frame, the return address comes straight from R14. Any other value than the
            // caller's throws if it lies in 0x020A43E2 to 0x020A43E5, and otherwise is taken as an
            // indirect jump.
            if ((lr & 0xFFFFFFFEu) != entryLR)
            {
                if ((lr & 0xFFFFFFFEu) - 0x020A43E2u < 0x4u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A43E0", 0x020A43E4u, lr);
                }
                uint __indirectCallLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __indirectCallLR, entryLR);
            }
            // As in the other routines, bit 0 of R14 sets or clears the Thumb flag in CPSR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
