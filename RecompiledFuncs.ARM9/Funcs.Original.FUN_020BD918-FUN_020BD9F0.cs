/*
 * Five Thumb routines, each charging ARM9 fetch, load and branch cycles to Scheduler.Cycles and
 * then running its guest instructions on the shared RecompContext. They share the word at
 * 0x021A9B08, which is used as a table or object pointer and tested for zero, and the flags word
 * stored right after it at 0x021A9B08+4. The first routine resets one 12-byte record of that
 * table. The next two call other routines in a fixed order; resume labels after each call let an
 * unwinding pass re-enter just after the call. The last two copy bit 0 of R0 into one bit of the
 * flags word. Each ends by comparing its return target with the entry R14 to choose a plain return
 * or a tail jump.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Uses R0 as an index into 12-byte records at the address held in 0x021A9B08 (R0=3 gives
        /// offset 0x24). It follows the record's +0x18 pointer and sets bits 8–9 of that target
        /// word to the value 2. It then zeroes the record's +0x1C, +0x20 and +0x18 fields. The
        /// +0x18 pointer must be read before it is cleared. The base is reloaded from 0x021A9B08
        /// before each store.
        /// </summary>
        public static void FUN_020BD918(RecompContext ctx) {
            NoteEntry(0x020BD918);

            // Entry return address with the Thumb bit stripped; the popped target is compared with
            // it to tell a normal return from a jump elsewhere.
            uint r14_snapshot = ctx.R14 & 0xFFFFFFFE;

            // prologue — push {r4, r14}
            Scheduler.Cycles += 1 + FetchCycles(0x020BD900, 4, true) + FetchCycles(0x020BD920, 16, true) + FetchCycles(0x020BD940, 5, true);

            // Pending scheduler events are handled before the stack push, once the cycle count
            // reaches NextEvent.
            NoteBlock(ctx, 0x020BD918);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BD918);

            uint __sp = (ctx.R13);
            uint __t = (uint)(__sp - 8);
            // Pushes R4 at sp-8 and R14 at sp-4, the same layout the epilogue pops back.
            Memory.Write32(__t + 0, ctx.R4);
            Memory.Write32(__t + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(__t, 2, true);
            ctx.R13 = (ctx.R13) - 8;
            // Charges for the literal read at 0x020BD94C; its value is placed straight into R2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD94C);
            ctx.R2 = 0x021A9B08;
            ctx.R1 = 0xC;
            // R1 keeps the byte offset R0*12 so that every later store can re-add it to a freshly
            // loaded base.
            ctx.R0 = ((ctx.R0) * (ctx.R1));
            ctx.R1 = (ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R2)) + (ctx.R0);
            ctx.R4 = LibRecomp.ARM9.Loads.Word(((ctx.R0) + 0x18)) + (0x0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD950);
            // Mask 0xFFFFFCFF clears bits 8 and 9, and 0x2<<8 = 0x200 then sets bit 9, so the
            // two-bit field becomes 2.
            ctx.R0 = 0xFFFFFCFF;
            ctx.R3 = LibRecomp.ARM9.Loads.Word((ctx.R4)) + (0x0);
            ctx.R3 = (ctx.R3) & (ctx.R0);
            ctx.R0 = 0x2;
            ctx.R0 = (ctx.R0) << (0x8);
            ctx.R0 = (ctx.R0) | (ctx.R3);
            Memory.Write32((ctx.R4), ctx.R0);
            ctx.R3 = LibRecomp.ARM9.Loads.Word((ctx.R2)) + (0x0);
            ctx.R0 = 0x0;
            ctx.R3 = (ctx.R3) + (ctx.R1);
            Memory.Write32(((ctx.R3) + 0x1C), ctx.R0);
            ctx.R3 = LibRecomp.ARM9.Loads.Word((ctx.R2)) + (0x0);
            ctx.R3 = (ctx.R3) + (ctx.R1);
            Memory.Write32(((ctx.R3) + 0x20), ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R2)) + (0x0);
            // Flag-setting add of base and offset; N, Z, C and V follow the 32-bit sum, with C set
            // on unsigned wrap and V on signed overflow.
            uint __lhs = ctx.R2;
            uint __rhs = ctx.R1;
            uint __sum = __lhs + __rhs;
            ctx.N = (int)__sum < 0;
            ctx.Z = __sum == 0;
            ctx.C = __sum < __lhs;
            ctx.V = (int)((__lhs ^ __sum) & (__rhs ^ __sum)) < 0;
            ctx.R1 = __sum;
            // Clears the record's +0x18 pointer last, after it was dereferenced above.
            Memory.Write32(((ctx.R1) + 0x18), ctx.R0);
            __sp = (ctx.R13);
            __t = __sp;
            // Pops R4 back and takes the saved R14 as the return target.
            ctx.R4 = Memory.Read32((__t + 0));
            uint target = Memory.Read32((__t + 4));
            Scheduler.Cycles -= SequentialSaving(__t, 2, false);
            ctx.R13 = (ctx.R13) + 8;

            // Indirect BX / jump
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            uint __dest = target & 0xFFFFFFFE;
            // A target other than the entry return address is a jump elsewhere. A target inside
            // this routine's own range has no entry label, so it raises JumpError. Any other
            // target runs through IndirectJump and then TailJump.
            if (__dest != r14_snapshot) {
                // Inter-function edge — external tail call
                if (__dest >= 0x020BD91A && __dest < 0x020BD954)
                    throw JumpError("FUN_020BD918", 0x020BD948, target);
                uint __saved_r14 = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, __saved_r14, r14_snapshot);
            }
            // Replaces CPSR bit 5 (the Thumb bit) with bit 0 of R14, using write mask 0xFF.
            ctx.WriteCPSR((uint)((int)ctx.CPSR & ~(int)0x20) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Keeps its R0 argument in R4. If the word at 0x021A9B08 is nonzero, it calls FUN_020BD32C
        /// with that word and 0x021A9B34. It then calls FUN_020BC0D4 with 0x021A9B0C and
        /// 0x021A9B0C+0x163. Last, it calls FUN_020C99A0 with the saved argument, 0xA18 and
        /// 0x021A9B34.
        /// </summary>
        public static void FUN_020BD954(RecompContext ctx) {
            NoteEntry(0x020BD954);

            uint r14_snapshot = ctx.R14 & 0xFFFFFFFE;

            // When a resume is pending for one of the three call sites, control jumps to the label
            // after that call, so earlier calls and the push are not repeated.
            if (HasPendingResume) {
                if (TakePendingResume(0x020BD966)) goto resume_020BD966;
                if (TakePendingResume(0x020BD96E)) goto resume_020BD96E;
                if (TakePendingResume(0x020BD978)) goto resume_020BD978;
            }

            // prologue — push {r4, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD940, 6, true);

            NoteBlock(ctx, 0x020BD954);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BD954);

            uint __sp = (ctx.R13);
            uint __t = (uint)(__sp - 8);
            Memory.Write32(__t + 0, ctx.R4);
            Memory.Write32(__t + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(__t, 2, true);
            ctx.R13 = (ctx.R13) - 8;
            ctx.R4 = (ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD97C);
            ctx.R0 = 0x021A9B08;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0)) + (0x0);
            uint __lhs = ctx.R0;
            uint __rhs = 0;
            uint __diff = __lhs - __rhs;
            ctx.N = (int)__diff < 0;
            ctx.Z = __diff == 0;
            ctx.C = __lhs >= __rhs;
            ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            // A zero word at 0x021A9B08 skips the first call.
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD966, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD960, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD980);
                ctx.R1 = 0x021A9B34;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD32C, true);
                // The return address 0x020BD967 carries bit 0 set to mark a Thumb return.
                // PushActiveCall records the call site used for unwinding.
                ctx.R14 = 0x020BD967;
                PushActiveCall(0x020BD966);
                Funcs.FUN_020BD32C(ctx);
                PopActiveCall();
                // If the callee is unwinding and this site cannot resume, the routine returns at
                // once without running the rest.
                if (IsUnwinding && !TryResumeAt(0x020BD966)) return;
            }
        resume_020BD966:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD960, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD984);
            ctx.R0 = 0x021A9B0C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD988);
            ctx.R1 = 0x021A9C6F;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC0D4, true);
            ctx.R14 = 0x020BD96F;
            PushActiveCall(0x020BD96E);
            Funcs.FUN_020BC0D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD96E)) return;
        resume_020BD96E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD960, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD98C);
            ctx.R1 = 0xA18;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD980);
            ctx.R2 = 0x021A9B34;
            // Adding zero copies the saved argument into R0 and sets N and Z from it. C and V
            // always come out false, because adding 0 can neither wrap nor overflow.
            uint __src = ctx.R4;
            uint __zero = 0;
            uint __sum = __src + __zero;
            ctx.N = (int)__sum < 0;
            ctx.Z = __sum == 0;
            ctx.C = __sum < __src;
            ctx.V = (int)((__src ^ __sum) & (__zero ^ __sum)) < 0;
            ctx.R0 = __sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C99A0, true);
            ctx.R14 = 0x020BD979;
            PushActiveCall(0x020BD978);
            Funcs.FUN_020C99A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD978)) return;
        resume_020BD978:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BD960, 1, true);
            __sp = (ctx.R13);
            __t = __sp;
            ctx.R4 = Memory.Read32((__t + 0));
            uint target = Memory.Read32((__t + 4));
            Scheduler.Cycles -= SequentialSaving(__t, 2, false);
            ctx.R13 = (ctx.R13) + 8;

            // Indirect BX / jump
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            uint __dest = target & 0xFFFFFFFE;
            if (__dest != r14_snapshot) {
                // Inter-function edge — external tail call
                if (__dest == 0x020BD966) goto resume_020BD966;
                if (__dest >= 0x020BD956 && __dest < 0x020BD990)
                    throw JumpError("FUN_020BD954", 0x020BD978, target);
                uint __saved_r14 = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, __saved_r14, r14_snapshot);
            }
            // Unlike the first routine, the Thumb bit here comes from bit 0 of the popped target.
            ctx.WriteCPSR((uint)((int)ctx.CPSR & ~(int)0x20) | ((target & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_020C98F0, passing the caller's R0 along with 0xA18 and 0x021A9B34. It then
        /// calls FUN_020BC144 with 0x021A9B0C and 0x021A9C6F. Last, if the word at 0x021A9B08 is
        /// nonzero, it calls FUN_020BD394 with that word and 0x021A9B34. R4 is expected to still
        /// hold 0x021A9B34 after the first two calls.
        /// </summary>
        public static void FUN_020BD990(RecompContext ctx) {
            NoteEntry(0x020BD990);

            uint r14_snapshot = ctx.R14 & 0xFFFFFFFE;

            // Pending resumes jump past the calls already made, in the same order as the labels
            // below.
            if (HasPendingResume) {
                if (TakePendingResume(0x020BD99C)) goto resume_020BD99C;
                if (TakePendingResume(0x020BD9A4)) goto resume_020BD9A4;
                if (TakePendingResume(0x020BD9B2)) goto resume_020BD9B2;
            }

            // prologue — push {r4, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD980, 6, true);

            NoteBlock(ctx, 0x020BD990);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BD990);

            uint __sp = (ctx.R13);
            uint __t = (uint)(__sp - 8);
            Memory.Write32(__t + 0, ctx.R4);
            Memory.Write32(__t + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(__t, 2, true);
            ctx.R13 = (ctx.R13) - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD9B4);
            ctx.R4 = 0x021A9B34;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD9B8);
            ctx.R1 = 0xA18;
            // Flag-setting copy of R4 into R2; C and V end up false because the added value is
            // zero.
            uint __src = ctx.R4;
            uint __zero = 0;
            uint __sum = __src + __zero;
            ctx.N = (int)__sum < 0;
            ctx.Z = __sum == 0;
            ctx.C = __sum < __src;
            ctx.V = (int)((__src ^ __sum) & (__zero ^ __sum)) < 0;
            ctx.R2 = __sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98F0, true);
            ctx.R14 = 0x020BD99D;
            PushActiveCall(0x020BD99C);
            Funcs.FUN_020C98F0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD99C)) return;
        resume_020BD99C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD980, 2, true) + CPUTiming.FetchCycles(0x020BD9A0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD9BC);
            ctx.R0 = 0x021A9B0C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD9C0);
            ctx.R1 = 0x021A9C6F;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC144, true);
            ctx.R14 = 0x020BD9A5;
            PushActiveCall(0x020BD9A4);
            Funcs.FUN_020BC144(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BD9A4)) return;
        resume_020BD9A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD9A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD9C4);
            ctx.R0 = 0x021A9B08;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0)) + (0x0);
            uint __lhs = ctx.R0;
            uint __rhs = 0;
            uint __diff = __lhs - __rhs;
            ctx.N = (int)__diff < 0;
            ctx.Z = __diff == 0;
            ctx.C = __lhs >= __rhs;
            ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD9B2, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD9A0, 3, true);
                // Same zero-add copy, this time putting 0x021A9B34 from R4 into R1 as the second
                // argument.
                uint __src2 = ctx.R4;
                uint __zero2 = 0;
                uint __sum2 = __src2 + __zero2;
                ctx.N = (int)__sum2 < 0;
                ctx.Z = __sum2 == 0;
                ctx.C = __sum2 < __src2;
                ctx.V = (int)((__src2 ^ __sum2) & (__zero2 ^ __sum2)) < 0;
                ctx.R1 = __sum2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD394, true);
                ctx.R14 = 0x020BD9B3;
                PushActiveCall(0x020BD9B2);
                Funcs.FUN_020BD394(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BD9B2)) return;
            }
        resume_020BD9B2:
            uint target;
            // The epilogue sits in a loop: a popped target equal to 0x020BD9B2 re-enters it and
            // pops the next stack pair, and any other outcome exits through break.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BD9A0, 1, true);
                uint __sp2 = (ctx.R13);
                uint __t2 = __sp2;
                ctx.R4 = Memory.Read32((__t2 + 0));
                target = Memory.Read32((__t2 + 4));
                Scheduler.Cycles -= SequentialSaving(__t2, 2, false);
                ctx.R13 = (ctx.R13) + 8;

                // Indirect BX / jump
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint __dest = target & 0xFFFFFFFE;
                if (__dest != r14_snapshot) {
                    // Inter-function edge — external tail call
                    if (__dest == 0x020BD9B2) continue;
                    // Targets elsewhere inside this routine have no label and raise JumpError.
                    if (__dest >= 0x020BD992 && __dest < 0x020BD9C8)
                        throw JumpError("FUN_020BD990", 0x020BD9B2, target);
                    uint __saved_r14 = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, __saved_r14, r14_snapshot);
                }
                break;
            }
            ctx.WriteCPSR((uint)((int)ctx.CPSR & ~(int)0x20) | ((target & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Leaf routine with no stack use. It copies bit 0 of R0 into bit 6 of the flags word at
        /// 0x021A9B08+4. Then, if the word at 0x021A9B08 is nonzero, it stores 1 at that word plus
        /// 0x80C.
        /// </summary>
        public static void FUN_020BD9C8(RecompContext ctx) {
            NoteEntry(0x020BD9C8);

            uint r14_snapshot = ctx.R14 & 0xFFFFFFFE;

            // A pending resume at 0x020BD9E4 skips the whole body and goes straight to the return.
            if (!HasPendingResume || !TakePendingResume(0x020BD9E4)) {

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD9C0, 11, true);

                NoteBlock(ctx, 0x020BD9C8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BD9C8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD9E8);
                ctx.R2 = 0x021A9B08;
                // Shifting left 31 and then right 25 keeps only bit 0 of R0 and moves it to bit 6.
                // For example, R0=5 gives 0x80000000 and then 0x40, while R0=4 gives 0.
                ctx.R0 = (ctx.R0) << (0x1F);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(((ctx.R2) + 4)) + (0x0);
                ctx.R1 = 0x40;
                // Clears bit 6 (0x40) of the loaded flags word before the new bit is ORed in.
                ctx.R3 = (ctx.R3) & (~(ctx.R1));
                ctx.R0 = (ctx.R0) >> (0x19);
                ctx.R0 = (ctx.R0) | (ctx.R3);
                Memory.Write32(((ctx.R2) + 4), ctx.R0);
                // Loads the pointer word at 0x021A9B08 itself; its zero test decides whether the
                // store below happens.
                ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R2)) + (0x0);
                uint __lhs = ctx.R2;
                uint __rhs = 0;
                uint __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
                if (ctx.Z == true) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD9E4, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD9C0, 1, true) + CPUTiming.FetchCycles(0x020BD9E0, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD9EC);
                    ctx.R0 = 0x80C;
                    // A flag-setting move of 1 updates only N and Z (both false) and leaves C and
                    // V unchanged.
                    uint __imm = 0x1;
                    ctx.N = (int)__imm < 0;
                    ctx.Z = __imm == 0;
                    ctx.R1 = __imm;
                    Memory.Write32(((ctx.R2) + (ctx.R0)), ctx.R1);
                }
            }
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD9E0, 1, true);
                // The return goes straight through R14, since nothing was pushed.
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                uint __dest = __target & 0xFFFFFFFE;
                if (__dest != r14_snapshot) {
                    // Inter-function edge — external tail call
                    if (__dest == 0x020BD9E4) continue;
                    if (__dest >= 0x020BD9CA && __dest < 0x020BD9F0)
                        throw JumpError("FUN_020BD9C8", 0x020BD9E4, __target);
                    uint __saved_r14 = ctx.R14;
                    IndirectJump(ctx, __target);
                    TailJump(ctx, __saved_r14, r14_snapshot);
                }
                break;
            }
            ctx.WriteCPSR((uint)((int)ctx.CPSR & ~(int)0x20) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Leaf routine that copies bit 0 of R0 into bit 1 of the flags word at 0x021A9B08+4, then
        /// returns through R14.
        /// </summary>
        public static void FUN_020BD9F0(RecompContext ctx) {
            NoteEntry(0x020BD9F0);

            uint r14_snapshot = ctx.R14 & 0xFFFFFFFE;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD9E0, 8, true) + CPUTiming.FetchCycles(0x020BDA00, 1, true);

            NoteBlock(ctx, 0x020BD9F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BD9F0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BDA04);
            ctx.R2 = 0x021A9B08;
            // Shifting left 31 and then right 30 moves bit 0 of R0 to bit 1, so R0=1 gives
            // 0x80000000 and then 2.
            ctx.R0 = (ctx.R0) << (0x1F);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(((ctx.R2) + 4)) + (0x0);
            ctx.R1 = 0x2;
            ctx.R3 = (ctx.R3) & (~(ctx.R1));
            uint __shifted = (ctx.R0) >> (0x1E);
            // Carry takes the last bit shifted out by the right shift, which is bit 29. That bit
            // is always 0 after the left shift by 31, so C ends up false.
            ctx.C = ((ctx.R0) & 0x20000000) != 0;
            ctx.R0 = __shifted;
            // N and Z come from the combined word; C is left as set above and V is unchanged.
            uint __or = (ctx.R0) | (ctx.R3);
            ctx.N = (int)__or < 0;
            ctx.Z = __or == 0;
            ctx.R0 = __or;
            Memory.Write32(((ctx.R2) + 4), ctx.R0);
            uint __target2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target2, (__target2 & 1) != 0);
            uint __dest = __target2 & 0xFFFFFFFE;
            if (__dest != r14_snapshot) {
                // Inter-function edge — external tail call
                if (__dest >= 0x020BD9F2 && __dest < 0x020BDA08)
                    throw JumpError("FUN_020BD9F0", 0x020BDA00, __target2);
                uint __saved_r14 = ctx.R14;
                IndirectJump(ctx, __target2);
                TailJump(ctx, __saved_r14, r14_snapshot);
            }
            // The Thumb bit is taken from R14, which is also the return target here.
            ctx.WriteCPSR((uint)((int)ctx.CPSR & ~(int)0x20) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
