/*
 * Four routines operate on an emulated ARM7 state held in RecompContext. Registers and flags live
 * on ctx, memory goes through Memory and Loads, and each block adds its cost to Scheduler.Cycles,
 * calling Recomp.HandleEvents once Cycles reaches NextEvent. FUN_038011C8 gathers sixteen bits
 * from FUN_037FF108 and two from FUN_037FF564 and stores them as halfwords through a pointer.
 * FUN_03801224 zeroes two bytes in each of eight 64-byte records. FUN_0380124C fills one record
 * from its arguments, first passing record+20 to FUN_03801290, which jumps on to an address held
 * in a literal word. Every routine pushes a frame, pops it, pops the return address and dispatches
 * on it, and TakePendingResume/TryResumeAt let execution restart at a labelled block.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Results go to memory, not registers: R4–R7 are restored from the frame, and R3 ends
            /// holding the popped return address.
            /// </summary>
            public static void FUN_038011C8(RecompContext ctx) {
                Recomp.NoteEntry(0x038011C8U);
                // The caller's return address with bit 0 cleared; the final dispatch compares the
                // popped address with it to tell a plain return from any other branch.
                uint lr = ctx.R14;
                lr &= ~1U;
                // Each TakePendingResume checks one block address, and the first match jumps
                // straight into that block, skipping the prologue; the block then relies on the
                // frame and registers already in ctx.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x038011DAU)) goto block_1;
                    if (Recomp.TakePendingResume(0x038011E0U)) goto block_2;
                    if (Recomp.TakePendingResume(0x038011EEU)) goto block_3;
                    if (Recomp.TakePendingResume(0x038011FAU)) goto block_4;
                    if (Recomp.TakePendingResume(0x03801202U)) goto block_5;
                    if (Recomp.TakePendingResume(0x03801208U)) goto block_6;
                    if (Recomp.TakePendingResume(0x03801210U)) goto block_7;
                    if (Recomp.TakePendingResume(0x0380121AU)) goto block_8;
                }
                // The entry block's cost is charged first, so pending events are handled before
                // any of its stores or loads run.
                Scheduler.Cycles += 18;
                Recomp.NoteBlock(ctx, 0x038011C8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038011C8U);
                {
                    // Pushes R3–R7 and R14 as six words below SP, R3 at the lowest address and R14
                    // at the highest, then lowers SP by 24; the epilogue pops them in the same
                    // order.
                    uint r7_old = ctx.R13;
                    uint r7 = r7_old - 24;
                    Memory.Write32(r7, ctx.R3);
                    Memory.Write32((r7 + 4), ctx.R4);
                    Memory.Write32((r7 + 8), ctx.R5);
                    Memory.Write32((r7 + 12), ctx.R6);
                    Memory.Write32((r7 + 16), ctx.R7);
                    Memory.Write32((r7 + 20), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r7, 6);
                    ctx.R13 = r7_old - 24;
                }
                // Loads a pointer from the literal word, then the word it points to; zero there
                // skips every call and store and goes straight to the epilogue.
                ctx.R0 = Loads.Word(0x03801220);
                ctx.R4 = 0;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R5 = 0;
                {
                    uint a = ctx.R0;
                    uint b = 0;
                    uint r = unchecked(a - b);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ r))) < 0;
                }
                // Only Z from the compare with zero is used for this branch.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto block_8;
                } else {
                    Scheduler.Cycles += 4;
                }
                // R6 is the loop index, starting at 0 (copied from R4, which is 0 here); R7 holds
                // the 1 that is shifted into place each pass.
                ctx.R6 = ctx.R4;
                ctx.R7 = 1;
// Loop head, entered once per index: R0 = R6 is the argument to FUN_037FF108, and R14 is set to
// the continuation address with bit 0 set before the call.
block_1:
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 0x038011DAU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038011DAU);
                {
                    uint a = ctx.R6;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < a;
                    ctx.V = ((int)((a ^ r) & (b ^ r))) < 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x038011E1;
                Recomp.PushActiveCall(0x038011E0U);
                Funcs.FUN_037FF108(ctx);
                Recomp.PopActiveCall();
                // If the call leaves an unwind in progress that cannot resume here, this routine
                // returns at once, without popping its frame or storing results.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038011E0U)) return;
block_2:
                Scheduler.Cycles += 4;
                {
                    uint a = ctx.R0;
                    uint r = unchecked(a);
                    ctx.Z = r == 0;
                }
                // A zero result from FUN_037FF108 leaves this index's bit clear.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto block_3;
                } else {
                    Scheduler.Cycles += 12;
                }
                ctx.R0 = ctx.R7;
                {
                    uint a = ctx.R0;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.C = r < a;
                    ctx.R0 = r;
                }
                // Builds 1 << R6 in R0 and keeps its low 16 bits; for R6 = 3 the mask is 8, so R4
                // gains bit 3. With R6 at most 15 the mask already fits in 16 bits.
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R6 & 0xFF);
                ctx.R0 <<= 16;
                ctx.R0 >>= 16;
                ctx.R4 |= ctx.R0;
block_3:
                Scheduler.Cycles += 6;
                // Advances the index and compares with 16; N != V is signed less-than, so the loop
                // runs for R6 = 0..15.
                ++ctx.R6;
                {
                    uint a = ctx.R6;
                    uint b = 16;
                    uint r = unchecked(a - b);
                    ctx.N = (int)r < 0;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ r))) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += 4;
                    goto block_1;
                }
                Scheduler.Cycles += 6;
                // First FUN_037FF564 query, with R0 = 0; a nonzero result sets bit 0 of R5.
                ctx.R0 = 0;
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x038011FB;
                Recomp.PushActiveCall(0x038011FAU);
                Funcs.FUN_037FF564(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038011FAU)) return;
block_4:
                Scheduler.Cycles += 4;
                {
                    uint a = ctx.R0;
                    uint b = 0;
                    uint r = unchecked(a - b);
                    ctx.Z = r == 0;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ r))) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto block_5;
                } else {
                    Scheduler.Cycles += 4;
                }
                ctx.R0 = 1;
                ctx.R5 |= ctx.R0;
block_5:
                Scheduler.Cycles += 6;
                // Second query, with R0 = 1; a nonzero result sets bit 1, so R5 ends in the range
                // 0..3.
                ctx.R0 = 1;
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = (ctx.R0 == 0);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x03801209;
                Recomp.PushActiveCall(0x03801208U);
                Funcs.FUN_037FF564(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801208U)) return;
block_6:
                Scheduler.Cycles += 4;
                {
                    uint a = ctx.R0;
                    uint b = 0;
                    uint r = unchecked(a - b);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ r))) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto block_7;
                } else {
                    Scheduler.Cycles += 4;
                }
                ctx.R0 = 2;
                {
                    uint a = ctx.R5;
                    uint b = ctx.R0;
                    uint r = unchecked(a | b);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.R5 = r;
                }
block_7:
                Scheduler.Cycles += 16;
                // The pointer word is read again before each store. R4 goes to the halfword at +8
                // and R5 to the one at +10, both truncated; for R4 = 0x8005 and R5 = 2 the
                // halfwords are 0x8005 and 0x0002.
                ctx.R0 = Loads.Word(0x03801220);
                ctx.R1 = Loads.Word(ctx.R0);
                Memory.Write16((ctx.R1 + 8), (ushort)ctx.R4);
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write16((ctx.R0 + 10), (ushort)ctx.R5);
// Restores R3–R7 from the five lowest frame words and raises SP by 20; the saved R14 is popped
// next into R3 as the branch target, overwriting the restored R3.
block_8:
                Scheduler.Cycles += 10;
                {
                    uint r7_old = ctx.R13;
                    uint r7 = r7_old;
                    ctx.R3 = Memory.Read32(r7);
                    ctx.R4 = Memory.Read32((r7 + 4));
                    ctx.R5 = Memory.Read32((r7 + 8));
                    ctx.R6 = Memory.Read32((r7 + 12));
                    ctx.R7 = Memory.Read32((r7 + 16));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r7, 5);
                    ctx.R13 = r7_old + 20;
                }
                uint tmp_bx;
                {
                    uint r7 = ctx.R13;
                    uint r7_ptr = r7;
                    ctx.R3 = Memory.Read32(r7_ptr);
                    r7 += 4;
                    ctx.R13 = r7;
                    tmp_bx = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_bx, (tmp_bx & 1) != 0);
                    // A target matching a listed block continues there; a target elsewhere in this
                    // routine's range throws JumpError; any other address runs through
                    // IndirectJump, then TailJump with the saved R14 and lr.
                    if ((tmp_bx & ~1U) != lr) {
                        switch (tmp_bx & ~1U) {
                            case 0x038011DA: goto block_1;
                            case 0x038011EE: goto block_3;
                            case 0x03801202: goto block_5;
                            case 0x03801210: goto block_7;
                            case 0x0380121A: goto block_8;
                            default: {
                                // The unsigned subtraction wraps for addresses below 0x038011CA,
                                // so one comparison tests 0x038011CA <= target < 0x03801220;
                                // 0x038011C0 gives 0xFFFFFFF6 and is not thrown on.
                                if ((tmp_bx & ~1U) - 0x038011CAU < 0x56U) throw Recomp.JumpError("FUN_038011C8", 0x0380121EU, tmp_bx);
                                uint nested_return_18 = ctx.R14;
                                Recomp.IndirectJump(ctx, tmp_bx);
                                Recomp.TailJump(ctx, nested_return_18, lr);
                                break;
                            }
                        }
                    }
                }
                // Sets CPSR bit 5 (the Thumb state bit) from bit 0 of the return address, so the
                // state after return follows that bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp_bx & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// Writes the low byte of R2 (0) at offsets 0xF80 and 0xF81 of eight consecutive
            /// 64-byte records starting at the base read from the literal word.
            /// </summary>
            public static void FUN_03801224(RecompContext ctx) {
                Recomp.NoteEntry(0x03801224U);
                uint lr = ctx.R14;
                lr &= ~1U;
                // The prologue runs unless a resume is pending for the loop head at 0x03801232,
                // which enters the loop directly.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03801232U)) {
                    Scheduler.Cycles += 16;
                    Recomp.NoteBlock(ctx, 0x03801224U);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801224U);
                    {
                        // Pushes R3, R4, R5 and R14 as four words, lowering SP by 16.
                        uint r7_old = ctx.R13;
                        uint r7 = r7_old - 16;
                        Memory.Write32(r7, ctx.R3);
                        Memory.Write32((r7 + 4), ctx.R4);
                        Memory.Write32((r7 + 8), ctx.R5);
                        Memory.Write32((r7 + 12), ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r7, 4);
                        ctx.R13 = r7_old - 16;
                    }
                    // R0 = 0x3E << 6 = 0xF80 and R1 = 0xF81 are the byte offsets, R2 = 0 is the
                    // value stored, and R5 is the record index from 0.
                    ctx.R0 = 0x3E;
                    ctx.R5 = 0;
                    ctx.R0 <<= 6;
                    ctx.R4 = Loads.Word(0x03801248);
                    ctx.R2 = ctx.R5;
                    ctx.R1 = ctx.R0 + 1;
                }
block_1:;
                while (true) {
                    Scheduler.Cycles += 14;
                    Recomp.NoteBlock(ctx, 0x03801232U);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801232U);
                    // R3 = base + R5 * 64; for R5 = 2 that is base + 128, so the bytes written are
                    // at base + 0x1000 and base + 0x1001.
                    ctx.R3 = ctx.R5 << 6;
                    ctx.R3 = ctx.R4 + ctx.R3;
                    Memory.Write8((ctx.R3 + ctx.R0), (byte)ctx.R2);
                    // The index advances between the two stores; the second store still uses R3
                    // from the old index.
                    ++ctx.R5;
                    Memory.Write8((ctx.R3 + ctx.R1), (byte)ctx.R2);
                    {
                        uint a = ctx.R5;
                        uint b = 8;
                        uint r = unchecked(a - b);
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0;
                        ctx.C = a >= b;
                        ctx.V = ((int)((a ^ b) & (a ^ r))) < 0;
                    }
                    // Signed less-than 8 repeats the loop, so indexes 0–7 are written.
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += 4;
                        continue;
                    } else {
                        Scheduler.Cycles += 10;
                        {
                            // Pops R3–R5 (12 bytes); the saved R14 is popped next into R3 as the
                            // target.
                            uint r7_old = ctx.R13;
                            uint r7 = r7_old;
                            ctx.R3 = Memory.Read32(r7);
                            ctx.R4 = Memory.Read32((r7 + 4));
                            ctx.R5 = Memory.Read32((r7 + 8));
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(r7, 3);
                            ctx.R13 = r7_old + 12;
                        }
                        {
                            uint r7 = ctx.R13;
                            uint r7_ptr = r7;
                            ctx.R3 = Memory.Read32(r7_ptr);
                            r7 += 4;
                            ctx.R13 = r7;
                            uint tmp_bx = ctx.R3;
                            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_bx, (tmp_bx & 1) != 0);
                            if ((tmp_bx & ~1U) != lr) {
                                // 0x03801232 re-enters the loop; targets from 0x03801226 up to
                                // 0x03801245 throw; other addresses run through IndirectJump and
                                // TailJump.
                                switch (tmp_bx & ~1U) {
                                    case 0x03801232: goto block_1;
                                    default: {
                                        if ((tmp_bx & ~1U) - 0x03801226U < 0x20U) throw Recomp.JumpError("FUN_03801224", 0x03801244U, tmp_bx);
                                        uint nested_return_13 = ctx.R14;
                                        Recomp.IndirectJump(ctx, tmp_bx);
                                        Recomp.TailJump(ctx, nested_return_13, lr);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    goto block_2;
                }
block_2:;
                // Bit 0 of ctx.R14, not of the popped target, selects the CPSR bit 5 value here.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// The record is chosen by R0 (base + R0 * 64); R1, R2 and R3 and the first stack
            /// argument become words at +4, +8, +12 and +16, the second stack argument's low byte
            /// goes to +1, and byte +2 is set to 0.
            /// </summary>
            public static void FUN_0380124C(RecompContext ctx) {
                Recomp.NoteEntry(0x0380124cU);
                uint lr = ctx.R14;
                lr &= ~1U;
                // 0x0380126C resumes after the call, at the clearing of byte 0; 0x03801270 resumes
                // at the field stores.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0380126CU)) goto block_1;
                    if (Recomp.TakePendingResume(0x03801270U)) goto block_2;
                }
                Scheduler.Cycles += 30;
                Recomp.NoteBlock(ctx, 0x0380124cU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0380124cU);
                {
                    uint r7_old = ctx.R13;
                    uint r7 = r7_old - 24;
                    Memory.Write32(r7, ctx.R2);
                    Memory.Write32((r7 + 4), ctx.R3);
                    Memory.Write32((r7 + 8), ctx.R4);
                    Memory.Write32((r7 + 12), ctx.R5);
                    Memory.Write32((r7 + 16), ctx.R6);
                    Memory.Write32((r7 + 20), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r7, 6);
                    ctx.R13 = r7_old - 24;
                }
                // After the 24-byte push, the first stack argument sits at SP+24; it is stored at
                // SP+4 and R3 at SP+0, the slots of saved R2 and R3, so the final pop reloads R2
                // with the R3 argument.
                ctx.R5 = ctx.R1;
                ctx.R1 = Loads.Word((ctx.R13 + 24));
                ctx.R0 <<= 6;
                Memory.Write32((ctx.R13 + 4), ctx.R1);
                ctx.R1 = Loads.Word(0x0380128C);
                ctx.R6 = ctx.R2;
                // R4 = base + R0 * 64; for R0 = 2 the record starts at base + 128.
                ctx.R4 = ctx.R1 + ctx.R0;
                ctx.R0 = Memory.Read8((ctx.R1 + ctx.R0));
                Memory.Write32(ctx.R13, ctx.R3);
                {
                    uint a = ctx.R0;
                    uint b = 0;
                    uint r = unchecked(a - b);
                    ctx.Z = r == 0;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ r))) < 0;
                }
                // Zero in byte 0 of the record skips the call and goes straight to the field
                // stores.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto block_2;
                } else {
                    Scheduler.Cycles += 8;
                }
                // R0 = record + 20 is the argument passed to FUN_03801290.
                ctx.R0 = ctx.R4;
                {
                    uint a = ctx.R0;
                    uint b = 20;
                    uint r = unchecked(a + b);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < a;
                    ctx.V = ((int)((a ^ r) & (b ^ r))) < 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x0380126D;
                Recomp.PushActiveCall(0x0380126CU);
                Funcs.FUN_03801290(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380126CU)) return;
block_1:
                Scheduler.Cycles += 4;
                // Byte 0 is cleared only on the nonzero path, after the call returns.
                ctx.R0 = 0;
                Memory.Write8(ctx.R4, (byte)ctx.R0);
block_2:
                uint tmp_bx;
                while (true) {
                    Scheduler.Cycles += 36;
                    // R5 and R6 hold the caller's R1 and R2; SP+0 and SP+4 hold R3 and the first
                    // stack argument; SP+28 is the caller's second stack argument.
                    Memory.Write32((ctx.R4 + 4), ctx.R5);
                    ctx.R0 = Loads.Word(ctx.R13);
                    Memory.Write32((ctx.R4 + 8), ctx.R6);
                    Memory.Write32((ctx.R4 + 12), ctx.R0);
                    ctx.R0 = Loads.Word((ctx.R13 + 4));
                    Memory.Write32((ctx.R4 + 16), ctx.R0);
                    ctx.R0 = Loads.Word((ctx.R13 + 28));
                    Memory.Write8((ctx.R4 + 1), (byte)ctx.R0);
                    ctx.R0 = 0;
                    ctx.N = ((int)ctx.R0 < 0);
                    ctx.Z = (ctx.R0 == 0);
                    Memory.Write8((ctx.R4 + 2), (byte)ctx.R0);
                    {
                        // Pops R2–R6, including the reused R2 and R3 slots, then the saved R14 as
                        // the target.
                        uint r7_old = ctx.R13;
                        uint r7 = r7_old;
                        ctx.R2 = Memory.Read32(r7);
                        ctx.R3 = Memory.Read32((r7 + 4));
                        ctx.R4 = Memory.Read32((r7 + 8));
                        ctx.R5 = Memory.Read32((r7 + 12));
                        ctx.R6 = Memory.Read32((r7 + 16));
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r7, 5);
                        ctx.R13 = r7_old + 20;
                    }
                    {
                        uint r7 = ctx.R13;
                        uint r7_ptr = r7;
                        ctx.R3 = Memory.Read32(r7_ptr);
                        r7 += 4;
                        ctx.R13 = r7;
                        tmp_bx = ctx.R3;
                        Scheduler.Cycles += CPUTiming.JumpCycles(tmp_bx, (tmp_bx & 1) != 0);
                        if ((tmp_bx & ~1U) != lr) {
                            switch (tmp_bx & ~1U) {
                                // 0x03801270 jumps back to the field stores, which then use the
                                // registers as just popped; targets from 0x0380124E up to
                                // 0x03801289 throw.
                                case 0x03801270: goto block_2;
                                default: {
                                    if ((tmp_bx & ~1U) - 0x0380124EU < 0x3CU) throw Recomp.JumpError("FUN_0380124C", 0x03801288U, tmp_bx);
                                    uint nested_return_19 = ctx.R14;
                                    Recomp.IndirectJump(ctx, tmp_bx);
                                    Recomp.TailJump(ctx, nested_return_19, lr);
                                    break;
                                }
                            }
                        }
                    }
                    goto block_3;
                }
block_3:;
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tmp_bx & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// Loads a branch target from the literal word and jumps there without pushing a frame,
            /// leaving R0–R3 and R14 as received.
            /// </summary>
            public static void FUN_03801290(RecompContext ctx) {
                Recomp.NoteEntry(0x03801290U);
                uint lr = ctx.R14;
                lr &= ~1U;
                // The entry block charges its cycles and checks events unless a resume is pending
                // at 0x03801294.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03801294U)) {
                    Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x03801290U);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801290U);
                    Scheduler.Cycles += 4;
                }
block_1:;
                while (true) {
                    Scheduler.Cycles += 4;
                    uint tmp_bx = Loads.Word(0x03801298);
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_bx, false);
                    // A target equal to lr returns directly, without calling anything.
                    if ((tmp_bx & ~1U) != lr) {
                        switch (tmp_bx & ~1U) {
                            case 0x03801294: goto block_1;
                            default: {
                                // Only 0x03801292–0x03801297 throw; 0x03801294 loops back and
                                // reloads the literal, and any other address runs through
                                // IndirectJump, then TailJump with the R14 captured just before.
                                if ((tmp_bx & ~1U) - 0x03801292U < 6U) throw Recomp.JumpError("FUN_03801290", 0x03801294U, tmp_bx);
                                uint tail_return_38 = ctx.R14;
                                Recomp.IndirectJump(ctx, tmp_bx);
                                Recomp.TailJump(ctx, tail_return_38, lr);
                                break;
                            }
                        }
                    }
                    goto block_2;
                }
block_2:;
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
            }
        }
    }
}
