/*
 * Four Thumb routines, translated to C#, that work on a shared RecompContext register file, the
 * global Memory and the Scheduler cycle counter. Each routine charges fetch cycles per block and
 * services scheduler events once Cycles reaches NextEvent. Each saves registers on the emulated
 * stack at R13 and pops them on exit, using the saved return word as the branch target. Calls to
 * other translated routines set R14 to a Thumb return address and are wrapped in
 * PushActiveCall/PopActiveCall. During an unwind a routine returns unless TryResumeAt accepts that
 * call site, and an entry with a pending resume jumps straight to the matching label. Two routines
 * pass the object in R0 to FUN_020B0034 together with an index read from offset 0x28 of that
 * object.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// FUN_020a6c34  GLOBAL
        /// </summary>
        public static void FUN_020A6C34(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A6C34u); // 34237492
            // Bit 0 is cleared so this value can be compared with popped targets whatever their
            // Thumb marker bit is.
            var __return_target = ctx.R14 & ~1u; // return address
            // On a resume after an unwind, control jumps to the label just after the pending call
            // site and skips the prologue, so the stack frame is not pushed a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A6C40u)) {
                    goto LAB_020a6c40;
                }
                if (Recomp.TakePendingResume(0x020A6C4Au)) {
                    goto LAB_020a6c4a;
                }
                if (Recomp.TakePendingResume(0x020A6C52u)) {
                    goto LAB_020a6c52;
                }
            }
            // Charges fetch cycles for the six Thumb instructions of this block before any of them
            // runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C20u, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x020A6C34u);
            // Scheduler events are serviced at block entry, before any of this block's memory
            // writes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020A6C34u);
            }
            {
                // Pushes R3, R4, R5 and LR as a 16-byte frame, lowest register at the lowest
                // address; R3 is pushed and popped with the rest, so the frame is four words.
                var __sp = ctx.R13;
                var __addr = __sp - 0x10;
                Memory.Write32(__addr + 0x0, ctx.R3);
                Memory.Write32(__addr + 0x4, ctx.R4);
                Memory.Write32(__addr + 0x8, ctx.R5);
                Memory.Write32(__addr + 0xC, ctx.R14);
                // A multi-word store is a sequential access, so the saving for four words is taken
                // off the counter.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
                ctx.R13 = __sp - 0x10;
            }
            // R4 keeps the object pointer passed in R0, so it is still available after the calls
            // below.
            ctx.R4 = ctx.R0;
            // The first lookup passes the original R0 with the next index, e.g. 5 at +0x28 gives
            // R1 = 6.
            ctx.R1 = Loads.Word(ctx.R4 + 0x28u);
            {
                // Flag-setting add: 0xFFFFFFFF + 1 wraps to 0 with Z and C set, and 0x7FFFFFFF + 1
                // sets N and V.
                uint __lhs = ctx.R1;
                uint __rhs = 0x1;
                uint __res = unchecked(__lhs + __rhs);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = (((__lhs ^ __res) & (__rhs ^ __res)) >> 31) != 0;
                ctx.R1 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
            // The return address is the resume label's address with bit 0 set, which marks Thumb
            // state for the callee's return.
            ctx.R14 = 0x020A6C41u;
            Recomp.PushActiveCall(0x020A6C40u);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this frame returns at once unless the unwind
            // targets this call site; in that case execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6C40u)) {
                return;
            }
            LAB_020a6c40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C40u, 5, thumb: true);
            // R5 keeps the first lookup's result, and the second lookup uses the unadjusted index
            // at +0x28 on the same object.
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R4 + 0x28u);
            {
                // Adding zero acts as a flag-setting move: with rhs 0, C and V always come out
                // false, and only N and Z depend on R4.
                uint __lhs = ctx.R4;
                uint __rhs = 0x0;
                uint __res = unchecked(__lhs + __rhs);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = (((__lhs ^ __res) & (__rhs ^ __res)) >> 31) != 0;
                ctx.R0 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
            ctx.R14 = 0x020A6C4Bu;
            Recomp.PushActiveCall(0x020A6C4Au);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6C4Au)) {
                return;
            }
            LAB_020a6c4a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C40u, 4, thumb: true);
            // R0 gets the word at offset 4 of the second result and R1 the word at offset 4 of the
            // first result; both go to FUN_020A922C.
            ctx.R0 = Loads.Word(ctx.R0 + 0x4u);
            ctx.R1 = Loads.Word(ctx.R5 + 0x4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A922Cu, true);
            ctx.R14 = 0x020A6C53u;
            Recomp.PushActiveCall(0x020A6C52u);
            Funcs.FUN_020A922C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6C52u)) {
                return;
            }
            LAB_020a6c52:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A6C40u, 2, thumb: true);
            {
                // Returns 0 in R0 whatever FUN_020A922C produced; N is cleared and Z set.
                uint __res = 0x0;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.R0 = __res;
            }
            uint __target;
            {
                // Pops the frame pushed at entry; the saved LR word becomes the branch target and
                // is not loaded back into R14.
                var __sp = ctx.R13;
                ctx.R3 = Memory.Read32(__sp + 0x0);
                ctx.R4 = Memory.Read32(__sp + 0x4);
                ctx.R5 = Memory.Read32(__sp + 0x8);
                __target = Memory.Read32(__sp + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 4, false);
                ctx.R13 = __sp + 0x10;
                // JumpCycles takes bit 0 of the target to choose between Thumb and ARM timing.
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, thumb: (__target & 1u) != 0u);
                // A target equal to the caller's return address is the normal return. A target
                // inside this routine raises a jump error, and any other target is dispatched as
                // an indirect jump followed by a tail return.
                if ((__target & ~1u) != __return_target) {
                    // The unsigned subtraction makes this one range test: addresses below
                    // 0x020A6C36 wrap to huge values, so only 0x020A6C36 through 0x020A6C55 throw.
                    if ((__target & ~1u) - 0x020A6C36u < 32u)
                    {
                        throw Recomp.JumpError("FUN_020A6C34", 0x020A6C54u, __target);
                    }
                    // R14 is read before IndirectJump runs, and that value is what TailJump
                    // receives.
                    var __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __lr, __return_target);
                }
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so execution resumes in
            // the state the return address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target & 0x1u) << 5), 255);
            return;
        }
        
        /// <summary>
        /// FUN_020a6c58  GLOBAL
        /// </summary>
        public static void FUN_020A6C58(RecompContext ctx)
        {
            // Sets R1 to 0xFFFFFFFF and branches to the Thumb routine at 0x020A48F1, leaving R0,
            // R2 and R14 as the caller set them.
            Recomp.NoteEntry(0x020A6C58u); // 34237528
            var __return_target = ctx.R14 & ~1u; // return address
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C40u, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x020A6C58u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020A6C58u);
            }
            ctx.R1 = 0;
            // Charges the literal-pool word read that supplies the branch address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6C60u);
            // Bit 0 of the loaded address is set, so the branch below stays in Thumb state.
            ctx.R3 = 0x020A48F1u;
            {
                // MVN of zero gives R1 = 0xFFFFFFFF, which sets N and clears Z.
                uint __res = ~ctx.R1;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.R1 = __res;
            }
            var __target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, thumb: (__target & 1u) != 0u);
            // Unless the caller's return address is 0x020A48F0, the branch goes through
            // IndirectJump and TailJump; the self-range guard covers 0x020A6C5A to 0x020A6C63.
            if ((__target & ~1u) != __return_target) {
                if ((__target & ~1u) - 0x020A6C5Au < 10u)
                {
                    throw Recomp.JumpError("FUN_020A6C58", 0x020A6C5Eu, __target);
                }
                var __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __lr, __return_target);
            }
            // The T bit here comes from bit 0 of R14, not from the jump target.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1u) << 5), 255);
            return;
        }
        
        /// <summary>
        /// FUN_020a6c64  GLOBAL
        /// </summary>
        public static void FUN_020A6C64(RecompContext ctx)
        {
            // Calls FUN_020A4854 with R1 = R2 = 1 and R0 as passed in. It returns 1 if the signed
            // result is zero or positive and 0xFFFFFFFF (-1) if it is negative.
            Recomp.NoteEntry(0x020A6C64u); // 34237540
            var __return_target = ctx.R14 & ~1u; // return address
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A6C70u)) {
                    goto LAB_020a6c70;
                }
                if (Recomp.TakePendingResume(0x020A6C76u)) {
                    goto LAB_020a6c76;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C60u, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x020A6C64u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020A6C64u);
            }
            {
                // Saves R4 and LR in an 8-byte frame, so R4 can hold the return value across the
                // call.
                var __sp = ctx.R13;
                var __addr = __sp - 0x8;
                Memory.Write32(__addr + 0x0, ctx.R4);
                Memory.Write32(__addr + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                ctx.R13 = __sp - 0x8;
            }
            ctx.R1 = 1;
            ctx.R2 = 1;
            {
                // MOVS R4, #1 sets the default result; N and Z both come out clear.
                uint __res = 0x1;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.R4 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4854u, true);
            ctx.R14 = 0x020A6C71u;
            Recomp.PushActiveCall(0x020A6C70u);
            Funcs.FUN_020A4854(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6C70u)) {
                return;
            }
            LAB_020a6c70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C60u, 2, thumb: true);
            {
                // CMP R0, #0 computes only N and V, which is all the signed-greater-or-equal test
                // below reads. V is always false with a zero operand, so the branch follows R0's
                // sign bit.
                uint __lhs = ctx.R0;
                uint __rhs = 0x0;
                uint __res = unchecked(__lhs - __rhs);
                ctx.N = (int)__res < 0;
                ctx.V = (((__lhs ^ __rhs) & (__lhs ^ __res)) >> 31) != 0;
            }
            // Taken when R0 >= 0 signed; otherwise R4 = 1 - 2 wraps to 0xFFFFFFFF. For example, R0
            // = 0x80000000 sets N and yields -1, while R0 = 0 keeps 1.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6C76u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C60u, 1, thumb: true);
                ctx.R4 = ctx.R4 - 2;
            }
            LAB_020a6c76:
            uint __target;
            // The epilogue runs in a loop so that a popped target equal to its own start,
            // 0x020A6C76, runs it again; each pass pops another 8-byte frame.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A6C60u, 2, thumb: true);
                uint __lhs = ctx.R4;
                uint __rhs = 0x0;
                uint __res = unchecked(__lhs + __rhs);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = (((__lhs ^ __res) & (__rhs ^ __res)) >> 31) != 0;
                ctx.R0 = __res;
                var __sp = ctx.R13;
                ctx.R4 = Memory.Read32(__sp + 0x0);
                __target = Memory.Read32(__sp + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, false);
                ctx.R13 = __sp + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, thumb: (__target & 1u) != 0u);
                if ((__target & ~1u) != __return_target) {
                    if ((__target & ~1u) == 0x020A6C76u)
                    {
                        continue;
                    }
                    // Any other target from 0x020A6C66 through 0x020A6C79 throws a jump error.
                    if ((__target & ~1u) - 0x020A6C66u < 20u)
                    {
                        throw Recomp.JumpError("FUN_020A6C64", 0x020A6C78u, __target);
                    }
                    var __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __lr, __return_target);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target & 0x1u) << 5), 255);
            return;
        }
        
        /// <summary>
        /// FUN_020a6c7c  GLOBAL
        /// </summary>
        public static void FUN_020A6C7C(RecompContext ctx)
        {
            // Passes R0 and the index at +0x28 of that object to FUN_020B0034, then reads the
            // structure pointed to by word +4 of the result. If that structure's count at +0x1C is
            // positive, the routine passes the object and the last 8-byte element of the array at
            // +0x18 to FUN_020B0008 and returns 1. Otherwise it calls FUN_020A5B64 with the object
            // and a fixed address.
            Recomp.NoteEntry(0x020A6C7Cu); // 34237564
            var __return_target = ctx.R14 & ~1u; // return address
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A6C86u)) {
                    goto LAB_020a6c86;
                }
                if (Recomp.TakePendingResume(0x020A6C9Cu)) {
                    goto LAB_020a6c9c;
                }
                if (Recomp.TakePendingResume(0x020A6CA0u)) {
                    goto LAB_020a6ca0;
                }
                if (Recomp.TakePendingResume(0x020A6CA8u)) {
                    goto LAB_020a6ca8;
                }
            }
            // The entry block's fetch cost is charged as two fetch groups.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C60u, 2, thumb: true) + CPUTiming.FetchCycles(0x020A6C80u, 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x020A6C7Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020A6C7Cu);
            }
            {
                var __sp = ctx.R13;
                var __addr = __sp - 0x8;
                Memory.Write32(__addr + 0x0, ctx.R4);
                Memory.Write32(__addr + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                ctx.R13 = __sp - 0x8;
            }
            {
                // R4 = R0 with flags set; R4 holds the object for both possible later calls, and
                // R0 still holds it for the first call.
                uint __lhs = ctx.R0;
                uint __rhs = 0x0;
                uint __res = unchecked(__lhs + __rhs);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = (((__lhs ^ __res) & (__rhs ^ __res)) >> 31) != 0;
                ctx.R4 = __res;
            }
            ctx.R1 = Loads.Word(ctx.R4 + 0x28u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
            ctx.R14 = 0x020A6C87u;
            Recomp.PushActiveCall(0x020A6C86u);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6C86u)) {
                return;
            }
            LAB_020a6c86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C80u, 4, thumb: true);
            ctx.R2 = Loads.Word(ctx.R0 + 0x4u);
            // R1 = the count at +0x1C of the structure reached through word +4 of the lookup
            // result.
            ctx.R1 = Loads.Word(ctx.R2 + 0x1Cu);
            {
                uint __lhs = ctx.R1;
                uint __rhs = 0x0;
                uint __res = unchecked(__lhs - __rhs);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.V = (((__lhs ^ __rhs) & (__lhs ^ __res)) >> 31) != 0;
            }
            // Signed less-or-equal: a count of 0 or any negative count takes the path at
            // 0x020A6CA0, so the arithmetic below never computes count - 1 below zero.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6CA0u, true);
                goto LAB_020a6ca0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6C80u, 7, thumb: true);
            // Builds the address of the last 8-byte element as base + (count - 1) * 8; base 0x1000
            // with count 3 gives R1 = 0x1010.
            ctx.R1 = ctx.R1 - 1;
            ctx.R2 = Loads.Word(ctx.R2 + 0x18u);
            ctx.R1 = ctx.R1 << 3;
            ctx.R0 = ctx.R4;
            {
                uint __lhs = ctx.R2;
                uint __rhs = ctx.R1;
                uint __res = unchecked(__lhs + __rhs);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = (((__lhs ^ __res) & (__rhs ^ __res)) >> 31) != 0;
                ctx.R1 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020A6C9Du;
            Recomp.PushActiveCall(0x020A6C9Cu);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6C9Cu)) {
                return;
            }
            LAB_020a6c9c:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A6C80u, 2, thumb: true);
            {
                // Returns 1 on this path.
                uint __res = 0x1;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.R0 = __res;
            }
            uint __target;
            {
                var __sp = ctx.R13;
                ctx.R4 = Memory.Read32(__sp + 0x0);
                __target = Memory.Read32(__sp + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, false);
                ctx.R13 = __sp + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, thumb: (__target & 1u) != 0u);
                if ((__target & ~1u) != __return_target) {
                    // A popped target of 0x020A6CA0 goes to the label inside this routine instead
                    // of raising the jump error.
                    if ((__target & ~1u) == 0x020A6CA0u)
                    {
                        goto LAB_020a6ca0;
                    }
                    // Targets 0x020A6C7E through 0x020A6CAF throw a jump error.
                    if ((__target & ~1u) - 0x020A6C7Eu < 50u)
                    {
                        throw Recomp.JumpError("FUN_020A6C7C", 0x020A6C9Eu, __target);
                    }
                    var __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __lr, __return_target);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target & 0x1u) << 5), 255);
            return;
            // Reached when the count is not positive, or when a popped target equals 0x020A6CA0.
            LAB_020a6ca0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6CA0u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6CACu);
            // R1 is a literal-pool address, and R0 is set from R4 for the call.
            ctx.R1 = 0x021093A8u;
            {
                uint __lhs = ctx.R4;
                uint __rhs = 0x0;
                uint __res = unchecked(__lhs + __rhs);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = (((__lhs ^ __res) & (__rhs ^ __res)) >> 31) != 0;
                ctx.R0 = __res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, true);
            ctx.R14 = 0x020A6CA9u;
            Recomp.PushActiveCall(0x020A6CA8u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6CA8u)) {
                return;
            }
            LAB_020a6ca8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A6CA0u, 1, thumb: true);
            {
                // R0 is left as FUN_020A5B64 returned it, so this path returns that callee's
                // result.
                var __sp = ctx.R13;
                ctx.R4 = Memory.Read32(__sp + 0x0);
                __target = Memory.Read32(__sp + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, false);
                ctx.R13 = __sp + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, thumb: (__target & 1u) != 0u);
                if ((__target & ~1u) != __return_target) {
                    // Same handling as the first epilogue: 0x020A6CA0 loops back to the label, and
                    // the rest of 0x020A6C7E through 0x020A6CAF throws.
                    if ((__target & ~1u) == 0x020A6CA0u)
                    {
                        goto LAB_020a6ca0;
                    }
                    if ((__target & ~1u) - 0x020A6C7Eu < 50u)
                    {
                        throw Recomp.JumpError("FUN_020A6C7C", 0x020A6CA8u, __target);
                    }
                    var __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __lr, __return_target);
                }
            }
            // Sets the T bit from bit 0 of the popped target, as in the other exits.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target & 0x1u) << 5), 255);
            return;
        }
    }
}
