/*
 * Recompiled ARM7 routines that work on a RecompContext register file and the shared Memory and
 * Scheduler state; each charges Cycles and services due events before running its body.
 * FUN_0380059C stores R1 and R1+R2 into two adjacent words of the record at R0. FUN_038005A4 and
 * FUN_038005E8 save registers, take the word at offset 60 of the record in R0 as the head of a
 * chain linked through offset 80, and enter a test routine (FUN_038005DE or FUN_038005F8). The
 * test runs a body routine once per node, and the body calls the test again, until a zero link
 * makes the test restore registers and return. FUN_03800608 maps an index in R1 to an address
 * through a byte table in the record at R0. Outgoing calls are bracketed by
 * PushActiveCall/PopActiveCall, and resume labels let a pending resume re-enter just after the
 * call it left.
 */
using LibRecomp;
using static LibRecomp.ARM7.Loads;
using LibRecomp.ARM7;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Leaf routine. It stores the incoming R1 at R0+36, then R1+R2 at R0+40, with the
            /// flags set as for an add, and leaves the sum in R1. For example, R1=0x100 and R2=0x20
            /// write 0x100 at +36 and 0x120 at +40. It returns through R14.
            /// </summary>
            public static void FUN_0380059C(RecompContext ctx) {
                Recomp.NoteEntry(0x0380059Cu);
                // Return address with the low (instruction-set) bit cleared. The final branch
                // target is compared with it to tell a plain return from an indirect jump.
                uint _ret_addr = ctx.R14 & 0xFFFFFFFE;
                // The block's cycles are charged first, so HandleEvents runs any event that has
                // come due before this block touches memory.
                Cycles += 8;
                Recomp.NoteBlock(ctx, 0x0380059Cu);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0380059Cu);
                }
                Write32(ctx.R0 + 36u, ctx.R1);
                {
                    uint _rn = ctx.R1;
                    uint _op2 = ctx.R2;
                    uint _r = _rn + _op2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _rn;
                    // Signed overflow is set when both operands share a sign and the result's sign
                    // differs. For example, 0x7FFFFFFF + 1 sets V and N.
                    ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r)) < 0);
                    ctx.R1 = _r;
                }
                Write32(ctx.R0 + 40u, ctx.R1);
                // The branch cost depends on the target and on whether its bit 0 selects Thumb
                // state.
                Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
                if ((ctx.R14&0xFFFFFFFE) != _ret_addr) {
                    // $ret != return address; indirect jump (cross-function tail call or JTBL).
                    if ((ctx.R14&0xFFFFFFFE)-(0x0380059Au+4) < 6u) {
                        // Jump target is within this function but not an exact entry point.
                        throw Recomp.JumpError("FUN_0380059C", 0x038005A2u, ctx.R14);
                    }
                    uint _indirect_target = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, _indirect_target, _ret_addr);
                }
                // Copies bit 0 of the return target into CPSR bit 5 (the ARM Thumb state bit) and
                // keeps every other CPSR bit, so execution continues in the instruction set that
                // the address encodes.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
            }
            /// <summary>
            /// Saves R3–R7 and R14 in 24 bytes below SP, keeps R2 in R5 and the record pointer R0
            /// in R4, and calls FUN_038006C4 with R2 cleared. It then sets up the chain walk: R4
            /// gets the word at record+60, R6 the low byte of the original R2, and R7 the value 1.
            /// Control then passes to the test FUN_038005DE, which pops this frame once the chain
            /// ends.
            /// </summary>
            public static void FUN_038005A4(RecompContext ctx) {
                Recomp.NoteEntry(0x038005A4u);
                uint _ret_addr = ctx.R14 & 0xFFFFFFFE;
                // With a pending resume at 0x038005B0, the prologue and the call are skipped and
                // execution picks up right after the call to FUN_038006C4.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x038005B0u)) {
                    Cycles += 12;
                    Recomp.NoteBlock(ctx, 0x038005A4u);
                    if (Cycles >= NextEvent) {
                        Recomp.HandleEvents(ctx, 0x038005A4u);
                    }
                    // Push layout: R3 goes to the lowest address and R14 to the highest.
                    // FUN_038005DE pops the words in the same order, then pops the saved R14 into
                    // R3 to return.
                    uint _t0 = ctx.R13;
                    uint _t1 = (uint)(_t0 - 24);
                    Write32(_t1 + 0, ctx.R3);
                    Write32(_t1 + 4, ctx.R4);
                    Write32(_t1 + 8, ctx.R5);
                    Write32(_t1 + 12, ctx.R6);
                    Write32(_t1 + 16, ctx.R7);
                    Write32(_t1 + 20, ctx.R14);
                    // Cycles are reduced by SequentialSaving for the six sequential stores, after
                    // the flat 12 charged for the block.
                    Cycles -= CPUTiming.SequentialSaving(_t1, 6);
                    ctx.R13 = (uint)(_t0 - 24);
                    {
                        uint _srcreg = ctx.R2;
                        ctx.R5 = _srcreg;
                    }
                    {
                        // R0 is copied into R4 through an add of 0, so C and V are updated as a
                        // side effect.
                        uint _rn = ctx.R0;
                        uint _op2 = 0;
                        uint _r = _rn + _op2;
                        ctx.C = _r < _rn;
                        ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r)) < 0);
                        ctx.R4 = _r;
                    }
                    {
                        uint _r = 0;
                        ctx.N = (int)_r < 0;
                        ctx.Z = _r == 0u;
                        ctx.R2 = _r;
                    }
                    Cycles += 4;
                    // Bit 0 is set in the return address, so the callee's return resumes at
                    // 0x038005B0 in Thumb state.
                    ctx.R14 = 0x038005B1u;
                    Recomp.PushActiveCall(0x038005B0u);
                    Funcs.FUN_038006C4(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and TryResumeAt does not claim this call site,
                    // the routine returns at once and runs none of its remaining code.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038005B0u)) {
                        return;
                    }
                }
                Cycles += 12;
                {
                    uint _from = ctx.R5;
                    // R6 = (R5 << 24) >> 24 keeps only the low 8 bits of the saved R2. For
                    // example, R2 = 0x1234 gives R6 = 0x34.
                    uint _r = _from << 24;
                    ctx.R0 = _r;
                }
                {
                    // The chain head is the word at offset 60 of the record that R0 pointed to on
                    // entry. A zero head makes FUN_038005DE return without running any body.
                    uint _srcreg = Word(ctx.R4 + 60u);
                    ctx.R4 = _srcreg;
                }
                {
                    uint _from = ctx.R0;
                    uint _r = _from >> 24;
                    // C takes bit 23 of the shifted value. That bit is always 0 here, because the
                    // earlier left shift by 24 cleared bits 0–23.
                    ctx.C = (_from & 0x00800000) != 0;
                    ctx.R6 = _r;
                }
                {
                    // R7 = 1 is the byte that each loop body stores at node+34.
                    uint _r = 1;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.R7 = _r;
                }
                Cycles += 4;
                uint _return_target = ctx.R14;
                // Enters the loop test. The saved R14 is popped and branched to only when the test
                // sees a zero node.
                Funcs.FUN_038005DE(ctx);
                Recomp.TailJump(ctx, _return_target, _ret_addr);
            }
            /// <summary>
            /// Loop body for the node in R4. It calls FUN_037FFAD8 on the node; a zero result skips
            /// straight to the advance step. Otherwise, when R5 is not negative, it calls
            /// FUN_037FFABC with R0 = node and R1 = R6. It then stores R7 as a byte at node+34 and
            /// calls FUN_037FFAD0 on the node. Finally, R4 moves to the word at node+80 and control
            /// enters FUN_038005DE again.
            /// </summary>
            public static void static_1_038005BA(RecompContext ctx) {
                Recomp.NoteEntry(0x038005BAu);
                // There is one resume label after each of the three calls, and they are tried in
                // address order.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x038005C0u)) {
                        goto resume_0x038005C0;
                    }
                    if (Recomp.TakePendingResume(0x038005D0u)) {
                        goto resume_0x038005D0;
                    }
                    if (Recomp.TakePendingResume(0x038005DCu)) {
                        goto resume_0x038005DC;
                    }
                }
                Cycles += 6;
                Recomp.NoteBlock(ctx, 0x038005BAu);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x038005BAu);
                }
                {
                    uint _rn = ctx.R4;
                    uint _op2 = 0;
                    uint _r = _rn + _op2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _rn;
                    ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r)) < 0);
                    ctx.R0 = _r;
                }
                Cycles += 4;
                ctx.R14 = 0x038005C1u;
                Recomp.PushActiveCall(0x038005C0u);
                Funcs.FUN_037FFAD8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038005C0u)) {
                    return;
                }
