/*
 * Emulates two guest ARM9 Thumb routines on a shared register context ctx. As each block runs it
 * charges fetch, load and branch costs to Scheduler.Cycles, and it hands control to pending events
 * once Cycles reaches NextEvent. FUN_02062018 saves registers and checks bit 1 of the word at
 * 0x219C078 + 116. When that bit is set it walks indices 1 through 29, reading per-index bytes
 * from tables and calling helper routines along one of two paths for each index. Labels named
 * after guest addresses let a pending resume, an unwind or an indirect return land mid-body.
 * FUN_020620FC just returns the halfword at 0x219C078 + 30 in R0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes all inputs through ctx and guest memory. On exit R4 to R7 get their entry
            /// values back from the stack, while R1 to R3 come back from stack slots that the copy
            /// path may have overwritten.
            /// </summary>
            public static void FUN_02062018(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x2062018u);
                // The caller's return address with the Thumb bit cleared; the final pop compares
                // the popped PC against it to choose between a plain return and an indirect jump.
                uint recompReturnBit = ctx.R14 & ~1u;
                // When an earlier unwind left a resume point pending, control jumps straight to
                // the matching label instead of redoing the prologue. Each listed address is a
                // branch target or the instruction after a call, and if none matches, execution
                // falls through to the normal entry.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2062028u)) { goto L_2062028; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206202Au)) { goto L_206202A; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2062030u)) { goto L_2062030; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2062042u)) { goto L_2062042; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206204Au)) { goto L_206204A; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2062066u)) { goto L_2062066; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x206208Au)) { goto L_206208A; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20620A2u)) { goto L_20620A2; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20620A4u)) { goto L_20620A4; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20620AAu)) { goto L_20620AA; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20620D2u)) { goto L_20620D2; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20620D8u)) { goto L_20620D8; }
                }
                // The entry block's fetch cost is charged before NoteBlock, and the event check
                // follows, so an event due at this block runs before any register is pushed.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2062000u, 4, true) + CPUTiming.FetchCycles(0x2062020u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2062018u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2062018u); }
                {
                    // push {r1,r2,r3,r4,r5,r6,r7,lr}
                    uint stackTop = ctx.R13;
                    // Eight words go below the current stack pointer, lowest address first: R1 at
                    // SP-32 up to R14 at SP-4. The three lowest slots later double as a 12-byte
                    // scratch buffer.
                    uint address = stackTop - 32u;
                    Memory.Write32(address, ctx.R1);
                    Memory.Write32(address + 0x4u, ctx.R2);
                    Memory.Write32(address + 0x8u, ctx.R3);
                    Memory.Write32(address + 0xCu, ctx.R4);
                    Memory.Write32(address + 0x10u, ctx.R5);
                    Memory.Write32(address + 0x14u, ctx.R6);
                    Memory.Write32(address + 0x18u, ctx.R7);
                    Memory.Write32(address + 0x1Cu, ctx.R14);
                    // The eight stores form one consecutive burst, so the sequential saving
                    // CPUTiming reports for it is taken back off Cycles.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 8, true);
                    // SP is lowered only after all the stores; the final pop reads the same 32
                    // bytes and raises SP by 32 again.
                    ctx.R13 = stackTop - 32u;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620DCu);
                // The charge uses the address the constant is read from (0x20620DC), while R0
                // receives the constant itself.
                ctx.R0 = 0x219C078u;
                ctx.R1 = Loads.Word(ctx.R0 + 116u);
                ctx.R0 = 0x2u;
                {
                    // Only bit 1 of the word at 0x219C078 + 116 matters; Z set means the bit is
                    // clear.
                    uint masked = ctx.R0 & ctx.R1;
                    ctx.Z = (masked == 0u);
                }

                // Both arms leave R0 as 0 or 1: a clear bit yields 0 through L_2062028, and a set
                // bit yields 1 and skips straight to the compare. For example, a word of 0x6 gives
                // masked 2, Z false, R0 = 1.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2062028u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2062020u, 2, true);
                    ctx.R0 = 0x1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206202Au, true);
                    goto L_206202A;
                }
            L_2062028:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062020u, 1, true);
                ctx.R0 = 0x0u;
            L_206202A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062020u, 2, true);
                {
                    // Comparing R0 with zero always sets C and clears V. Only Z is used, and it
                    // sends the clear-bit case directly to the epilogue, so no index is visited.
                    uint lhs = ctx.R0;
                    uint rhs = 0x0u;
                    uint result = lhs - rhs;
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (lhs >= rhs);
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20620D8u, true);
                    goto L_20620D8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062020u, 1, true);
                // R4 is the loop index and starts at 1, so index 0 is never visited.
                ctx.R4 = 0x1u;
            L_2062030:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062020u, 6, true);
                // Each loop pass is its own block, so events are checked at the top of every
                // iteration, not only on entry.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2062030u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2062030u); }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620E0u);
                ctx.R0 = 0x20E4544u;
                // R5 is a sign-extended byte from the table at 0x20E4544 indexed by R4. A stored
                // 0xFF becomes 0xFFFFFFFF, the -1 value compared against here and at later points.
                ctx.R5 = (uint)(sbyte)(Memory.Read8(ctx.R0 + ctx.R4));
                ctx.R0 = 0x0u;
                // Loading 0 and inverting it builds 0xFFFFFFFF, the -1 marker.
                ctx.R0 = ~ctx.R0;
                {
                    uint difference = ctx.R5 - ctx.R0;
                    ctx.Z = (difference == 0x0u);
                }

                // A table byte other than -1 goes to the main work at L_2062042. A -1 entry skips
                // the index unless R4 - 1 equals 8, so index 9 is processed even when its byte is
                // -1. For example, R4 = 4 with byte -1 gives R0 = 3, not 8, and the loop advances.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2062042u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2062020u, 2, true) + CPUTiming.FetchCycles(0x2062040u, 1, true);
                    ctx.R0 = ctx.R4 - 1u;
                    {
                        uint difference = ctx.R0 - 0x8u;
                        ctx.Z = (difference == 0x0u);
                    }

                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20620D2u, true);
                        goto L_20620D2;
                    }
                }
            L_2062042:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062040u, 4, true);
                // FUN_020C9E24 is called with R0 = 11 and R1 = R4 - 1, the zero-based form of the
                // index; its R0 result chooses the path below.
                ctx.R0 = 0xBu;
                {
                    uint rhs = 0x1u;
                    uint lhs = ctx.R4;
                    uint result = lhs - rhs;
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (lhs >= rhs);
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                    ctx.R1 = result;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9E24u, true);
                // The return address is set odd so the callee's return keeps Thumb state, and
                // PushActiveCall records this call site for the duration of the call.
                ctx.R14 = 0x206204Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x206204Au);
                Funcs.FUN_020C9E24(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee is unwinding, this routine returns at once unless TryResumeAt
                // accepts this call site; if it does, execution continues at the label that
                // follows.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206204Au)) { return; }
            L_206204A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062040u, 2, true);
                {
                    uint difference = ctx.R0 - 0x1u;
                    ctx.Z = (difference == 0x0u);
                }

                // Only a result of exactly 1 takes the path through FUN_020BDC98 and FUN_020BDA08.
                // Any other value, and each later failed check, falls back to the FUN_020BDA3C
                // path at L_20620A4.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20620A4u, true);
                    goto L_20620A4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062040u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620E4u);
                ctx.R0 = 0x20E65F0u;
                ctx.R1 = ctx.R4 << 0x4;
                ctx.R0 = ctx.R0 + ctx.R1;
                // Rows of the table at 0x20E65F0 are 16 bytes wide, and the byte at offset 11 of
                // row R4 is tested; for R4 = 3 that is 0x20E65F0 + 0x30 + 11 = 0x20E662B. A zero
                // byte sends the index to the other path.
                ctx.R2 = Memory.Read8(ctx.R0 + 11u);
                {
                    uint value = ctx.R2;
                    ctx.Z = (value == 0u);
                }

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20620A4u, true);
                    goto L_20620A4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062040u, 3, true) + CPUTiming.FetchCycles(0x2062060u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620DCu);
                ctx.R0 = 0x219C078u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620E8u);
                ctx.R1 = 0x1004u;
                // R0 becomes the word at 0x219C078 + 88 plus 16, and together with R1 = 0x1004
                // these are the two arguments to FUN_020BDC98. A zero result sends the index to
                // the fallback path.
                ctx.R0 = Loads.Word(ctx.R0 + 88u);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 16u;
                    uint result = lhs + rhs;
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (result < lhs);
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x20BDC98u, true);
                ctx.R14 = 0x2062067u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2062066u);
                Funcs.FUN_020BDC98(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2062066u)) { return; }
            L_2062066:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062060u, 2, true);
                {
                    uint value = ctx.R0;
                    ctx.Z = (value == 0u);
                }

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20620A4u, true);
                    goto L_20620A4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062060u, 4, true);
                // Shifting left 30 and then right 31 isolates bit 1 of the halfword at offset 36
                // of the returned block. For example, 0x0006 << 30 >> 31 = 1, and that bit must be
                // set to continue.
                ctx.R1 = Loads.Halfword(ctx.R0 + 36u);
                ctx.R1 = ctx.R1 << 30;
                ctx.R1 = ctx.R1 >> 31;
                ctx.Z = (ctx.R1 == 0u);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20620A4u, true);
                    goto L_20620A4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062060u, 7, true) + CPUTiming.FetchCycles(0x2062080u, 5, true) + 2;
                // The word at offset 44 is an address. The three words it points to are copied
                // onto the stack at SP, two by a multiple load and store and the third singly,
                // overwriting the slots that held the saved R1 to R3.
                ctx.R3 = Loads.Word(ctx.R0 + 44u);
                ctx.R2 = ctx.R13;
                {
                    uint count = 0x2u;
                    uint address = ctx.R3;
                    uint start = address;
                    ctx.R0 = Memory.Read32(address);
                    ctx.R1 = Memory.Read32(address + 0x4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(start, count, false);
                    ctx.R3 = ctx.R3 + 8u;
                }

                // R7 keeps the buffer address (SP) for the later FUN_02029164 call, and R6 walks
                // the buffer when the words are reloaded.
                ctx.R7 = ctx.R2;
                {
                    uint count = 0x2u;
                    uint address = ctx.R2;
                    uint start = address;
                    Memory.Write32(address, ctx.R0);
                    Memory.Write32(address + 0x4u, ctx.R1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(start, count, true);
                    ctx.R2 = ctx.R2 + 8u;
                }

                ctx.R0 = Loads.Word(ctx.R3);
                ctx.R6 = ctx.R7;
                Memory.Write32(ctx.R2, ctx.R0);
                {
                    // R0 = R4 through an add of zero, which also clears C and V. The three copied
                    // words are then reloaded into R1 to R3, so FUN_020BDA08 receives the index
                    // plus the 12 bytes by value.
                    uint lhs = ctx.R4;
                    uint rhs = 0x0u;
                    uint result = lhs + rhs;
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (result < lhs);
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }

                {
                    uint count = 0x3u;
                    uint address = ctx.R6;
                    uint start = address;
                    ctx.R1 = Memory.Read32(address);
                    ctx.R2 = Memory.Read32(address + 0x4u);
                    ctx.R3 = Memory.Read32(address + 0x8u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(start, count, false);
                    ctx.R6 = ctx.R6 + 12u;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x20BDA08u, true);
                ctx.R14 = 0x206208Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x206208Au);
                Funcs.FUN_020BDA08(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206208Au)) { return; }
            L_206208A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062080u, 4, true);
                ctx.R0 = 0x0u;
                ctx.R0 = ~ctx.R0;
                {
                    // After FUN_020BDA08 the R5 byte is tested again, and a -1 entry ends the
                    // index here without calling FUN_02029164.
                    uint difference = ctx.R5 - ctx.R0;
                    ctx.Z = (difference == 0x0u);
                }

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20620D2u, true);
                    goto L_20620D2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2062080u, 7, true) + CPUTiming.FetchCycles(0x20620A0u, 1, true);
                ctx.R0 = 0xCu;
                ctx.R1 = ctx.R5;
                // Entries at 0x2100248 are 12 bytes each, so R5 = 2 gives R0 = 0x2100248 + 24 =
                // 0x2100260. FUN_02029164 gets that entry in R0 and the stack buffer address in
                // R1.
                ctx.R1 = ctx.R0 * ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620ECu);
                ctx.R0 = 0x2100248u;
                ctx.R0 = ctx.R0 + ctx.R1;
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0x0u;
                    uint result = lhs + rhs;
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (result < lhs);
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029164u, false);
                ctx.R14 = 0x20620A3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20620A2u);
                Funcs.FUN_02029164(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20620A2u)) { return; }
            L_20620A2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20620A0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20620D2u, true);
                goto L_20620D2;
            // Fallback path for an index: FUN_020BDA3C is called with the index in R0. The row
            // byte at offset 11 and the R5 byte are then checked before FUN_020290D4 runs.
            L_20620A4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20620A0u, 3, true);
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0x0u;
                    uint result = lhs + rhs;
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (result < lhs);
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(0x20BDA3Cu, true);
                ctx.R14 = 0x20620ABu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20620AAu);
                Funcs.FUN_020BDA3C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20620AAu)) { return; }
            L_20620AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20620A0u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620E4u);
                // The row byte is read again after the call rather than reused, so the value at
                // 0x20E65F0 + R4 * 16 + 11 as it stands after FUN_020BDA3C decides this step.
                ctx.R0 = 0x20E65F0u;
                ctx.R1 = ctx.R4 << 0x4;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = Memory.Read8(ctx.R0 + 11u);
                {
                    uint value = ctx.R0;
                    ctx.Z = (value == 0u);
                }

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20620D2u, true);
                    goto L_20620D2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20620A0u, 4, true);
                ctx.R0 = 0x0u;
                ctx.R0 = ~ctx.R0;
                {
                    uint difference = ctx.R5 - ctx.R0;
                    ctx.Z = (difference == 0x0u);
                }

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20620D2u, true);
                    goto L_20620D2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20620A0u, 1, true) + CPUTiming.FetchCycles(0x20620C0u, 9, true);
                ctx.R0 = 0xCu;
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R0 * ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620ECu);
                ctx.R0 = 0x2100248u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620F0u);
                // FUN_020290D4 receives the 12-byte entry at 0x2100248 + R5 * 12 in R0 and three
                // fixed addresses in R1, R2 and R3.
                ctx.R2 = 0x20FF96Cu;
                {
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R1;
                    uint result = lhs + rhs;
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (result < lhs);
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620F4u);
                ctx.R1 = 0x20FF98Cu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20620F8u);
                ctx.R3 = 0x20FF984u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20290D4u, false);
                ctx.R14 = 0x20620D3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20620D2u);
                Funcs.FUN_020290D4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20620D2u)) { return; }
            L_20620D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20620C0u, 3, true);
                // R4 is incremented and then compared with 30. The signed less-than test N != V
                // loops while R4 < 30, so the loop runs 29 passes, one for each of indices 1 to
                // 29.
                ctx.R4 = ctx.R4 + 1u;
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0x1Eu;
                    uint result = lhs - rhs;
                    ctx.N = ((int)(result) < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (lhs >= rhs);
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }

                if ((ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2062030u, true);
                    goto L_2062030;
                }
            L_20620D8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20620C0u, 1, true);
                {
                    // pop {r1,r2,r3,r4,r5,r6,r7,pc}
                    uint count = 0x8u;
                    // The pop reads back the eight words pushed on entry. R4 to R7 regain their
                    // entry values, R1 to R3 take the slot contents (possibly the copied words),
                    // and the eighth word is the branch target.
                    uint address = ctx.R13;
                    uint start = address;
                    ctx.R1 = Memory.Read32(address);
                    ctx.R2 = Memory.Read32(address + 0x4u);
                    ctx.R3 = Memory.Read32(address + 0x8u);
                    ctx.R4 = Memory.Read32(address + 0xCu);
                    ctx.R5 = Memory.Read32(address + 0x10u);
                    ctx.R6 = Memory.Read32(address + 0x14u);
                    ctx.R7 = Memory.Read32(address + 0x18u);
                    uint target = Memory.Read32(address + 0x1Cu);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(start, count, false);
                    ctx.R13 = address + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                    // A popped address equal to the entry return address is an ordinary return and
                    // skips the dispatch below.
                    if ((target & ~1u) == recompReturnBit) {
                        goto L_ret;
                    }
                    uint indirectTarget = target & ~1u;
                    // Any other popped target that names a label in this body re-enters it there.
                    // An address inside this routine's span that is not a label raises a
                    // JumpError, and any address outside it goes through IndirectJump followed by
                    // TailJump.
                    switch (indirectTarget) {
                        case 0x2062028: goto L_2062028;
                        case 0x206202A: goto L_206202A;
                        case 0x2062030: goto L_2062030;
                        case 0x2062042: goto L_2062042;
                        case 0x20620A4: goto L_20620A4;
                        case 0x20620D2: goto L_20620D2;
                        case 0x20620D8: goto L_20620D8;
                    }
                    // The checked span runs from 0x206201A up to, but not including, 0x206201A +
                    // 0xE2 = 0x20620FC.
                    if ((target & ~1u) >= 0x206201Au && (target & ~1u) - 0x206201Au < 0xE2u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02062018", 0x20620D8u, target); }
                    uint savedReturn = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedReturn, recompReturnBit);
                    L_ret:;
                    // Bit 5 of CPSR is replaced with bit 0 of the target, so an odd return address
                    // leaves Thumb state set and an even one clears it; the other CPSR bits are
                    // kept.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 0x1u) << 5), 0xFFu);
                    return;
                }

            }

            /// <summary>
            /// Returns in R0 the halfword at 0x219C078 + 30 and changes no other register or
            /// memory.
            /// </summary>
            public static void FUN_020620FC(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x20620FCu);
                uint recompReturnBit = ctx.R14 & ~1u;
                // The entry cost covers fetches at 0x20620E0 and 0x2062100, followed by the same
                // event check as the other blocks.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20620E0u, 2, true) + CPUTiming.FetchCycles(0x2062100u, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20620FCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20620FCu); }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2062104u);
                ctx.R0 = 0x219C078u;
                ctx.R0 = Loads.Halfword(ctx.R0 + 30u);
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // target and recompReturnBit are both taken from R14, so this branch runs only if
                // ctx.R14 no longer matches its entry value. In that case a target inside this
                // routine raises a JumpError, and any other target goes through IndirectJump and
                // TailJump.
                if ((target & ~1u) != recompReturnBit) {
                    if ((target & ~1u) >= 0x20620FEu && (target & ~1u) - 0x20620FEu < 0xAu) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020620FC", 0x2062100u, target); }
                    uint savedReturn = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedReturn, recompReturnBit);
                }
                // As in FUN_02062018, the T bit (bit 5) of CPSR is set from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFFu);
            }

        }

    }

}
