/*
 * Three routines, each working on a shared RecompContext and on emulated memory through Memory and
 * Loads. FUN_020AEEA0 builds a two-word record on its own stack frame by calling FUN_020AEEE8. It
 * passes that record to FUN_020A4174 and FUN_020A414C, then calls FUN_020AEF28 and returns 1 in
 * R0. FUN_020AEE68 stores 2 at offset 100 of the object in R0 and runs a similar sequence of calls
 * on a stack record. Each method pushes registers into memory and splits its body at call return
 * sites, so a pending resume can re-enter after a call. Each method charges its cycles to
 * Scheduler, then pops the saved return address and either returns, loops back to a return site of
 * its own, or jumps elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an object address in R0 and keeps it in R4. It stores 2 at offset 100, then calls
        /// FUN_020A4678, FUN_020A414C and FUN_020A4174 around a two-word record at SP. R0 is left
        /// holding FUN_020A4174's result.
        /// </summary>
        public static void FUN_020AEE68(RecompContext ctx) {
            Recomp.NoteEntry(34270824u);
            // Bit 0 is cleared so the popped return address can be compared with this value
            // whatever its Thumb bit.
            uint lr = ctx.R14 & ~1u;
            int resume = 0;
            // Each candidate is a call's return site. A match sets resume, so every block before
            // that site is skipped and execution continues right after that call. With no pending
            // resume, resume stays 0 and every block runs.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34270852u)) {
                    resume = 1;
                }
                else if (Recomp.TakePendingResume(34270858u)) {
                    resume = 2;
                }
                else if (Recomp.TakePendingResume(34270868u)) {
                    resume = 3;
                }
            }
            if (resume < 1) {
                // Cycles are added before the event check, so HandleEvents sees this block's cost.
                Scheduler.Cycles += CPUTiming.FetchCycles(34270816u, 12, true) + CPUTiming.FetchCycles(34270848u, 2, true);
                Recomp.NoteBlock(ctx, 34270824u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34270824u);
                }
                // Pushes R1 to R5 and R14 upward from SP minus 24, then lowers SP by 24 once all
                // six words are written.
                uint sp = ctx.R13;
                uint frame = sp - 24u;
                Memory.Write32(frame, ctx.R1);
                Memory.Write32(frame + 4u, ctx.R2);
                Memory.Write32(frame + 8u, ctx.R3);
                Memory.Write32(frame + 12u, ctx.R4);
                Memory.Write32(frame + 16u, ctx.R5);
                Memory.Write32(frame + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = sp - 24u;
                ctx.R4 = ctx.R0;
                ctx.R0 = 2u;
                // R4 keeps the caller's R0 for the rest of the method, so offsets 100, 32 and 24
                // below are all relative to that object.
                Memory.Write32(ctx.R4 + 100u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34270872u);
                // The words 16777217 and 0 go into the slots at SP and SP+4, which held the saved
                // R1 and R2. The final pop therefore loads whatever these slots hold at that
                // point, not the caller's R1 and R2.
                ctx.R0 = 16777217u;
                ctx.R5 = ctx.R13;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R0 + 32u;
                // Copies R5, the record at SP, into R2. N and Z follow the value, and C and V come
                // out false because nothing is added. FUN_020A4678 thus gets R0 = object+32, R1 =
                // 0 and R2 = the record.
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R2 = sum;
                Memory.Write32(ctx.R13 + 4u, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34227832u, true);
                // R14 is the return site plus 1, which marks a Thumb return. PushActiveCall and
                // PopActiveCall bracket the call with that site.
                ctx.R14 = 34270853u;
                Recomp.PushActiveCall(34270852u);
                Funcs.FUN_020A4678(ctx);
                Recomp.PopActiveCall();
                // If a callee started unwinding, the method returns, unless TryResumeAt accepts
                // this site as the resume target, in which case execution continues here.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270852u)) {
                    return;
                }
            }
            if (resume < 2) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34270848u, 3, true);
                // R5 still holds the record address after the call, so FUN_020A414C gets the
                // record in R0.
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34270859u;
                Recomp.PushActiveCall(34270858u);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270858u)) {
                    return;
                }
            }
            if (resume < 3) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34270848u, 5, true);
                // R4 is moved to object+24 and passed in R0, with 35288568 in R1. Nothing after
                // this call writes R0.
                ctx.R4 = ctx.R4 + 24u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34270876u);
                ctx.R1 = 35288568u;
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
                ctx.R14 = 34270869u;
                Recomp.PushActiveCall(34270868u);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270868u)) {
                    return;
                }
            }
            // Pops six words from SP. The sixth word is the return target, and SP rises by 24.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34270848u, 1, true);
            uint top = ctx.R13;
            uint addr = top;
            ctx.R1 = Memory.Read32(addr);
            ctx.R2 = Memory.Read32(addr + 4u);
            ctx.R3 = Memory.Read32(addr + 8u);
            ctx.R4 = Memory.Read32(addr + 12u);
            ctx.R5 = Memory.Read32(addr + 16u);
            uint target = Memory.Read32(addr + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = top + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A target equal to lr is a plain return. Any other address inside this method's body
            // throws. Everything else goes through IndirectJump and then TailJump. The subtraction
            // is unsigned, so addresses below the range wrap to huge values: 34270824 gives
            // 4294967294, which is not below 54, while 34270830 gives 4, which throws.
            if ((target & ~1u) != lr) {
                if ((target & ~1u) - 34270826u < 54u) {
                    throw Recomp.JumpError("FUN_020AEE68", 34270868u, target);
                }
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retAddr, lr);
            }
            // This clears CPSR bit 5 and then sets it from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }
        /// <summary>
        /// Receives R0 to R3 and holds them in R5, R4, R7 and R6. It returns 1 in R0 on every path
        /// that reaches the epilogue.
        /// </summary>
        public static void FUN_020AEEA0(RecompContext ctx) {
            Recomp.NoteEntry(34270880u);
            uint lr = ctx.R14 & ~1u;
            int resume = 0;
            // There are six resume sites, one after each call including the conditional one. A
            // resume at the last site goes straight to the epilogue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34270896u)) {
                    resume = 1;
                }
                else if (Recomp.TakePendingResume(34270904u)) {
                    resume = 2;
                }
                else if (Recomp.TakePendingResume(34270912u)) {
                    resume = 3;
                }
                else if (Recomp.TakePendingResume(34270918u)) {
                    resume = 4;
                }
                else if (Recomp.TakePendingResume(34270932u)) {
                    resume = 5;
                }
                else if (Recomp.TakePendingResume(34270944u)) {
                    resume = 6;
                }
            }
            if (resume < 1) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34270880u, 8, true);
                Recomp.NoteBlock(ctx, 34270880u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34270880u);
                }
                // Pushes R1 to R7 and R14 as a 32-byte frame. The saved-R1 and saved-R2 slots at
                // SP and SP+4 become the record that FUN_020AEEE8 fills, so the final pop returns
                // the record's words in R1 and R2.
                uint sp = ctx.R13;
                uint frame = sp - 32u;
                Memory.Write32(frame, ctx.R1);
                Memory.Write32(frame + 4u, ctx.R2);
                Memory.Write32(frame + 8u, ctx.R3);
                Memory.Write32(frame + 12u, ctx.R4);
                Memory.Write32(frame + 16u, ctx.R5);
                Memory.Write32(frame + 20u, ctx.R6);
                Memory.Write32(frame + 24u, ctx.R7);
                Memory.Write32(frame + 28u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
                ctx.R13 = sp - 32u;
                // The order of these moves matters: R0 is overwritten with R4, the caller's R1,
                // only after R5 has taken the caller's R0.
                ctx.R4 = ctx.R1;
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R7 = ctx.R2;
                uint lhs = ctx.R3;
                uint rhs = 0u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R6 = sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(34244060u, true);
                ctx.R14 = 34270897u;
                Recomp.PushActiveCall(34270896u);
                Funcs.FUN_020A85DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270896u)) {
                    return;
                }
            }
            if (resume < 2) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34270880u, 4, true);
                // FUN_020A85DC's result becomes R1 and SP becomes R0, so FUN_020AEEE8 writes the
                // record at SP with that result as its second word.
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34270952u, true);
                ctx.R14 = 34270905u;
                Recomp.PushActiveCall(34270904u);
                Funcs.FUN_020AEEE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270904u)) {
                    return;
                }
            }
            if (resume < 3) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34270880u, 4, true);
                // FUN_020A4174 gets the caller's R2 in R0 and the record in R1.
                uint lhs = ctx.R7;
                uint rhs = 0u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
                ctx.R1 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
                ctx.R14 = 34270913u;
                Recomp.PushActiveCall(34270912u);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270912u)) {
                    return;
                }
            }
            if (resume < 4) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34270912u, 3, true);
                // The record at SP is passed to FUN_020A414C with no other argument set.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34270919u;
                Recomp.PushActiveCall(34270918u);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270918u)) {
                    return;
                }
            }
            if (resume < 5) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34270912u, 7, true);
                // R5 stays advanced by 140. R1 becomes the word at caller's R0 + 140, plus 60. R0
                // is the caller's R1 and R2 is the caller's R3.
                ctx.R5 = ctx.R5 + 140u;
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R1 + 60u;
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R2 = sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(34271016u, true);
                ctx.R14 = 34270933u;
                Recomp.PushActiveCall(34270932u);
                Funcs.FUN_020AEF28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270932u)) {
                    return;
                }
            }
            if (resume < 6) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34270912u, 2, true);
                // Compares FUN_020AEF28's result with zero, updating only Z, C and V. A nonzero
                // result skips to the epilogue. Zero calls FUN_020A4174 with the caller's R3 and
                // 35288568.
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint diff = lhs - rhs;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34270944u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34270912u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34270948u);
                    ctx.R1 = 35288568u;
                    uint value = ctx.R6;
                    uint zero = 0u;
                    uint sum = value + zero;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < value;
                    ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                    ctx.R0 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
                    ctx.R14 = 34270945u;
                    Recomp.PushActiveCall(34270944u);
                    Funcs.FUN_020A4174(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270944u)) {
                        return;
                    }
                }
            }
            uint target;
            while (true) {
                // R0 is set to 1 as the return value, clearing N and Z. It is set again on every
                // pass of the loop.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34270944u, 2, true);
                uint one = 1u;
                ctx.N = (int)one < 0;
                ctx.Z = one == 0u;
                ctx.R0 = one;
                uint top = ctx.R13;
                uint addr = top;
                ctx.R1 = Memory.Read32(addr);
                ctx.R2 = Memory.Read32(addr + 4u);
                ctx.R3 = Memory.Read32(addr + 8u);
                ctx.R4 = Memory.Read32(addr + 12u);
                ctx.R5 = Memory.Read32(addr + 16u);
                ctx.R6 = Memory.Read32(addr + 20u);
                ctx.R7 = Memory.Read32(addr + 24u);
                target = Memory.Read32(addr + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, false);
                ctx.R13 = top + 32u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != lr) {
                    // 34270944 is the return site of the last FUN_020A4174 call, where this
                    // epilogue begins. A popped target equal to it reruns the pop against the
                    // now-raised SP instead of jumping. Other addresses in 34270882 to 34270951
                    // throw.
                    if ((target & ~1u) == 34270944u) {
                        continue;
                    }
                    if ((target & ~1u) - 34270882u < 70u) {
                        throw Recomp.JumpError("FUN_020AEEA0", 34270946u, target);
                    }
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, retAddr, lr);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }
        /// <summary>
        /// Fills the two-word record at R0: the first word is 167804928 and the second is the
        /// caller's R1. When R1 is zero it first calls FUN_0200DFC8 with three fixed values and
        /// 173. It then may increment a counter and returns the record address in R0.
        /// </summary>
        public static void FUN_020AEEE8(RecompContext ctx) {
            Recomp.NoteEntry(34270952u);
            uint lr = ctx.R14 & ~1u;
            int resume = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34270978u)) {
                    resume = 1;
                }
                else if (Recomp.TakePendingResume(34270996u)) {
                    resume = 2;
                }
            }
            if (resume < 1) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34270944u, 7, true);
                Recomp.NoteBlock(ctx, 34270952u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34270952u);
                }
                uint sp = ctx.R13;
                uint frame = sp - 8u;
                // Only R4 and R14 are pushed, an 8-byte frame, since R4 is the one callee-saved
                // register used here.
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34271000u);
                ctx.R0 = 167804928u;
                // The second word is stored before the first. Both are in place before
                // FUN_0200DFC8 runs.
                Memory.Write32(ctx.R4 + 4u, ctx.R1);
                Memory.Write32(ctx.R4, ctx.R0);
                uint lhs = ctx.R1;
                uint rhs = 0u;
                uint diff = lhs - rhs;
                ctx.Z = diff == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // The test is on R1. A nonzero R1 skips the FUN_0200DFC8 call and goes straight to
                // the flag check.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34270978u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34270944u, 5, true) + CPUTiming.FetchCycles(34270976u, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34271004u);
                    ctx.R0 = 34639920u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34271008u);
                    ctx.R1 = 34639772u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34271012u);
                    ctx.R2 = 34644242u;
                    uint value = 173u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R3 = value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33611720u, true);
                    ctx.R14 = 34270979u;
                    Recomp.PushActiveCall(34270978u);
                    Funcs.FUN_0200DFC8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34270978u)) {
                        return;
                    }
                }
            }
            // Resume 0 or 1 runs the flag check. Resume 2 picks up at the epilogue and skips it.
            bool runFlagCheck = resume < 2;
            uint target;
            while (true) {
                if (runFlagCheck) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34270976u, 5, true);
                    // 2 shifted left by 26 is 134217728, which is bit 27. The word 167804928
                    // written above is below 2^28 and at least 2^27, so that bit is set. The
                    // increment therefore runs unless the record's first word was changed in
                    // between.
                    ctx.R0 = 2u;
                    ctx.R1 = Loads.Word(ctx.R4);
                    ctx.R0 = ctx.R0 << 26;
                    uint bits = ctx.R0 & ctx.R1;
                    ctx.Z = bits == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34270996u, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34270976u, 4, true);
                        ctx.R1 = Loads.Word(ctx.R4 + 4u);
                        // Loads the record's second word as an address and increments the 32-bit
                        // word at offset 4 from it. The addition wraps at 2^32.
                        ctx.R0 = Loads.Word(ctx.R1 + 4u);
                        ctx.R0 = ctx.R0 + 1u;
                        Memory.Write32(ctx.R1 + 4u, ctx.R0);
                    }
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34270976u, 2, true);
                // R0 returns the record address, with flags set as an add of zero.
                uint value = ctx.R4;
                uint zero = 0u;
                uint sum = value + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < value;
                ctx.V = (int)((value ^ sum) & (zero ^ sum)) < 0;
                ctx.R0 = sum;
                uint top = ctx.R13;
                uint addr = top;
                ctx.R4 = Memory.Read32(addr);
                target = Memory.Read32(addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = top + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A target equal to lr returns. 34270978 reruns the epilogue with the flag check
                // and 34270996 reruns it without. Other addresses in 34270954 to 34271015 throw,
                // and anything else is dispatched indirectly.
                if ((target & ~1u) == lr) {
                    break;
                }
                uint masked = target & ~1u;
                if (masked == 34270978u) {
                    runFlagCheck = true;
                    continue;
                }
                if (masked == 34270996u) {
                    runFlagCheck = false;
                    continue;
                }
                if (masked - 34270954u < 62u) {
                    throw Recomp.JumpError("FUN_020AEEE8", 34270998u, target);
                }
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retAddr, lr);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }
    }
}