resume_0x038005C0:
                Cycles += 4;
                {
                    uint _rn = ctx.R0;
                    uint _op2 = 0;
                    uint _r = _rn - _op2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _rn >= _op2;
                    ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r)) < 0);
                }
                // A zero result from FUN_037FFAD8 skips both remaining calls and the byte store.
                // This goto targets the advance step directly and does not consume a resume.
                if (ctx.Z == true) {
                    Cycles += 4;
                    goto resume_0x038005DC;
                }
                {
                    Cycles += 4;
                    // Compare R5 with 0. With a zero operand V is always false, so N != V holds
                    // exactly when R5 is negative as a signed word; for example, R5 = 0xFFFFFFFF
                    // skips the FUN_037FFABC call but not the byte store.
                    uint _cl = ctx.R5;
                    uint _cr = 0;
                    uint _cr2 = _cl - _cr;
                    ctx.N = (int)_cr2 < 0;
                    ctx.V = ((int)((_cl ^ _cr) & (_cl ^ _cr2)) < 0);
                }
                if (ctx.N != ctx.V) {
                    Cycles += 4;
                }
                else {
                    Cycles += 8;
                    {
                        uint _srcreg = ctx.R4;
                        ctx.R0 = _srcreg;
                    }
                    {
                        // R1 = R6, the low byte of the R2 given to FUN_038005A4, passed to
                        // FUN_037FFABC together with the node in R0.
                        uint _from = ctx.R6;
                        uint _rn = _from;
                        uint _op2 = 0;
                        uint _r = _rn + _op2;
                        ctx.N = (int)_r < 0;
                        ctx.Z = _r == 0u;
                        ctx.C = _r < _rn;
                        ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r)) < 0);
                        ctx.R1 = _r;
                    }
                    Cycles += 4;
                    ctx.R14 = 0x038005D1u;
                    Recomp.PushActiveCall(0x038005D0u);
                    Funcs.FUN_037FFABC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038005D0u)) {
                        return;
                    }
                }
