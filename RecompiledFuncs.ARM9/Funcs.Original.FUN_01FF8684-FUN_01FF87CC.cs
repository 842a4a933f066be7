/*
 * Six recompiled ARM9 routines that build, widen or update blocks of 32-bit words laid out as rows
 * of three at byte offsets 0, 12, 24 and 36. Three routines fill a 12-word block from register
 * values, one widens a 12-word block into 16 words, and two rewrite the last row (offsets 36–44)
 * of a destination block, each after a call to another routine. Every routine calls NoteEntry,
 * charges its block's cycles to Scheduler.Cycles up front, and runs HandleEvents once Cycles reach
 * NextEvent. Every routine ends by jumping to its return target: a target inside its own address
 * range throws JumpError, and any other differing target goes through IndirectJump and TailJump.
 * FUN_01FF86B8 and FUN_01FF877C bracket their call with PushActiveCall and PopActiveCall, and a
 * pending resume at the post-call address skips straight to the code after it.
 */
using System;
using static NTRModern.ARM9.Memory;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Reads 12 words at R0 and writes 16 words at R1, copying each group of three words
            /// and appending a fourth word. That fourth word is 0 for the first three groups and
            /// 0x1000 for the last. On return R0 has advanced 48 bytes, R1 has advanced 64, R12
            /// holds 0x1000 and R4 holds its entry value again.
            /// </summary>
            public static void FUN_01FF8684(RecompContext ctx) {
                NoteEntry(0x01ff8684);
                // Entry return address with the Thumb bit cleared, kept so the exit can tell
                // whether the return target has changed since entry.
                uint expectedBase = (ctx.R14 & 0xfffffffe);
                // The whole block's cycle cost is charged here, and the SequentialSaving results
                // later subtract from it for each burst transfer.
                Scheduler.Cycles += 18;
                NoteBlock(ctx, 0x01ff8684);
                // Pending scheduler events run before any memory is touched.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x01ff8684);
                }
                uint addr = ctx.R13;
                // Pushes R4, storing first and then lowering R13, because each group uses R2–R4 as
                // scratch. It is popped just before the return.
                Write32(addr - 4, ctx.R4);
                ctx.R13 = addr - 4;
                // R12 supplies the appended fourth word and stays 0 for the first three groups.
                ctx.R12 = 0x0;
                addr = ctx.R0;
                uint base_addr = addr;
                ctx.R2 = Read32(addr);
                ctx.R3 = Read32(addr + 4);
                ctx.R4 = Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, false);
                // R0 steps 12 bytes per group while R1 steps 16, so group k reads source offset
                // 12k and writes destination offset 16k. For example, the third group reads from
                // R0+24 and writes to R1+32.
                ctx.R0 = addr + 12;
                base_addr = ctx.R1;
                addr = base_addr;
                Write32(addr, ctx.R2);
                Write32(addr + 4, ctx.R3);
                Write32(addr + 8, ctx.R4);
                Write32(addr + 12, ctx.R12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 4, true);
                ctx.R1 = base_addr + 16;
                addr = ctx.R0;
                base_addr = addr;
                ctx.R2 = Read32(addr);
                ctx.R3 = Read32(addr + 4);
                ctx.R4 = Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, false);
                ctx.R0 = addr + 12;
                base_addr = ctx.R1;
                addr = base_addr;
                Write32(addr, ctx.R2);
                Write32(addr + 4, ctx.R3);
                Write32(addr + 8, ctx.R4);
                Write32(addr + 12, ctx.R12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 4, true);
                ctx.R1 = base_addr + 16;
                addr = ctx.R0;
                base_addr = addr;
                ctx.R2 = Read32(addr);
                ctx.R3 = Read32(addr + 4);
                ctx.R4 = Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, false);
                ctx.R0 = addr + 12;
                base_addr = ctx.R1;
                addr = base_addr;
                Write32(addr, ctx.R2);
                Write32(addr + 4, ctx.R3);
                Write32(addr + 8, ctx.R4);
                Write32(addr + 12, ctx.R12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 4, true);
                ctx.R1 = base_addr + 16;
                // Only the last group gets 0x1000, which is 1 << 12. Destination bytes 12, 28 and
                // 44 are therefore 0 and byte 60 is 0x1000.
                ctx.R12 = 0x1000;
                addr = ctx.R0;
                base_addr = addr;
                ctx.R2 = Read32(addr);
                ctx.R3 = Read32(addr + 4);
                ctx.R4 = Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, false);
                ctx.R0 = addr + 12;
                base_addr = ctx.R1;
                addr = base_addr;
                Write32(addr, ctx.R2);
                Write32(addr + 4, ctx.R3);
                Write32(addr + 8, ctx.R4);
                Write32(addr + 12, ctx.R12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 4, true);
                ctx.R1 = base_addr + 16;
                addr = ctx.R13;
                base_addr = addr;
                // Pops the saved R4 and releases its 4-byte stack slot.
                ctx.R4 = Read32(addr);
                ctx.R13 = addr + 4;
                addr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, ((addr & 0x1) != 0));
                // Taken only when R14 no longer matches its entry value with the low bit ignored.
                if ((addr & 0xfffffffe) != expectedBase) {
                    ulong targetBase = (addr & 0xfffffffe);
                    // A target inside this routine's own range cannot be entered from the middle
                    // in C#, so it throws instead.
                    if (targetBase >= 0x01ff8686 && targetBase <= 0x01ff86b6) {
                    // Can't make this jump because we are inlined into another function.
                    throw Recomp.JumpError("FUN_01FF8684", 0x01ff86b4, addr);
                    }
                    addr = ctx.R14;
                    // Any other target is dispatched through IndirectJump, and TailJump then gets
                    // the target and the entry return base.
                    IndirectJump(ctx, addr);
                    TailJump(ctx, addr, expectedBase);
                }
                // Copies bit 0 of the return address into CPSR bit 5, the ARM Thumb state bit, and
                // keeps every other bit. For example, a return address ending in 5 sets the bit
                // and one ending in 4 clears it.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 0x1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Takes a source block in R0, a destination block in R1, values a and b in R2 and R3,
            /// and a value c from the caller's stack. When the two pointers differ it first calls
            /// FUN_01FF987C. It then sets each destination word at offsets 36, 40 and 44 to the
            /// source word at the same offset plus (a*row0 + b*row1 + c*row2) &gt;&gt; 12, taken
            /// column by column from the source block.
            /// </summary>
            public static void FUN_01FF86B8(RecompContext ctx) {
                uint addr;
                NoteEntry(0x01ff86b8);
                uint expectedBase = (ctx.R14 & 0xfffffffe);
                // A pending resume at 0x01ff86d8, the point after the call, skips the push, the
                // compare and the call. The loop then works with whatever R4–R7 and R13 ctx
                // already holds.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x01ff86d8)) {
                    Scheduler.Cycles += 7;
                    NoteBlock(ctx, 0x01ff86b8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        HandleEvents(ctx, 0x01ff86b8);
                    }
                    addr = ctx.R13;
                    // Pushes R3–R7 and R14 as one 24-byte block, with the lowest register at the
                    // lowest address. After the push the caller's first stack argument sits at
                    // R13+24.
                    uint base_addr = (addr - 24);
                    Write32(base_addr, ctx.R3);
                    Write32(base_addr + 4, ctx.R4);
                    Write32(base_addr + 8, ctx.R5);
                    Write32(base_addr + 12, ctx.R6);
                    Write32(base_addr + 16, ctx.R7);
                    Write32(base_addr + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 6, true);
                    ctx.R13 = addr - 24;
                    // Copies the arguments into R4–R7 so the loop can use them after the call: R7
                    // is the source, R6 the destination, R5 is a and R4 is b.
                    ctx.R7 = ctx.R0;
                    ctx.R6 = ctx.R1;
                    ctx.R5 = ctx.R2;
                    ctx.R4 = ctx.R3;
                    uint left = ctx.R7;
                    uint right = ctx.R6;
                    // CMP R7, R6 sets all four flags as for a subtraction, but only Z picks the
                    // branch.
                    uint result = (left - right);
                    ctx.N = (result >> 31 != 0);
                    ctx.Z = (result == 0);
                    ctx.C = (left >= right);
                    ctx.V = ((((left ^ right) & (left ^ result))) >> 31 != 0);
                    // Equal pointers skip the call, charging 2 cycles instead of 1 + 2 plus the
                    // call.
                    if (ctx.Z) {
                        Scheduler.Cycles += 2;
                    } else {
                        Scheduler.Cycles += 1;
                        Scheduler.Cycles += 2;
                        // R14 and the active-call stack both record 0x01ff86d8, so an unwind out
                        // of FUN_01FF987C can resume at that point in this routine.
                        ctx.R14 = 0x01ff86d8;
                        PushActiveCall( 0x01ff86d8);
                        Funcs.FUN_01FF987C(ctx);
                        PopActiveCall();
                        if (IsUnwinding) {
                            // When the callee is unwinding, a false result from TryResumeAt
                            // returns at once and leaves the unwind to the callers.
                            if (!TryResumeAt(0x01ff86d8)) { return; }
                        }
                    }
                }
                // On a normal return the loop body runs once. It repeats only when the popped
                // return target is 0x01ff86d8 itself.
                while (true) {
                    Scheduler.Cycles += 36;
                    ctx.R0 = Word(ctx.R7 + 12);
                    ctx.R1 = Word(ctx.R7);
                    // This is a signed 32x32-to-64-bit multiply: each operand is sign-extended
                    // through int before the ulong multiply, so wraparound leaves the correct low
                    // 64 bits. For example, R4 = 0xFFFFFFFF (-1) times R0 = 2 gives R3 =
                    // 0xFFFFFFFE and R2 = 0xFFFFFFFF.
                    ulong product = ((ulong)(int)ctx.R4 * (ulong)(int)ctx.R0);
                    ctx.R3 = ((uint)(product & 0xffffffff));
                    ctx.R2 = ((uint)(product >> 32));
                    // This is a multiply-accumulate: the next product is added to the 64-bit value
                    // rebuilt from R2:R3, so a column's three products sum in 64 bits without a
                    // 32-bit overflow.
                    product = (((ulong)(int)ctx.R5 * (ulong)(int)ctx.R1) + (((ulong)(ctx.R2)) << 32 | ((ulong)(ctx.R3))));
                    ctx.R3 = ((uint)(product & 0xffffffff));
                    ctx.R2 = ((uint)(product >> 32));
                    // R0 = c, read just past the 24-byte push. It stays in R0 for all three
                    // columns until the third column's result replaces it.
                    ctx.R0 = Word(ctx.R13 + 24);
                    ctx.R1 = Word(ctx.R7 + 24);
                    ctx.R12 = Word(ctx.R7 + 36);
                    product = (((ulong)(int)ctx.R0 * (ulong)(int)ctx.R1) + (((ulong)(ctx.R2)) << 32 | ((ulong)(ctx.R3))));
                    ctx.R3 = ((uint)(product & 0xffffffff));
                    ctx.R2 = ((uint)(product >> 32));
                    // Takes bits 12..43 of the 64-bit sum, which is the sum shifted right by 12
                    // and truncated to 32 bits. For example, a sum of 0x1_0000_3000 gives (0x3000
                    // >> 12) | (1 << 20) = 0x100003.
                    ctx.R1 = (ctx.R3 >> 12);
                    ctx.R1 = (ctx.R1 | (ctx.R2 << 20));
                    ctx.R1 = (ctx.R12 + ctx.R1);
                    // Each destination word is written only after every source word it needs has
                    // been read, and later columns never read offset 36. With R0 equal to R1, the
                    // update in place therefore gives the same sums.
                    Write32(ctx.R6 + 36, ctx.R1);
                    // Second column: source words at offsets 4, 16 and 28 are multiplied by a, b
                    // and c, and the result is added to word 40.
                    ctx.R1 = Word(ctx.R7 + 16);
                    ctx.R2 = Word(ctx.R7 + 4);
                    product = ((ulong)(int)ctx.R4 * (ulong)(int)ctx.R1);
                    ctx.R12 = ((uint)(product & 0xffffffff));
                    ctx.R3 = ((uint)(product >> 32));
                    product = (((ulong)(int)ctx.R5 * (ulong)(int)ctx.R2) + (((ulong)(ctx.R3)) << 32 | ((ulong)(ctx.R12))));
                    ctx.R12 = ((uint)(product & 0xffffffff));
                    ctx.R3 = ((uint)(product >> 32));
                    ctx.R1 = Word(ctx.R7 + 28);
                    ctx.R2 = Word(ctx.R7 + 40);
                    product = (((ulong)(int)ctx.R0 * (ulong)(int)ctx.R1) + (((ulong)(ctx.R3)) << 32 | ((ulong)(ctx.R12))));
                    ctx.R12 = ((uint)(product & 0xffffffff));
                    ctx.R3 = ((uint)(product >> 32));
                    ctx.R1 = (ctx.R12 >> 12);
                    ctx.R1 = (ctx.R1 | (ctx.R3 << 20));
                    ctx.R1 = (ctx.R2 + ctx.R1);
                    Write32(ctx.R6 + 40, ctx.R1);
                    // Third column: source words at offsets 8, 20 and 32 are multiplied by a, b
                    // and c, and the result is added to word 44.
                    ctx.R1 = Word(ctx.R7 + 20);
                    ctx.R2 = Word(ctx.R7 + 8);
                    product = ((ulong)(int)ctx.R4 * (ulong)(int)ctx.R1);
                    ctx.R12 = ((uint)(product & 0xffffffff));
                    ctx.R3 = ((uint)(product >> 32));
                    product = (((ulong)(int)ctx.R5 * (ulong)(int)ctx.R2) + (((ulong)(ctx.R3)) << 32 | ((ulong)(ctx.R12))));
                    ctx.R12 = ((uint)(product & 0xffffffff));
                    ctx.R3 = ((uint)(product >> 32));
                    ctx.R1 = Word(ctx.R7 + 32);
                    ctx.R2 = Word(ctx.R7 + 44);
                    product = (((ulong)(int)ctx.R0 * (ulong)(int)ctx.R1) + (((ulong)(ctx.R3)) << 32 | ((ulong)(ctx.R12))));
                    ctx.R12 = ((uint)(product & 0xffffffff));
                    ctx.R3 = ((uint)(product >> 32));
                    ctx.R0 = (ctx.R12 >> 12);
                    ctx.R0 = (ctx.R0 | (ctx.R3 << 20));
                    ctx.R0 = (ctx.R2 + ctx.R0);
                    Write32(ctx.R6 + 44, ctx.R0);
                    // Pops R3–R7 in one block. The saved R14 goes into addr as the jump target, as
                    // a POP into PC would.
                    addr = ctx.R13;
                    uint base_addr = addr;
                    ctx.R3 = Read32(addr);
                    ctx.R4 = Read32(addr + 4);
                    ctx.R5 = Read32(addr + 8);
                    ctx.R6 = Read32(addr + 12);
                    ctx.R7 = Read32(addr + 16);
                    addr = Read32(addr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 6, false);
                    ctx.R13 = base_addr + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(addr, ((addr & 0x1) != 0));
                    if ((addr & 0xfffffffe) != expectedBase) {
                        ulong targetBase = (addr & 0xfffffffe);
                        // A target equal to the post-call address re-runs the loop body instead of
                        // re-entering the routine from the top.
                        if (targetBase == 0x01ff86d8) { continue; }
                        if (targetBase >= 0x01ff86ba && targetBase <= 0x01ff8762) {
                    // Can't make this jump because we are inlined into another function.
                    throw Recomp.JumpError("FUN_01FF86B8", 0x01ff8760, addr);
                        }
                        // The current R14, not the popped target, is passed to TailJump as the
                        // return address.
                        uint returnAddr = ctx.R14;
                        IndirectJump(ctx, addr);
                        TailJump(ctx, returnAddr, expectedBase);
                    }
                    break;
                }
                // The CPSR Thumb bit follows bit 0 of the popped target.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((addr & 0x1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Fills 12 words at R0 as the rows (R1, 0, 0), (0, R2, 0), (0, 0, R3) and (0, 0, 0).
            /// The word at offset 32 gets R3 early and is stepped over later. On return R0 points
            /// 48 bytes past the start, and R1 and R2 are zero.
            /// </summary>
            public static void FUN_01FF8764(RecompContext ctx) {
                NoteEntry(0x01ff8764);
                uint expectedBase = (ctx.R14 & 0xfffffffe);
                Scheduler.Cycles += 11;
                NoteBlock(ctx, 0x01ff8764);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x01ff8764);
                }
                uint addr = ctx.R0;
                Write32(addr, ctx.R1);
                ctx.R0 = addr + 4;
                ctx.R1 = 0x0;
                // R0 is already start+4 here, so this puts R3 at offset 32 before R3 is reused as
                // a zero register.
                Write32(ctx.R0 + 28, ctx.R3);
                ctx.R3 = 0x0;
                addr = ctx.R0;
                uint base_addr = addr;
                // Offsets 4 and 8 get zero, and from here R1 and R3 both hold 0.
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 2, true);
                ctx.R0 = addr + 8;
                base_addr = ctx.R0;
                addr = base_addr;
                // Second row: offsets 12, 16 and 20 get 0, R2 and 0.
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R2);
                Write32(addr + 8, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, true);
                ctx.R0 = base_addr + 12;
                // R2 is cleared so the last row can be stored from three zero registers.
                ctx.R2 = 0x0;
                addr = ctx.R0;
                base_addr = addr;
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 2, true);
                ctx.R0 = addr + 8;
                uint tmp0 = ctx.R0;
                // Adds 4 to step over offset 32, moving R0 from start+32 to start+36, and sets
                // flags as ADDS does. C is set when the unsigned sum wraps, and V when both inputs
                // share a sign the result lacks. For example, 0x7FFFFFFE + 4 = 0x80000002 sets N
                // and V.
                ctx.R0 = (tmp0 + 0x4);
                ctx.N = ((ctx.R0 >> 31) != 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = (ctx.R0 < tmp0);
                ctx.V = ((((tmp0 ^ ctx.R0) & ((0x4) ^ ctx.R0))) >> 31 != 0);
                base_addr = ctx.R0;
                addr = base_addr;
                // Fourth row: offsets 36, 40 and 44 all get zero.
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R2);
                Write32(addr + 8, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, true);
                ctx.R0 = base_addr + 12;
                addr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, ((addr & 0x1) != 0));
                if ((addr & 0xfffffffe) != expectedBase) {
                    ulong targetBase = (addr & 0xfffffffe);
                    // As in the other routines, a target inside this routine's own range throws.
                    if (targetBase >= 0x01ff8766 && targetBase <= 0x01ff8778) {
                    // Can't make this jump because we are inlined into another function.
                    throw Recomp.JumpError("FUN_01FF8764", 0x01ff8778, addr);
                    }
                    addr = ctx.R14;
                    IndirectJump(ctx, addr);
                    TailJump(ctx, addr, expectedBase);
                }
                // The CPSR Thumb bit follows bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 0x1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Calls FUN_01FF8050 with R0–R3 unchanged and with the caller's stack word placed at
            /// the new stack top. It then copies the words at offsets 36, 40 and 44 from the R0
            /// block to the R1 block. R0 and R1 are kept in R5 and R4 across the call.
            /// </summary>
            public static void FUN_01FF877C(RecompContext ctx) {
                NoteEntry(0x01ff877c);
                uint expectedBase = (ctx.R14 & 0xfffffffe);
                uint addr, base_addr;
                // A pending resume at 0x01ff8794 skips the push and the call and goes straight to
                // the copy.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x01ff8794)) {
                    Scheduler.Cycles += 6;
                    NoteBlock(ctx, 0x01ff877c);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        HandleEvents(ctx, 0x01ff877c);
                    }
                    addr = ctx.R13;
                    // Pushes R3, R4, R5 and R14 as a 16-byte block.
                    base_addr = (addr - 16);
                    Write32(base_addr, ctx.R3);
                    Write32(base_addr + 4, ctx.R4);
                    Write32(base_addr + 8, ctx.R5);
                    Write32(base_addr + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 4, true);
                    ctx.R13 = addr - 16;
                    // R12 = the caller's first stack argument, which is now 16 bytes above the new
                    // R13.
                    ctx.R12 = Word(ctx.R13 + 16);
                    ctx.R5 = ctx.R0;
                    ctx.R4 = ctx.R1;
                    // Overwrites the saved R3 slot so the same value sits at R13 when FUN_01FF8050
                    // is called. The exit pop reloads this slot, so R3 returns as this value
                    // rather than the entry R3, unless the word is changed in between.
                    Write32(ctx.R13, ctx.R12);
                    Scheduler.Cycles += 2;
                    ctx.R14 = 0x01ff8794;
                    PushActiveCall( 0x01ff8794);
                    Funcs.FUN_01FF8050(ctx);
                    PopActiveCall();
                    if (IsUnwinding) {
                        if (!TryResumeAt(0x01ff8794)) { return; }
                    }
                }
                Scheduler.Cycles += 8;
                // All three words are read from the first block (R5) before any is written to the
                // second (R4).
                ctx.R2 = Word(ctx.R5 + 36);
                ctx.R1 = Word(ctx.R5 + 40);
                ctx.R0 = Word(ctx.R5 + 44);
                Write32(ctx.R4 + 36, ctx.R2);
                Write32(ctx.R4 + 40, ctx.R1);
                Write32(ctx.R4 + 44, ctx.R0);
                addr = ctx.R13;
                base_addr = addr;
                ctx.R3 = Read32(addr);
                ctx.R4 = Read32(addr + 4);
                ctx.R5 = Read32(addr + 8);
                // The saved R14 is popped straight into addr as the return target.
                addr = Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 4, false);
                ctx.R13 = base_addr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, ((addr & 0x1) != 0));
                if ((addr & 0xfffffffe) != expectedBase) {
                    ulong targetBase = (addr & 0xfffffffe);
                    if (targetBase >= 0x01ff877e && targetBase <= 0x01ff87ae) {
                    // Can't make this jump because we are inlined into another function.
                    throw Recomp.JumpError("FUN_01FF877C", 0x01ff87ac, addr);
                    }
                    // The current R14 is passed to TailJump as the return address, not the popped
                    // target.
                    uint returnAddr = ctx.R14;
                    IndirectJump(ctx, addr);
                    TailJump(ctx, returnAddr, expectedBase);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((addr & 0x1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Fills 12 words at R0 as the rows (R2, 0, -R1), (0, 0x1000, 0), (R1, 0, R2) and (0,
            /// 0, 0). Offset 24 gets R1 first and is stepped over later. On return R0 points 48
            /// bytes past the start.
            /// </summary>
            public static void FUN_01FF87B0(RecompContext ctx) {
                NoteEntry(0x01ff87b0);
                uint expectedBase = (ctx.R14 & 0xfffffffe);
                Scheduler.Cycles += 13;
                NoteBlock(ctx, 0x01ff87b0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x01ff87b0);
                }
                Write32(ctx.R0 + 24, ctx.R1);
                ctx.R3 = 0x0;
                uint addr = ctx.R0;
                uint base_addr = addr;
                Write32(addr, ctx.R2);
                Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 2, true);
                ctx.R0 = addr + 8;
                // RSB from zero is a two's-complement negation. For example, 0x1000 becomes
                // 0xFFFFF000, while 0x80000000 stays 0x80000000.
                ctx.R1 = (0x0 - ctx.R1);
                base_addr = ctx.R0;
                addr = base_addr;
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 2, true);
                ctx.R0 = addr + 8;
                // The middle word of the second row is 0x1000, which is 1 << 12.
                ctx.R1 = (0x1 << 12);
                addr = ctx.R0;
                base_addr = addr;
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 2, true);
                ctx.R0 = addr + 8;
                uint tmp0 = ctx.R0;
                // Adds 4 to step over offset 24, which already holds the original R1, and sets
                // flags as ADDS does.
                ctx.R0 = (tmp0 + 0x4);
                ctx.N = ((ctx.R0 >> 31) != 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = (ctx.R0 < tmp0);
                ctx.V = ((((tmp0 ^ ctx.R0) & ((0x4) ^ ctx.R0))) >> 31 != 0);
                // MOVS #0 clears N and sets Z, while C and V keep their values from the add.
                ctx.R1 = 0x0;
                ctx.N = ((ctx.R1 >> 31) != 0);
                ctx.Z = (ctx.R1 == 0);
                base_addr = ctx.R0;
                addr = base_addr;
                // Third row from offset 28, then offset 36: stores 0, R2 and 0.
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R2);
                Write32(addr + 8, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, true);
                ctx.R0 = base_addr + 12;
                base_addr = ctx.R0;
                addr = base_addr;
                // Offsets 40 and 44 get zero to finish the last row.
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 2, true);
                ctx.R0 = addr + 8;
                addr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, ((addr & 0x1) != 0));
                if ((addr & 0xfffffffe) != expectedBase) {
                    ulong targetBase = (addr & 0xfffffffe);
                    // As in the other routines, a target inside this routine's own range throws.
                    if (targetBase >= 0x01ff87b2 && targetBase <= 0x01ff87c8) {
                    // Can't make this jump because we are inlined into another function.
                    throw Recomp.JumpError("FUN_01FF87B0", 0x01ff87c8, addr);
                    }
                    addr = ctx.R14;
                    IndirectJump(ctx, addr);
                    TailJump(ctx, addr, expectedBase);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 0x1) << 5), 0xff);
                return;
            }
            /// <summary>
            /// Fills 12 words at R0 as the rows (R2, R1, 0), (-R1, R2, 0), (0, 0, 0x1000) and (0,
            /// 0, 0), in order with no skipped slot. On return R0 points 48 bytes past the start.
            /// </summary>
            public static void FUN_01FF87CC(RecompContext ctx) {
                NoteEntry(0x01ff87cc);
                uint expectedBase = (ctx.R14 & 0xfffffffe);
                Scheduler.Cycles += 13;
                NoteBlock(ctx, 0x01ff87cc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x01ff87cc);
                }
                uint addr = ctx.R0;
                Write32(addr, ctx.R2);
                ctx.R0 = addr + 4;
                ctx.R3 = 0x0;
                addr = ctx.R0;
                uint base_addr = addr;
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 2, true);
                ctx.R0 = addr + 8;
                uint tmp0 = ctx.R1;
                // This NEG updates only V, which is set when both the input and its negation have
                // bit 31 set. That happens only for 0x80000000, whose negation is itself.
                ctx.R1 = (0x0 - tmp0);
                ctx.V = (((tmp0 & ctx.R1)) >> 31 != 0);
                base_addr = ctx.R0;
                addr = base_addr;
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R2);
                Write32(addr + 8, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, true);
                ctx.R0 = base_addr + 12;
                ctx.R1 = 0x0;
                ctx.R2 = 0x0;
                ctx.R3 = 0x1;
                // LSL #12 of 1 gives 0x1000. C takes the last bit shifted out, which is bit 20 of
                // the input and 0 here.
                tmp0 = (ctx.R3 << 12);
                ctx.C = ((ctx.R3 & 0x100000) != 0);
                ctx.R3 = tmp0;
                addr = ctx.R0;
                base_addr = addr;
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R2);
                Write32(addr + 8, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, true);
                ctx.R0 = addr + 12;
                // MOVS #0 sets Z and clears N, and R1–R3 now all hold zero for the final row.
                ctx.R3 = 0x0;
                ctx.N = ((ctx.R3 >> 31) != 0);
                ctx.Z = (ctx.R3 == 0);
                base_addr = ctx.R0;
                addr = base_addr;
                // Offsets 36, 40 and 44 get zero.
                Write32(addr, ctx.R1);
                Write32(addr + 4, ctx.R2);
                Write32(addr + 8, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_addr, 3, true);
                ctx.R0 = base_addr + 12;
                addr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, ((addr & 0x1) != 0));
                if ((addr & 0xfffffffe) != expectedBase) {
                    ulong targetBase = (addr & 0xfffffffe);
                    // A target inside this routine's own range throws instead of jumping.
                    if (targetBase >= 0x01ff87ce && targetBase <= 0x01ff87e4) {
                    // Can't make this jump because we are inlined into another function.
                    throw Recomp.JumpError("FUN_01FF87CC", 0x01ff87e4, addr);
                    }
                    addr = ctx.R14;
                    IndirectJump(ctx, addr);
                    TailJump(ctx, addr, expectedBase);
                }
                // The CPSR Thumb bit follows bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 0x1) << 5), 0xff);
                return;
            }
        }
    }
}
