/*
 * Runs an ARM Thumb routine against the CPU state in ctx and the emulated memory. It saves R4–R7
 * and LR, reserves 0x2c bytes of locals, and sets up fields at offsets from a base pointer read
 * from 0x0219e1ec through a fixed order of calls. It then loops while bits 0 and 1 of the halfword
 * at 0x0212919a are clear, moving a clamped index (R4) and a clamped value (R5) by bits of the
 * halfword at 0x0212919e and storing both at that base. Every call site can be resumed at its
 * return point, and every fetch, branch and word read is charged to Scheduler.Cycles. R0 returns
 * the final R5, or -1.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes four arguments in ctx. R0 is kept at [sp+4], R1 moves to R7, R2 is kept at [sp+8]
        /// and R3 moves to R6. The word at [sp+0xc] comes back in R0. The routine reads and writes
        /// ctx directly and returns nothing in C#.
        /// </summary>
        public static void FUN_02040878(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x02040878);
            uint returnAddress;
            uint stackTop;
            uint frame;
            uint lhs;
            uint rhs;
            uint result;
            uint target;
            uint savedLr;

            // Bit 0 is cleared so that the Thumb flag does not matter when the popped return slot
            // is compared with this value at the end. The comparison is made on bits 31..1 only.
            returnAddress = ctx.R14 & 0xfffffffe;
            // Each address below is the return point of one call in this method, the same value
            // passed to PushActiveCall and TryResumeAt. A match jumps to the label after that call
            // and skips the prologue. The run then depends on ctx registers and the stack frame
            // built by an earlier entry still being in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0204088a)) goto L0;
                if (Recomp.TakePendingResume(0x0204088e)) goto L1;
                if (Recomp.TakePendingResume(0x02040896)) goto L2;
                if (Recomp.TakePendingResume(0x020408a0)) goto L3;
                if (Recomp.TakePendingResume(0x020408aa)) goto L4;
                if (Recomp.TakePendingResume(0x020408b4)) goto L5;
                if (Recomp.TakePendingResume(0x020408d0)) goto L6;
                if (Recomp.TakePendingResume(0x020408dc)) goto L7;
                if (Recomp.TakePendingResume(0x020408ec)) goto L8;
                if (Recomp.TakePendingResume(0x020408f4)) goto L9;
                if (Recomp.TakePendingResume(0x02040914)) goto L10;
                if (Recomp.TakePendingResume(0x0204092a)) goto L11;
                if (Recomp.TakePendingResume(0x02040930)) goto L12;
                if (Recomp.TakePendingResume(0x02040946)) goto L13;
                if (Recomp.TakePendingResume(0x02040958)) goto L14;
                if (Recomp.TakePendingResume(0x0204097c)) goto L15;
                if (Recomp.TakePendingResume(0x0204098c)) goto L16;
                if (Recomp.TakePendingResume(0x02040990)) goto L17;
                if (Recomp.TakePendingResume(0x0204099c)) goto L18;
                if (Recomp.TakePendingResume(0x020409ac)) goto L19;
                if (Recomp.TakePendingResume(0x020409b4)) goto L20;
                if (Recomp.TakePendingResume(0x020409b6)) goto L21;
                if (Recomp.TakePendingResume(0x020409c8)) goto L22;
                if (Recomp.TakePendingResume(0x020409e8)) goto L23;
                if (Recomp.TakePendingResume(0x02040a00)) goto L24;
                if (Recomp.TakePendingResume(0x02040a04)) goto L25;
                if (Recomp.TakePendingResume(0x02040a0c)) goto L26;
                if (Recomp.TakePendingResume(0x02040a24)) goto L27;
                if (Recomp.TakePendingResume(0x02040a38)) goto L28;
                if (Recomp.TakePendingResume(0x02040a3a)) goto L29;
                if (Recomp.TakePendingResume(0x02040a44)) goto L30;
                if (Recomp.TakePendingResume(0x02040a64)) goto L31;
                if (Recomp.TakePendingResume(0x02040a6e)) goto L32;
                if (Recomp.TakePendingResume(0x02040a74)) goto L33;
                if (Recomp.TakePendingResume(0x02040a78)) goto L34;
                if (Recomp.TakePendingResume(0x02040a86)) goto L35;
                if (Recomp.TakePendingResume(0x02040a98)) goto L36;
                if (Recomp.TakePendingResume(0x02040aa0)) goto L37;
                if (Recomp.TakePendingResume(0x02040aa6)) goto L38;
            }
            // Charges the entry fetches and marks the block. Pending events run here before any
            // register or memory is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040860, 4, true) + CPUTiming.FetchCycles(0x02040880, 5, true);
            Recomp.NoteBlock(ctx, 0x02040878);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02040878);
            // Stores R4, R5, R6, R7 and LR as five ascending words below SP, like PUSH {r4-r7,lr}.
            // The epilogue reads them back from the same offsets, so the two layouts must stay in
            // step.
            stackTop = ctx.R13;
            frame = stackTop - 0x14;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 0x04, ctx.R5);
            Memory.Write32(frame + 0x08, ctx.R6);
            Memory.Write32(frame + 0x0c, ctx.R7);
            Memory.Write32(frame + 0x10, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
            ctx.R13 = stackTop - 0x14;
            // Local layout after this step. [sp] is the fifth-argument slot, written 0 before each
            // FUN_020CCAA0 call. +4 holds arg0 and +8 holds arg2. +0xc holds the value to return.
            // +0x10 holds the upper limit for R5 and +0x14 the upper limit for R4. +0x18 holds the
            // field offset for R5 (0x290). +0x1c is a buffer filled by FUN_0203C8C0.
            ctx.R13 = ctx.R13 - 0x2c;
            Memory.Write32(ctx.R13 + 0x8, ctx.R2);
            ctx.R6 = ctx.R3;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            // The add of zero is a register move that also sets flags; R7 keeps the second
            // argument for the test at L4. R4 starts at 0 and is the index the loop moves and
            // stores.
            lhs = ctx.R1;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R7 = result;
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R4 = result;
            // Nothing is stored between this call and FUN_0203D090, so FUN_0203D090 receives
            // whatever registers this call leaves behind.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
            // R14 is the call site plus one, the Thumb return address a BL would leave.
            // PushActiveCall records the call site so that an unwind can later come back to the
            // label that follows.
            ctx.R14 = 0x0204088b;
            Recomp.PushActiveCall(0x0204088a);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            // When an unwind is running and TryResumeAt does not stop it at this return point, the
            // method returns at once. Its frame is not popped, and SP in ctx stays below the saved
            // registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204088a)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040880, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203d090, true);
            ctx.R14 = 0x0204088f;
            Recomp.PushActiveCall(0x0204088e);
            Funcs.FUN_0203D090(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204088e)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040880, 4, true);
            // The result of FUN_0203D090 becomes the first upper limit for R4 at [sp+0x14], and
            // L3/L4 then adjust it. R5 starts from arg3, which also serves as the lower limit for
            // R5 in the loop.
            Memory.Write32(ctx.R13 + 0x14, ctx.R0);
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R5 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
            ctx.R14 = 0x02040897;
            Recomp.PushActiveCall(0x02040896);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040896)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040880, 4, true);
            // The result of the second FUN_02075834 call is the upper limit for R5 at [sp+0x10]. A
            // nonzero arg2 replaces it. For example, arg2 = 200 gives a limit of 200 whatever the
            // call returned, while arg2 = 0 keeps the call's result.
            Memory.Write32(ctx.R13 + 0x10, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            result = ctx.R0;
            ctx.Z = result == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020408a0, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02040880, 1, true);
                Memory.Write32(ctx.R13 + 0x10, ctx.R0);
            }
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020408a0, 3, true);
            // A nonzero limit is lowered by one, so 5 becomes 4. A zero limit stays 0 and cannot
            // wrap to 0xFFFFFFFF.
            ctx.R0 = Loads.Word(ctx.R13 + 0x14);
            result = ctx.R0;
            ctx.Z = result == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020408aa, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020408a0, 2, true);
                ctx.R0 = ctx.R0 - 0x1;
                Memory.Write32(ctx.R13 + 0x14, ctx.R0);
            }
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020408a0, 4, true);
            // R0 = ~0 = 0xFFFFFFFF. Any arg1 other than -1 replaces the limit set at L3, so arg1 =
            // 2 gives [sp+0x14] = 2 even when the call returned 5. With arg1 = -1, the decremented
            // value is kept.
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            result = ctx.R7 - ctx.R0;
            ctx.Z = result == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020408b4, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020408a0, 1, true);
                Memory.Write32(ctx.R13 + 0x14, ctx.R7);
            }
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020408a0, 5, true);
            // arg0 equal to 0xFFFFFFFF takes the short path at L11, which skips the setup at
            // base+0x240 through base+0x268 and writes two fixed values instead. Both paths meet
            // at L13.
            ctx.R1 = 0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            ctx.R1 = ~ctx.R1;
            lhs = ctx.R0;
            rhs = ctx.R1;
            result = lhs - rhs;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204092a, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020408a0, 1, true) + CPUTiming.FetchCycles(0x020408c0, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            // The base pointer is reloaded from 0x0219e1ec before each use rather than kept in a
            // register. R7 = 9 << 6 = 0x240, so FUN_0206BF14 receives base+0x240, 1 and 0x84. The
            // code needs R7 to survive the call, because L6 and L9 reuse it as the offset.
            ctx.R0 = 0x0219e1ec;
            ctx.R7 = 9;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R7 = ctx.R7 << 6;
            lhs = ctx.R0;
            rhs = ctx.R7;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = 1;
            result = 0x84;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R2 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf14, true);
            ctx.R14 = 0x020408d1;
            Recomp.PushActiveCall(0x020408d0);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020408d0)) return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020408c0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R0 = 0x0219e1ec;
            // FUN_0206A638 receives the same base+0x240 with R1 = 1, which pairs it with the
            // object set up by the call just made.
            ctx.R1 = 1;
            ctx.R0 = Loads.Word(ctx.R0);
            lhs = ctx.R0;
            rhs = ctx.R7;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638, true);
            ctx.R14 = 0x020408dd;
            Recomp.PushActiveCall(0x020408dc);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020408dc)) return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020408c0, 2, true) + CPUTiming.FetchCycles(0x020408e0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040ab0);
            // Sets bit 2 (value 4) in the byte at 0x021324d4 by read, OR and write, so the other
            // bits in that byte are kept. R0 = 0 is then the argument to FUN_0205C7B4.
            ctx.R1 = 0x021324d0;
            ctx.R0 = 0x4;
            ctx.R2 = Memory.Read8(ctx.R1 + 0x4);
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write8(ctx.R1 + 0x4, (byte)ctx.R0);
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c7b4, true);
            ctx.R14 = 0x020408ed;
            Recomp.PushActiveCall(0x020408ec);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020408ec)) return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020408e0, 4, true);
            // FUN_0203C8C0 receives the address of the local buffer at sp+0x1c and arg0. L9 reads
            // a byte back from this buffer and hands the buffer on to FUN_0203E918, so the buffer
            // must stay untouched between these calls.
            ctx.R1 = Loads.Word(ctx.R13 + 0x4);
            ctx.R0 = ctx.R13 + 0x1c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0, true);
            ctx.R14 = 0x020408f5;
            Recomp.PushActiveCall(0x020408f4);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020408f4)) return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020408e0, 6, true) + CPUTiming.FetchCycles(0x02040900, 10, true);
            // The byte at buffer+2, zero-extended, is stored as a word at base+0x260 (0x240+0x20).
            // arg0 goes to base+0x264 (0x240+0x24). The buffer address is then passed to
            // FUN_0203E918.
            ctx.R0 = ctx.R13 + 0x1c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R1 = 0x0219e1ec;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x2);
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R7;
            ctx.R1 = ctx.R1 + 0x20;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R0 = 0x0219e1ec;
            ctx.R1 = ctx.R7;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            lhs = ctx.R1;
            rhs = 0x24;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = ctx.R13 + 0x1c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e918, true);
            ctx.R14 = 0x02040915;
            Recomp.PushActiveCall(0x02040914);
            Funcs.FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040914)) return;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040900, 6, true) + CPUTiming.FetchCycles(0x02040920, 5, true);
            // The R0 result of FUN_0203E918 is stored at base+0x268. R7 becomes 0x25c so that 0x19
            // can be stored at base+0x25c. L13 overwrites R7 right after, so this add serves only
            // that one store.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R1 = 0x0219e1ec;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R7;
            ctx.R1 = ctx.R1 + 0x28;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R0 = 0x0219e1ec;
            ctx.R1 = 0x19;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R7 = ctx.R7 + 0x1c;
            Memory.Write32(ctx.R0 + ctx.R7, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02040946, true);
            goto L13;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040920, 3, true);
            // The short path calls FUN_0205C264 with 1. Near the end, the same routine is called
            // with 0 on both paths.
            result = 0x1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c264, true);
            ctx.R14 = 0x02040931;
            Recomp.PushActiveCall(0x02040930);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040930)) return;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040920, 8, true) + CPUTiming.FetchCycles(0x02040940, 3, true);
            // R1 still holds 0x0219e1ec, so the base is read twice through it. The stores put 0x50
            // at base+0x108 (0x50+0xb8) and 0x3c at base+0x10c (0x3c+0xd0).
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R1 = 0x0219e1ec;
            ctx.R0 = 0x50;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R3 = 0x50;
            ctx.R0 = ctx.R0 + 0xb8;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R3);
            ctx.R0 = 0x3c;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = 0x3c;
            ctx.R0 = ctx.R0 + 0xd0;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040940, 9, true);
            // Both paths continue here. R7 = 0x27 << 4 = 0x270, and FUN_0206BF14 receives
            // base+0x270, 1 and 0x85, the same pattern as the 0x240/0x84 block above.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R0 = 0x0219e1ec;
            ctx.R7 = 0x27;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R7 = ctx.R7 << 4;
            lhs = ctx.R0;
            rhs = ctx.R7;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = 1;
            result = 0x85;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R2 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf14, true);
            ctx.R14 = 0x02040959;
            Recomp.PushActiveCall(0x02040958);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040958)) return;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040940, 4, true) + CPUTiming.FetchCycles(0x02040960, 14, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R0 = 0x0219e1ec;
            // [sp+0xc] = arg3, so arg3 is returned if the loop never stores a new R5. base+0x290 =
            // arg3 and base+0x294 = 0 match the starting R5 and R4. FUN_0206A638 then receives
            // base+0x270 and 1.
            Memory.Write32(ctx.R13 + 0xc, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 0x20;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R1 = 0x0219e1ec;
            ctx.R0 = 0;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R7;
            ctx.R1 = ctx.R1 + 0x24;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R0 = 0x0219e1ec;
            ctx.R1 = 0x1;
            ctx.R0 = Loads.Word(ctx.R0);
            lhs = ctx.R0;
            rhs = ctx.R7;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638, true);
            ctx.R14 = 0x0204097d;
            Recomp.PushActiveCall(0x0204097c);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204097c)) return;
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040960, 2, true) + CPUTiming.FetchCycles(0x02040980, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040ab0);
            // Sets bit 3 (value 8) in the same byte at 0x021324d4, again keeping its other bits,
            // before FUN_0205C7B4 is called with 0.
            ctx.R1 = 0x021324d0;
            ctx.R0 = 0x8;
            ctx.R2 = Memory.Read8(ctx.R1 + 0x4);
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write8(ctx.R1 + 0x4, (byte)ctx.R0);
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c7b4, true);
            ctx.R14 = 0x0204098d;
            Recomp.PushActiveCall(0x0204098c);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204098c)) return;
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040980, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x02040991;
            Recomp.PushActiveCall(0x02040990);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040990)) return;
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040980, 6, true);
            // The first store of 0x270 is overwritten at once, leaving [sp+0x18] = 0x290, the
            // offset for R5. R7 becomes 0x294, the offset for R4. Control goes straight to the
            // loop test, so the body runs only while that test allows.
            ctx.R0 = ctx.R7;
            Memory.Write32(ctx.R13 + 0x18, ctx.R0);
            ctx.R0 = ctx.R0 + 0x20;
            Memory.Write32(ctx.R13 + 0x18, ctx.R0);
            lhs = ctx.R7;
            rhs = 0x24;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a78, true);
            goto L34;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040980, 2, true) + CPUTiming.FetchCycles(0x020409a0, 3, true);
            // Start of each loop pass. Marking the block and checking events on every pass lets
            // scheduled events run while the loop waits. On arrival from L34, R0 holds the
            // halfword read from 0x0212919a.
            Recomp.NoteBlock(ctx, 0x0204099c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204099c);
            // Masks bit 0 of R0. The shift pair keeps the low 16 bits, which does not change a
            // value masked to bit 0. A set bit 0 sends R0 = 0x27 to FUN_020CCAA0. A clear bit 0
            // passes to the bit 1 test at L21.
            ctx.R1 = 0x1;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            result = ctx.R1 >> 16;
            ctx.Z = result == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = result;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020409b6, true);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020409a0, 3, true);
            ctx.R1 = 0;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = 0x27;
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020409a0, 4, true);
            Recomp.NoteBlock(ctx, 0x020409ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020409ac);
            // Shared call for the bit 0 and bit 1 cases. R0 holds 0x27 or 0x28, R1 is already 0
            // from both paths, and the fifth argument at [sp] is 0.
            ctx.R2 = 0;
            result = 0x10;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
            ctx.R14 = 0x020409b5;
            Recomp.PushActiveCall(0x020409b4);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020409b4)) return;
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020409a0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a86, true);
            goto L35;
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020409a0, 5, true);
            // With bit 1 set, R0 = 0x28 and the call at L19 is shared with the bit 0 case.
            ctx.R1 = 0x2;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            result = ctx.R0 >> 16;
            ctx.Z = result == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = result;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020409c8, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020409c0, 4, true);
                ctx.R1 = 0;
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R0 = 0x28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020409ac, true);
                goto L19;
            }
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020409c0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040ab4);
            // Tests bits 0x80 and 0x40 of the halfword at 0x0212919e. If neither is set, R5 is
            // left alone and control goes to L30. If 0x40 is set, R5 rises even when 0x80 is also
            // set. If only 0x80 is set, R5 falls at L25.
            ctx.R0 = 0x0212919e;
            ctx.R1 = 0xc0;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            result = ctx.R1 >> 16;
            ctx.Z = result == 0;
            ctx.R1 = result;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a44, true);
                goto L30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020409c0, 5, true);
            ctx.R1 = 0x40;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            result = ctx.R0 >> 16;
            ctx.Z = result == 0;
            ctx.R0 = result;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a04, true);
                goto L25;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020409e0, 4, true);
            // FUN_0204085C receives 10 and the current index R4, and its R0 result is the step
            // added to R5. The comparison with [sp+0x10] is signed less-or-equal. For example, a
            // limit of 100 with R5 = 95 and a step of 10 gives 105, which is over the limit, so
            // FUN_020CCAA0 is called with 0x29 and R5 becomes 100.
            ctx.R0 = 0xa;
            lhs = ctx.R4;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204085c, true);
            ctx.R14 = 0x020409e9;
            Recomp.PushActiveCall(0x020409e8);
            Funcs.FUN_0204085C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020409e8)) return;
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020409e0, 4, true);
            ctx.R5 = ctx.R5 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x10);
            lhs = ctx.R5;
            rhs = ctx.R0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a3a, true);
                goto L29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020409e0, 8, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x29;
            ctx.R1 = 0;
            ctx.R2 = 0;
            result = 0x10;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
            ctx.R14 = 0x02040a01;
            Recomp.PushActiveCall(0x02040a00);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040a00)) return;
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a00, 2, true);
            // Clamps R5 to the upper limit kept at [sp+0x10] after the over-limit call.
            ctx.R5 = Loads.Word(ctx.R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a3a, true);
            goto L29;
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a00, 4, true);
            // Same step call as above, but the step is subtracted. R5 is then compared, signed,
            // with R6 (arg3) as the lower limit. For example, R6 = 0 and R5 = 5 with a step of 10
            // gives -5, so FUN_020CCAA0 is called with 0x29 and R5 becomes 0.
            ctx.R0 = 0xa;
            lhs = ctx.R4;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204085c, true);
            ctx.R14 = 0x02040a0d;
            Recomp.PushActiveCall(0x02040a0c);
            Funcs.FUN_0204085C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040a0c)) return;
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a00, 3, true);
            ctx.R5 = ctx.R5 - ctx.R0;
            lhs = ctx.R5;
            rhs = ctx.R6;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a24, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a00, 7, true) + CPUTiming.FetchCycles(0x02040a20, 2, true);
                ctx.R0 = 0;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x29;
                ctx.R1 = 0;
                ctx.R2 = 0;
                ctx.R3 = 0x10;
                lhs = ctx.R6;
                rhs = 0;
                result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R5 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
                ctx.R14 = 0x02040a25;
                Recomp.PushActiveCall(0x02040a24);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040a24)) return;
            }
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a20, 2, true);
            // Repeats the signed test of R5 against R6. If R5 is still below R6, it makes the same
            // FUN_020CCAA0 call and L28 clamps R5 to R6. Otherwise it goes straight to L29.
            lhs = ctx.R5;
            rhs = ctx.R6;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a3a, true);
                goto L29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a20, 8, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x29;
            ctx.R1 = 0;
            ctx.R2 = 0;
            result = 0x10;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
            ctx.R14 = 0x02040a39;
            Recomp.PushActiveCall(0x02040a38);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040a38)) return;
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a20, 1, true);
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R5 = result;
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a20, 3, true) + CPUTiming.FetchCycles(0x02040a40, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R0 = 0x0219e1ec;
            Memory.Write32(ctx.R13 + 0xc, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x18);
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R5);
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a40, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040ab4);
            ctx.R0 = 0x0212919e;
            ctx.R1 = 0x30;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            result = ctx.R1 >> 16;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = result;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a74, true);
                goto L33;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a40, 5, true);
            ctx.R1 = 0x10;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            result = ctx.R0 >> 16;
            ctx.Z = result == 0;
            ctx.R0 = result;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a64, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a40, 2, true);
                // The decrement has a floor of 0. R4 = 0 gives -1, which is negative, so R4 is
                // reset to 0. Any non-negative result is kept.
                lhs = ctx.R4;
                rhs = 0x1;
                result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                ctx.R4 = result;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a6e, true);
                    goto L32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a60, 2, true);
                result = 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R4 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a6e, true);
                goto L32;
            }
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a60, 4, true);
            // The increment is capped at the limit in [sp+0x14] by a signed less-than test. With a
            // limit of 4, R4 = 3 becomes 4, which is not less than 4, so R4 takes the limit 4. R4
            // = 4 becomes 5 and is also set back to 4. The index therefore stays in the range 0 to
            // the limit, inclusive.
            ctx.R0 = Loads.Word(ctx.R13 + 0x14);
            ctx.R4 = ctx.R4 + 0x1;
            lhs = ctx.R4;
            rhs = ctx.R0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a6e, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a60, 1, true);
                lhs = ctx.R0;
                rhs = 0;
                result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R4 = result;
            }
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a60, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040aac);
            ctx.R0 = 0x0219e1ec;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R0 + ctx.R7, ctx.R4);
        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x02040a79;
            Recomp.PushActiveCall(0x02040a78);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040a78)) return;
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a60, 4, true) + CPUTiming.FetchCycles(0x02040a80, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040ab8);
            ctx.R0 = 0x0212919a;
            ctx.R1 = 0x3;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            result = ctx.R1 >> 16;
            ctx.Z = result == 0;
            ctx.R1 = result;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204099c, true);
                goto L18;
            }
        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a80, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040ab8);
            ctx.R0 = 0x0212919a;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x2;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            result = ctx.R1 >> 16;
            ctx.Z = result == 0;
            ctx.R1 = result;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040a98, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a80, 2, true);
                ctx.R0 = ctx.R0 - 0x3;
                Memory.Write32(ctx.R13 + 0xc, ctx.R0);
            }
        L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040a80, 4, true);
            // FUN_0203E43C receives R0 = 1 and R1 = 1 - 2 = 0xFFFFFFFF.
            ctx.R0 = 0x1;
            lhs = ctx.R0;
            rhs = 0x2;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e43c, true);
            ctx.R14 = 0x02040aa1;
            Recomp.PushActiveCall(0x02040aa0);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040aa0)) return;
        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040aa0, 3, true);
            // FUN_0205C264 is called with 0. The arg0 = -1 path called it with 1 before the loop.
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c264, true);
            ctx.R14 = 0x02040aa7;
            Recomp.PushActiveCall(0x02040aa6);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040aa6)) return;
        L38:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02040aa0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0xc);
            ctx.R13 = ctx.R13 + 0x2c;
            stackTop = ctx.R13;
            frame = stackTop;
            ctx.R4 = Memory.Read32(frame);
            ctx.R5 = Memory.Read32(frame + 0x4);
            ctx.R6 = Memory.Read32(frame + 0x8);
            ctx.R7 = Memory.Read32(frame + 0xc);
            target = Memory.Read32(frame + 0x10);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
            ctx.R13 = stackTop + 0x14;
            // Bit 0 of the popped word selects Thumb timing for the return branch.
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x00000001) != 0);
            // A return slot that no longer matches the entry LR is handled here. An address that
            // is a branch target inside this method jumps to that label. Any other address inside
            // the method's range raises a JumpError. An address outside the range goes through
            // IndirectJump, and TailJump then continues from the saved LR and the entry return
            // address.
            if ((target & 0xfffffffe) != returnAddress) {
                switch (target & 0xfffffffe) {
                case 0x020408a0:
                    goto L3;
                case 0x020408aa:
                    goto L4;
                case 0x020408b4:
                    goto L5;
                case 0x0204092a:
                    goto L11;
                case 0x02040946:
                    goto L13;
                case 0x0204099c:
                    goto L18;
                case 0x020409ac:
                    goto L19;
                case 0x020409b6:
                    goto L21;
                case 0x020409c8:
                    goto L22;
                case 0x02040a04:
                    goto L25;
                case 0x02040a24:
                    goto L27;
                case 0x02040a3a:
                    goto L29;
                case 0x02040a44:
                    goto L30;
                case 0x02040a64:
                    goto L31;
                case 0x02040a6e:
                    goto L32;
                case 0x02040a74:
                    goto L33;
                case 0x02040a78:
                    goto L34;
                case 0x02040a86:
                    goto L35;
                case 0x02040a98:
                    goto L36;
                }
                // Unsigned subtraction: addresses below 0x0204087a wrap to large values and fail
                // the test. Only 0x0204087a through 0x02040abb throw. For example, 0x02040a90 -
                // 0x0204087a = 0x216, which is below 0x242, so it raises a JumpError.
                if ((target & 0xfffffffe) - 0x0204087a < 0x242) {
                    throw Recomp.JumpError("FUN_02040878", 0x02040aaa, target);
                }
                savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            // Clears CPSR bit 5, the Thumb state bit, with mask 0xffffffdf, then sets it from bit
            // 0 of the popped address. An even target therefore continues in ARM state and an odd
            // one in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((target & 0x00000001) << 5), 0xff);
        }
    }
}
