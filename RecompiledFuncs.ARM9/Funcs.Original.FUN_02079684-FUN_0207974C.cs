/*
 * Three routines work on an emulated ARM Thumb CPU state held in RecompContext, reading and
 * writing emulated memory and adding cycle costs to the Scheduler as each block runs. All three
 * note their entry and service due scheduler events. The first two can restart at a recorded
 * call-return point when a resume is pending, save registers on the emulated stack, and call other
 * routines through Funcs. On return they pop the saved link value and then return, continue at a
 * block of their own, or hand off through IndirectJump and TailJump. FUN_020796AC and FUN_0207974C
 * both compute 0x21a1b8c plus an index times 0x256.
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
            /// Saves R3–R5 and LR in a 16-byte frame, keeps the R0 argument in R5, and calls
            /// FUN_020C9EE4 with R0 = 2 and R1 = the argument. A nonzero result in R0 goes straight
            /// to the epilogue. A zero result leads to two calls of FUN_020C9F60, first with
            /// (argument, 1, 0) and then with (1, 2, argument), before the registers are restored.
            /// </summary>
            public static void FUN_02079684(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2079684u);
                // Bit 0 of LR only marks the Thumb state, so it is cleared here; the epilogue
                // compares the popped return target against this masked value.
                uint returnAddress = ctx.R14 & 0xfffffffeu;
                uint resumeAt = 0u;
                // When a resume is pending for one of this method's call-return points, execution
                // starts at that block instead of the prologue, and only the first matching
                // address is taken. A resume at 0x20796aa matches neither middle block and goes
                // directly to the epilogue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2079692u)) { resumeAt = 0x2079692u; }
                    else if (Recomp.TakePendingResume(0x20796a0u)) { resumeAt = 0x20796a0u; }
                    else if (Recomp.TakePendingResume(0x20796aau)) { resumeAt = 0x20796aau; }
                }
                // Zero means a fresh entry, so the prologue and the first call run.
                if (resumeAt == 0u) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2079680u, 7, true);
                    Recomp.NoteBlock(ctx, 0x2079684u);
                    // Pending scheduler events are serviced at block entry once the accumulated
                    // cycle count reaches the next event time.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2079684u); }
                    uint stackPointer = ctx.R13;
                    // The four registers are stored from the lowest address up, with R3 at the new
                    // stack top and LR at offset 0xc; the epilogue reads them back in this layout.
                    uint frame = stackPointer - 0x10u;
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 0x4u, ctx.R4);
                    Memory.Write32(frame + 0x8u, ctx.R5);
                    Memory.Write32(frame + 0xcu, ctx.R14);
                    // The multiple-store saving is subtracted after all four writes, and the stack
                    // pointer moves only once they are done.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = stackPointer - 0x10u;
                    ctx.R5 = ctx.R0;
                    ctx.R0 = 2u;
                    // Adding zero copies R5 into R1 with C and V always cleared: the sum equals
                    // lhs, so sum < lhs is false and lhs ^ sum is zero.
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint sum = lhs + rhs;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                    // Moving the constant 2 clears N and Z; R4 keeps this 2 so the third call can
                    // pass it in R1.
                    uint value = 2u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R4 = value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9ee4u, true);
                    // The return address has bit 0 set to mark Thumb state, while the active-call
                    // record and the resume check use the address with bit 0 clear.
                    ctx.R14 = 0x2079693u;
                    Recomp.PushActiveCall(0x2079692u);
                    Funcs.FUN_020C9EE4(ctx);
                    Recomp.PopActiveCall();
                    // If the callee left an unwind in progress and this return point does not
                    // claim it, the method returns at once and skips its epilogue; otherwise
                    // execution falls into the block after the call.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079692u)) { return; }
                    resumeAt = 0x2079692u;
                }
                if (resumeAt == 0x2079692u) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2079680u, 2, true);
                    // Subtracting zero compares the call result with 0: Z is set only when R0 is
                    // 0, and C is always set because any value is at least 0.
                    uint lhs = ctx.R0;
                    uint rhs = 0u;
                    uint difference = lhs - rhs;
                    ctx.N = (int)difference < 0;
                    ctx.Z = difference == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                    // A nonzero result sets 0x20796aa, which matches neither following if block,
                    // so control reaches the epilogue without the other two calls.
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20796aau, true);
                        resumeAt = 0x20796aau;
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2079680u, 5, true);
                        uint source = ctx.R5;
                        uint addend = 0u;
                        uint sum = source + addend;
                        ctx.C = sum < source;
                        ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        ctx.R1 = 1u;
                        uint value = 0u;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.R2 = value;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9f60u, true);
                        ctx.R14 = 0x20796a1u;
                        Recomp.PushActiveCall(0x20796a0u);
                        Funcs.FUN_020C9F60(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20796a0u)) { return; }
                        resumeAt = 0x20796a0u;
                    }
                }
                // This block is also entered by a resume at 0x20796a0. R1 is taken from R4 rather
                // than reloaded, so it holds whatever R4 holds at this point.
                if (resumeAt == 0x20796a0u) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20796a0u, 5, true);
                    ctx.R0 = 1u;
                    ctx.R1 = ctx.R4;
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R2 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9f60u, true);
                    // The third call's return point is 0x20796aa, the epilogue's own address, so a
                    // resume there lands directly in the pop.
                    ctx.R14 = 0x20796abu;
                    Recomp.PushActiveCall(0x20796aau);
                    Funcs.FUN_020C9F60(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20796aau)) { return; }
                }
                uint target;
                // The loop body is the register pop. The continue re-runs it when the popped
                // target is the pop's own address, which then reads the next 16 bytes of stack.
                while (true) {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20796a0u, 1, true);
                    uint stackPointer = ctx.R13;
                    uint frame = stackPointer;
                    // Words come back in the order they were stored, and the saved LR word at
                    // offset 0xc becomes the branch target instead of a register.
                    ctx.R3 = Memory.Read32(frame);
                    ctx.R4 = Memory.Read32(frame + 0x4u);
                    ctx.R5 = Memory.Read32(frame + 0x8u);
                    target = Memory.Read32(frame + 0xcu);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
                    ctx.R13 = stackPointer + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 0xfffffffeu) != returnAddress) {
                        if ((target & 0xfffffffeu) == 0x20796aau) { continue; }
                        // Unsigned subtraction turns this into a range test. Targets from
                        // 0x2079686 up to 0x20796ab give a difference below 38, land inside this
                        // method and raise a JumpError. Lower targets wrap to a huge value and
                        // pass.
                        if ((target & 0xfffffffeu) - 0x2079686u < 38u) {
                            throw Recomp.JumpError("FUN_02079684", 0x20796aau, target);
                        }
                        // Any other target is run through IndirectJump, and TailJump is then given
                        // the LR value and the expected return address.
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    break;
                }
                // Bit 5 of CPSR, the Thumb bit, is taken from bit 0 of the popped return address,
                // so the state on return matches the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R3–R7 and LR, reserves 16 bytes of locals, and calls FUN_02062644. The R0
            /// result selects a 0x26-byte record at 0x20e8d24 whose bytes at offsets 4 and 5 become
            /// two limits in R6 and R7. R5 then counts up from 0 while below 4, and each pass reads
            /// a signed byte from 0x219f804 + R5 and may call FUN_02087174 and FUN_02076284.
            /// </summary>
            public static void FUN_020796AC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20796acu);
                uint returnAddress = ctx.R14 & 0xfffffffeu;
                // next holds the address of the block to run, and 0 ends the dispatch loop. It
                // starts at the entry block unless a pending resume names one of the listed return
                // points.
                uint next = 0x20796acu;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20796b4u)) { next = 0x20796b4u; }
                    else if (Recomp.TakePendingResume(0x20796d2u)) { next = 0x20796d2u; }
                    else if (Recomp.TakePendingResume(0x20796eeu)) { next = 0x20796eeu; }
                    else if (Recomp.TakePendingResume(0x2079702u)) { next = 0x2079702u; }
                    else if (Recomp.TakePendingResume(0x2079708u)) { next = 0x2079708u; }
                    else if (Recomp.TakePendingResume(0x2079712u)) { next = 0x2079712u; }
                    else if (Recomp.TakePendingResume(0x2079720u)) { next = 0x2079720u; }
                    else if (Recomp.TakePendingResume(0x2079728u)) { next = 0x2079728u; }
                    else if (Recomp.TakePendingResume(0x2079730u)) { next = 0x2079730u; }
                }
                uint target = 0u;
                while (next != 0u) {
                    switch (next) {
                    case 0x20796acu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20796a0u, 4, true);
                        Recomp.NoteBlock(ctx, 0x20796acu);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20796acu); }
                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer - 0x18u;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 0x4u, ctx.R4);
                        Memory.Write32(frame + 0x8u, ctx.R5);
                        Memory.Write32(frame + 0xcu, ctx.R6);
                        Memory.Write32(frame + 0x10u, ctx.R7);
                        Memory.Write32(frame + 0x14u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = stackPointer - 0x18u;
                        // After the 24-byte register frame, a further 16 bytes are reserved as
                        // locals: offset 0 is zeroed before each FUN_02076284 call, offsets 4 and
                        // 8 hold two constants, and offset 0xc holds a computed address.
                        ctx.R13 = ctx.R13 - 0x10u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2062644u, true);
                        ctx.R14 = 0x20796b5u;
                        Recomp.PushActiveCall(0x20796b4u);
                        Funcs.FUN_02062644(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20796b4u)) { return; }
                        next = 0x20796b4u;
                        break;
                    }
                    case 0x20796b4u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20796a0u, 6, true) + CPUTiming.FetchCycles(0x20796c0u, 9, true);
                        ctx.R1 = 0x26u;
                        // R1 becomes the record offset. For example, a result of 3 gives 3 * 0x26
                        // = 0x72, and adding the base gives R1 = 0x20e8d96.
                        uint product = ctx.R0 * ctx.R1;
                        ctx.R1 = product;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207973cu);
                        ctx.R0 = 0x2bdu;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2079740u);
                        ctx.R2 = 0x20e8d24u;
                        // The same constant is loaded three times and adjusted: 0x2bd - 1 = 0x2bc
                        // is stored at sp+8, 0x2bd - 2 = 0x2bb at sp+4, and 0x2bd - 0x67 = 0x256
                        // stays in R4 as the multiplier used in each pass.
                        ctx.R0 = ctx.R0 - 0x1u;
                        ctx.R1 = ctx.R2 + ctx.R1;
                        Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207973cu);
                        ctx.R0 = 0x2bdu;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207973cu);
                        ctx.R4 = 0x2bdu;
                        ctx.R0 = ctx.R0 - 0x2u;
                        // Both bytes are read unsigned, so R6 and R7 lie in 0 to 255 before the
                        // signed comparisons below.
                        ctx.R6 = Memory.Read8(ctx.R1 + 0x4u);
                        ctx.R7 = Memory.Read8(ctx.R1 + 0x5u);
                        // R5 is the pass counter and starts at 0.
                        ctx.R5 = 0u;
                        Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
                        ctx.R4 = ctx.R4 - 0x67u;
                        next = 0x20796d2u;
                        break;
                    }
                    case 0x20796d2u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20796c0u, 6, true);
                        Recomp.NoteBlock(ctx, 0x20796d2u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20796d2u); }
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2079744u);
                        ctx.R0 = 0x219f804u;
                        // The byte is sign-extended, so 0xFF becomes 0xFFFFFFFF, which equals ~0.
                        // Such an entry skips straight to the counter update with no calls. Only Z
                        // is updated by this compare.
                        ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
                        ctx.R0 = 0u;
                        ctx.R0 = ~ctx.R0;
                        uint difference = ctx.R2 - ctx.R0;
                        ctx.Z = difference == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2079730u, true);
                            next = 0x2079730u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20796c0u, 1, true) + CPUTiming.FetchCycles(0x20796e0u, 7, true);
                        ctx.R1 = ctx.R2;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2079748u);
                        ctx.R0 = 0x21a1b8cu;
                        // The address stored at sp+0xc is 0x21a1b8c + entry * 0x256; for entry 1
                        // that is 0x21a1de2. FUN_0207974C uses the same formula.
                        uint product = ctx.R4 * ctx.R1;
                        ctx.R1 = product;
                        uint lhs = ctx.R0;
                        uint rhs = ctx.R1;
                        uint sum = lhs + rhs;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R0 = sum;
                        Memory.Write32(ctx.R13 + 0xcu, ctx.R0);
                        uint value = 0x64u;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.R0 = value;
                        // FUN_02087174 is called with R0 = 0x64, and its R0 result is compared
                        // against the limits that follow.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2087174u, true);
                        ctx.R14 = 0x20796efu;
                        Recomp.PushActiveCall(0x20796eeu);
                        Funcs.FUN_02087174(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20796eeu)) { return; }
                        next = 0x20796eeu;
                        break;
                    }
                    case 0x20796eeu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20796e0u, 2, true);
                        uint lhs = ctx.R0;
                        uint rhs = ctx.R6;
                        uint difference = lhs - rhs;
                        ctx.N = (int)difference < 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                        // N == V after the subtraction is the signed greater-or-equal test. If the
                        // result is at least R6, the FUN_02076284 call is skipped, and both paths
                        // meet at 0x2079702.
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2079702u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20796e0u, 7, true) + CPUTiming.FetchCycles(0x2079700u, 1, true);
                            ctx.R0 = 0u;
                            // Zero is written to the top of the stack before the call. R0 points
                            // at the local at sp+0xc holding the computed address, with R1 = 0x2bd
                            // and R2 = R3 = 0.
                            Memory.Write32(ctx.R13, ctx.R0);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207973cu);
                            ctx.R1 = 0x2bdu;
                            ctx.R0 = ctx.R13 + 0xcu;
                            ctx.R2 = 0u;
                            uint value = 0u;
                            ctx.N = (int)value < 0;
                            ctx.Z = value == 0u;
                            ctx.R3 = value;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076284u, true);
                            ctx.R14 = 0x2079703u;
                            Recomp.PushActiveCall(0x2079702u);
                            Funcs.FUN_02076284(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079702u)) { return; }
                        }
                        next = 0x2079702u;
                        break;
                    }
                    case 0x2079702u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2079700u, 3, true);
                        uint value = 0x64u;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.R0 = value;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2087174u, true);
                        ctx.R14 = 0x2079709u;
                        Recomp.PushActiveCall(0x2079708u);
                        Funcs.FUN_02087174(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079708u)) { return; }
                        next = 0x2079708u;
                        break;
                    }
                    case 0x2079708u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2079700u, 2, true);
                        uint lhs = ctx.R0;
                        uint rhs = ctx.R7;
                        uint difference = lhs - rhs;
                        ctx.N = (int)difference < 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                        // A second FUN_02087174 result of at least R7 (signed) skips the rest of
                        // the pass. Otherwise a third result decides which stored constant is
                        // passed.
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2079730u, true);
                            next = 0x2079730u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2079700u, 3, true);
                        uint value = 0x64u;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.R0 = value;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2087174u, true);
                        ctx.R14 = 0x2079713u;
                        Recomp.PushActiveCall(0x2079712u);
                        Funcs.FUN_02087174(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079712u)) { return; }
                        next = 0x2079712u;
                        break;
                    }
                    case 0x2079712u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2079700u, 2, true);
                        uint lhs = ctx.R0;
                        uint rhs = 0x50u;
                        uint difference = lhs - rhs;
                        ctx.N = (int)difference < 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                        // A third result of at least 0x50 reads 0x2bc from sp+8, and a smaller one
                        // reads 0x2bb from sp+4. Both paths zero the top-of-stack word and point
                        // R0 at sp+0xc before the shared call block.
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2079720u, true);
                            next = 0x2079720u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2079700u, 5, true);
                        ctx.R0 = 0u;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R0 = ctx.R13 + 0xcu;
                        ctx.R1 = Loads.Word(ctx.R13 + 0x4u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2079728u, true);
                        next = 0x2079728u;
                        break;
                    }
                    case 0x2079720u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2079720u, 4, true);
                        ctx.R0 = 0u;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R13 + 0x8u);
                        ctx.R0 = ctx.R13 + 0xcu;
                        next = 0x2079728u;
                        break;
                    }
                    case 0x2079728u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2079720u, 4, true);
                        // R2 and R3 are zeroed, and moving 0 into R3 sets Z and clears N.
                        // FUN_02076284 is then called with the R0 and R1 prepared by the previous
                        // block.
                        ctx.R2 = 0u;
                        uint value = 0u;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.R3 = value;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2076284u, true);
                        ctx.R14 = 0x2079731u;
                        Recomp.PushActiveCall(0x2079730u);
                        Funcs.FUN_02076284(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079730u)) { return; }
                        next = 0x2079730u;
                        break;
                    }
                    case 0x2079730u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2079720u, 3, true);
                        // N != V is signed less-than, so passes repeat while the incremented R5 is
                        // below 4. Starting from 0, that covers entries 0 to 3.
                        ctx.R5 = ctx.R5 + 0x1u;
                        uint lhs = ctx.R5;
                        uint rhs = 0x4u;
                        uint difference = lhs - rhs;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x20796d2u, true);
                            next = 0x20796d2u;
                            break;
                        }
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2079720u, 2, true);
                        // The 16 bytes of locals are released first, so the pop reads the six
                        // saved words from the register frame.
                        ctx.R13 = ctx.R13 + 0x10u;
                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer;
                        ctx.R3 = Memory.Read32(frame);
                        ctx.R4 = Memory.Read32(frame + 0x4u);
                        ctx.R5 = Memory.Read32(frame + 0x8u);
                        ctx.R6 = Memory.Read32(frame + 0xcu);
                        ctx.R7 = Memory.Read32(frame + 0x10u);
                        target = Memory.Read32(frame + 0x14u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                        ctx.R13 = stackPointer + 0x18u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint destination = target & 0xfffffffeu;
                        if (destination == returnAddress) {
                            next = 0u;
                            break;
                        }
                        // A popped target equal to one of these block addresses continues the
                        // dispatch loop at that block instead of leaving the method.
                        if (destination == 0x20796d2u || destination == 0x2079702u || destination == 0x2079720u
                            || destination == 0x2079728u || destination == 0x2079730u) {
                            next = destination;
                            break;
                        }
                        // Targets from 0x20796ae up to 0x207974b fall within 158 bytes of
                        // 0x20796ae. Any such target not in the list above lands inside this
                        // method and raises a JumpError.
                        if (destination - 0x20796aeu < 158u) {
                            throw Recomp.JumpError("FUN_020796AC", 0x2079738u, target);
                        }
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                        next = 0u;
                        break;
                    }
                    }
                }
                // Here the Thumb bit comes from the popped target, which each path that ends the
                // loop sets before leaving.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Writes 0x21a1b8c + R1 * 0x256 to the word at address R0 and returns through LR
            /// without touching the stack. For R1 = 2, the product is 0x4ac and the stored value is
            /// 0x21a2038. R2 is left holding the product and R1 the stored value.
            /// </summary>
            public static void FUN_0207974C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x207974cu);
                uint returnAddress = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2079740u, 6, true);
                Recomp.NoteBlock(ctx, 0x207974cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207974cu); }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2079758u);
                ctx.R2 = 0x256u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207975cu);
                ctx.R3 = 0x21a1b8cu;
                uint product = ctx.R1 * ctx.R2;
                ctx.R2 = product;
                uint lhs = ctx.R3;
                uint rhs = ctx.R2;
                uint sum = lhs + rhs;
                // The flags come from the address addition, so C is set only if the sum wraps past
                // 0xFFFFFFFF.
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
                Memory.Write32(ctx.R0, ctx.R1);
                // The return target is LR itself; with no frame it normally equals the masked
                // return address, and the method simply returns.
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 0xfffffffeu) != returnAddress) {
                    // Targets from 0x207974e up to 0x207975f lie inside this method and raise a
                    // JumpError.
                    if ((target & 0xfffffffeu) - 0x207974eu < 18u) {
                        throw Recomp.JumpError("FUN_0207974C", 0x2079756u, target);
                    }
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                // With no popped value, the Thumb bit is restored from bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
