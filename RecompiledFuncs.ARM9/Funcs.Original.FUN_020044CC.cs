/*
 * Computes a 64-bit key for the node whose address arrives in R0, stores it at offsets 12 and 16,
 * and links the node into a doubly linked chain rooted at the fixed address 0x02113DD4, ordered by
 * that key. The key is the R2:R1 argument when the word pair at offsets 28 and 32 is zero.
 * Otherwise FUN_020043AC supplies a value that is compared with the pair at offsets 36 and 40, and
 * FUN_02018580 and FUN_020185C8 may derive an amount added to that pair. Each node keeps its
 * previous link at offset 20 and its next link at 24; the root holds the first node at +4 and the
 * last at +8. FUN_02004430 is called with the node in R0 only when the node ends up first.
 * Registers, flags, stack memory and the cycle counter live in the shared context and globals, so
 * every call site has a resume label and every exit checks the popped return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Function: FUN_020044CC
            public static void FUN_020044CC(RecompContext ctx)
            {
                // Entry
                Recomp.NoteEntry(0x020044CCu);
                // The caller's return address with the Thumb bit cleared; each of the four exits
                // compares the popped address against it to tell a plain return from a jump
                // elsewhere.
                uint branch_registered = ctx.R14 & ~(uint)(1 << 0);
                // When a resume is pending, control re-enters directly at the label following the
                // call that was interrupted, skipping the prologue, because the stack frame is
                // already in place.
                if (Recomp.HasPendingResume) {
                  if (Recomp.TakePendingResume(0x020044EAu)) goto _bb0x020044EA;
                  if (Recomp.TakePendingResume(0x0200450Cu)) goto _bb0x0200450C;
                  if (Recomp.TakePendingResume(0x0200451Eu)) goto _bb0x0200451E;
                  if (Recomp.TakePendingResume(0x02004522u)) goto _bb0x02004522;
                  if (Recomp.TakePendingResume(0x0200452Eu)) goto _bb0x0200452E;
                  if (Recomp.TakePendingResume(0x02004558u)) goto _bb0x02004558;
                  if (Recomp.TakePendingResume(0x02004562u)) goto _bb0x02004562;
                  if (Recomp.TakePendingResume(0x02004566u)) goto _bb0x02004566;
                  if (Recomp.TakePendingResume(0x0200456Cu)) goto _bb0x0200456C;
                  if (Recomp.TakePendingResume(0x02004582u)) goto _bb0x02004582;
                  if (Recomp.TakePendingResume(0x0200458Cu)) goto _bb0x0200458C;
                }
                // The fetch cost of the straight run up to the first branch is charged up front,
                // and pending events are serviced before any memory is touched.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020044C0u, 10, true) + CPUTiming.FetchCycles(0x020044E0u, 3, true);
                Recomp.NoteBlock(ctx, 0x020044CCu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020044CCu);
                // stmdb sp!, {r3, r4, r5, r6, r7, lr}
                uint _t2 = ctx.R13;
                // Pushes R3 to R7 and LR in ascending order, so the saved LR sits at offset 20 of
                // the frame; every epilogue reads the return target from that slot.
                uint _t3 = _t2 - 24;
                NTRModern.ARM9.Memory.Write32(_t3, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_t3 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_t3 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_t3 + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(_t3 + 16u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(_t3 + 20u, ctx.R14);
                // A burst of six sequential stores costs less than six separate ones, so the
                // saving is subtracted.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t3, 6, true);
                ctx.R13 = _t2 - 24;
                // sub sp, sp, #8
                ctx.R13 = ctx.R13 - 8;
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // mov r7, r2
                ctx.R7 = ctx.R2;
                // Adding zero copies R1 into R6 and cannot carry, so C ends up clear; R7:R6 now
                // holds the R2:R1 argument as a 64-bit value with R1 as the low word.
                uint _t12 = ctx.R1;
                uint _t13 = (uint)0;
                uint _t10 = _t12 + _t13;
                ctx.C = _t10 < _t12;
                ctx.V = (((_t12 ^ _t10) & (_t13 ^ _t10)) >> 31) != 0;
                ctx.R6 = _t10;
                // ldr r2, [r4, #0x1c]
                ctx.R2 = Loads.Word(ctx.R4 + 28);
                // mov r1, #0
                ctx.R1 = (uint)(int)0;
                // ldr r3, [r4, #0x20]
                ctx.R3 = Loads.Word(ctx.R4 + 32);
                // mov r0, #0
                ctx.R0 = (uint)(int)0;
                // eors r0, r3
                ctx.R0 = ctx.R0 ^ ctx.R3;
                // eors r1, r2
                ctx.R1 = ctx.R1 ^ ctx.R2;
                // orrs r0, r1
                uint _t37 = (uint)(ctx.R0 | ctx.R1);
                // Z is set only when both words at offsets 28 and 32 are zero; in that case the
                // argument in R7:R6 is stored unchanged as the key.
                ctx.N = (int)_t37 < 0;
                ctx.Z = _t37 == 0;
                ctx.R0 = _t37;
                if (ctx.Z) {
                  NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004522u, true);
                  goto _bb0x02004522;
                }
                // FUN_020043AC receives R0 = the OR of the two words and R1 = the word at offset
                // 28; its R1:R0 result is used as a 64-bit value.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020044E0u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020043ACu, true);
                ctx.R14 = 0x020044EBu;
                Recomp.PushActiveCall(0x020044EAu);
                Funcs.FUN_020043AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020044EAu)) return;
                _bb0x020044EA:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020044E0u, 7, true);
                // Unsigned 64-bit compare of the pair at offsets 36/40 with the returned value.
                // Only the borrow from the low words is kept, because R2 is overwritten by R7
                // before the high words are subtracted.
                ctx.R6 = Loads.Word(ctx.R4 + 36);
                ctx.R7 = Loads.Word(ctx.R4 + 40);
                uint _t34 = ctx.R6;
                uint _t35 = ctx.R0;
                uint _t32 = _t34 - _t35;
                ctx.C = _t34 >= _t35;
                ctx.R2 = _t32;
                ctx.R12 = ctx.R7;
                ctx.R2 = ctx.R12;
                uint _t39 = ctx.R2;
                uint _t40 = ctx.R1;
                uint _t41 = (uint)(!ctx.C ? 1 : 0);
                uint _t38 = _t39 - _t40 - _t41;
                ctx.C = _t39 >= (ulong)_t40 + (ulong)_t41;
                ctx.R2 = _t38;
                // C set means pair >= result, and the pair becomes the key. Example: pair 100,
                // result 40 gives no borrow on either word, so the key is 100. With result 250 the
                // low word borrows and the high word 0-0-1 borrows, so execution falls through.
                if (ctx.C) {
                  NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004522u, true);
                  goto _bb0x02004522;
                }
                // R1:R0 becomes result minus pair (250-100 = 150 in the example). The pair from
                // offsets 28/32 passes through the two stack slots into R2:R3 for FUN_02018580.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020044E0u, 4, true) + CPUTiming.FetchCycles(0x02004500u, 6, true);
                ctx.R2 = Loads.Word(ctx.R4 + 28);
                uint _t43 = ctx.R0;
                uint _t44 = ctx.R6;
                uint _t42 = _t43 - _t44;
                ctx.C = _t43 >= _t44;
                ctx.R0 = _t42;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R4 + 32);
                uint _t46 = ctx.R1;
                uint _t47 = ctx.R7;
                uint _t48 = (uint)(!ctx.C ? 1 : 0);
                uint _t45 = _t46 - _t47 - _t48;
                ctx.N = (int)_t45 < 0;
                ctx.Z = _t45 == 0;
                ctx.C = _t46 >= (ulong)_t47 + (ulong)_t48;
                ctx.V = (((_t46 ^ _t47) & (_t46 ^ _t45)) >> 31) != 0;
                ctx.R1 = _t45;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R13);
                ctx.R3 = Loads.Word(ctx.R13 + 4);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018580u, false);
                ctx.R14 = 0x0200450Du;
                Recomp.PushActiveCall(0x0200450Cu);
                Funcs.FUN_02018580(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200450Cu)) return;
                _bb0x0200450C:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004500u, 9, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                // Adds one to the returned 64-bit value with carry into the high word: low
                // 0xFFFFFFFF, high 0 becomes low 0, high 1. R0:R1 is reloaded from the stack slots
                // because R0 and R1 held the value just returned.
                ctx.R5 = (uint)(int)0;
                uint _t53 = ctx.R2;
                uint _t54 = (uint)1;
                uint _t51 = _t53 + _t54;
                ctx.C = _t51 < _t53;
                ctx.R2 = _t51;
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                uint _t55 = ctx.R3;
                uint _t56 = ctx.R5;
                uint _t57 = (uint)(ctx.C != false ? 1 : 0);
                uint _t52 = _t55 + _t56 + _t57;
                ctx.N = (int)_t52 < 0;
                ctx.Z = _t52 == 0;
                ctx.C = (ulong)_t55 + (ulong)_t56 + (ulong)_t57 > 4294967295UL;
                ctx.V = (((_t55 ^ _t52) & (_t56 ^ _t52)) >> 31) != 0;
                ctx.R3 = _t52;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 0x0200451Fu;
                Recomp.PushActiveCall(0x0200451Eu);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200451Eu)) return;
                _bb0x0200451E:;
                // The key is the pair from offsets 36/40 plus the 64-bit result of FUN_020185C8;
                // the low-word carry feeds the high word.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004500u, 1, true) + CPUTiming.FetchCycles(0x02004520u, 1, true);
                uint _t58 = ctx.R6;
                uint _t59 = ctx.R0;
                uint _t60 = _t58 + _t59;
                ctx.C = _t60 < _t58;
                ctx.R6 = _t60;
                ctx.R7 = ctx.R7 + ctx.R1 + (uint)(ctx.C != false ? 1 : 0);
                // All key paths join here with the key in R7:R6. It is stored in the node before
                // the walk, since later nodes are compared against offsets 12/16.
                _bb0x02004522:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004520u, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004590u);
                ctx.R0 = 0x02113DD4u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 16, ctx.R7);
                // An empty chain (first pointer zero) skips the walk and goes straight to
                // appending.
                ctx.R5 = Loads.Word(ctx.R0 + 4);
                uint _t61 = ctx.R5;
                ctx.Z = _t61 == 0;
                if (ctx.Z) {
                  NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200456Cu, true);
                  goto _bb0x0200456C;
                }
                // The event check runs once per visited node, so a long chain still lets scheduled
                // events fire.
                _bb0x0200452E:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004520u, 9, true) + CPUTiming.FetchCycles(0x02004540u, 2, true);
                Recomp.NoteBlock(ctx, 0x0200452Eu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200452Eu);
                // Subtracts the visited node's key from the new key in 64 bits. The following
                // subtraction of zero leaves V clear, so N==V reduces to "the high word of the
                // difference is not negative".
                ctx.R2 = Loads.Word(ctx.R5 + 12);
                ctx.R0 = Loads.Word(ctx.R5 + 16);
                uint _t65 = ctx.R6;
                uint _t66 = ctx.R2;
                uint _t64 = _t65 - _t66;
                ctx.C = _t65 >= _t66;
                ctx.R3 = _t64;
                ctx.R12 = ctx.R7;
                ctx.R2 = ctx.R12;
                ctx.R2 = ctx.R2 - ctx.R0 - (uint)(!ctx.C ? 1 : 0);
                ctx.R1 = (uint)(int)0;
                ctx.R0 = (uint)(int)0;
                uint _t67 = ctx.R3;
                uint _t68 = ctx.R0;
                uint _t69 = _t67 - _t68;
                ctx.C = _t67 >= _t68;
                ctx.R0 = _t69;
                uint _t70 = ctx.R2;
                uint _t71 = ctx.R1;
                uint _t72 = (uint)(!ctx.C ? 1 : 0);
                uint _t73 = _t70 - _t71 - _t72;
                ctx.N = (int)_t73 < 0;
                ctx.V = (((_t70 ^ _t71) & (_t70 ^ _t73)) >> 31) != 0;
                ctx.R2 = _t73;
                // Non-negative advances past the node, so equal keys keep arrival order. Example:
                // new key 5 with chain 3,5,8 gives differences 2 and 0 (advance), then -3 (high
                // word 0xFFFFFFFF), so the node is inserted before 8.
                if (ctx.N == ctx.V) {
                  NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004566u, true);
                  goto _bb0x02004566;
                }
                // Inserts the new node before R5: it takes R5's previous link, becomes R5's
                // previous, and points its next link at R5.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004540u, 7, true);
                ctx.R0 = Loads.Word(ctx.R5 + 20);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 20, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 20, ctx.R4);
                ctx.R0 = Loads.Word(ctx.R4 + 20);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 24, ctx.R5);
                uint _t74 = ctx.R0;
                uint _t75 = (uint)(int)0;
                uint _t76 = _t74 - _t75;
                ctx.N = (int)_t76 < 0;
                ctx.Z = _t76 == 0;
                ctx.C = _t74 >= _t75;
                ctx.V = (((_t74 ^ _t75) & (_t74 ^ _t76)) >> 31) != 0;
                // A zero previous link means R5 was first, so the new node must become the chain's
                // first entry.
                if (ctx.Z) {
                  NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004558u, true);
                  goto _bb0x02004558;
                }
                {
                // Frees the two staging words and completes the insertion by pointing the
                // predecessor's next link at the new node.
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004540u, 3, true);
                ctx.R13 = ctx.R13 + 8;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 24, ctx.R4);
                // ldmia sp!, {r3, r4, r5, r6, r7, lr}
                uint _t77 = ctx.R13;
                uint _t78 = _t77;
                // Restores the registers saved in the prologue; the popped LR value is used only
                // as the branch target and is not written back to R14.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_t78);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_t78 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_t78 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_t78 + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_t78 + 16);
                uint _t79 = NTRModern.ARM9.Memory.Read32(_t78 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t78, 6, false);
                ctx.R13 = _t77 + 24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t79, (_t79 & 1) != 0);
                // A target equal to the entry LR is an ordinary return. Internal block addresses
                // are followed with goto. Any other address in this function's range, 0x020044CE
                // up to 0x02004593, raises JumpError; the unsigned subtraction wraps lower
                // addresses into large values so they fail the range test. Addresses outside the
                // range go through IndirectJump, then TailJump.
                if ((_t79 & ~(uint)(1 << 0)) != branch_registered) {
                  switch (_t79 & ~(uint)(1 << 0)) {
                  case 0x02004522: goto _bb0x02004522;
                  case 0x0200452E: goto _bb0x0200452E;
                  case 0x02004558: goto _bb0x02004558;
                  case 0x02004566: goto _bb0x02004566;
                  case 0x0200456C: goto _bb0x0200456C;
                  case 0x02004582: goto _bb0x02004582;
                  }
                  if ((_t79 & ~(uint)(1 << 0)) - 0x020044CE < 0xC6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020044CC", 0x02004556u, _t79);
                  uint _t82 = ctx.R14;
                  LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t79);
                  LibRecomp.ARM9.Recomp.TailJump(ctx, _t82, branch_registered);
                }
                // The Thumb state bit (CPSR bit 5) follows bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((_t79 & 1) << 5), 0xFF);
                return;
                }
                // The node becomes the first entry, and FUN_02004430 is called with it in R0.
                _bb0x02004558:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004540u, 4, true) + CPUTiming.FetchCycles(0x02004560u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004590u);
                ctx.R0 = 0x02113DD4u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R4);
                uint _t83 = ctx.R4;
                uint _t84 = (uint)0;
                uint _t85 = _t83 + _t84;
                ctx.N = (int)_t85 < 0;
                ctx.Z = _t85 == 0;
                ctx.C = _t85 < _t83;
                ctx.V = (((_t83 ^ _t85) & (_t84 ^ _t85)) >> 31) != 0;
                ctx.R0 = _t85;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004430u, true);
                ctx.R14 = 0x02004563u;
                Recomp.PushActiveCall(0x02004562u);
                Funcs.FUN_02004430(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004562u)) return;
                _bb0x02004562:;
                // Same frame teardown and return-target check as the exit above.
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004560u, 2, true);
                ctx.R13 = ctx.R13 + 8;
                // ldmia sp!, {r3, r4, r5, r6, r7, lr}
                uint _t86 = ctx.R13;
                uint _t87 = _t86;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_t87);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_t87 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_t87 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_t87 + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_t87 + 16);
                uint _t88 = NTRModern.ARM9.Memory.Read32(_t87 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t87, 6, false);
                ctx.R13 = _t86 + 24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t88, (_t88 & 1) != 0);
                if ((_t88 & ~(uint)(1 << 0)) != branch_registered) {
                  switch (_t88 & ~(uint)(1 << 0)) {
                  case 0x02004522: goto _bb0x02004522;
                  case 0x0200452E: goto _bb0x0200452E;
                  case 0x02004558: goto _bb0x02004558;
                  case 0x02004566: goto _bb0x02004566;
                  case 0x0200456C: goto _bb0x0200456C;
                  case 0x02004582: goto _bb0x02004582;
                  }
                  if ((_t88 & ~(uint)(1 << 0)) - 0x020044CE < 0xC6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020044CC", 0x02004564u, _t88);
                  uint _t91 = ctx.R14;
                  LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t88);
                  LibRecomp.ARM9.Recomp.TailJump(ctx, _t91, branch_registered);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((_t88 & 1) << 5), 0xFF);
                return;
                // Moves to the next link at offset 24. A non-zero link repeats the comparison;
                // zero means the new key is not below any node's key, so the node is appended.
                _bb0x02004566:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004560u, 3, true);
                ctx.R5 = Loads.Word(ctx.R5 + 24);
                uint _t89 = ctx.R5;
                ctx.Z = _t89 == 0;
                if (!ctx.Z) {
                  NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200452Eu, true);
                  goto _bb0x0200452E;
                }
                // Appends at the end: the node's next link is cleared, the root's last pointer is
                // replaced by the node, and the old last node becomes its previous link.
                _bb0x0200456C:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004560u, 8, true);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 24, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004590u);
                ctx.R0 = 0x02113DD4u;
                ctx.R1 = Loads.Word(ctx.R0 + 8);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 8, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 20, ctx.R1);
                uint _t92 = ctx.R1;
                uint _t93 = (uint)(int)0;
                uint _t94 = _t92 - _t93;
                ctx.N = (int)_t94 < 0;
                ctx.Z = _t94 == 0;
                ctx.C = _t92 >= _t93;
                ctx.V = (((_t92 ^ _t93) & (_t92 ^ _t94)) >> 31) != 0;
                // A zero old last pointer means the chain was empty.
                if (ctx.Z) {
                  NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004582u, true);
                  goto _bb0x02004582;
                }
                {
                // Links the old last node forward to the new node, then returns.
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004560u, 2, true) + CPUTiming.FetchCycles(0x02004580u, 1, true);
                ctx.R13 = ctx.R13 + 8;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 24, ctx.R4);
                // ldmia sp!, {r3, r4, r5, r6, r7, lr}
                uint _t95 = ctx.R13;
                uint _t96 = _t95;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_t96);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_t96 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_t96 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_t96 + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_t96 + 16);
                uint _t97 = NTRModern.ARM9.Memory.Read32(_t96 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t96, 6, false);
                ctx.R13 = _t95 + 24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t97, (_t97 & 1) != 0);
                if ((_t97 & ~(uint)(1 << 0)) != branch_registered) {
                  switch (_t97 & ~(uint)(1 << 0)) {
                  case 0x02004522: goto _bb0x02004522;
                  case 0x0200452E: goto _bb0x0200452E;
                  case 0x02004558: goto _bb0x02004558;
                  case 0x02004566: goto _bb0x02004566;
                  case 0x0200456C: goto _bb0x0200456C;
                  case 0x02004582: goto _bb0x02004582;
                  }
                  if ((_t97 & ~(uint)(1 << 0)) - 0x020044CE < 0xC6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020044CC", 0x02004580u, _t97);
                  uint _t100 = ctx.R14;
                  LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t97);
                  LibRecomp.ARM9.Recomp.TailJump(ctx, _t100, branch_registered);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((_t97 & 1) << 5), 0xFF);
                return;
                }
                // For an empty chain, the node becomes both first and last, and FUN_02004430 is
                // notified with it in R0.
                _bb0x02004582:;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004580u, 5, true);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 8, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R4);
                uint _t101 = ctx.R4;
                uint _t102 = (uint)0;
                uint _t103 = _t101 + _t102;
                ctx.N = (int)_t103 < 0;
                ctx.Z = _t103 == 0;
                ctx.C = _t103 < _t101;
                ctx.V = (((_t101 ^ _t103) & (_t102 ^ _t103)) >> 31) != 0;
                ctx.R0 = _t103;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004430u, true);
                ctx.R14 = 0x0200458Du;
                Recomp.PushActiveCall(0x0200458Cu);
                Funcs.FUN_02004430(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200458Cu)) return;
                _bb0x0200458C:;
                // Final exit, identical to the others; after the Thumb bit is set, execution
                // simply leaves the method.
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004580u, 2, true);
                ctx.R13 = ctx.R13 + 8;
                // ldmia sp!, {r3, r4, r5, r6, r7, lr}
                uint _t104 = ctx.R13;
                uint _t105 = _t104;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_t105);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_t105 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_t105 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_t105 + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_t105 + 16);
                uint _t106 = NTRModern.ARM9.Memory.Read32(_t105 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t105, 6, false);
                ctx.R13 = _t104 + 24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t106, (_t106 & 1) != 0);
                if ((_t106 & ~(uint)(1 << 0)) != branch_registered) {
                  switch (_t106 & ~(uint)(1 << 0)) {
                  case 0x02004522: goto _bb0x02004522;
                  case 0x0200452E: goto _bb0x0200452E;
                  case 0x02004558: goto _bb0x02004558;
                  case 0x02004566: goto _bb0x02004566;
                  case 0x0200456C: goto _bb0x0200456C;
                  case 0x02004582: goto _bb0x02004582;
                  }
                  if ((_t106 & ~(uint)(1 << 0)) - 0x020044CE < 0xC6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020044CC", 0x0200458Eu, _t106);
                  uint _t109 = ctx.R14;
                  LibRecomp.ARM9.Recomp.IndirectJump(ctx, _t106);
                  LibRecomp.ARM9.Recomp.TailJump(ctx, _t109, branch_registered);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((_t106 & 1) << 5), 0xFF);
            }
        }
    }
}
