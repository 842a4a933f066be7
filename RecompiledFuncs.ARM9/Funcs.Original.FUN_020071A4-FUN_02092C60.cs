/*
 * Recompiled Thumb routines run as C# methods over a shared RecompContext of ARM registers and
 * flags, with guest memory reached through Memory and cycle time through Scheduler. Each method
 * charges fetch and jump cycles and lets the scheduler run due events at block starts. On return,
 * each method compares the return target with its entry LR; a mismatch either re-enters one of the
 * method's own blocks, throws, or is handed to IndirectJump and TailJump. FUN_020071A4 walks a
 * linked list rooted at a fixed guest word, unlinks nodes whose fields fall in a range taken from
 * its argument, then calls each removed node's function pointer, and repeats until a pass removes
 * nothing; FUN_02007248 wraps it and returns 1. FUN_02092C58 stores one byte at an offset, and
 * FUN_02092C60 scales an index and tail-branches to a fixed address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes in R0 a record whose word +4 is a range start and whose words +8 and +12 add
            /// up to its length. A node of the list at 0x02117750 is removed when its word +8 lies
            /// in [start, end), or when word +8 is zero and word +4 lies in it. Removed nodes are
            /// chained through word +0, and each non-zero word +4 is then called with R0 = word +8.
            /// </summary>
            public static void FUN_020071A4(RecompContext ctx) {
                Recomp.NoteEntry(0x020071A4u);
                // Bit 0 is dropped so that the popped return target can be compared whatever
                // instruction state it encodes.
                uint _origLR = ctx.R14 & ~1u;
                // On re-entry after an unwind, the first matching TakePendingResume jumps straight
                // to its label, which skips the prologue and the stack frame that the first entry
                // already built.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020071AAu)) goto __block_020071AA;
                    if (Recomp.TakePendingResume(0x020071C6u)) goto __resume_020071C6;
                    if (Recomp.TakePendingResume(0x020071D4u)) goto __block_020071D4;
                    if (Recomp.TakePendingResume(0x020071EAu)) goto __block_020071EA;
                    if (Recomp.TakePendingResume(0x020071F6u)) goto __block_020071F6;
                    if (Recomp.TakePendingResume(0x020071FEu)) goto __block_020071FE;
                    if (Recomp.TakePendingResume(0x02007200u)) goto __block_02007200;
                    if (Recomp.TakePendingResume(0x0200720Cu)) goto __block_0200720C;
                    if (Recomp.TakePendingResume(0x0200721Au)) goto __block_0200721A;
                    if (Recomp.TakePendingResume(0x0200721Cu)) goto __block_0200721C;
                    if (Recomp.TakePendingResume(0x02007222u)) goto __block_02007222;
                    if (Recomp.TakePendingResume(0x02007228u)) goto __resume_02007228;
                    if (Recomp.TakePendingResume(0x0200722Cu)) goto __block_0200722C;
                    if (Recomp.TakePendingResume(0x02007238u)) goto __resume_02007238;
                    if (Recomp.TakePendingResume(0x02007240u)) goto __block_02007240;
                }
                // Cycles are charged before NoteBlock and the event check, so HandleEvents sees
                // time that includes this block's fetch.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071A0u, 3, true);
                Recomp.NoteBlock(ctx, 0x020071A4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020071A4u);
                // Emulates PUSH {r3-r7, lr}: six words go to SP-24 upward in register order, so
                // SP-4 holds the return address that the epilogue pops as its jump target.
                uint _origSP1 = ctx.R13;
                uint unwindAddr = _origSP1 - 24;
                Write32(unwindAddr+0 * 4, ctx.R3);
                Write32(unwindAddr+1 * 4, ctx.R4);
                Write32(unwindAddr+2 * 4, ctx.R5);
                Write32(unwindAddr+3 * 4, ctx.R6);
                Write32(unwindAddr+4 * 4, ctx.R7);
                Write32(unwindAddr+5 * 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(unwindAddr,6, true);
                ctx.R13 = _origSP1-24;
                // Reserves 16 bytes of locals: [sp+0] is the argument pointer, [sp+4] the range
                // end, [sp+8] the range start and [sp+12] a cached copy of the list head.
                ctx.R13 -= 16;
                Write32(ctx.R13 + 0, ctx.R0);
// Each pass starts here, and control comes back here after the callbacks run, so the range is read
// again from the argument record on every pass.
__block_020071AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071A0, 11, true)
                + CPUTiming.FetchCycles(0x020071C0, 3, true);
                Recomp.NoteBlock(ctx, 0x020071AAu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020071AAu);
                // The range start comes from word +4 of the argument; R6 (first removed node) and
                // R7 (last removed node) are cleared for this pass.
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                ctx.R6 = (uint)(0u);
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                ctx.R7 = (uint)(0u);
                Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                ctx.R1 = Loads.Word(ctx.R0 + 8);
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                // The length is word +8 plus word +12. For example, start 0x02100000, +8 = 0x100
                // and +12 = 0x20 give the end 0x02100120, which is stored at [sp+4]; only the low
                // 32 bits of either add are kept.
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 8);
        {
                    uint __op0 = ctx.R0;
                    uint __op1 = ctx.R1;
                    uint _result = __op0 + __op1;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < __op0;
                    ctx.V = (int)((__op0 ^ _result) & (__op1 ^ _result)) < 0;
                    ctx.R0 = _result;
                }
                Write32(ctx.R13 + 4, ctx.R0);
                // R14 gets the return address with bit 0 set, marking a Thumb return. If an unwind
                // is in progress that this frame cannot resume at 0x020071C6, the method returns
                // at once.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
                ctx.R14 = (uint)(0x020071C7);
                Recomp.PushActiveCall(0x020071C6);
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020071C6))
                    return;
__resume_020071C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071C0, 7, true);
                // The result of FUN_02004984 is parked in R12 until it goes back as R0 to
                // FUN_02004998 after the scan.
                ctx.R12 = ctx.R0;
                // 0x02117750 is the address of the list head word; the cycles charged are those of
                // a literal-pool read at 0x02007244.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007244);
                ctx.R0 = (uint)(0x02117750);
                // R1 is the previous node that stays in the list; zero means no kept node has been
                // seen yet, so a removal must rewrite the head instead.
                ctx.R1 = (uint)(0u);
                ctx.R2 = Loads.Word(ctx.R0);
                // The head is cached at [sp+12], and adding zero sets Z for an empty list, which
                // skips straight to FUN_02004998 and the exit.
                Write32(ctx.R13 + 12, ctx.R2);
        {
                    uint __op0 = ctx.R2;
                    uint __op1 = 0u;
                    uint _result = __op0 + __op1;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < __op0;
                    ctx.V = (int)((__op0 ^ _result) & (__op1 ^ _result)) < 0;
                    ctx.R0 = _result;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007222, true);
                    goto __block_02007222;
                }
// Loop body for node R2: R4 = word +8, R3 = word +0 (the next node), R0 = word +4.
__block_020071D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071C0, 5, true);
                Recomp.NoteBlock(ctx, 0x020071D4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020071D4);
                ctx.R4 = Loads.Word(ctx.R2 + 8);
                ctx.R3 = Loads.Word(ctx.R2 + 0);
                ctx.R0 = Loads.Word(ctx.R2 + 4);
                // When word +8 is non-zero, only word +8 is tested against the range; otherwise
                // word +4 is tested first.
                ctx.Z = ctx.R4 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020071EA, true);
                    goto __block_020071EA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071C0, 1, true)
                + CPUTiming.FetchCycles(0x020071E0, 2, true);
                ctx.R5 = Loads.Word(ctx.R13 + 8);
        {
                    uint __op0 = ctx.R0;
                    uint __op1 = ctx.R5;
                    // Only carry is computed, and C set means unsigned >=. A word +4 below start
                    // falls through to the word +8 test, while start <= word +4 < end is a match.
                    ctx.C = __op0 >= __op1;
                }
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020071EA, true);
                    goto __block_020071EA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071E0, 3, true);
                ctx.R5 = Loads.Word(ctx.R13 + 4);
        {
                    uint __op0 = ctx.R0;
                    uint __op1 = ctx.R5;
                    ctx.C = __op0 >= __op1;
                }
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020071F6, true);
                    goto __block_020071F6;
                }
// Word +8 test: a value below start, or at or above end, means no match. When word +8 is zero,
// this matches only if start is 0 and end is non-zero.
__block_020071EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071E0, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
        {
                    uint __op0 = ctx.R4;
                    uint __op1 = ctx.R0;
                    ctx.C = __op0 >= __op1;
                }
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200721A, true);
                    goto __block_0200721A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071E0, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
        {
                    uint __op0 = ctx.R4;
                    uint __op1 = ctx.R0;
                    ctx.C = __op0 >= __op1;
                }
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200721A, true);
                    goto __block_0200721A;
                }
// Match: the node is appended to the removed chain. The first match becomes R6, and each later one
// is linked from the previous removed node held in R7.
__block_020071F6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071E0, 2, true);
                ctx.Z = ctx.R7 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020071FE, true);
                    goto __block_020071FE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071E0, 2, true);
                ctx.R6 = ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007200, true);
                goto __block_02007200;
__block_020071FE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020071E0, 1, true);
                // Links the previous removed node to this one through its word +0.
                Write32(ctx.R7, ctx.R2);
// If the node is the current head, compared against the cache at [sp+12], both the cache and the
// word at 0x02117750 advance to the next node.
__block_02007200:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007200, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 12);
        {
                    uint __op0 = ctx.R0;
                    uint __op1 = ctx.R2;
                    uint _result = __op0 - __op1;
                    ctx.Z = _result == 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200720C, true);
                    goto __block_0200720C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007200, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007244);
                ctx.R0 = (uint)(0x02117750);
                Write32(ctx.R13 + 12, ctx.R3);
                Write32(ctx.R0, ctx.R3);
// The node becomes the tail of the removed chain: R7 points at it and its word +0 is zeroed. If a
// kept node precedes it, that node's word +0 is set to R3 to bypass it; R1 stays as the same kept
// predecessor.
__block_0200720C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007200, 5, true);
                ctx.R0 = (uint)(0u);
                ctx.R7 = ctx.R2;
                Write32(ctx.R2 + 0, ctx.R0);
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200721C, true);
                    goto __block_0200721C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007200, 2, true);
                Write32(ctx.R1, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200721C, true);
                goto __block_0200721C;
// No match: this node becomes the kept predecessor for the next iteration.
__block_0200721A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007200, 1, true);
                ctx.R1 = ctx.R2;
// Advances to the next pointer saved in R3, and a zero R3 ends the scan. Because next was read
// before word +0 was cleared, a removal does not cut the walk short.
__block_0200721C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007200, 2, true)
                + CPUTiming.FetchCycles(0x02007220, 1, true);
                ctx.R2 = ctx.R3;
        {
                    uint __op0 = ctx.R3;
                    uint __op1 = 0u;
                    uint _result = __op0 - __op1;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.C = __op0 >= __op1;
                    ctx.V = (int)((__op0 ^ __op1) & (__op0 ^ _result)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020071D4, true);
                    goto __block_020071D4;
                }
// After the scan and before any callback runs, the value saved from FUN_02004984 goes back as R0
// to FUN_02004998.
__block_02007222:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007220, 3, true);
                ctx.R0 = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14 = (uint)(0x02007229);
                Recomp.PushActiveCall(0x02007228);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007228))
                    return;
__resume_02007228:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007220, 2, true);
        {
                    // With no removed node the method exits; otherwise the callbacks run and the
                    // whole scan repeats.
                    uint __op0 = ctx.R6;
                    uint __op1 = 0u;
                    uint _result = __op0 - __op1;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.C = __op0 >= __op1;
                    ctx.V = (int)((__op0 ^ __op1) & (__op0 ^ _result)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007240, true);
                    goto __block_02007240;
                }
// For each removed node, R1 = word +4 (the call target) and R4 = the next removed node. R4 is read
// before the call, so the walk does not depend on the node after the callback returns.
__block_0200722C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007220, 4, true);
                Recomp.NoteBlock(ctx, 0x0200722C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0200722C);
                ctx.R1 = Loads.Word(ctx.R6 + 4);
                ctx.R4 = Loads.Word(ctx.R6 + 0);
        {
                    uint __op0 = ctx.R1;
                    uint __op1 = 0u;
                    uint _result = __op0 - __op1;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.C = __op0 >= __op1;
                    ctx.V = (int)((__op0 ^ __op1) & (__op0 ^ _result)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007238, true);
                    goto __resume_02007238;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007220, 2, true);
                // R0 = word +8 is passed as the argument, and the target is resolved at run time
                // through LookupFunc; its bit 0 selects Thumb or ARM timing in JumpCycles.
                ctx.R0 = Loads.Word(ctx.R6 + 8);
                uint _tgt = ctx.R1;
                ctx.R14 = (uint)(0x02007239);
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                ctx.R14 = (uint)(0x02007239);
                Recomp.LookupFunc(_tgt)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007238))
                    return;
__resume_02007238:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007220, 3, true);
                // Moves to the next removed node. At the end of the chain, control goes back to
                // 0x020071AA to rescan, so the method returns only after a pass that removes
                // nothing.
                ctx.R6 = ctx.R4;
                ctx.Z = ctx.R6 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200722C, true);
                    goto __block_0200722C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007220, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020071AA, true);
                goto __block_020071AA;
// Epilogue: drops the 16 bytes of locals and emulates POP {r3-r7, pc}, adding one cycle on top of
// the fetch cost.
__block_02007240:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007240, 2, true);
                ctx.R13 += 16;
                uint _addr3 = ctx.R13;
                ctx.R3 = Read32(_addr3 + 0);
                ctx.R4 = Read32(_addr3 + 4);
                ctx.R5 = Read32(_addr3 + 8);
                ctx.R6 = Read32(_addr3 + 12);
                ctx.R7 = Read32(_addr3 + 16);
                uint _tgt2 = Read32(_addr3 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr3,6, false);
                ctx.R13 = _addr3+24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt2, (_tgt2 & 1) != 0);
                // A popped target equal to the entry LR is a normal return. A target at a known
                // block start re-enters this method there; any other target inside 0x020071A6 to
                // 0x02007247 throws JumpError; anything else goes to IndirectJump and then
                // TailJump with the current R14 and the entry LR.
                if ((_tgt2 & ~1u) != _origLR) {
                    switch (_tgt2 & ~1u) {
                        case 0x020071AAu: goto __block_020071AA;
                        case 0x020071D4u: goto __block_020071D4;
                        case 0x020071EAu: goto __block_020071EA;
                        case 0x020071F6u: goto __block_020071F6;
                        case 0x020071FEu: goto __block_020071FE;
                        case 0x02007200u: goto __block_02007200;
                        case 0x0200720Cu: goto __block_0200720C;
                        case 0x0200721Au: goto __block_0200721A;
                        case 0x0200721Cu: goto __block_0200721C;
                        case 0x02007222u: goto __block_02007222;
                        case 0x0200722Cu: goto __block_0200722C;
                        case 0x02007238u: goto __resume_02007238;
                        case 0x02007240u: goto __block_02007240;
                    }
                    if ((_tgt2 & ~1u) >= 0x020071A6u && (_tgt2 & ~1u) < 0x02007248u) throw Recomp.JumpError("FUN_020071A4", 0x02007242u, _tgt2);
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _tgt2);
                    Recomp.TailJump(ctx, _lr, _origLR);
                }
                // The Thumb bit of CPSR follows bit 0 of the return address, so the caller resumes
                // in the state it called from.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_tgt2 & 1) << 5, 0xFF);
            }
            /// <summary>
            /// Saves R3 and LR, calls FUN_020071A4 with the caller's R0 as the argument record, and
            /// returns 1 in R0.
            /// </summary>
            public static void FUN_02007248(RecompContext ctx) {
                Recomp.NoteEntry(0x02007248u);
                uint _origLR = ctx.R14 & ~1u;
                // The only resume point is the return from FUN_020071A4.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0200724Eu)) goto __resume_0200724e;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007240u, 3, true);
                Recomp.NoteBlock(ctx, 0x02007248u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02007248u);
                uint _origSP3 = ctx.R13;
                uint unwindAddr1 = _origSP3 - 8;
                Write32(unwindAddr1+0 * 4, ctx.R3);
                Write32(unwindAddr1+1 * 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(unwindAddr1,2, true);
                ctx.R13 = _origSP3-8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020071A4, true);
                ctx.R14 = (uint)(0x0200724F);
                Recomp.PushActiveCall(0x0200724Eu);
                Funcs.FUN_020071A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200724Eu))
                    return;
__resume_0200724e:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007240, 2, true);
                // MOVS r0, #1 also sets N and Z from the constant, so both end clear.
                uint _val0 = (uint)(1);
        {
                    uint _r = _val0;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.R0 = _r;
                }
                uint _addr = ctx.R13;
                ctx.R3 = Read32(_addr+0*4);
                uint _tgt = Read32(_addr+1*4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr,2, false);
                ctx.R13 = _addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                if ((_tgt & ~1u) != _origLR) {
                    // These four halfwords lie inside this method's body. For example, a popped
                    // 0x0200724F is a Thumb target at 0x0200724E and throws.
                    if ((_tgt & ~1u) == 0x0200724Au || (_tgt & ~1u) == 0x0200724Cu || (_tgt & ~1u) == 0x0200724Eu || (_tgt & ~1u) == 0x02007250u) throw Recomp.JumpError("FUN_02007248", 0x02007250u, _tgt);
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _tgt);
                    Recomp.TailJump(ctx, _lr, _origLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_tgt & 1) << 5, 0xFF);
            }
            /// <summary>
            /// Stores the low byte of R1 at R0 + 34 and returns, leaving that address in R0. For
            /// example, R0 = 0x02200000 and R1 = 0x1FF store 0xFF at 0x02200022.
            /// </summary>
            public static void FUN_02092C58(RecompContext ctx) {
                Recomp.NoteEntry(0x02092C58u);
                uint _origLR = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092C40u, 3, true);
                Recomp.NoteBlock(ctx, 0x02092C58u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02092C58u);
        {
                    uint __op0 = ctx.R0;
                    uint __op1 = 34u;
                    uint _result = __op0 + __op1;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < __op0;
                    ctx.V = (int)((__op0 ^ _result) & (__op1 ^ _result)) < 0;
                    ctx.R0 = _result;
                }
                Memory.Write8(ctx.R0, (byte)(ctx.R1));
        {
                    // Returns through the live R14. A target other than the entry LR throws if it
                    // lands on this method's second or third halfword; otherwise it goes to
                    // IndirectJump and TailJump.
                    uint _tgt = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                    if ((_tgt & ~1u) != _origLR) {
                        if ((_tgt & ~1u) == 0x02092C5Au || (_tgt & ~1u) == 0x02092C5Cu) throw Recomp.JumpError("FUN_02092C58", 0x02092C5Cu, _tgt);
                        uint _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _tgt);
                        Recomp.TailJump(ctx, _lr, _origLR);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            }
            /// <summary>
            /// Copies R1 into R3, scales it by 0x48 into R2, sets R1 to zero and branches to
            /// 0x01FF98E8 with R0 untouched. For example, R1 = 3 gives R2 = 216.
            /// </summary>
            public static void FUN_02092C60(RecompContext ctx) {
                Recomp.NoteEntry(0x02092C60u);
                uint _origLR = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092C60u, 6, true);
                Recomp.NoteBlock(ctx, 0x02092C60u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02092C60u);
                ctx.R3 = ctx.R1;
        {
                    uint _val0 = (uint)(0u);
                    uint __op0 = ctx.R3;
                    uint __op1 = _val0;
                    uint _result = __op0 + __op1;
                    // C and V end clear, because adding zero can neither carry nor overflow.
                    ctx.C = _result < __op0;
                    ctx.V = (int)((__op0 ^ _result) & (__op1 ^ _result)) < 0;
                    ctx.R3 = _result;
                }
                ctx.R2 = (uint)(0x48);
                // Only the low 32 bits of the product are kept, so R1 above 0x038E38E3 wraps.
                ctx.R2 = ctx.R3 * ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02092C6C);
                // The target is a literal loaded from 0x02092C6C; its bit 0 is clear, so
                // JumpCycles charges an ARM-state branch.
                ctx.R3 = (uint)(0x01FF98E8);
        {
                    uint _val0 = (uint)(0u);
                    ctx.N = (int)_val0 < 0;
                    ctx.Z = _val0 == 0;
                    ctx.R1 = _val0;
                }
        {
                    // This is a tail branch, not a call: R14 is left as it was, so code reached
                    // here returns straight to this method's caller. When the target differs from
                    // the entry LR, the hand-off runs through IndirectJump and TailJump.
                    uint _tgt = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                    if ((_tgt & ~1u) != _origLR) {
                        if ((_tgt & ~1u) == 0x02092C62u || (_tgt & ~1u) == 0x02092C64u || (_tgt & ~1u) == 0x02092C66u || (_tgt & ~1u) == 0x02092C68u || (_tgt & ~1u) == 0x02092C6Au || (_tgt & ~1u) == 0x02092C6Cu || (_tgt & ~1u) == 0x02092C6Eu) throw Recomp.JumpError("FUN_02092C60", 0x02092C6Au, _tgt);
                        uint _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _tgt);
                        Recomp.TailJump(ctx, _lr, _origLR);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            }
        }
    }
}
