/*
 * Runs one step of a per-object state machine on the emulated ARM9 CPU held in ctx, with the
 * object pointer in R0 and the stack in R13. A state byte at offset 56 selects the update. States
 * 1 and 3 add the word at +52 into the word at +40, and state 2 adds 0x100 to the halfword at +58.
 * Every state path then calls FUN_020D40BC, except state 3's early exit. It then steps a byte
 * counter at +57, may call FUN_020D1034, updates words at +28 to +44 through FUN_02029164, and
 * passes a 12-byte stack record to FUN_02068578. R0 returns 0 on the early exit and 1 otherwise.
 * Each step charges cycles to the shared scheduler, and every call site can be re-entered through
 * the resume labels.
 */
using LibRecomp;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The entry point takes all inputs and outputs through ctx registers and emulated memory.
        /// Execution moves between blocks only by goto, so the labels are the only places execution
        /// can enter or resume inside the method.
        /// </summary>
        public static void FUN_020D4204(RecompContext ctx)
        {
        LibRecomp.ARM9.Recomp.NoteEntry(0x020D4204);
        // This is the caller's return address with the Thumb bit cleared. Both pop sequences
        // compare the popped return address against it to tell a normal return from a redirected
        // one.
        var @__R14 = ctx.R14 & 0xFFFFFFFE;
        // --- resume dispatch ---
        if (LibRecomp.ARM9.Recomp.HasPendingResume)
        {
            // When a callee unwound earlier and is now being resumed, control skips the prologue
            // and jumps straight to the matching label. The first TakePendingResume that matches
            // wins, so the order only matters if two addresses could both be pending.
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D421A)) goto L__0x020D421A;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D4234)) goto L__0x020D4234;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D4240)) goto L__0x020D4240;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D4252)) goto L__0x020D4252;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D4258)) goto L__0x020D4258;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D427E)) goto L__0x020D427E;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D428E)) goto L__0x020D428E;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D429A)) goto L__0x020D429A;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D42CA)) goto L__0x020D42CA;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D42F2)) goto L__0x020D42F2;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D42FE)) goto L__0x020D42FE;
        }
        // Cycles are charged before the block runs, so the event check below sees this block's
        // cost.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4200, 6, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D4204);
        // Events run only once the cycle count has reached the next scheduled event; otherwise
        // execution continues straight into the prologue.
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D4204);
        var @__origSp = ctx.R13;
        var @__storeAddress = @__origSp - 32;
        // The prologue stores R1–R7 and R14 in 32 bytes below the old stack pointer, R1 lowest.
        // The R1–R3 slots at sp+0, sp+4 and sp+8 are later reused as the 12-byte local record.
        NTRModern.ARM9.Memory.Write32(@__storeAddress + 0, ctx.R1);
        NTRModern.ARM9.Memory.Write32(@__storeAddress + 4, ctx.R2);
        NTRModern.ARM9.Memory.Write32(@__storeAddress + 8, ctx.R3);
        NTRModern.ARM9.Memory.Write32(@__storeAddress + 12, ctx.R4);
        NTRModern.ARM9.Memory.Write32(@__storeAddress + 16, ctx.R5);
        NTRModern.ARM9.Memory.Write32(@__storeAddress + 20, ctx.R6);
        NTRModern.ARM9.Memory.Write32(@__storeAddress + 24, ctx.R7);
        NTRModern.ARM9.Memory.Write32(@__storeAddress + 28, ctx.R14);
        // Eight consecutive stores cost less than eight separate ones, so the sequential saving is
        // subtracted from the cycle count.
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(@__storeAddress, 8, true);
        ctx.R13 = @__origSp - 32;
        // R5 keeps the object pointer for the rest of the method. It is only advanced at the
        // record-building step, and the pop restores it.
        ctx.R5 = ctx.R0; // mov r5, r0
        ctx.R0 = ctx.R0 + 56; // add r0, r0, #56
        // The state byte at +56 is read unsigned. Only the values 1, 2 and 3 have their own
        // branch.
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0); // ldrb r0, [r0, #0]
        var _cmp0 = ctx.R0 - 0x00000001;
        ctx.Z = (_cmp0 == 0); // cmp
        if (ctx.Z) // beq 0x020d421a
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D421A, true);
            goto L__0x020D421A;
        }
        // Each comparison that falls through costs two more fetch cycles before the next test.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4200, 2, true);
        var _cmp1 = ctx.R0 - 0x00000002;
        ctx.Z = (_cmp1 == 0); // cmp
        if (ctx.Z) // beq 0x020d4234
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D4234, true);
            goto L__0x020D4234;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4200, 2, true);
        var _cmp2 = ctx.R0 - 0x00000003;
        ctx.Z = (_cmp2 == 0); // cmp
        if (ctx.Z) // beq 0x020d4240
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D4240, true);
            goto L__0x020D4240;
        }
        // Any state other than 1, 2 or 3, including 0, skips the update and goes straight to the
        // common path.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4200, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D4252, true);
        goto L__0x020D4252;
    L__0x020D421A: ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4200, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4220, 5, true);
        // State 1 adds the word at +52 into the word at +40 and stores the wrapped 32-bit sum
        // back.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40); // ldr r1, [r5, #40]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 52); // ldr r0, [r5, #52]
        ctx.R1 = ctx.R1 + ctx.R0; // adds r1, r1, r0
        ctx.R0 = 0x00000002; // mov r0, #2
        ctx.R0 = ctx.R0 << 18; // lsl r0, r0, #18
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 40, ctx.R1); // str r1, [r5, #40]
        { var _a = ctx.R1; var _b = ctx.R0; var _r = _a - _b; ctx.N = (int)_r < 0; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; } // cmp
        if (ctx.N == ctx.V) // bge 0x020d4252
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D4252, true);
            goto L__0x020D4252;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4220, 5, true);
        ctx.R0 = ctx.R5; // mov r0, r5
        ctx.R1 = 0x00000002; // mov r1, #2
        ctx.R0 = ctx.R0 + 56; // add r0, r0, #56
        // The state becomes 2 only when the sum is still below 0x80000. For example, 0x7F000 sets
        // state 2, while 0x80000 or more leaves it at 1.
        NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1); // strb r1, [r0, #0]
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D4252, true);
        goto L__0x020D4252;
    L__0x020D4234: ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4220, 6, true);
        // State 2 adds 0x100 to the halfword at +58. The store truncates to 16 bits, so 0xFF80
        // becomes 0x0080.
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 58); // ldrh r1, [r5, #58]
        ctx.R0 = 0x00000001; // mov r0, #1
        ctx.R0 = ctx.R0 << 8; // lsl r0, r0, #8
        ctx.R0 = ctx.R1 + ctx.R0; // adds r0, r1, r0
        NTRModern.ARM9.Memory.Write16(ctx.R5 + 58, (ushort)ctx.R0); // strh r0, [r5, #58]
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D4252, true);
        goto L__0x020D4252;
    L__0x020D4240: ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4240, 7, true);
        // State 3 does the same accumulation as state 1, but tests the sum against a negative
        // bound.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40); // ldr r1, [r5, #40]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 52); // ldr r0, [r5, #52]
        ctx.R1 = ctx.R1 + ctx.R0; // adds r1, r1, r0
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D430C);
        ctx.R0 = 0xFFFC0000; // ldr r0, [0x020d430c]
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 40, ctx.R1); // str r1, [r5, #40]
        { var _a = ctx.R1; var _b = ctx.R0; var _r = _a - _b; ctx.N = (int)_r < 0; ctx.C = !((_b) > _a); ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; } // cmp
        if (ctx.N == ctx.V) // bge 0x020d4252
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D4252, true);
            goto L__0x020D4252;
        }
        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4240, 2, true);
        { var _r = 0u; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.R0 = _r; } // movs r0, #0
        var __tbLoad2 = ctx.R13;
        var @__loadAddr3 = __tbLoad2;
        // The eight words are popped in the same order the prologue stored them, and the last one
        // is the return target.
        ctx.R1 = NTRModern.ARM9.Memory.Read32(@__loadAddr3); // pop {r1, r2, r3, r4, r5, r6, r7, pc}
        ctx.R2 = NTRModern.ARM9.Memory.Read32(@__loadAddr3 + 4);
        ctx.R3 = NTRModern.ARM9.Memory.Read32(@__loadAddr3 + 8);
        ctx.R4 = NTRModern.ARM9.Memory.Read32(@__loadAddr3 + 12);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(@__loadAddr3 + 16);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(@__loadAddr3 + 20);
        ctx.R7 = NTRModern.ARM9.Memory.Read32(@__loadAddr3 + 24);
        var __retDest = NTRModern.ARM9.Memory.Read32(@__loadAddr3 + 28);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(@__loadAddr3, 8, false);
        ctx.R13 = (__tbLoad2 + 32);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__retDest, (__retDest & 1) != 0);
        // A popped address that differs from the entry R14 is routed to a local label when it
        // matches one. Otherwise it is dispatched as an indirect jump.
        if (((__retDest & ~(uint)1) != __R14))
        {
            switch (__retDest & ~(uint)1)
            {
                case 0x020D421A:
                    goto L__0x020D421A;
                case 0x020D4234:
                    goto L__0x020D4234;
                case 0x020D4240:
                    goto L__0x020D4240;
                case 0x020D4252:
                    goto L__0x020D4252;
                case 0x020D428E:
                    goto L__0x020D428E;
                case 0x020D42CA:
                    goto L__0x020D42CA;
                case 0x020D42F2:
                    goto L__0x020D42F2;
            }
            // Any other address inside this method's range is not a label that can be entered, so
            // it raises a jump error instead of continuing.
            if ((__retDest & ~(uint)1) >= 0x020D4206 && (__retDest & ~(uint)1) <= 0x020D4313)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D4204", 0x020D4250, __retDest);
            }
            { var __del = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, __retDest); LibRecomp.ARM9.Recomp.TailJump(ctx, __del, __R14); }
        }
        // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the popped
        // return address.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__retDest & 1u) << 5), 255);
        return;
    L__0x020D4252: ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4240, 3, true);
        { var _a = ctx.R5; var _b = 0u; var _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; } // adds r0, r5, #0
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D40BC, true);
        // R14 gets the return address with bit 0 set, which marks Thumb state for the callee's
        // return.
        ctx.R14 = 0x020D4259;
        LibRecomp.ARM9.Recomp.PushActiveCall(0x020D4258); Funcs.FUN_020D40BC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); // bl 0x020d40bc
        // If the callee is unwinding and this frame cannot be resumed here, the method returns at
        // once and leaves the state as it is.
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020D4258)) return; }
    L__0x020D4258: ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4240, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4260, 11, true);
        ctx.R1 = ctx.R5; // mov r1, r5
        ctx.R1 = ctx.R1 + 57; // adds r1, #57
        // R6 keeps FUN_020D40BC's result. It is later added to the word at +28 and to the first
        // word of the stack record.
        ctx.R6 = ctx.R0; // mov r6, r0
        ctx.R0 = ctx.R5; // mov r0, r5
        ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1); // ldrb r1, [r1, #0]
        ctx.R0 = ctx.R0 + 57; // adds r0, #57
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0); // ldrb r0, [r0, #0]
        // The counter at +57 is incremented and stored as a byte, so 255 wraps to 0. R0 keeps the
        // value from before the increment for the test below.
        ctx.R2 = ctx.R1 + 1; // adds r2, r1, #1
        ctx.R1 = ctx.R5; // mov r1, r5
        ctx.R1 = ctx.R1 + 57; // adds r1, #57
        // R7 holds the zero used to clear the counter. R4 is a flag that later selects the extra
        // 0x1000 subtractions and starts cleared.
        ctx.R7 = 0x00000000; // mov r7, #0
        ctx.R4 = 0x00000000; // mov r4, #0
        NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R2); // strb r2, [r1, #0]
        { var _a = ctx.R0; var _b = 60u; var _r = _a - _b; ctx.Z = (_r == 0); ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; } // cmp r0, #60
        // When the old counter is 60 or less (unsigned), the call is skipped. For example, 60
        // skips it and 61 makes the call.
        if (!ctx.C || ctx.Z) // bls 0x020d428e
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D428E, true);
            goto L__0x020D428E;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4260, 4, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D4310);
        // FUN_020D1034 is called with R0 = 0x0212151C and R1 = 10, and its result comes back in
        // R0.
        ctx.R0 = 0x0212151C; // ldr r0, [0x020d4310]
        { var _r = 10u; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.R1 = _r; } // movs r1, #10
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D1034, true);
        ctx.R14 = 0x020D427F;
        LibRecomp.ARM9.Recomp.PushActiveCall(0x020D427E); Funcs.FUN_020D1034(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); // bl 0x020d1034
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020D427E)) return; }
    L__0x020D427E: ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4260, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4280, 1, true);
        { var _a = ctx.R0; var _b = 6u; ctx.C = _a >= _b; } // cmp r0, #6
        // A result of 6 or more (unsigned) leaves both the flag and the counter unchanged.
        if (ctx.C) // bhs 0x020d428e
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D428E, true);
            goto L__0x020D428E;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4280, 3, true);
        // The flag is set before the odd test, so any result from 0 to 5 sets R4. Only the odd
        // results 1, 3 and 5 also reset the counter.
        ctx.R4 = 0x00000001; // mov r4, #1
        { var _r = ctx.R0 & ctx.R4; ctx.Z = (_r == 0); } // tst r0, r4
        if (ctx.Z) // beq 0x020d428e
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D428E, true);
            goto L__0x020D428E;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4280, 3, true);
        ctx.R0 = ctx.R5; // mov r0, r5
        ctx.R0 = ctx.R0 + 57; // adds r0, #57
        // Storing R7's zero resets the counter at +57.
        NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R7); // strb r7, [r0, #0]
    L__0x020D428E: ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4280, 6, true);
        ctx.R0 = ctx.R5; // mov r0, r5
        ctx.R1 = ctx.R5; // mov r1, r5
        // The callee gets pointers to +28 and +40. It is reached with blx, so its jump cost is
        // charged as ARM state (false).
        ctx.R0 = ctx.R0 + 28; // adds r0, #28
        { var _a = ctx.R1; var _b = 40u; var _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R1 = _r; } // adds r1, #40
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02029164, false);
        ctx.R14 = 0x020D429B;
        LibRecomp.ARM9.Recomp.PushActiveCall(0x020D429A); Funcs.FUN_02029164(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); // blx 0x02029164
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020D429A)) return; }
    L__0x020D429A: ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4280, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D42A0, 8, true);
        // The word at +44 is read after FUN_02029164 returns, so any change that call makes to it
        // is taken into account.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28); // ldr r0, [r5, #28]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 44); // ldr r1, [r5, #44]
        ctx.R0 = ctx.R0 + ctx.R6; // adds r0, r0, r6
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 28, ctx.R0); // str r0, [r5, #28]
        // The word at +36 is set to 0x64000 (25 shifted left by 14) on every pass through this
        // block.
        ctx.R0 = 0x00000019; // mov r0, #25
        ctx.R0 = ctx.R0 << 14; // lsl r0, r0, #14
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 36, ctx.R0); // str r0, [r5, #36]
        ctx.R0 = 0x00000031; // mov r0, #49
        ctx.R0 = ctx.R0 << 14; // lsl r0, r0, #14
        { var _a = ctx.R1; var _b = ctx.R0; var _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; } // cmp
        if (ctx.Z || ctx.N != ctx.V) // ble 0x020d42ca
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D42CA, true);
            goto L__0x020D42CA;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D42A0, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D42C0, 1, true);
        ctx.R1 = 0x00000006; // mov r1, #6
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32); // ldr r2, [r5, #32]
        ctx.R1 = ctx.R1 << 18; // lsl r1, r1, #18
        ctx.R0 = ctx.R5; // mov r0, r5
        // When +44 is above 0xC4000, 0x180000 is subtracted from the word at +32. R0 is pointed at
        // +32 in case the flag is set.
        ctx.R2 = ctx.R2 - ctx.R1; // subs r2, r2, r1
        ctx.R0 = ctx.R0 + 32; // adds r0, r0, #32
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 32, ctx.R2); // str r2, [r5, #32]
        { var _a = ctx.R4; ctx.Z = (_a == 0); } // cmp r4, #0
        if (ctx.Z) // beq 0x020d42ca
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D42CA, true);
            goto L__0x020D42CA;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D42C0, 4, true);
        ctx.R1 = 0x00000001; // mov r1, #1
        ctx.R1 = ctx.R1 << 12; // lsl r1, r1, #12
        // With the flag set, a further 0x1000 is subtracted. For example, 0x200000 becomes 0x80000
        // and then 0x7F000.
        ctx.R1 = ctx.R2 - ctx.R1; // subs r1, r2, r1
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1); // str r1, [r0, #0]
    L__0x020D42CA: ;
        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D42C0, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D42E0, 5, true);
        // R5 moves to +40 and then, through ldmia, to +48. The pop restores the caller's value, so
        // the change never escapes the method.
        ctx.R5 = ctx.R5 + 40; // add r5, r5, #40
        var __tbLoad0 = ctx.R5;
        var @__loadAddr = __tbLoad0;
        ctx.R0 = NTRModern.ARM9.Memory.Read32(@__loadAddr); // ldmia r5!, {r0, r1}
        ctx.R1 = NTRModern.ARM9.Memory.Read32(@__loadAddr + 4); // ldmia r5!, {r0, r1}
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(@__loadAddr, 2, false);
        ctx.R5 = __tbLoad0 + 8; // end ldmia r5!, {r0, r1}
        // The record at sp is built in the saved R1–R3 slots and copies the words at +40, +44 and
        // +48.
        ctx.R2 = ctx.R13; // mov r2, sp
        var __tbStore0 = ctx.R2;
        var @__storeAddress1 = __tbStore0;
        NTRModern.ARM9.Memory.Write32(@__storeAddress1 + 0, ctx.R0); // stmia r2!, {r0, r1}
        NTRModern.ARM9.Memory.Write32(@__storeAddress1 + 4, ctx.R1); // stmia r2!, {r0, r1}
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(@__storeAddress1 + 0, 2, true);
        ctx.R2 = __tbStore0 + 8; // end stmia r2!, {r0, r1}
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5); // ldr r0, [r5, #0]
        NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0); // str r0, [r2, #0]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13); // ldr r0, [sp, #0]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4); // ldr r1, [sp, #4]
        // The first record word becomes the word at +40 plus FUN_020D40BC's result.
        ctx.R0 = ctx.R0 + ctx.R6; // adds r0, r0, r6
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0); // str r0, [sp, #0]
        ctx.R0 = 0x00000056; // mov r0, #86
        ctx.R0 = ctx.R0 << 14; // lsl r0, r0, #14
        // The second record word becomes the word at +44 minus 0x158000 (86 shifted left by 14).
        ctx.R1 = ctx.R1 - ctx.R0; // subs r1, r1, r0
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R1); // str r1, [sp, #4]
        { var _a = ctx.R4; var _b = 0u; var _r = _a - _b; ctx.Z = (_r == 0); ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; } // cmp
        if (ctx.Z) // beq 0x020d42f2
        {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D42F2, true);
            goto L__0x020D42F2;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D42E0, 4, true);
        ctx.R0 = 0x00000001; // mov r0, #1
        ctx.R0 = ctx.R0 << 12; // lsl r0, r0, #12
        { var _a = ctx.R1; var _b = ctx.R0; var _r = _a - _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; ctx.R0 = _r; }
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0); // str r0, [sp, #4]
    L__0x020D42F2: ;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D42E0, 6, true);
        ctx.R0 = 0x0000005A; // mov r0, #90
        { var _r = ctx.R0 << 12; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (ctx.R0 & (1u << 20)) != 0; ctx.R0 = _r; } // lsls r0, r0, #12
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0); // str r0, [sp, #8]
        // FUN_02068578 receives a pointer to the 12-byte record.
        ctx.R0 = ctx.R13; // mov r0, sp
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02068578, true);
        ctx.R14 = 0x020D42FF;
        LibRecomp.ARM9.Recomp.PushActiveCall(0x020D42FE); Funcs.FUN_02068578(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); // bl 0x02068578
        if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020D42FE)) return; }
    L__0x020D42FE: ;
        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D42E0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D4300, 6, true);
        ctx.R0 = 0x0000001E; // mov r0, #30
        // After the call, 0x1E000 (30 shifted left by 12) is added to the record's first word.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13); // ldr r1, [sp, #0]
        ctx.R0 = ctx.R0 << 12; // lsl r0, r0, #12
        { var _a = ctx.R1; var _b = ctx.R0; var _r = _a + _b; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0); // str r0, [sp, #0]
        { var _r = 1u; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.R0 = _r; } // movs r0, #1
        var __tbLoad1 = ctx.R13;
        var @__loadAddr2 = __tbLoad1;
        // Because the record sits in the saved R1–R3 slots, the pop loads the record into R1–R3
        // and not the values R1–R3 held on entry. R4–R7 are restored.
        ctx.R1 = NTRModern.ARM9.Memory.Read32(@__loadAddr2); // pop {r1, r2, r3, r4, r5, r6, r7, pc}
        ctx.R2 = NTRModern.ARM9.Memory.Read32(@__loadAddr2 + 4);
        ctx.R3 = NTRModern.ARM9.Memory.Read32(@__loadAddr2 + 8);
        ctx.R4 = NTRModern.ARM9.Memory.Read32(@__loadAddr2 + 12);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(@__loadAddr2 + 16);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(@__loadAddr2 + 20);
        ctx.R7 = NTRModern.ARM9.Memory.Read32(@__loadAddr2 + 24);
        var __retDest2 = NTRModern.ARM9.Memory.Read32(@__loadAddr2 + 28);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(@__loadAddr2, 8, false);
        ctx.R13 = (__tbLoad1 + 32);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__retDest2, (__retDest2 & 1) != 0);
        // The return path redirects the same way as after the early exit, including the jump error
        // for unlabeled addresses inside this method.
        if (((__retDest2 & ~(uint)1) != __R14))
        {
            switch (__retDest2 & ~(uint)1)
            {
                case 0x020D421A:
                    goto L__0x020D421A;
                case 0x020D4234:
                    goto L__0x020D4234;
                case 0x020D4240:
                    goto L__0x020D4240;
                case 0x020D4252:
                    goto L__0x020D4252;
                case 0x020D428E:
                    goto L__0x020D428E;
                case 0x020D42CA:
                    goto L__0x020D42CA;
                case 0x020D42F2:
                    goto L__0x020D42F2;
            }
            if ((__retDest2 & ~(uint)1) >= 0x020D4206 && (__retDest2 & ~(uint)1) <= 0x020D4313)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D4204", 0x020D430A, __retDest2);
            }
            { var __del = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, __retDest2); LibRecomp.ARM9.Recomp.TailJump(ctx, __del, __R14); }
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__retDest2 & 1u) << 5), 255);
        }
    }
}
