/*
 * Runs the guest routine at 0x020C6AC8 against a RecompContext, writing fields of the object
 * passed in R0 and returning that same object in R0. It saves R3–R7 and LR, then fills object
 * fields from its arguments and from lookup tables. One of three setup paths follows, then a
 * shared tail of calls. Each guest call is followed by an unwinding check, and each call's return
 * address is also a resume label, so a pending resume can re-enter the body right after any call.
 * Scheduler.Cycles is charged block by block for fetches, literal loads and branches, and events
 * are polled at entry and at the head of the copy loop. The exit pops the saved registers and then
 * either returns to the caller, jumps to a label in this body, or hands off through IndirectJump
 * and TailJump.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Register use follows the ARM calling convention. R0 is the object, returned at the
            /// end. R1 points to a record whose byte 6, byte 7 and halfword 4 are read. R2 and R3
            /// are stored or passed on. Two more words come from the caller's stack, at SP+40 and
            /// SP+44 once the frame below is built.
            /// </summary>
            public static void FUN_020C6AC8(RecompContext ctx) {
                Recomp.NoteEntry(0x020C6AC8);
                // This is the caller's return address with the Thumb bit cleared. The exit
                // compares the popped PC against it to tell a plain return apart from any other
                // destination.
                uint label = ctx.R14 & ~1u;
                // When a resume is pending, control jumps straight to the label after the call
                // whose return address matches. That skips the prologue, so the stack frame built
                // below is not pushed a second time.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020C6AD8)) goto L0;
                    if (Recomp.TakePendingResume(0x020C6AF6)) goto L1;
                    if (Recomp.TakePendingResume(0x020C6B0A)) goto L2;
                    if (Recomp.TakePendingResume(0x020C6B0C)) goto L3;
                    if (Recomp.TakePendingResume(0x020C6B38)) goto L4;
                    if (Recomp.TakePendingResume(0x020C6B46)) goto L5;
                    if (Recomp.TakePendingResume(0x020C6B54)) goto L6;
                    if (Recomp.TakePendingResume(0x020C6B5E)) goto L7;
                    if (Recomp.TakePendingResume(0x020C6B6C)) goto L8;
                    if (Recomp.TakePendingResume(0x020C6B78)) goto L9;
                    if (Recomp.TakePendingResume(0x020C6B8A)) goto L10;
                    if (Recomp.TakePendingResume(0x020C6B90)) goto L11;
                    if (Recomp.TakePendingResume(0x020C6B9A)) goto L12;
                    if (Recomp.TakePendingResume(0x020C6BA4)) goto L13;
                    if (Recomp.TakePendingResume(0x020C6BA6)) goto L14;
                    if (Recomp.TakePendingResume(0x020C6BB0)) goto L15;
                    if (Recomp.TakePendingResume(0x020C6BC2)) goto L16;
                    if (Recomp.TakePendingResume(0x020C6BC6)) goto L17;
                    if (Recomp.TakePendingResume(0x020C6BCE)) goto L18;
                    if (Recomp.TakePendingResume(0x020C6BD2)) goto L19;
                    if (Recomp.TakePendingResume(0x020C6BDC)) goto L20;
                    if (Recomp.TakePendingResume(0x020C6BEA)) goto L21;
                    if (Recomp.TakePendingResume(0x020C6BF4)) goto L22;
                    if (Recomp.TakePendingResume(0x020C6C04)) goto L23;
                    if (Recomp.TakePendingResume(0x020C6C0A)) goto L24;
                    if (Recomp.TakePendingResume(0x020C6C20)) goto L25;
                    if (Recomp.TakePendingResume(0x020C6C2E)) goto L26;
                    if (Recomp.TakePendingResume(0x020C6C36)) goto L27;
                }
                // Charges the entry block's fetch cycles. If the count has reached
                // Scheduler.NextEvent, the scheduler handles events before any guest register or
                // memory is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6AC0, 8, true);
                Recomp.NoteBlock(ctx, 0x020C6AC8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020C6AC8);
                }
                // Pushes R3–R7 and LR as one 24-byte block, R3 lowest, then reserves 16 more
                // bytes. The resulting frame: SP+0..8 hold outgoing stack arguments for callees,
                // SP+12 the incoming R2, SP+16..39 the saved registers, and SP+40 and SP+44 the
                // caller's two stack arguments.
                uint tmp_0 = ctx.R13;
                uint tmp_1 = tmp_0 - 24;
                Memory.Write32(tmp_1, ctx.R3);
                Memory.Write32(tmp_1 + 4, ctx.R4);
                Memory.Write32(tmp_1 + 8, ctx.R5);
                Memory.Write32(tmp_1 + 12, ctx.R6);
                Memory.Write32(tmp_1 + 16, ctx.R7);
                Memory.Write32(tmp_1 + 20, ctx.R14);
                // The six-word store's timing is adjusted with SequentialSaving. The same
                // adjustment follows every multi-register load or store below, including the copy
                // loop and the final pop.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_1, 6, true);
                ctx.R13 = tmp_0 - 24;
                ctx.R13 = ctx.R13 - 0x10;
                // R5 holds the object and R4 the R1 record from here on. The incoming R2 is parked
                // at SP+12 because R2 is reused before it becomes the R3 argument of FUN_020C42D0.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                Memory.Write32(ctx.R13 + 12, ctx.R2);
                // R6 = R3, with flags set as for an add of zero. The value is written to object
                // offset 176 after the first call returns.
                uint op1_0 = ctx.R3;
                uint op2_0 = 0;
                uint lsl_0 = op1_0 + op2_0;
                ctx.N = (int)lsl_0 < 0;
                ctx.Z = lsl_0 == 0;
                ctx.C = lsl_0 < op1_0;
                ctx.V = (int)((op1_0 ^ lsl_0) & (op2_0 ^ lsl_0)) < 0;
                ctx.R6 = lsl_0;
                // FUN_020C5040 gets the four incoming argument registers unchanged, with R0 still
                // the object. R14 is set to the return address with bit 0 set, marking a Thumb
                // return.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5040, true);
                ctx.R14 = 0x020C6AD9;
                Recomp.PushActiveCall(0x020C6AD8);
                Funcs.FUN_020C5040(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt rejects this call site, the routine
                // returns at once without running the rest. The same check follows every call
                // below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6AD8)) return;
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6AC0, 4, true) + CPUTiming.FetchCycles(0x020C6AE0, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C3C);
                // Stores two constant addresses at object offsets 0 and 24, R4 at 104, the
                // incoming R3 at 176, and the caller's first stack argument at 180. The word at
                // offset 0 is the table address read by the indirect calls on R5 further down.
                ctx.R0 = 0x0210D548;
                ctx.R1 = Loads.Word(ctx.R13 + 40);
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C40);
                ctx.R0 = 0x0210D578;
                Memory.Write32(ctx.R5 + 104, ctx.R4);
                Memory.Write32(ctx.R5 + 24, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 176;
                Memory.Write32(ctx.R0, ctx.R6);
                ctx.R0 = ctx.R5;
                uint op1_1 = ctx.R0;
                uint op2_1 = 180;
                uint lsl_1 = op1_1 + op2_1;
                ctx.N = (int)lsl_1 < 0;
                ctx.Z = lsl_1 == 0;
                ctx.C = lsl_1 < op1_1;
                ctx.V = (int)((op1_1 ^ lsl_1) & (op2_1 ^ lsl_1)) < 0;
                ctx.R0 = lsl_1;
                Memory.Write32(ctx.R0, ctx.R1);
                // FUN_02098988 gets the byte at offset 6 of the R1 record. Its result in R0
                // decides where the byte for object offset 120 comes from.
                ctx.R0 = Memory.Read8(ctx.R4 + 6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
                ctx.R14 = 0x020C6AF7;
                Recomp.PushActiveCall(0x020C6AF6);
                Funcs.FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6AF6)) return;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6AE0, 2, true);
                // Z is derived from the returned R0 alone, as for a compare with zero; a zero
                // result falls back to the constant 2 at L2.
                uint lsl_2 = ctx.R0;
                ctx.Z = lsl_2 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6B0A, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6AE0, 3, true) + CPUTiming.FetchCycles(0x020C6B00, 5, true);
                    // For a nonzero result, the byte at offset 0x6D of the returned structure
                    // indexes 0xB0-byte records at 0x021A5EF6, and the first byte of the selected
                    // record becomes R1. Example: index 3 reads 0x021A5EF6 + 0x210.
                    ctx.R0 = ctx.R0 + 0x6D;
                    ctx.R1 = Memory.Read8(ctx.R0);
                    ctx.R0 = 0xB0;
                    ctx.R2 = ctx.R1;
                    ctx.R2 = ctx.R0 * ctx.R2;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C44);
                    ctx.R0 = 0x021A5EF6;
                    ctx.R1 = Memory.Read8(ctx.R0 + ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6B0C, true);
                    goto L3;
                }
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B00, 1, true);
                // Fallback value used when FUN_02098988 returned zero.
                ctx.R1 = 0x2;
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B00, 10, true) + CPUTiming.FetchCycles(0x020C6B20, 12, true);
                // Either value is stored as a byte at object offset 120 (0x78); the third setup
                // path at L15 tests this byte later.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 120;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                // Builds the three stack arguments for FUN_020C42D0: SP+0 = 6 << 12 = 0x6000, SP+4
                // = 0, SP+8 = 1.
                ctx.R0 = 0x6;
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x0;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 0x1;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                // The halfword at offset 4 of the R1 record indexes 6-byte entries at 0x021052E9,
                // and the byte found there becomes R2. Example: halfword 5 reads 0x021052E9 + 30.
                ctx.R3 = Loads.Halfword(ctx.R4 + 4);
                // R6 = 6 is the pass count later used by the copy loop at L14; nothing between
                // here and that loop writes R6 in this body.
                ctx.R6 = 0x6;
                ctx.R0 = ctx.R5;
                uint op1_2 = ctx.R3;
                uint op2_2 = 0;
                uint lsl_3 = op1_2 + op2_2;
                ctx.C = lsl_3 < op1_2;
                ctx.V = (int)((op1_2 ^ lsl_3) & (op2_2 ^ lsl_3)) < 0;
                ctx.R2 = lsl_3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C48);
                ctx.R3 = 0x021052E9;
                ctx.R2 = ctx.R6 * ctx.R2;
                ctx.R2 = Memory.Read8(ctx.R3 + ctx.R2);
                // R3 is reloaded with the incoming R2 from SP+12, and R1 and R7 are both set to 2.
                // R7 keeps the value 2 and is later reused as a table offset and as a shift base.
                ctx.R3 = Loads.Word(ctx.R13 + 12);
                ctx.R1 = 0x2;
                ctx.R7 = 0x2;
                ctx.N = (int)ctx.R7 < 0;
                ctx.Z = ctx.R7 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C42D0, true);
                ctx.R14 = 0x020C6B39;
                Recomp.PushActiveCall(0x020C6B38);
                Funcs.FUN_020C42D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6B38)) return;
L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B20, 3, true);
                // The caller's second stack argument, at SP+44, picks the path: zero goes to L10,
                // nonzero continues here.
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                uint op1_3 = ctx.R0;
                uint op2_3 = 0;
                uint lsl_4 = op1_3 - op2_3;
                ctx.N = (int)lsl_4 < 0;
                ctx.Z = lsl_4 == 0;
                ctx.C = op1_3 >= op2_3;
                ctx.V = (int)((op1_3 ^ op2_3) & (op1_3 ^ lsl_4)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6B8A, true);
                    goto L10;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B20, 1, true) + CPUTiming.FetchCycles(0x020C6B40, 3, true);
                // Indirect call with R0 = the object. The target is the word at offset 12 of the
                // table whose address sits at the object's offset 0. Bit 0 of that target selects
                // Thumb or ARM timing, and LookupFunc resolves the address to a handler. The same
                // sequence recurs at each indirect call below.
                uint op1_4 = ctx.R5;
                uint op2_4 = 0;
                uint lsl_5 = op1_4 + op2_4;
                ctx.N = (int)lsl_5 < 0;
                ctx.Z = lsl_5 == 0;
                ctx.C = lsl_5 < op1_4;
                ctx.V = (int)((op1_4 ^ lsl_5) & (op2_4 ^ lsl_5)) < 0;
                ctx.R0 = lsl_5;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint tmp_2 = ctx.R1;
                ctx.R14 = 0x020C6B47;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2, (tmp_2 & 1u) != 0);
                ctx.R14 = 0x020C6B47;
                Recomp.LookupFunc(tmp_2)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6B46)) return;
L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B40, 7, true);
                // R1 and R2 are the signed halfwords at 0x020DDBF8 and at 0x020DDBF8 + R7, which
                // is + 2. R4 keeps the pointer returned by the indirect call, and the same pointer
                // stays in R0 as the first argument.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C4C);
                ctx.R2 = 0x020DDBF8;
                ctx.R1 = 0x0;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R7);
                uint op1_5 = ctx.R0;
                uint op2_5 = 0;
                uint lsl_6 = op1_5 + op2_5;
                ctx.N = (int)lsl_6 < 0;
                ctx.Z = lsl_6 == 0;
                ctx.C = lsl_6 < op1_5;
                ctx.V = (int)((op1_5 ^ lsl_6) & (op2_5 ^ lsl_6)) < 0;
                ctx.R4 = lsl_6;
                // The call to 0x01FF87CC is charged a flat 2 cycles instead of going through
                // JumpCycles; the call to 0x01FF877C below is charged the same way.
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020C6B55;
                Recomp.PushActiveCall(0x020C6B54);
                Funcs.FUN_01FF87CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6B54)) return;
L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B40, 5, true);
                // FUN_02095118 gets the returned pointer plus 0x24 and the second stack argument.
                ctx.R0 = ctx.R4;
                ctx.R1 = Loads.Word(ctx.R13 + 44);
                uint op1_6 = ctx.R0;
                uint op2_6 = 0x24;
                uint lsl_7 = op1_6 + op2_6;
                ctx.N = (int)lsl_7 < 0;
                ctx.Z = lsl_7 == 0;
                ctx.C = lsl_7 < op1_6;
                ctx.V = (int)((op1_6 ^ lsl_7) & (op2_6 ^ lsl_7)) < 0;
                ctx.R0 = lsl_7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
                ctx.R14 = 0x020C6B5F;
                Recomp.PushActiveCall(0x020C6B5E);
                Funcs.FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6B5E)) return;
L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B40, 1, true) + CPUTiming.FetchCycles(0x020C6B60, 6, true);
                // FUN_01FF877C gets R0 = R1 = the returned pointer, R2 = 2 << 11 = 0x1000, R3 =
                // 0xFFFFF000, and 0x1000 again as its first stack word.
                ctx.R2 = ctx.R7 << 11;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C50);
                ctx.R3 = 0xFFFFF000;
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R0 = ctx.R4;
                uint op1_7 = ctx.R4;
                uint op2_7 = 0;
                uint lsl_8 = op1_7 + op2_7;
                ctx.N = (int)lsl_8 < 0;
                ctx.Z = lsl_8 == 0;
                ctx.C = lsl_8 < op1_7;
                ctx.V = (int)((op1_7 ^ lsl_8) & (op2_7 ^ lsl_8)) < 0;
                ctx.R1 = lsl_8;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020C6B6D;
                Recomp.PushActiveCall(0x020C6B6C);
                Funcs.FUN_01FF877C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6B6C)) return;
L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B60, 6, true);
                // Sign-extends the word at offset 32 of the returned pointer into the pair R1:R0
                // and sets R3:R2 = 0:0x19A (410) for FUN_020185C8. That callee is entered in ARM
                // state, since JumpCycles gets false.
                ctx.R0 = Loads.Word(ctx.R4 + 32);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C54);
                ctx.R2 = 0x19A;
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                // C takes bit 30 of the word, the last bit shifted out by the arithmetic shift of
                // 31.
                ctx.C = (ctx.R0 & 1073741824u) != 0;
                ctx.R3 = 0x0;
                ctx.N = (int)ctx.R3 < 0;
                ctx.Z = ctx.R3 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
                ctx.R14 = 0x020C6B79;
                Recomp.PushActiveCall(0x020C6B78);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6B78)) return;
L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B60, 4, true) + CPUTiming.FetchCycles(0x020C6B80, 5, true);
                // Treats R1:R0 from FUN_020185C8 as one 64-bit value and adds 2 << 10 = 0x800,
                // carrying into R1. It then keeps bits 12..43 by joining R2 >> 12 with R1 << 20, a
                // right shift by 12 that rounds to nearest. Example: 0:0x2C00 becomes 0x3400 >> 12
                // = 3, stored back at offset 32.
                ctx.R2 = ctx.R7 << 10;
                uint op1_8 = ctx.R0;
                uint op2_8 = ctx.R2;
                uint lsl_9 = op1_8 + op2_8;
                ctx.C = lsl_9 < op1_8;
                ctx.R2 = lsl_9;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C58);
                ctx.R0 = 0x0;
                uint op1_9 = ctx.R1;
                uint op2_9 = ctx.R0;
                if (ctx.C) {
                    op2_9 = op2_9 + 1;
                }
                uint lsl_10 = op1_9 + op2_9;
                ctx.R1 = lsl_10;
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R2 >> 12;
                ctx.R1 = ctx.R1 | ctx.R0;
                Memory.Write32(ctx.R4 + 32, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6C04, true);
                goto L23;
L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B80, 3, true);
                // Second path, taken when SP+44 is zero: FUN_02098988 gets the byte at offset 7 of
                // the R1 record, and a zero result sends control on to L15.
                ctx.R0 = Memory.Read8(ctx.R4 + 7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
                ctx.R14 = 0x020C6B91;
                Recomp.PushActiveCall(0x020C6B90);
                Funcs.FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6B90)) return;
L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B80, 2, true);
                uint op1_10 = ctx.R0;
                uint op2_10 = 0;
                uint lsl_12 = op1_10 - op2_10;
                ctx.N = (int)lsl_12 < 0;
                ctx.Z = lsl_12 == 0;
                ctx.C = op1_10 >= op2_10;
                ctx.V = (int)((op1_10 ^ op2_10) & (op1_10 ^ lsl_12)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6BB0, true);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B80, 3, true);
                // With a nonzero result, this indirect call dispatches through the returned
                // object's own table rather than through the table of R5.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint tmp_3 = ctx.R1;
                ctx.R14 = 0x020C6B9B;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_3, (tmp_3 & 1u) != 0);
                ctx.R14 = 0x020C6B9B;
                Recomp.LookupFunc(tmp_3)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6B9A)) return;
L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6B80, 3, true) + CPUTiming.FetchCycles(0x020C6BA0, 2, true);
                // R4 keeps that call's result as the copy source. The next indirect call, on R5,
                // returns the copy destination, which goes to R2.
                ctx.R4 = ctx.R0;
                uint op1_11 = ctx.R5;
                uint op2_11 = 0;
                uint lsl_13 = op1_11 + op2_11;
                ctx.N = (int)lsl_13 < 0;
                ctx.Z = lsl_13 == 0;
                ctx.C = lsl_13 < op1_11;
                ctx.V = (int)((op1_11 ^ lsl_13) & (op2_11 ^ lsl_13)) < 0;
                ctx.R0 = lsl_13;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint tmp_4 = ctx.R1;
                ctx.R14 = 0x020C6BA5;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_4, (tmp_4 & 1u) != 0);
                ctx.R14 = 0x020C6BA5;
                Recomp.LookupFunc(tmp_4)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6BA4)) return;
L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BA0, 1, true);
                ctx.R2 = ctx.R0;
// Copy loop: each pass moves two words from R4 to R2 and advances both pointers by 8. R6 was set
// to 6 at L3, so 48 bytes are copied. The loop head polls events and is also a resume point, so
// the loop can be re-entered part way through.
L14:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C6BA0, 4, true);
                Recomp.NoteBlock(ctx, 0x020C6BA6);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020C6BA6);
                }
                uint tmp_5 = ctx.R4;
                uint tmp_6 = tmp_5;
                ctx.R0 = Memory.Read32(tmp_6);
                ctx.R1 = Memory.Read32(tmp_6 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_6, 2, false);
                ctx.R4 = tmp_5 + 8;
                uint tmp_7 = ctx.R2;
                uint tmp_8 = tmp_7;
                Memory.Write32(tmp_8, ctx.R0);
                Memory.Write32(tmp_8 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_8, 2, true);
                ctx.R2 = tmp_7 + 8;
                // Decrements with only Z updated; the loop repeats while the count is nonzero.
                uint op1_12 = ctx.R6 - 1;
                ctx.Z = op1_12 == 0;
                ctx.R6 = op1_12;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6BA6, true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BA0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6C04, true);
                goto L23;
L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BA0, 5, true);
                // Third path: tests the byte stored at object offset 0x78. Zero runs one indirect
                // call then L16, which sets R1 = R7 << 16 = 0x20000. Nonzero runs L17 and L18,
                // which set 0xE << 16 = 0xE0000.
                uint op1_13 = ctx.R5;
                uint op2_13 = 0x78;
                uint lsl_14 = op1_13 + op2_13;
                ctx.R0 = lsl_14;
                ctx.R0 = Memory.Read8(ctx.R0);
                uint lsl_15 = ctx.R0;
                ctx.Z = lsl_15 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6BC6, true);
                    goto L17;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BA0, 3, true) + CPUTiming.FetchCycles(0x020C6BC0, 1, true);
                uint op1_14 = ctx.R5;
                uint op2_14 = 0;
                uint lsl_16 = op1_14 + op2_14;
                ctx.N = (int)lsl_16 < 0;
                ctx.Z = lsl_16 == 0;
                ctx.C = lsl_16 < op1_14;
                ctx.V = (int)((op1_14 ^ lsl_16) & (op2_14 ^ lsl_16)) < 0;
                ctx.R0 = lsl_16;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint tmp_9 = ctx.R1;
                ctx.R14 = 0x020C6BC3;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_9, (tmp_9 & 1u) != 0);
                ctx.R14 = 0x020C6BC3;
                Recomp.LookupFunc(tmp_9)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6BC2)) return;
L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BC0, 2, true);
                ctx.R1 = ctx.R7 << 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6BD2, true);
                goto L19;
L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BC0, 4, true);
                uint op1_15 = ctx.R5;
                uint op2_15 = 0;
                uint lsl_17 = op1_15 + op2_15;
                ctx.N = (int)lsl_17 < 0;
                ctx.Z = lsl_17 == 0;
                ctx.C = lsl_17 < op1_15;
                ctx.V = (int)((op1_15 ^ lsl_17) & (op2_15 ^ lsl_17)) < 0;
                ctx.R0 = lsl_17;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint tmp_10 = ctx.R1;
                ctx.R14 = 0x020C6BCF;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_10, (tmp_10 & 1u) != 0);
                ctx.R14 = 0x020C6BCF;
                Recomp.LookupFunc(tmp_10)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6BCE)) return;
L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BC0, 2, true);
                ctx.R1 = 0xE;
                ctx.R1 = ctx.R1 << 16;
L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BC0, 5, true);
                // Both branches store R1 at offset 36 of the pointer returned by the indirect call
                // that came just before.
                Memory.Write32(ctx.R0 + 36, ctx.R1);
                uint op1_16 = ctx.R5;
                uint op2_16 = 0;
                uint lsl_18 = op1_16 + op2_16;
                ctx.N = (int)lsl_18 < 0;
                ctx.Z = lsl_18 == 0;
                ctx.C = lsl_18 < op1_16;
                ctx.V = (int)((op1_16 ^ lsl_18) & (op2_16 ^ lsl_18)) < 0;
                ctx.R0 = lsl_18;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint tmp_11 = ctx.R1;
                ctx.R14 = 0x020C6BDD;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_11, (tmp_11 & 1u) != 0);
                ctx.R14 = 0x020C6BDD;
                Recomp.LookupFunc(tmp_11)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6BDC)) return;
L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BC0, 2, true) + CPUTiming.FetchCycles(0x020C6BE0, 5, true);
                // Stores 6 << 16 = 0x60000 at offset 40 of the next indirect call's result.
                ctx.R1 = 0x6;
                ctx.R1 = ctx.R1 << 16;
                Memory.Write32(ctx.R0 + 40, ctx.R1);
                uint op1_17 = ctx.R5;
                uint op2_17 = 0;
                uint lsl_19 = op1_17 + op2_17;
                ctx.N = (int)lsl_19 < 0;
                ctx.Z = lsl_19 == 0;
                ctx.C = lsl_19 < op1_17;
                ctx.V = (int)((op1_17 ^ lsl_19) & (op2_17 ^ lsl_19)) < 0;
                ctx.R0 = lsl_19;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint tmp_12 = ctx.R1;
                ctx.R14 = 0x020C6BEB;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_12, (tmp_12 & 1u) != 0);
                ctx.R14 = 0x020C6BEB;
                Recomp.LookupFunc(tmp_12)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6BEA)) return;
L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BE0, 5, true);
                // R4 keeps the third call's result as the store target. The fourth call's result
                // supplies the word read at its offset 40.
                ctx.R4 = ctx.R0;
                uint op1_18 = ctx.R5;
                uint op2_18 = 0;
                uint lsl_20 = op1_18 + op2_18;
                ctx.N = (int)lsl_20 < 0;
                ctx.Z = lsl_20 == 0;
                ctx.C = lsl_20 < op1_18;
                ctx.V = (int)((op1_18 ^ lsl_20) & (op2_18 ^ lsl_20)) < 0;
                ctx.R0 = lsl_20;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint tmp_13 = ctx.R1;
                ctx.R14 = 0x020C6BF5;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_13, (tmp_13 & 1u) != 0);
                ctx.R14 = 0x020C6BF5;
                Recomp.LookupFunc(tmp_13)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6BF4)) return;
L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6BE0, 6, true) + CPUTiming.FetchCycles(0x020C6C00, 2, true);
                // Halves that word, rounding toward zero by adding its sign bit before the
                // arithmetic shift, then adds 2 << 14 = 0x8000 and stores the sum at R4 + 44.
                // Example: -5 gives (-5 + 1) >> 1 = -2, so 0x7FFE is stored; 0x60000 gives 0x30000
                // + 0x8000 = 0x38000.
                ctx.R1 = Loads.Word(ctx.R0 + 40);
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R1 = (uint)((int)ctx.R0 >> 1);
                ctx.R0 = 0x2;
                ctx.R0 = ctx.R0 << 14;
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R4 + 44, ctx.R0);
L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6C00, 3, true);
                // Shared tail for all three paths: FUN_020C4980 is called with the object, and a
                // zero result skips straight to the epilogue.
                uint op1_19 = ctx.R5;
                uint op2_19 = 0;
                uint lsl_21 = op1_19 + op2_19;
                ctx.N = (int)lsl_21 < 0;
                ctx.Z = lsl_21 == 0;
                ctx.C = lsl_21 < op1_19;
                ctx.V = (int)((op1_19 ^ lsl_21) & (op2_19 ^ lsl_21)) < 0;
                ctx.R0 = lsl_21;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4980, true);
                ctx.R14 = 0x020C6C0B;
                Recomp.PushActiveCall(0x020C6C0A);
                Funcs.FUN_020C4980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6C0A)) return;
L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6C00, 2, true);
                uint lsl_22 = ctx.R0;
                ctx.Z = lsl_22 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6C36, true);
                    goto L27;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6C00, 9, true);
                // Sets up FUN_020C499C with stack words 0 and 1 at SP+0 and SP+4, R1 = R2 = 0, and
                // R3 = 1 << 12 = 0x1000. C receives bit 20 of 1, which is 0.
                ctx.R1 = 0;
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R3 = 0x1;
                Memory.Write32(ctx.R13 + 4, ctx.R3);
                uint op1_20 = ctx.R5;
                uint op2_20 = 0;
                uint lsl_23 = op1_20 + op2_20;
                ctx.V = (int)((op1_20 ^ lsl_23) & (op2_20 ^ lsl_23)) < 0;
                ctx.R0 = lsl_23;
                ctx.R2 = 0x0;
                uint shifted = ctx.R3 << 12;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R3 & 1048576u) != 0;
                ctx.R3 = shifted;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C499C, true);
                ctx.R14 = 0x020C6C21;
                Recomp.PushActiveCall(0x020C6C20);
                Funcs.FUN_020C499C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6C20)) return;
L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6C20, 3, true);
                // The caller's first stack argument, also stored at object offset 180, gates the
                // call to FUN_020C49E8 with 0x0210CD80. FUN_020C4A2C with 0x0210CD60 runs in
                // either case.
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                uint lsl_24 = ctx.R0;
                ctx.Z = lsl_24 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6C2E, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6C20, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C5C);
                    ctx.R1 = 0x0210CD80;
                    uint op1_21 = ctx.R5;
                    uint op2_21 = 0;
                    uint lsl_25 = op1_21 + op2_21;
                    ctx.N = (int)lsl_25 < 0;
                    ctx.Z = lsl_25 == 0;
                    ctx.C = lsl_25 < op1_21;
                    ctx.V = (int)((op1_21 ^ lsl_25) & (op2_21 ^ lsl_25)) < 0;
                    ctx.R0 = lsl_25;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C49E8, true);
                    ctx.R14 = 0x020C6C2F;
                    Recomp.PushActiveCall(0x020C6C2E);
                    Funcs.FUN_020C49E8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6C2E)) return;
                }
L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6C20, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6C60);
                ctx.R1 = 0x0210CD60;
                uint op1_22 = ctx.R5;
                uint op2_22 = 0;
                uint lsl_26 = op1_22 + op2_22;
                ctx.N = (int)lsl_26 < 0;
                ctx.Z = lsl_26 == 0;
                ctx.C = lsl_26 < op1_22;
                ctx.V = (int)((op1_22 ^ lsl_26) & (op2_22 ^ lsl_26)) < 0;
                ctx.R0 = lsl_26;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4A2C, true);
                ctx.R14 = 0x020C6C37;
                Recomp.PushActiveCall(0x020C6C36);
                Funcs.FUN_020C4A2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6C36)) return;
L27:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C6C20, 3, true);
                // Epilogue: R0 = the object as the return value. The 16-byte local area is
                // released and R3–R7 plus the saved LR are reloaded from the 24-byte block,
                // leaving SP as it was on entry.
                uint op1_23 = ctx.R5;
                uint op2_23 = 0;
                uint lsl_27 = op1_23 + op2_23;
                ctx.N = (int)lsl_27 < 0;
                ctx.Z = lsl_27 == 0;
                ctx.C = lsl_27 < op1_23;
                ctx.V = (int)((op1_23 ^ lsl_27) & (op2_23 ^ lsl_27)) < 0;
                ctx.R0 = lsl_27;
                ctx.R13 = ctx.R13 + 0x10;
                uint tmp_14 = ctx.R13;
                uint tmp_15 = tmp_14;
                ctx.R3 = Memory.Read32(tmp_15);
                ctx.R4 = Memory.Read32(tmp_15 + 4);
                ctx.R5 = Memory.Read32(tmp_15 + 8);
                ctx.R6 = Memory.Read32(tmp_15 + 12);
                ctx.R7 = Memory.Read32(tmp_15 + 16);
                uint tmp_16 = Memory.Read32(tmp_15 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_15, 6, false);
                ctx.R13 = tmp_14 + 24;
                // The popped word acts as the new PC. Its bit 0 selects the instruction set for
                // timing and is masked off before any comparison.
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_16, (tmp_16 & 1u) != 0);
                uint tmp_17 = tmp_16 & ~1u;
                // Usual case: the popped address equals the entry return address, so the routine
                // finishes at L28.
                if (tmp_17 == label) {
                    goto L28;
                }
                // A popped address that names a label in this body continues there.
                switch (tmp_17) {
                case 0x020C6B0A: goto L2;
                case 0x020C6B0C: goto L3;
                case 0x020C6B46: goto L5;
                case 0x020C6B8A: goto L10;
                case 0x020C6B9A: goto L12;
                case 0x020C6BA4: goto L13;
                case 0x020C6BA6: goto L14;
                case 0x020C6BB0: goto L15;
                case 0x020C6BC2: goto L16;
                case 0x020C6BC6: goto L17;
                case 0x020C6BCE: goto L18;
                case 0x020C6BD2: goto L19;
                case 0x020C6BDC: goto L20;
                case 0x020C6BEA: goto L21;
                case 0x020C6BF4: goto L22;
                case 0x020C6C04: goto L23;
                case 0x020C6C2E: goto L26;
                case 0x020C6C36: goto L27;
                }
                // Any other address from 0x020C6ACA up to 0x020C6C63 has no label here, so it
                // raises JumpError with the pop site 0x020C6C3A and the popped value.
                if (tmp_17 >= 0x020C6ACA && tmp_17 < 0x020C6C64) {
                    throw Recomp.JumpError("FUN_020C6AC8", 0x020C6C3A, tmp_16);
                }
                // For a target outside the routine, control goes to IndirectJump and then
                // TailJump, given the current R14 and the entry return address.
                uint returnTo = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_16);
                Recomp.TailJump(ctx, returnTo, label);
// Plain return: CPSR bit 5, the Thumb state bit, is set from bit 0 of the popped address.
L28:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((tmp_16 & 1) << 5), 0xFF);
            }
        }
    }
}
