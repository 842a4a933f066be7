/*
 * Runs a Thumb routine over the shared RecompContext. It keeps its r0 argument at [sp], gets a
 * value from FUN_02032D04 with r1 = 1 and, only when FUN_020CAA1C returns more than 2, a second
 * value with r1 = 2. It then walks a signed-byte table at 0x0219F7F4: all four indices when the
 * first value is -1, or just that one index otherwise. It passes each index whose byte is not -1
 * to FUN_02076B60, and stores a nonzero second value as a halfword. A 0xE0-byte stack buffer is
 * then handled by three calls when FUN_0205EEF4 returns 1, and FUN_020CA26C is called last.
 */
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {

            /// <summary>
            /// Arguments and results travel in ctx registers; every callee shares the same ctx, the
            /// Scheduler cycle count and the active-call stack kept by
            /// PushActiveCall/PopActiveCall.
            /// </summary>
            public static void FUN_020CB324(RecompContext ctx) {
                Recomp.NoteEntry(0x020CB324);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped PC against it to tell a plain return from a redirected one.
                uint savedTarget = ctx.R14 & 0xFFFFFFFE;
                // On a resumed unwind, control jumps straight to the label named by the first
                // address TakePendingResume accepts, so the register push and frame setup are not
                // done again. All 16 addresses are call return points or branch targets in this
                // routine, and 0x020CB3D0 is both.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020CB330)) goto _resume_020CB330;
                    if (Recomp.TakePendingResume(0x020CB338)) goto _resume_020CB338;
                    if (Recomp.TakePendingResume(0x020CB344)) goto _resume_020CB344;
                    if (Recomp.TakePendingResume(0x020CB348)) goto _resume_020CB348;
                    if (Recomp.TakePendingResume(0x020CB34A)) goto _resume_020CB34A;
                    if (Recomp.TakePendingResume(0x020CB358)) goto _resume_020CB358;
                    if (Recomp.TakePendingResume(0x020CB36C)) goto _resume_020CB36C;
                    if (Recomp.TakePendingResume(0x020CB380)) goto _resume_020CB380;
                    if (Recomp.TakePendingResume(0x020CB388)) goto _resume_020CB388;
                    if (Recomp.TakePendingResume(0x020CB39C)) goto _resume_020CB39C;
                    if (Recomp.TakePendingResume(0x020CB3AE)) goto _resume_020CB3AE;
                    if (Recomp.TakePendingResume(0x020CB3B2)) goto _resume_020CB3B2;
                    if (Recomp.TakePendingResume(0x020CB3C0)) goto _resume_020CB3C0;
                    if (Recomp.TakePendingResume(0x020CB3C8)) goto _resume_020CB3C8;
                    if (Recomp.TakePendingResume(0x020CB3D0)) goto _resume_020CB3D0;
                    if (Recomp.TakePendingResume(0x020CB3D6)) goto _resume_020CB3D6;
                }
                // Charges fetch cycles for the entry block, then lets due scheduler events run
                // once the count reaches Scheduler.NextEvent, before any register is saved.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB320U, 6, true);
                Recomp.NoteBlock(ctx, 0x020CB324);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CB324);
                // push {r4-r7,lr}
                {
                    // Writes r4-r7 and the return address to the five words below sp, lowest
                    // address first, and takes the SequentialSaving amount for five consecutive
                    // words off the cycle count.
                    uint sp = ctx.R13, sa = sp - 20;
                    Memory.Write32(sa, ctx.R4);
                    Memory.Write32(sa + 4, ctx.R5);
                    Memory.Write32(sa + 8, ctx.R6);
                    Memory.Write32(sa + 12, ctx.R7);
                    Memory.Write32(sa + 16, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sa, 5, true);
                    ctx.R13 = sp - 20;
                }
                // sub sp, sp, #0xe4
                ctx.R13 -= 0xe4;
                // str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
                // movs r1, #1
                {
                    // Argument r1 = 1 for the first FUN_02032D04 call, whose r0 is still the
                    // caller's argument; that argument was also stored at [sp] because it is
                    // reloaded after later calls.
                    uint val = 1;
                    ctx.N = ((int)(val) < 0);
                    ctx.Z = (val == 0);
                    ctx.R1 = val;
                }
                // Each call site follows one pattern: charge jump cycles, set R14 to the return
                // address with bit 0 set for Thumb, record the call site, call, and drop the
                // record. If an unwind is in progress and cannot resume at this call site, the
                // method returns at once.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04U, true);
                ctx.R14 = 0x020CB331;
                Recomp.PushActiveCall(0x020CB330);
                // bl FUN_02032d04
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB330)) return;
    _resume_020CB330:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB320U, 4, true);
                // adds r4, r0, #0
                {
                    // r4 keeps the first result; the flags set here are overwritten by the compare
                    // further down before anything reads them.
                    uint x = ctx.R0, y = 0u, r = x + y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (r < x);
                    ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                    ctx.R4 = r;
                }
                // ldr r0, [sp]
                ctx.R0 = Word(ctx.R13);
                // FUN_020CAA1C gets the saved argument reloaded from [sp], since r0 held the first
                // call's result.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAA1CU, true);
                ctx.R14 = 0x020CB339;
                Recomp.PushActiveCall(0x020CB338);
                // bl FUN_020caa1c
                FUN_020CAA1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB338)) return;
    _resume_020CB338:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB320U, 2, true);
                // cmp r0, #2
                {
                    // Signed test: a result of 2 or less, negative values included, takes the ble
                    // path and r5 becomes 0. For example 3 falls through and r5 is fetched with r1
                    // = 2.
                    uint x = ctx.R0, y = 2, r = x - y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (x >= y);
                    ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
                }
                // ble 0x020cb348
                if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB348U, true); goto _resume_020CB348; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB320U, 2, true) + CPUTiming.FetchCycles(0x020CB340U, 2, true);
                // ldr r0, [sp]
                ctx.R0 = Word(ctx.R13);
                // movs r1, #2
                {
                    uint val = 2;
                    ctx.N = ((int)(val) < 0);
                    ctx.Z = (val == 0);
                    ctx.R1 = val;
                }
                // Second FUN_02032D04 call on the same saved argument, now with r1 = 2; its result
                // becomes r5.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04U, true);
                ctx.R14 = 0x020CB345;
                Recomp.PushActiveCall(0x020CB344);
                // bl FUN_02032d04
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB344)) return;
    _resume_020CB344:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB340U, 2, true);
                // mov r5, r0
                ctx.R5 = ctx.R0;
                // b 0x020cb34a
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB34AU, true);
                goto _resume_020CB34A;
    _resume_020CB348:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB340U, 1, true);
                // movs r5, #0
                ctx.R5 = 0;
    // Both paths join here with r5 set. r0 becomes ~0 = 0xFFFFFFFF, so the compare tests whether
    // the first result was -1.
    _resume_020CB34A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB340U, 4, true);
                // movs r0, #0
                ctx.R0 = 0;
                // mvns r0, r0
                ctx.R0 = ~ctx.R0;
                // cmp r4, r0
                {
                    // Only Z is computed because the bne that follows reads no other flag.
                    uint x = ctx.R4, y = ctx.R0, r = x - y;
                    ctx.Z = (r == 0);
                }
                // bne 0x020cb388
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB388U, true); goto _resume_020CB388; }
                // First result was -1, so every index 0..3 is visited. Shifting left and then
                // right by 16 keeps the low halfword of r5 in r7, e.g. 0x00012345 becomes
                // 0x00002345, the value the halfword store writes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB340U, 3, true);
                // lsls r0, r5, #0x10
                ctx.R0 = ctx.R5 << 16;
                // movs r4, #0
                ctx.R4 = 0;
                // lsrs r7, r0, #0x10
                ctx.R7 = ctx.R0 >> 16;
    // Loop head for index r4; it is treated as a block start, so pending scheduler events can run
    // on every iteration.
    _resume_020CB358:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB340U, 4, true) + CPUTiming.FetchCycles(0x020CB360U, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CB358);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CB358);
                // Charges the literal-pool read; the loaded value 0x0219F7F4 is then set directly
                // rather than read from memory.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB3DCU);
                // ldr r0, [pc, #0x80]
                ctx.R0 = 0x0219F7F4;
                // ldrsb r1, [r0, r4]
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                // adds r6, r0, r4
                {
                    uint x = ctx.R0, y = ctx.R4, r = x + y;
                    ctx.R6 = r;
                }
                // movs r0, #0
                ctx.R0 = 0;
                // mvns r0, r0
                ctx.R0 = ~ctx.R0;
                // cmp r1, r0
                {
                    // Only Z matters for the beq, so no other flag is computed.
                    uint x = ctx.R1, y = ctx.R0, r = x - y;
                    ctx.Z = (r == 0);
                }
                // beq 0x020cb380
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB380U, true); goto _resume_020CB380; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB360U, 3, true);
                // adds r0, r4, #0
                {
                    // FUN_02076B60 receives the index r4, not the table byte; r4 to r7 are used
                    // after the call and are expected to survive it.
                    uint x = ctx.R4, y = 0u, r = x + y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (r < x);
                    ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076B60U, true);
                ctx.R14 = 0x020CB36D;
                Recomp.PushActiveCall(0x020CB36C);
                // bl FUN_02076b60
                FUN_02076B60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB36C)) return;
    _resume_020CB36C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB360U, 2, true);
                // cmp r5, #0
                {
                    // r5 of 0 skips the store, which includes every case where FUN_020CAA1C
                    // returned 2 or less.
                    uint x = ctx.R5, y = 0, r = x - y;
                    ctx.Z = (r == 0);
                }
                // beq 0x020cb380
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB380U, true); goto _resume_020CB380; }
                // The table byte is read again through r6 rather than taken from r1, because r1 is
                // not kept across the call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB360U, 8, true);
                // movs r0, #0
                ctx.R0 = 0;
                // ldrsb r1, [r6, r0]
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
                // movs r0, #0x70
                ctx.R0 = 0x70;
                // adds r2, r1, #0
                ctx.R2 = ctx.R1;
                // muls r2, r0
                ctx.R2 = ctx.R0 * ctx.R2;
                // The target is 0x021A0BCC + byte * 0x70 + 0x18. For example, byte 2 gives
                // 0x021A0BCC + 0xE0 + 0x18 = 0x021A0CC4, where the low halfword of r5 is written.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB3E0U);
                // ldr r0, [pc, #0x64]
                ctx.R0 = 0x021A0BCC;
                // adds r0, r0, r2
                ctx.R0 = ctx.R0 + ctx.R2;
                // strh r7, [r0, #0x18]
                {
                    uint val = ctx.R7; uint addr = ctx.R0 + 24;
                    Memory.Write16(addr, (ushort)val);
                }
    // Loop tail: r4 is incremented and the loop repeats while r4 < 4 (signed), so indices 0, 1, 2
    // and 3 are each visited once before continuing at 0x020CB3AE.
    _resume_020CB380:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB380U, 3, true);
                // adds r4, #1
                {
                    uint x = ctx.R4, y = 1, r = x + y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (r < x);
                    ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                    ctx.R4 = r;
                }
                // cmp r4, #4
                {
                    uint x = ctx.R4, y = 4, r = x - y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (x >= y);
                    ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
                }
                // blt 0x020cb358
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB358U, true); goto _resume_020CB358; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB380U, 1, true);
                // b 0x020cb3ae
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB3AEU, true);
                goto _resume_020CB3AE;
    // Single-index path for a first result other than -1. It runs the same table test,
    // FUN_02076B60 call and store as one loop pass, but for index r4 only.
    _resume_020CB388:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB380U, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB3DCU);
                // ldr r0, [pc, #0x50]
                ctx.R0 = 0x0219F7F4;
                // ldrsb r1, [r0, r4]
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                // adds r6, r0, r4
                {
                    uint x = ctx.R0, y = ctx.R4, r = x + y;
                    ctx.R6 = r;
                }
                // movs r0, #0
                ctx.R0 = 0;
                // mvns r0, r0
                ctx.R0 = ~ctx.R0;
                // cmp r1, r0
                {
                    // Only Z decides this branch; the other flags are set but not read.
                    uint x = ctx.R1, y = ctx.R0, r = x - y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (x >= y);
                    ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
                }
                // beq 0x020cb3ae
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB3AEU, true); goto _resume_020CB3AE; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB380U, 3, true);
                // adds r0, r4, #0
                {
                    uint x = ctx.R4, y = 0u, r = x + y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (r < x);
                    ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076B60U, true);
                ctx.R14 = 0x020CB39D;
                Recomp.PushActiveCall(0x020CB39C);
                // bl FUN_02076b60
                FUN_02076B60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB39C)) return;
    _resume_020CB39C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB380U, 2, true);
                // cmp r5, #0
                {
                    uint x = ctx.R5, y = 0, r = x - y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (x >= y);
                    ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
                }
                // beq 0x020cb3ae
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB3AEU, true); goto _resume_020CB3AE; }
                // Stores the low halfword of r5 at 0x021A0BE4 + byte * 0x70. Since 0x021A0BE4 =
                // 0x021A0BCC + 0x18, this is the same field the loop writes; e.g. byte 1 gives
                // 0x021A0C54.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB3A0U, 7, true);
                // movs r0, #0
                ctx.R0 = 0;
                // ldrsb r1, [r6, r0]
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
                // movs r0, #0x70
                ctx.R0 = 0x70;
                // adds r2, r1, #0
                {
                    uint x = ctx.R1, y = 0u, r = x + y;
                    ctx.C = (r < x);
                    ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                    ctx.R2 = r;
                }
                // muls r2, r0
                {
                    uint r = ctx.R0 * ctx.R2;
                    ctx.R2 = r;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB3E4U);
                // ldr r0, [pc, #0x38]
                ctx.R0 = 0x021A0BE4;
                // strh r5, [r0, r2]
                Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R5);
    // Both table paths join here. FUN_0205EEF4 is called with no registers set up at this point,
    // and only a result of exactly 1 leads to the buffer calls.
    _resume_020CB3AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB3A0U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EEF4U, true);
                ctx.R14 = 0x020CB3B3;
                Recomp.PushActiveCall(0x020CB3B2);
                // bl FUN_0205eef4
                FUN_0205EEF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB3B2)) return;
    _resume_020CB3B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB3A0U, 2, true);
                // cmp r0, #1
                {
                    uint x = ctx.R0, y = 1, r = x - y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (x >= y);
                    ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
                }
                // bne 0x020cb3d0
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB3D0U, true); goto _resume_020CB3D0; }
                // r4 = sp + 4 is the buffer just past the saved-argument slot; its 0xE0 bytes
                // exactly fill the 0xE4-byte frame after the 4-byte slot at [sp]. FUN_02019D10
                // receives (buffer, 0xE0).
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB3A0U, 5, true);
                // add r4, sp, #4
                ctx.R4 = ctx.R13 + 4;
                // adds r0, r4, #0
                {
                    uint x = ctx.R4, y = 0u, r = x + y;
                    ctx.C = (r < x);
                    ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                    ctx.R0 = r;
                }
                // movs r1, #0xe0
                {
                    uint val = 0xe0;
                    ctx.N = ((int)(val) < 0);
                    ctx.Z = (val == 0);
                    ctx.R1 = val;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10U, true);
                ctx.R14 = 0x020CB3C1;
                Recomp.PushActiveCall(0x020CB3C0);
                // bl FUN_02019d10
                FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB3C0)) return;
    _resume_020CB3C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB3C0U, 4, true);
                // movs r0, #0
                ctx.R0 = 0;
                // adds r1, r4, #0
                {
                    // FUN_02079798 receives (0, buffer); r4 still holds the buffer address after
                    // the previous call.
                    uint x = ctx.R4, y = 0u, r = x + y;
                    ctx.N = ((int)(r) < 0);
                    ctx.Z = (r == 0);
                    ctx.C = (r < x);
                    ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                    ctx.R1 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079798U, true);
                ctx.R14 = 0x020CB3C9;
                Recomp.PushActiveCall(0x020CB3C8);
                // bl FUN_02079798
                FUN_02079798(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB3C8)) return;
    _resume_020CB3C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB3C0U, 4, true);
                // adds r0, r4, #0
                {
                    // FUN_020B40C0 receives (buffer, 0), the third call on the same stack buffer.
                    uint x = ctx.R4, y = 0u, r = x + y;
                    ctx.C = (r < x);
                    ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                    ctx.R0 = r;
                }
                // movs r1, #0
                {
                    uint val = 0;
                    ctx.N = ((int)(val) < 0);
                    ctx.Z = (val == 0);
                    ctx.R1 = val;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B40C0U, true);
                ctx.R14 = 0x020CB3D1;
                Recomp.PushActiveCall(0x020CB3D0);
                // bl FUN_020b40c0
                FUN_020B40C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB3D0)) return;
    // Reached after the buffer calls, or directly when FUN_0205EEF4 did not return 1. The saved
    // argument is reloaded from [sp] as r0 for FUN_020CA26C.
    _resume_020CB3D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB3C0U, 3, true);
                // ldr r0, [sp]
                ctx.R0 = Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA26CU, true);
                ctx.R14 = 0x020CB3D7;
                Recomp.PushActiveCall(0x020CB3D6);
                // bl FUN_020ca26c
                FUN_020CA26C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB3D6)) return;
    _resume_020CB3D6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CB3C0U, 2, true);
                // add sp, sp, #0xe4
                ctx.R13 += 0xe4;
                uint newPC;
                {
                    // Restores r4-r7 and reads the saved return address into newPC, in the same
                    // order the entry push wrote them; sp ends 20 bytes higher.
                    uint sp = ctx.R13, sa = sp;
                    // pop {r4-r7,pc}
                    ctx.R4 = Memory.Read32(sa);
                    ctx.R5 = Memory.Read32(sa + 4);
                    ctx.R6 = Memory.Read32(sa + 8);
                    ctx.R7 = Memory.Read32(sa + 12);
                    newPC = Memory.Read32(sa + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sa, 5, false);
                    ctx.R13 = sp + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) == 1);
                    // A popped PC equal to the entry LR (ignoring bit 0) is a normal return. Any
                    // other value is matched against this routine's labels and execution continues
                    // at the matching one.
                    if ((newPC & ~1U) != savedTarget) {
                        switch (newPC & ~1U) {
                            case 0x020CB348U: goto _resume_020CB348;
                            case 0x020CB34AU: goto _resume_020CB34A;
                            case 0x020CB358U: goto _resume_020CB358;
                            case 0x020CB380U: goto _resume_020CB380;
                            case 0x020CB388U: goto _resume_020CB388;
                            case 0x020CB3AEU: goto _resume_020CB3AE;
                            case 0x020CB3D0U: goto _resume_020CB3D0;
                        }
                        // An address inside this routine that has no label raises JumpError. Any
                        // address outside it runs as an indirect jump, followed by TailJump with
                        // the current LR and the entry return address.
                        if ((newPC & ~1U) >= 0x020CB326U && (newPC & ~1U) < 0x020CB3E8U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CB324", 0x020CB3D8u, newPC);
                        uint savedLR = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, newPC);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, savedTarget);
                    }
                }
                // CPSR bit 5, the Thumb state bit, is taken from bit 0 of the return address, and
                // the other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((newPC & 1) << 5), 0xFF);
            }
        }
    }
}
