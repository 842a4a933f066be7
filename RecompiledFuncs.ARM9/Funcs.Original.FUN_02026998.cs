/*
 * Splits the signed input in R0 into a magnitude (R5) and a sign flag (R6), derives a rounded-up
 * count of 32-unit blocks from the magnitude, and searches the lists of three table entries
 * through FUN_02026AA8 until one call returns nonzero; that result is returned in R0. The table
 * entries are word pointers kept in the stack frame. Their order is picked from the word at
 * 0x21286D0 + 4 and from whether the magnitude reaches 256000, while the sign flag chooses which
 * head and next-pointer offsets are walked. Each search pass is bracketed by FUN_02004984 and
 * FUN_02004998, the latter receiving the value the former returned; when nothing is found,
 * FUN_020249A8 is called and the pass repeats. Blocks charge Scheduler.Cycles and hand control to
 * Recomp.HandleEvents once the total reaches Scheduler.NextEvent, and each call records a resume
 * address so an unwind can re-enter the body at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a signed value in R0 and the caller's return address in R14, and leaves the first
        /// nonzero FUN_02026AA8 result in R0; the epilogue reloads R3 to R7 from the words pushed
        /// at entry before leaving.
        /// </summary>
        public static void FUN_02026998(RecompContext ctx)
        {
        Recomp.NoteEntry(0x2026998u);
        
                // The caller's return address without its Thumb bit; the epilogue compares the
                // popped return address with it to tell an ordinary return from any other jump.
                uint targetThisBit = ctx.R14 & ~0x1u;
        
        // Set when an earlier unwind stopped inside this body; each TakePendingResume tests one
        // recorded address, and the matching label is entered directly so the prologue and frame
        // setup are not run a second time.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x20269A4u)) goto loc_20269A4;
            if (Recomp.TakePendingResume(0x20269A6u)) goto loc_20269A6;
            if (Recomp.TakePendingResume(0x20269B0u)) goto loc_20269B0;
            if (Recomp.TakePendingResume(0x20269B4u)) goto loc_20269B4;
            if (Recomp.TakePendingResume(0x20269C8u)) goto loc_20269C8;
            if (Recomp.TakePendingResume(0x20269DAu)) goto loc_20269DA;
            if (Recomp.TakePendingResume(0x20269EAu)) goto loc_20269EA;
            if (Recomp.TakePendingResume(0x20269ECu)) goto loc_20269EC;
            if (Recomp.TakePendingResume(0x20269F2u)) goto loc_20269F2;
            if (Recomp.TakePendingResume(0x20269F4u)) goto loc_20269F4;
            if (Recomp.TakePendingResume(0x2026A00u)) goto loc_2026A00;
            if (Recomp.TakePendingResume(0x2026A14u)) goto loc_2026A14;
            if (Recomp.TakePendingResume(0x2026A22u)) goto loc_2026A22;
            if (Recomp.TakePendingResume(0x2026A28u)) goto loc_2026A28;
            if (Recomp.TakePendingResume(0x2026A34u)) goto loc_2026A34;
            if (Recomp.TakePendingResume(0x2026A38u)) goto loc_2026A38;
            if (Recomp.TakePendingResume(0x2026A3Au)) goto loc_2026A3A;
            if (Recomp.TakePendingResume(0x2026A40u)) goto loc_2026A40;
            if (Recomp.TakePendingResume(0x2026A44u)) goto loc_2026A44;
            if (Recomp.TakePendingResume(0x2026A58u)) goto loc_2026A58;
            if (Recomp.TakePendingResume(0x2026A66u)) goto loc_2026A66;
            if (Recomp.TakePendingResume(0x2026A6Cu)) goto loc_2026A6C;
            if (Recomp.TakePendingResume(0x2026A78u)) goto loc_2026A78;
            if (Recomp.TakePendingResume(0x2026A7Cu)) goto loc_2026A7C;
            if (Recomp.TakePendingResume(0x2026A7Eu)) goto loc_2026A7E;
            if (Recomp.TakePendingResume(0x2026A82u)) goto loc_2026A82;
            if (Recomp.TakePendingResume(0x2026A88u)) goto loc_2026A88;
            if (Recomp.TakePendingResume(0x2026A90u)) goto loc_2026A90;
            if (Recomp.TakePendingResume(0x2026A92u)) goto loc_2026A92;
        }
        
        // Each block first adds its fetch cost to Scheduler.Cycles; once the running total reaches
        // Scheduler.NextEvent, pending events are handled before any instruction of the block
        // runs, which is why this check precedes the register stores below.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026980u, 4, true);
        
        Recomp.NoteBlock(ctx, 0x2026998u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x2026998u);
        }
        
        {
        // Pushes R3 to R7 and the return address as six words, lowest register at the lowest
        // address, then moves R13 down by 0x18; the epilogue reads them back from the same offsets
        // in the same order.
        uint sp = ctx.R13;
        uint addr = sp - 0x18u;
        Memory.Write32(addr, ctx.R3);
        Memory.Write32(addr + 0x4u, ctx.R4);
        Memory.Write32(addr + 0x8u, ctx.R5);
        Memory.Write32(addr + 0xCu, ctx.R6);
        Memory.Write32(addr + 0x10u, ctx.R7);
        Memory.Write32(addr + 0x14u, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
        ctx.R13 = sp - 0x18u;
        }
        // Reserves a 0x30-byte frame: sp+0 holds the fifth argument for FUN_02026AA8, sp+4 the
        // FUN_02004984 result, sp+8 and sp+0xC the current list node, sp+0x10 the derived count,
        // sp+0x14 and sp+0x18 the current table entry, and sp+0x24 to sp+0x2C a three-pointer
        // table.
        ctx.R13 = ctx.R13 - 0x30;
        { uint val = ctx.R0;
        // R5 takes the input and N its bit 31, so R6 below becomes 1 for inputs with that bit set
        // and 0 otherwise.
        ctx.N = (int)val < 0; ctx.R5 = val; }
        if (!ctx.N)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269A4u, true);
        goto loc_20269A4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269A0u, 2, true);
        ctx.R6 = 1u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269A6u, true);
        goto loc_20269A6;
        
        loc_20269A4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269A0u, 1, true);
        ctx.R6 = 0u;
        
        loc_20269A6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269A0u, 3, true);
        ctx.R4 = 0u;
        { uint _a = ctx.R6, _b = 0u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0; }
        // With R6 zero the value in R5 is already the magnitude, so the negation below is skipped.
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269B0u, true);
        goto loc_20269B0;
        }
        // R0 becomes 0 - 1 = 0xFFFFFFFF and R5 is multiplied by it, which negates R5 modulo 2^32:
        // an input of 0xFFFFFF9C (-100) leaves R5 = 100, while 0x80000000 stays 0x80000000.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269A0u, 2, true);
        { uint _a = ctx.R4, _b = 1u; uint _r = _a - _b; ctx.C = _a >= _b; ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0; ctx.R0 = _r; }
        { uint _res = ctx.R0 * ctx.R5; ctx.R5 = _res; ctx.N = (int)_res < 0; ctx.Z = _res == 0u; }
        
        // Start of one search pass; the path through FUN_020249A8 jumps back here only with R4
        // still 0, so every pass begins with no result.
        loc_20269B0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269A0u, 2, true);
        Recomp.NoteBlock(ctx, 0x20269B0u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x20269B0u);
        }
        
        // R14 is set to the next instruction's address with bit 0 set, marking a Thumb return, and
        // PushActiveCall records 0x20269B4 so an unwind passing through the callee can come back
        // at loc_20269B4.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984u, false);
        ctx.R14 = 0x20269B5u;
        Recomp.PushActiveCall(0x20269B4u);
        Funcs.FUN_02004984(ctx);
        Recomp.PopActiveCall();
        // During an unwind this frame is left at once unless TryResumeAt accepts 0x20269B4 as the
        // place to continue.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20269B4u)) return;
        
        loc_20269B4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269A0u, 6, true) + CPUTiming.FetchCycles(0x20269C0u, 1, true);
        // The FUN_02004984 result is kept at sp+4 for FUN_02004998 at the end of the pass. The
        // count stored at sp+0x10 is R5 / 32 + 1, plus one more when R5 is not a multiple of 32:
        // R5 = 100 gives 3 + 1 + 1 = 5, and R5 = 64 gives 2 + 1 = 3.
        Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
        ctx.R0 = ctx.R5 >> 5;
        ctx.R0 = ctx.R0 + 1u;
        Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
        ctx.R0 = 0x1fu;
        { uint _t = ctx.R0 & ctx.R5; ctx.Z = _t == 0u; }
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269C8u, true);
        goto loc_20269C8;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269C0u, 3, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x10u);
        ctx.R0 = ctx.R0 + 1u;
        Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
        
        loc_20269C8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269C0u, 4, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026A98u);
        // The word at 0x21286D0 + 4 chooses how the first two table slots are filled: 0 leads to
        // the size test, 1 or 2 to the order with 0x21286FC first, and any other value goes
        // straight on to loc_20269F4.
        ctx.R0 = 0x21286D0u;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4u);
        { uint _t = ctx.R0; ctx.Z = _t == 0u; }
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269DAu, true);
        goto loc_20269DA;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269C0u, 2, true);
        { uint _a = ctx.R0, _b = 1u; uint _r = _a - _b; ctx.Z = _r == 0u; }
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269ECu, true);
        goto loc_20269EC;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269C0u, 2, true);
        { uint _a = ctx.R0, _b = 2u; uint _r = _a - _b; ctx.Z = _r == 0u; }
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269ECu, true);
        goto loc_20269EC;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269C0u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269F4u, true);
        goto loc_20269F4;
        
        loc_20269DA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269C0u, 3, true) + CPUTiming.FetchCycles(0x20269E0u, 1, true);
        // 0xFA << 10 is 256000; when the word at 0x21286D0 + 4 is 0, a magnitude of at least
        // 256000 (unsigned compare) takes the same order as the values 1 and 2, and a smaller one
        // puts 0x21286D8 first.
        ctx.R0 = 0xfau;
        ctx.R0 = ctx.R0 << 0xa;
        { uint _a = ctx.R5, _b = ctx.R0;
        ctx.C = _a >= _b; }
        if (ctx.C)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269EAu, true);
        goto loc_20269EA;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269E0u, 4, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026A9Cu);
        // Slot sp+0x24 gets 0x21286D8 here, and R0 carries 0x21286FC to loc_20269F2, which stores
        // it in slot sp+0x28.
        ctx.R0 = 0x21286D8u;
        Memory.Write32(ctx.R13 + 0x24u, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026AA0u);
        ctx.R0 = 0x21286FCu;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269F2u, true);
        goto loc_20269F2;
        
        loc_20269EA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269E0u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269ECu, true);
        
        loc_20269EC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269E0u, 3, true);
        // The reverse order: 0x21286FC goes into slot sp+0x24, and 0x21286D8 is carried in R0 to
        // slot sp+0x28.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026AA0u);
        ctx.R0 = 0x21286FCu;
        Memory.Write32(ctx.R13 + 0x24u, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026A9Cu);
        ctx.R0 = 0x21286D8u;
        
        loc_20269F2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269E0u, 1, true);
        Memory.Write32(ctx.R13 + 0x28u, ctx.R0);
        
        loc_20269F4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269E0u, 4, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026AA4u);
        // The third slot, sp+0x2C, receives 0x2128720 on every path.
        ctx.R0 = 0x2128720u;
        { uint _a = ctx.R6; ctx.Z = _a == 0u; }
        Memory.Write32(ctx.R13 + 0x2Cu, ctx.R0);
        // R6 picks the walk: a zero sign flag searches via loc_2026A40, with list heads at
        // entry+0x1C and next pointers at node+0xC; a set flag searches via loc_2026A3A, with
        // heads at entry+0x20 and next pointers at node+8.
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A40u, true);
        goto loc_2026A40;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20269E0u, 2, true);
        // R7 is the slot index, starting at 0, and the jump enters at the bound check rather than
        // the loop body.
        ctx.R7 = 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A3Au, true);
        goto loc_2026A3A;
        
        loc_2026A00:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A00u, 7, true);
        
        Recomp.NoteBlock(ctx, 0x2026A00u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x2026A00u);
        }
        
        // Loads table slot R7 (sp+0x24 + R7 * 4) and keeps it at sp+0x14 so each FUN_02026AA8 call
        // for this slot can pass it as R1.
        ctx.R1 = ctx.R7 << 2;
        ctx.R0 = ctx.R13 + 0x24u;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
        Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
        // An entry whose first halfword is 0 is skipped without walking its list, moving on to the
        // next slot.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
        { uint _t = ctx.R0; ctx.Z = _t == 0u; }
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A38u, true);
        goto loc_2026A38;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A00u, 3, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x14u);
        // The list head is the word at entry+0x20; loc_2026A28 stores it as the current node and
        // tests it for zero before any call.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x20u);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A28u, true);
        goto loc_2026A28;
        
        loc_2026A14:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A00u, 6, true) + CPUTiming.FetchCycles(0x2026A20u, 1, true);
        
        Recomp.NoteBlock(ctx, 0x2026A14u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x2026A14u);
        }
        
        // Arguments for FUN_02026AA8: R0 is the current node, R1 the table entry, R2 a copy of the
        // magnitude in R5, R3 the count from sp+0x10, and the sign flag R6 goes to sp+0 as a fifth
        // argument.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xCu);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x14u);
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x10u);
        { uint _a = ctx.R5, _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
        ctx.R2 = _r; }
        // The fifth argument sits at the bottom of the frame, where the callee finds it at its own
        // entry stack pointer under the usual ARM calling convention.
        Memory.Write32(ctx.R13 + 0x0u, ctx.R6);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026AA8u, true);
        ctx.R14 = 0x2026A23u;
        Recomp.PushActiveCall(0x2026A22u);
        Funcs.FUN_02026AA8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2026A22u)) return;
        
        loc_2026A22:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A20u, 3, true);
        // The call's result becomes R4, and the next node is read from the word at node+8.
        ctx.R4 = ctx.R0;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xCu);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x8u);
        
        loc_2026A28:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A20u, 4, true);
        Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xCu);
        { uint _t = ctx.R0; ctx.Z = _t == 0u; }
        // The walk stops on a null node or once R4 is nonzero; either way loc_2026A34 decides
        // between ending the search and trying the next slot.
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A34u, true);
        goto loc_2026A34;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A20u, 2, true);
        { uint _a = ctx.R4; ctx.Z = _a == 0u; }
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A14u, true);
        goto loc_2026A14;
        }
        
        loc_2026A34:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A20u, 2, true);
        { uint _a = ctx.R4, _b = 0u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0; }
        // A nonzero R4 skips the remaining slots and goes straight to the release call at
        // loc_2026A82.
        if (!ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A82u, true);
        goto loc_2026A82;
        }
        
        loc_2026A38:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A20u, 1, true);
        ctx.R7 = ctx.R7 + 1u;
        
        loc_2026A3A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A20u, 2, true);
        { uint _a = ctx.R7, _b = 3u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0; }
        // N != V after comparing with 3 is a signed less-than, so slots 0, 1 and 2 are visited,
        // and the loop ends when R7 reaches 3 with R4 still 0.
        if (ctx.N != ctx.V)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A00u, true);
        goto loc_2026A00;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A20u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A82u, true);
        goto loc_2026A82;
        
        loc_2026A40:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A40u, 2, true);
        // The same three-slot loop for a zero sign flag, using sp+0x18 for the entry and sp+8 for
        // the current node.
        ctx.R7 = 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A7Eu, true);
        goto loc_2026A7E;
        
        loc_2026A44:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A40u, 7, true);
        
        Recomp.NoteBlock(ctx, 0x2026A44u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x2026A44u);
        }
        
        ctx.R1 = ctx.R7 << 2;
        ctx.R0 = ctx.R13 + 0x24u;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
        Memory.Write32(ctx.R13 + 0x18u, ctx.R0);
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
        { uint _t = ctx.R0; ctx.Z = _t == 0u; }
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A7Cu, true);
        goto loc_2026A7C;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A40u, 3, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x18u);
        // In this walk the head is the word at entry+0x1C.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x1Cu);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A6Cu, true);
        goto loc_2026A6C;
        
        loc_2026A58:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A40u, 4, true) + CPUTiming.FetchCycles(0x2026A60u, 3, true);
        
        Recomp.NoteBlock(ctx, 0x2026A58u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x2026A58u);
        }
        
        // Same argument layout as loc_2026A14, with the node taken from sp+8 and the entry from
        // sp+0x18.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x8u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x18u);
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x10u);
        { uint _a = ctx.R5, _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
        ctx.R2 = _r; }
        Memory.Write32(ctx.R13 + 0x0u, ctx.R6);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026AA8u, true);
        ctx.R14 = 0x2026A67u;
        Recomp.PushActiveCall(0x2026A66u);
        Funcs.FUN_02026AA8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2026A66u)) return;
        
        loc_2026A66:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A60u, 3, true);
        ctx.R4 = ctx.R0;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x8u);
        // In this walk the next node is read from node+0xC.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0xCu);
        
        loc_2026A6C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A60u, 4, true);
        Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x8u);
        { uint _t = ctx.R0; ctx.Z = _t == 0u; }
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A78u, true);
        goto loc_2026A78;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A60u, 2, true);
        { uint _a = ctx.R4; ctx.Z = _a == 0u; }
        if (ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A58u, true);
        goto loc_2026A58;
        }
        
        loc_2026A78:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A60u, 2, true);
        { uint _a = ctx.R4, _b = 0u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0; }
        if (!ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A82u, true);
        goto loc_2026A82;
        }
        
        loc_2026A7C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A60u, 1, true);
        ctx.R7 = ctx.R7 + 1u;
        
        loc_2026A7E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A60u, 1, true) + CPUTiming.FetchCycles(0x2026A80u, 1, true);
        { uint _a = ctx.R7, _b = 3u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0; }
        // Loops while R7 is below 3 (signed); after slot 2 it falls through to loc_2026A82 even
        // when R4 is still 0.
        if (ctx.N != ctx.V)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A44u, true);
        goto loc_2026A44;
        }
        
        loc_2026A82:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A80u, 3, true);
        // Hands the value saved from FUN_02004984 to FUN_02004998 before R4 is examined, so the
        // two calls stay paired on every pass, whether or not a result was found.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x4u);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998u, false);
        ctx.R14 = 0x2026A89u;
        Recomp.PushActiveCall(0x2026A88u);
        Funcs.FUN_02004998(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2026A88u)) return;
        
        loc_2026A88:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A80u, 2, true);
        { uint _a = ctx.R4, _b = 0u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0; }
        // A nonzero R4 is the result and goes to the epilogue.
        if (!ctx.Z)
        {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026A92u, true);
        goto loc_2026A92;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A80u, 2, true);
        // Nothing found: FUN_020249A8 is called and a new pass starts at loc_20269B0, so the
        // routine repeats until some FUN_02026AA8 call returns nonzero.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20249A8u, true);
        ctx.R14 = 0x2026A91u;
        Recomp.PushActiveCall(0x2026A90u);
        Funcs.FUN_020249A8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2026A90u)) return;
        
        loc_2026A90:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2026A80u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20269B0u, true);
        goto loc_20269B0;
        
        uint returnAddress;
        loc_2026A92:
        do
        {
        // Adding 0 to R4 copies the result into R0 and sets the flags from it.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2026A80u, 3, true);
        { uint _a = ctx.R4, _b = 0u; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0; ctx.R0 = _r; }
        // Drops the 0x30-byte frame, then reads back the six words pushed at entry; the last one
        // becomes the return address rather than R14.
        ctx.R13 = ctx.R13 + 0x30u;
        uint addr = ctx.R13;
        ctx.R3 = Memory.Read32(addr);
        ctx.R4 = Memory.Read32(addr + 0x4u);
        ctx.R5 = Memory.Read32(addr + 0x8u);
        ctx.R6 = Memory.Read32(addr + 0xCu);
        ctx.R7 = Memory.Read32(addr + 0x10u);
        returnAddress = Memory.Read32(addr + 0x14u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
        ctx.R13 = addr + 0x18u;
        Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
        // A return address matching the one seen at entry is an ordinary return to the caller.
        if ((returnAddress & ~1u) == targetThisBit) {
            goto done;
        }
        // Any other address inside this body resumes at its label, and 0x2026A92 itself runs the
        // epilogue again through the do-while.
        switch (returnAddress & ~1u) {
            case 0x20269A4u: goto loc_20269A4;
            case 0x20269A6u: goto loc_20269A6;
            case 0x20269B0u: goto loc_20269B0;
            case 0x20269C8u: goto loc_20269C8;
            case 0x20269DAu: goto loc_20269DA;
            case 0x20269EAu: goto loc_20269EA;
            case 0x20269ECu: goto loc_20269EC;
            case 0x20269F2u: goto loc_20269F2;
            case 0x20269F4u: goto loc_20269F4;
            case 0x2026A00u: goto loc_2026A00;
            case 0x2026A14u: goto loc_2026A14;
            case 0x2026A28u: goto loc_2026A28;
            case 0x2026A34u: goto loc_2026A34;
            case 0x2026A38u: goto loc_2026A38;
            case 0x2026A3Au: goto loc_2026A3A;
            case 0x2026A40u: goto loc_2026A40;
            case 0x2026A44u: goto loc_2026A44;
            case 0x2026A58u: goto loc_2026A58;
            case 0x2026A6Cu: goto loc_2026A6C;
            case 0x2026A78u: goto loc_2026A78;
            case 0x2026A7Cu: goto loc_2026A7C;
            case 0x2026A7Eu: goto loc_2026A7E;
            case 0x2026A82u: goto loc_2026A82;
        }
        } while ((returnAddress & ~1u) == 0x2026A92u);
        // 0x202699A + 0x10E = 0x2026AA8, so an address in that range that matched no label lies
        // inside this routine without an entry point and raises Recomp.JumpError.
        if (((returnAddress & ~1u) - 0x202699Au) < 0x10Eu) {
            throw Recomp.JumpError("FUN_02026998", 0x2026A96u, returnAddress);
        }
        // Addresses outside the routine go through IndirectJump, after which TailJump receives R14
        // as it stood before that jump together with this call's own return address.
        uint savedLink = ctx.R14;
        Recomp.IndirectJump(ctx, returnAddress);
        Recomp.TailJump(ctx, savedLink, targetThisBit);
        done: ;
        // Thumb state (CPSR bit 5) is set from bit 0 of the return address, as ARM interworking
        // returns require.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (returnAddress & 0x1u) << 5, 0xFF);
        }
    }
}