resume_0x038005D0:
                Cycles += 12;
                {
                    uint _srcreg = ctx.R4;
                    ctx.R0 = _srcreg;
                }
                {
                    // Byte offset 34 of the node receives the low byte of R7.
                    uint _from = ctx.R0;
                    uint _r = _from + 34;
                    ctx.R0 = _r;
                }
                Write8(ctx.R0, (byte)ctx.R7);
                {
                    uint _rn = ctx.R4;
                    uint _op2 = 0;
                    uint _r = _rn + _op2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _rn;
                    ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r)) < 0);
                    ctx.R0 = _r;
                }
                Cycles += 4;
                ctx.R14 = 0x038005DDu;
                Recomp.PushActiveCall(0x038005DCu);
                Funcs.FUN_037FFAD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038005DCu)) {
                    return;
                }
resume_0x038005DC:
                Cycles += 4;
                {
                    // Advance to the next node through the link word at offset 80. This reads R4
                    // after the calls, so the walk depends on R4 still holding the node when they
                    // return. A zero link ends the walk in the test.
                    uint _srcreg = Word(ctx.R4 + 80u);
                    ctx.R4 = _srcreg;
                }
                // This is a plain C# call, so test and body nest one more level for each node; a
                // long chain grows the host stack in proportion.
                Funcs.FUN_038005DE(ctx);
            }
            /// <summary>
            /// Loop test for the chain walked by FUN_038005A4. A nonzero R4 runs static_1_038005BA
            /// for that node. A zero R4 ends the walk: it pops R3–R7, then pops the saved R14 into
            /// R3 and branches to it, releasing the 24 bytes pushed by FUN_038005A4.
            /// </summary>
            public static void FUN_038005DE(RecompContext ctx) {
                Recomp.NoteEntry(0x038005DEu);
                uint _ret_addr = ctx.R14 & 0xFFFFFFFE;
                Cycles += 4;
                Recomp.NoteBlock(ctx, 0x038005DEu);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x038005DEu);
                }
                {
                    // cmp R4,#0: only Z decides the branch below.
                    uint _rn = ctx.R4;
                    uint _op2 = 0;
                    uint _r = _rn - _op2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _rn >= _op2;
                    ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r)) < 0);
                }
                if (ctx.Z == false) {
                    Cycles += 4;
                    uint _return_target = ctx.R14;
                    Funcs.static_1_038005BA(ctx);
                    Recomp.TailJump(ctx, _return_target, _ret_addr);
                    return;
                }
                else {
                    Cycles += 10;
                    // Pops five words into R3–R7, restoring the values saved by FUN_038005A4. The
                    // sixth word, the saved return address, is popped separately below.
                    uint _t0 = ctx.R13;
                    uint _t1 = _t0;
                    ctx.R3 = Read32(_t1 + 0);
                    ctx.R4 = Read32(_t1 + 4);
                    ctx.R5 = Read32(_t1 + 8);
                    ctx.R6 = Read32(_t1 + 12);
                    ctx.R7 = Read32(_t1 + 16);
                    Cycles -= CPUTiming.SequentialSaving(_t1, 5);
                    ctx.R13 = (uint)(_t0 + 20);
                }
                {
                    uint _t0 = ctx.R13;
                    uint _t1 = _t0;
                    // R3 receives the saved R14 and serves as the branch register. R3's restored
                    // value from the previous pop is overwritten here.
                    ctx.R3 = Read32(_t1 + 0);
                    ctx.R13 = (uint)(_t0 + 4);
                }
                Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0);
                // The in-range test below covers 0x038005E0 through 0x038005E7; for example, a
                // target of 0x038005E4 throws JumpError.
                if ((ctx.R3&0xFFFFFFFE) != _ret_addr) {
                    // $ret != return address; indirect jump (cross-function tail call or JTBL).
                    if ((ctx.R3&0xFFFFFFFE)-(0x038005DEu+2) < 8u) {
                        // Jump target is within this function but not an exact entry point.
                        throw Recomp.JumpError("FUN_038005DE", 0x038005E6u, ctx.R3);
                    }
                    uint _indirect_target = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R3);
                    Recomp.TailJump(ctx, _indirect_target, _ret_addr);
                }
                // CPSR bit 5 is taken from bit 0 of R14, and all other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
            }
            /// <summary>
            /// Saves R3–R5 and R14 in 16 bytes, keeps the record R0 in R4, loads the chain head
            /// from record+60 into R5, and enters the test FUN_038005F8. That test calls
            /// FUN_037FFC18 once per node and then clears record+60.
            /// </summary>
            public static void FUN_038005E8(RecompContext ctx) {
                Recomp.NoteEntry(0x038005E8u);
                uint _ret_addr = ctx.R14 & 0xFFFFFFFE;
                Cycles += 10;
                Recomp.NoteBlock(ctx, 0x038005E8u);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x038005E8u);
                }
                {
                    uint _t0 = ctx.R13;
                    uint _t1 = (uint)(_t0 - 16);
                    Write32(_t1 + 0, ctx.R3);
                    Write32(_t1 + 4, ctx.R4);
                    Write32(_t1 + 8, ctx.R5);
                    Write32(_t1 + 12, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(_t1, 4);
                    ctx.R13 = (uint)(_t0 - 16);
                }
                {
                    // R4 holds the record for the whole walk, and FUN_038005F8 writes the cleared
                    // head through it.
                    uint _rn = ctx.R0;
                    uint _op2 = 0;
                    uint _r = _rn + _op2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _rn;
                    ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r)) < 0);
                    ctx.R4 = _r;
                }
                {
                    // A zero head skips every body and goes straight to clearing record+60.
                    uint _srcreg = Word(ctx.R4 + 60u);
                    ctx.R5 = _srcreg;
                }
                Cycles += 4;
                uint _return_target = ctx.R14;
                Funcs.FUN_038005F8(ctx);
                Recomp.TailJump(ctx, _return_target, _ret_addr);
            }
            /// <summary>
            /// Body for the node in R5. It calls FUN_037FFC18 with the node in R0, then moves R5 to
            /// the link at node+80 and enters the test FUN_038005F8 again.
            /// </summary>
            public static void static_1_038005F0(RecompContext ctx) {
                Recomp.NoteEntry(0x038005F0u);
                // With a pending resume at 0x038005F6, the call is skipped and only the advance
                // step runs.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x038005F6u)) {
                    Cycles += 6;
                    Recomp.NoteBlock(ctx, 0x038005F0u);
                    if (Cycles >= NextEvent) {
                        Recomp.HandleEvents(ctx, 0x038005F0u);
                    }
                    {
                        uint _rn = ctx.R5;
                        uint _op2 = 0;
                        uint _r = _rn + _op2;
                        ctx.N = (int)_r < 0;
                        ctx.Z = _r == 0u;
                        ctx.C = _r < _rn;
                        ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r)) < 0);
                        ctx.R0 = _r;
                    }
                    Cycles += 4;
                    ctx.R14 = 0x038005F7u;
                    Recomp.PushActiveCall(0x038005F6u);
                    Funcs.FUN_037FFC18(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038005F6u)) {
                        return;
                    }
                }
                Cycles += 4;
                {
                    // The link is read through R5 after the call, so the walk depends on R5 still
                    // holding the node when FUN_037FFC18 returns.
                    uint _srcreg = Word(ctx.R5 + 80u);
                    ctx.R5 = _srcreg;
                }
                Funcs.FUN_038005F8(ctx);
            }
            /// <summary>
            /// Test for the FUN_038005E8 walk. A nonzero R5 runs the body static_1_038005F0. A zero
            /// R5 writes 0 to the word at R4+60, pops R3–R5, then pops the saved R14 into R3 and
            /// branches to it, releasing the 16 bytes pushed at entry.
            /// </summary>
            public static void FUN_038005F8(RecompContext ctx) {
                Recomp.NoteEntry(0x038005F8u);
                uint _ret_addr = ctx.R14 & 0xFFFFFFFE;
                Cycles += 4;
                Recomp.NoteBlock(ctx, 0x038005F8u);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x038005F8u);
                }
                {
                    uint _rn = ctx.R5;
                    uint _op2 = 0;
                    uint _r = _rn - _op2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _rn >= _op2;
                    ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r)) < 0);
                }
                if (ctx.Z == false) {
                    Cycles += 4;
                    uint _return_target = ctx.R14;
                    Funcs.static_1_038005F0(ctx);
                    Recomp.TailJump(ctx, _return_target, _ret_addr);
                    return;
                }
                else {
                    Cycles += 14;
                    {
                        uint _r = 0;
                        ctx.N = (int)_r < 0;
                        ctx.Z = _r == 0u;
                        ctx.R0 = _r;
                    }
                    // The head word is cleared only once the walk reaches a zero link, after
                    // FUN_037FFC18 has run on every node.
                    Write32(ctx.R4 + 60, ctx.R0);
                    {
                        uint _t0 = ctx.R13;
                        uint _t1 = _t0;
                        ctx.R3 = Read32(_t1 + 0);
                        ctx.R4 = Read32(_t1 + 4);
                        ctx.R5 = Read32(_t1 + 8);
                        Cycles -= CPUTiming.SequentialSaving(_t1, 3);
                        ctx.R13 = (uint)(_t0 + 12);
                    }
                }
                {
                    uint _t0 = ctx.R13;
                    uint _t1 = _t0;
                    ctx.R3 = Read32(_t1 + 0);
                    ctx.R13 = (uint)(_t0 + 4);
                }
                Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0);
                // The in-range test below covers 0x038005FA through 0x03800605; for example, a
                // target of 0x03800600 throws JumpError.
                if ((ctx.R3&0xFFFFFFFE) != _ret_addr) {
                    // $ret != return address; indirect jump (cross-function tail call or JTBL).
                    if ((ctx.R3&0xFFFFFFFE)-(0x038005F8u+2) < 12u) {
                        // Jump target is within this function but not an exact entry point.
                        throw Recomp.JumpError("FUN_038005F8", 0x03800604u, ctx.R3);
                    }
                    uint _indirect_target = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R3);
                    Recomp.TailJump(ctx, _indirect_target, _ret_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
            }
            /// <summary>
            /// Slot lookup. R1 is an index, and R0 a record whose bytes from offset 8 hold one
            /// entry per index. It returns R0 = 0 when R1 &gt; 15 as a signed value or when the
            /// entry is 0xFF. Otherwise it returns the word read at 0x03800624 plus entry * 64. For
            /// example, R1 = 3 with byte R0+11 = 2 gives that word + 128.
            /// </summary>
            public static void FUN_03800608(RecompContext ctx) {
                Recomp.NoteEntry(0x03800608u);
                uint _ret_addr = ctx.R14 & 0xFFFFFFFE;
                // Two resume labels are checked: after the index check, and after the entry check.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x03800610u)) {
                        goto resume_0x03800610;
                    }
                    if (Recomp.TakePendingResume(0x0380061Cu)) {
                        goto resume_0x0380061C;
                    }
                }
                Cycles += 4;
                Recomp.NoteBlock(ctx, 0x03800608u);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x03800608u);
                }
                {
                    // cmp R1,#15. Z or N != V means R1 <= 15 as a signed value, so negative
                    // indexes also pass; 16 and above take the return-0 path.
                    uint _rn = ctx.R1;
                    uint _op2 = 15;
                    uint _r = _rn - _op2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _rn >= _op2;
                    ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r)) < 0);
                }
                if (ctx.Z == true || ctx.N != ctx.V) {
                    Cycles += 4;
                }
                else {
                    Cycles += 4;
                    {
                        uint _r = 0;
                        ctx.N = (int)_r < 0;
                        ctx.Z = _r == 0u;
                        ctx.R0 = _r;
                    }
                    Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
                    if ((ctx.R14&0xFFFFFFFE) != _ret_addr) {
                        // $ret != return address; indirect jump (cross-function tail call or JTBL).
                        switch (ctx.R14 & 0xFFFFFFFE) {
                            // A return target equal to one of this routine's own labels is treated
                            // as a branch inside the routine rather than a way out of it.
                            case 0x03800610u: goto resume_0x03800610;
                            case 0x0380061Cu: goto resume_0x0380061C;
                        }
                        // The in-range test covers 0x0380060A through 0x03800623; any target there
                        // other than the two labels throws JumpError.
                        if ((ctx.R14&0xFFFFFFFE)-(0x03800608u+2) < 26u) {
                            // Jump target is within this function but not an exact entry point.
                            throw Recomp.JumpError("FUN_03800608", 0x0380060Eu, ctx.R14);
                        }
                        uint _indirect_target = ctx.R14;
                        Recomp.IndirectJump(ctx, ctx.R14);
                        Recomp.TailJump(ctx, _indirect_target, _ret_addr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
                    return;
                }
resume_0x03800610:
                Cycles += 10;
                {
                    // R0 + R1 addresses the entry: the byte at record + 8 + index.
                    uint _from = ctx.R1;
                    uint _rn = ctx.R0;
                    uint _op2 = _from;
                    uint _r = _rn + _op2;
                    ctx.R0 = _r;
                }
                {
                    uint _r = Read8(ctx.R0 + 8);
                    ctx.R0 = _r;
                }
                {
                    // cmp R0,#255 updates only Z, C and V. The branch below depends on Z alone.
                    uint _rn = ctx.R0;
                    uint _op2 = 255;
                    uint _r = _rn - _op2;
                    ctx.Z = _r == 0u;
                    ctx.C = _rn >= _op2;
                    ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r)) < 0);
                }
                // Any entry other than 0xFF continues to the address computation. 0xFF makes the
                // routine return 0.
                if (ctx.Z == false) {
                    Cycles += 4;
                }
                else {
                    Cycles += 4;
                    {
                        uint _r = 0;
                        ctx.N = (int)_r < 0;
                        ctx.Z = _r == 0u;
                        ctx.R0 = _r;
                    }
                    Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
                    if ((ctx.R14&0xFFFFFFFE) != _ret_addr) {
                        // $ret != return address; indirect jump (cross-function tail call or JTBL).
                        switch (ctx.R14 & 0xFFFFFFFE) {
                            case 0x03800610u: goto resume_0x03800610;
                            case 0x0380061Cu: goto resume_0x0380061C;
                        }
                        if ((ctx.R14&0xFFFFFFFE)-(0x03800608u+2) < 26u) {
                            // Jump target is within this function but not an exact entry point.
                            throw Recomp.JumpError("FUN_03800608", 0x0380061Au, ctx.R14);
                        }
                        uint _indirect_target = ctx.R14;
                        Recomp.IndirectJump(ctx, ctx.R14);
                        Recomp.TailJump(ctx, _indirect_target, _ret_addr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
                    return;
                }
resume_0x0380061C:
                Cycles += 10;
                {
                    // The base is read from memory through Word on every call, so the result
                    // depends on whatever word is stored at 0x03800624.
                    uint _r = Word(0x03800624u);
                    ctx.R1 = _r;
                }
                {
                    // entry << 6 spaces results 64 bytes apart; for example, entry 0xFE adds
                    // 0x3F80.
                    uint _r = ctx.R0 << 6;
                    ctx.R0 = _r;
                }
                {
                    uint _rn = ctx.R1;
                    uint _op2 = ctx.R0;
                    uint _r = _rn + _op2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _rn;
                    ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r)) < 0);
                    ctx.R0 = _r;
                }
                // Returns with R0 = base + entry * 64, and the flags are set by the add.
                Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
                if ((ctx.R14&0xFFFFFFFE) != _ret_addr) {
                    // $ret != return address; indirect jump (cross-function tail call or JTBL).
                    switch (ctx.R14 & 0xFFFFFFFE) {
                        case 0x03800610u: goto resume_0x03800610;
                        case 0x0380061Cu: goto resume_0x0380061C;
                    }
                    if ((ctx.R14&0xFFFFFFFE)-(0x03800608u+2) < 26u) {
                        // Jump target is within this function but not an exact entry point.
                        throw Recomp.JumpError("FUN_03800608", 0x03800622u, ctx.R14);
                    }
                    uint _indirect_target = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, _indirect_target, _ret_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
            }
        }
    }
}
