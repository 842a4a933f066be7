/*
 * Runs a fixed 50-pass loop over the word slots at offsets 0x18 to 0x18 + 49*4 of the structure
 * passed in R0, emulating the Thumb routine at 0x020BE8F4 on the shared RecompContext, guest
 * memory and the scheduler's cycle counter. An entry is used when it is non-null, bit 2 of its
 * halfword at +0x48 is set, and its words at +0x4C and +0x54 pass a signed range test against
 * limit words at 0x021287A0. For such an entry it writes 0 to 0x04000454, writes the entry's words
 * at +0x4C, +0x50 and +0x54 in turn to 0x04000470, looks a value up through FUN_0201EA2C, and
 * passes it to FUN_0201E31C. Labels L0 to L13 match guest branch targets, so a resumed or
 * redirected flow can re-enter partway through.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

/*
 * Func Addr: 0x020be8f4
 * Callees: FUN_0201EA2C FUN_0201E31C
 */
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 = the structure pointer, R13 = the guest stack and R14 = the return address.
        /// R4 to R7 come back from the stack at the end, and R3 receives the argument pointer,
        /// which is kept in the pushed R3 slot.
        /// </summary>
        public static void FUN_020BE8F4(RecompContext ctx)
        {
            // Bit 0 of LR only marks Thumb state, so it is masked off here. The popped PC is
            // compared with this value at the end to tell a normal return from a redirected one.
            uint _returnAddress = ctx.R14 & ~1u;
            Recomp.NoteEntry(34334964);
            var _callerResume = Recomp.HasPendingResume;
            // Each probe matches one guest address in this routine and jumps to its label, which
            // skips the prologue. For example, 34334974 (0x020BE8FE) resumes at the loop head L0.
            // The first probe that succeeds leaves this chain through its goto.
            if (_callerResume && Recomp.TakePendingResume(34334974)) goto L0;
            if (_callerResume && Recomp.TakePendingResume(34335028)) goto L1;
            if (_callerResume && Recomp.TakePendingResume(34335032)) goto L2;
            if (_callerResume && Recomp.TakePendingResume(34335056)) goto L3;
            if (_callerResume && Recomp.TakePendingResume(34335058)) goto L4;
            if (_callerResume && Recomp.TakePendingResume(34335060)) goto L5;
            if (_callerResume && Recomp.TakePendingResume(34335096)) goto L6;
            if (_callerResume && Recomp.TakePendingResume(34335098)) goto L7;
            if (_callerResume && Recomp.TakePendingResume(34335110)) goto L8;
            if (_callerResume && Recomp.TakePendingResume(34335142)) goto L9;
            if (_callerResume && Recomp.TakePendingResume(34335144)) goto L10;
            if (_callerResume && Recomp.TakePendingResume(34335154)) goto L11;
            if (_callerResume && Recomp.TakePendingResume(34335156)) goto L12;
            if (_callerResume && Recomp.TakePendingResume(34335166)) goto L13;
            // The block's fetch cost is added before the event check, so the comparison with
            // NextEvent already includes these cycles.
            Scheduler.Cycles += CPUTiming.FetchCycles(34334944, 5, true);
            Recomp.NoteBlock(ctx, 34334964);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34334964);

            // push {r3 r4 r5 r6 r7 lr}
            var tmp0 = ctx.R13;
            // The six words go below SP in register order: R3 at the new SP and LR at SP+20. The
            // pop at the end reads them back at the same offsets.
            var tmp1_addr = (tmp0) - (24);
            Memory.Write32(tmp1_addr, ctx.R3);
            Memory.Write32(tmp1_addr + 4, ctx.R4);
            Memory.Write32(tmp1_addr + 8, ctx.R5);
            Memory.Write32(tmp1_addr + 12, ctx.R6);
            Memory.Write32(tmp1_addr + 16, ctx.R7);
            Memory.Write32(tmp1_addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1_addr, 6, true);
            ctx.R13 = (tmp0) - (24);

            // ldr r4,=0x04000454
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34335176);
            // R4 becomes 0x04000454 + 0x1C = 0x04000470 and stays fixed for the whole loop as the
            // target of the three per-entry stores.
            ctx.R4 = 0x04000454u;

            // str r0,[sp, #0x0]
            var tmp_addr_7 = ctx.R13 + 0x0u;
            var tmp_val_7 = ctx.R0;
            // The argument pointer lives in the stack slot at [SP], so it survives the calls
            // below, and each pass reloads it from there.
            Memory.Write32(tmp_addr_7, tmp_val_7);

            // mov r6,#0x0
            ctx.R6 = 0x0u;

            // add r4,#0x1c
            ctx.R4 = ctx.R4 + 0x1cu;
// Loop head. The entry is the word at arg + 0x18 + index*4, so index 3 reads arg+0x24.
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34334944, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34334976, 5, true);
            Recomp.NoteBlock(ctx, 34334974);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34334974);

            // ldr r0,[sp, #0x0]
            ctx.R0 = Loads.Word(ctx.R13 + 0x0u);

            // lsl r1,r6,#0x2
            ctx.R1 = ctx.R6 << 2;

            // add r0,r0,r1
            ctx.R0 = ctx.R0 + ctx.R1;

            // ldr r3,[r0, #0x18]
            ctx.R3 = Loads.Word(ctx.R0 + 0x18u);

            // cmp r3,#0x0
            ctx.Z = ctx.R3 == 0x0u;

            // beq
            if (ctx.Z)
            {
                // A null entry goes straight to the increment at L13.
                Scheduler.Cycles += CPUTiming.JumpCycles(34335166, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34334976, 6, true);

            // mov r0,r3
            ctx.R0 = ctx.R3;

            // add r0,#0x48
            ctx.R0 = ctx.R0 + 0x48u;

            // ldrh r0,[r0, #0x0]
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x0u);

            // lsl r0,r0,#0x1d
            ctx.R0 = ctx.R0 << 29;

            // lsr r0,r0,#0x1f
            {
                // Shifting left by 29 and then right by 31 isolates bit 2 of the halfword at
                // entry+0x48. A value of 0x0004 gives 1, and 0x0003 gives 0.
                var shifted = ctx.R0 >> 31;
                ctx.Z = shifted == 0x0u;
                ctx.R0 = shifted;
            }

            // beq
            if (ctx.Z)
            {
                // When bit 2 is clear, the entry is skipped.
                Scheduler.Cycles += CPUTiming.JumpCycles(34335166, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34334976, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34335008, 5, true);

            // ldr r0,[sp, #0x0]
            ctx.R0 = Loads.Word(ctx.R13 + 0x0u);

            // ldr r5,=0x021287a0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34335180);
            // Let W be the entry word at +0x4C and A the word at [arg+0xEC]+0. The test passes
            // when W + A >= limit+0 and W - A <= limit+0xC, both signed. For example, W=100, A=10
            // with limits 0 and 200 passes, while W=250 fails the second check and reaches L1.
            ctx.R5 = 0x021287a0u;

            // add r0,#0xec
            ctx.R0 = ctx.R0 + 0xecu;

            // ldr r2,[r0, #0x0]
            ctx.R2 = Loads.Word(ctx.R0 + 0x0u);

            // ldr r0,[r3, #0x4c]
            ctx.R0 = Loads.Word(ctx.R3 + 0x4cu);

            // ldr r1,[r2, #0x0]
            ctx.R1 = Loads.Word(ctx.R2 + 0x0u);

            // ldr r5,[r5, #0x0]
            ctx.R5 = Loads.Word(ctx.R5 + 0x0u);

            // add r7,r0,r1
            ctx.R7 = ctx.R0 + ctx.R1;

            // cmp r7,r5
            {
                // BLT reads only N and V, and those are the only flags this compare updates.
                var left = ctx.R7;
                var right = ctx.R5;
                var _result = left - right;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((left ^ right) & (left ^ _result)) < 0;
            }

            // blt
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34335028, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34335008, 5, true);

            // sub r1,r0,r1
            ctx.R1 = ctx.R0 - ctx.R1;

            // ldr r0,=0x021287a0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34335180);
            ctx.R0 = 0x021287a0u;

            // ldr r0,[r0, #0xc]
            ctx.R0 = Loads.Word(ctx.R0 + 0xcu);

            // cmp r1,r0
            {
                // BLE reads Z, N and V, so this compare sets all three.
                var left = ctx.R1;
                var right = ctx.R0;
                var _result = left - right;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.V = (int)((left ^ right) & (left ^ _result)) < 0;
            }

            // ble
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34335032, true);
                goto L2;
            }
// Rejection: R0 = 0 tells L5 to skip the entry. L3 also comes here when the second test fails on
// either bound.
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335008, 2, true);
            Recomp.NoteBlock(ctx, 34335028);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34335028);

            // mov r0,#0x0
            ctx.R0 = 0x0u;

            // b
            Scheduler.Cycles += CPUTiming.JumpCycles(34335060, true);
            goto L5;
// Second test, with the same shape as the first. It uses the entry word at +0x54 and the word at
// [arg+0xEC]+8, against limit words +8 and +0x14.
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335008, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34335040, 3, true);

            // ldr r5,=0x021287a0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34335180);
            ctx.R5 = 0x021287a0u;

            // ldr r2,[r2, #0x8]
            ctx.R2 = Loads.Word(ctx.R2 + 0x8u);

            // ldr r1,[r3, #0x54]
            ctx.R1 = Loads.Word(ctx.R3 + 0x54u);

            // ldr r5,[r5, #0x8]
            ctx.R5 = Loads.Word(ctx.R5 + 0x8u);

            // add r0,r1,r2
            ctx.R0 = ctx.R1 + ctx.R2;

            // cmp r0,r5
            {
                var left = ctx.R0;
                var right = ctx.R5;
                var _result = left - right;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((left ^ right) & (left ^ _result)) < 0;
            }

            // blt
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34335056, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34335040, 5, true);

            // ldr r0,=0x021287a0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34335180);
            ctx.R0 = 0x021287a0u;

            // sub r1,r1,r2
            ctx.R1 = ctx.R1 - ctx.R2;

            // ldr r0,[r0, #0x14]
            ctx.R0 = Loads.Word(ctx.R0 + 0x14u);

            // cmp r1,r0
            {
                var left = ctx.R1;
                var right = ctx.R0;
                var _result = left - right;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.V = (int)((left ^ right) & (left ^ _result)) < 0;
            }

            // ble
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34335058, true);
                goto L4;
            }
// Reached when either bound of the second test fails.
L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335040, 1, true);

            // b
            Scheduler.Cycles += CPUTiming.JumpCycles(34335028, true);
            goto L1;
// Both tests passed, so R0 = 1.
L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335040, 1, true);

            // mov r0,#0x1
            ctx.R0 = 0x1u;
// R0 is the 0 or 1 verdict from L1 or L4.
L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335040, 2, true);

            // cmp r0,#0x0
            ctx.Z = ctx.R0 == 0x0u;

            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34335166, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34335040, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34335072, 10, true);

            // ldr r0,=0x04000454
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34335176);
            // The 0 goes to 0x04000454 before the three data words are written.
            ctx.R0 = 0x04000454u;

            // mov r1,#0x0
            ctx.R1 = 0x0u;

            // str r1,[r0, #0x0]
            var tmp_addr_8 = ctx.R0 + 0x0u;
            var tmp_val_8 = ctx.R1;
            Memory.Write32(tmp_addr_8, tmp_val_8);

            // ldr r2,[r3, #0x54]
            ctx.R2 = Loads.Word(ctx.R3 + 0x54u);

            // ldr r1,[r3, #0x50]
            ctx.R1 = Loads.Word(ctx.R3 + 0x50u);

            // ldr r0,[r3, #0x4c]
            ctx.R0 = Loads.Word(ctx.R3 + 0x4cu);

            // add r3,#0x48
            ctx.R3 = ctx.R3 + 0x48u;

            // str r0,[r4, #0x0]
            var tmp_addr_9 = ctx.R4 + 0x0u;
            // All three stores target the same address, 0x04000470, in the order +0x4C, +0x50,
            // +0x54. The order matters, and none of the stores is redundant.
            var tmp_val_9 = ctx.R0;
            Memory.Write32(tmp_addr_9, tmp_val_9);

            // str r1,[r4, #0x0]
            var tmp_addr_10 = ctx.R4 + 0x0u;
            var tmp_val_10 = ctx.R1;
            Memory.Write32(tmp_addr_10, tmp_val_10);

            // str r2,[r4, #0x0]
            var tmp_addr_11 = ctx.R4 + 0x0u;
            var tmp_val_11 = ctx.R2;
            Memory.Write32(tmp_addr_11, tmp_val_11);

            // ldrh r0,[r3, #0x0]
            ctx.R0 = Loads.Halfword(ctx.R3 + 0x0u);

            // lsl r0,r0,#0x1e
            ctx.R0 = ctx.R0 << 30;

            // lsr r0,r0,#0x1f
            {
                // R3 now points at entry+0x48, so this extracts bit 1 of that halfword. L6 and L7
                // turn it into R5 = 0 or 1, so 0x0002 gives R5 = 1.
                var shifted = ctx.R0 >> 31;
                ctx.Z = shifted == 0x0u;
                ctx.R0 = shifted;
            }

            // beq
            if (ctx.Z)
            {
                // The taken branch continues straight into L6, its target.
                Scheduler.Cycles += CPUTiming.JumpCycles(34335096, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34335072, 2, true);

                // mov r5,#0x1
                ctx.R5 = 0x1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34335098, true);
                goto L7;
            }
L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335072, 1, true);

            // mov r5,#0x0
            ctx.R5 = 0x0u;
L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335072, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34335104, 3, true);

            // ldr r0,[sp, #0x0]
            ctx.R0 = Loads.Word(ctx.R13 + 0x0u);

            // add r0,#0xe0
            {
                // The word at arg+0xE0 is a pointer, and the word at its +0x14 becomes R0 for
                // FUN_0201EA2C.
                var left = ctx.R0;
                var right = 0xe0u;
                var _result = left + right;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < left;
                ctx.V = (int)((left ^ _result) & (right ^ _result)) < 0;
                ctx.R0 = _result;
            }

            // ldr r0,[r0, #0x0]
            ctx.R0 = Loads.Word(ctx.R0 + 0x0u);

            // ldr r0,[r0, #0x14]
            ctx.R0 = Loads.Word(ctx.R0 + 0x14u);

            // bl FUN_0201ea2c
            Scheduler.Cycles += CPUTiming.JumpCycles(33679916, true);
            // LR gets 0x020BE986 with bit 0 set for Thumb. If the callee unwinds past this frame,
            // TryResumeAt decides between continuing at L8 and returning at once.
            ctx.R14 = 34335111;
            Recomp.PushActiveCall(34335110);
            Funcs.FUN_0201EA2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34335110)) return;
L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335104, 2, true);

            // cmp r0,#0x0
            {
                // A zero result from FUN_0201EA2C makes R0 = 0 at L11.
                var left = ctx.R0;
                var right = 0x0u;
                var _result = left - right;
                ctx.Z = _result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ _result)) < 0;
            }

            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34335154, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34335104, 3, true);

            // mov r2,r0
            ctx.R2 = ctx.R0;

            // add r2,#0x8
            {
                // Z is set only when the result is 0xFFFFFFF8, which wraps the sum to zero.
                var sum = ctx.R2 + 0x8u;
                ctx.Z = sum == 0;
                ctx.R2 = sum;
            }

            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34335142, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34335104, 3, true);

            // ldrb r1,[r0, #0x9]
            ctx.R1 = Memory.Read8(ctx.R0 + 0x9u);

            // cmp r5,r1
            ctx.C = ctx.R5 >= ctx.R1;

            // bhs
            if (ctx.C)
            {
                // This is an unsigned check: R5 (0 or 1) must be below the byte at result+9,
                // otherwise R1 = 0 at L9.
                Scheduler.Cycles += CPUTiming.JumpCycles(34335142, true);
                goto L9;
            }
            // The address is result + 8 + H + 4 + R5*S, where H is the halfword at result+0xE and
            // S is the halfword at result+8+H. For example, H=0x10, S=0xC and R5=1 give
            // result+0x28.
            Scheduler.Cycles += CPUTiming.FetchCycles(34335104, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34335136, 3, true);

            // ldrh r3,[r0, #0xe]
            ctx.R3 = Loads.Halfword(ctx.R0 + 0xeu);

            // add r1,r2,r3
            ctx.R1 = ctx.R2 + ctx.R3;

            // ldrh r2,[r2, r3]
            ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R3);

            // add r1,#0x4
            ctx.R1 = ctx.R1 + 0x4u;

            // mov r3,r2
            ctx.R3 = ctx.R2;

            // mul r3,r5
            ctx.R3 = ctx.R5 * ctx.R3;

            // add r1,r1,r3
            ctx.R1 = ctx.R1 + ctx.R3;

            // b
            Scheduler.Cycles += CPUTiming.JumpCycles(34335144, true);
            goto L10;
L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335136, 1, true);

            // mov r1,#0x0
            ctx.R1 = 0x0u;
// A zero address from L9 or from the computation gives R0 = 0. Otherwise the word at that address
// is added to the callee result.
L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335136, 2, true);

            // cmp r1,#0x0
            {
                var left = ctx.R1;
                var right = 0x0u;
                var _result = left - right;
                ctx.Z = _result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ _result)) < 0;
            }

            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34335154, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34335136, 3, true);

            // ldr r1,[r1, #0x0]
            ctx.R1 = Loads.Word(ctx.R1 + 0x0u);

            // add r0,r0,r1
            {
                var left = ctx.R0;
                var right = ctx.R1;
                var _result = left + right;
                ctx.C = _result < left;
                ctx.V = (int)((left ^ _result) & (right ^ _result)) < 0;
                ctx.R0 = _result;
            }

            // b
            Scheduler.Cycles += CPUTiming.JumpCycles(34335156, true);
            goto L12;
L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335136, 1, true);

            // mov r0,#0x0
            ctx.R0 = 0x0u;
// FUN_0201E31C is called with R0 from above (possibly 0), R1 = 0, R2 = 0 and R3 = 1.
L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335136, 5, true);

            // mov r1,#0x0
            ctx.R1 = 0x0u;

            // mov r2,#0x0
            ctx.R2 = 0x0u;

            // mov r3,#0x1
            {
                var moved = 0x1u;
                ctx.N = (int)moved < 0;
                ctx.Z = moved == 0;
                ctx.R3 = moved;
            }

            // bl FUN_0201e31c
            Scheduler.Cycles += CPUTiming.JumpCycles(33678108, true);
            // LR gets 0x020BE9BE with the Thumb bit set. After the call, the unwind check works as
            // for the first call, resuming at L13.
            ctx.R14 = 34335167;
            Recomp.PushActiveCall(34335166);
            Funcs.FUN_0201E31C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34335166)) return;
// Advances the entry index for every path, whether the entry was used or skipped.
L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34335136, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34335168, 2, true);

            // add r6,#0x1
            ctx.R6 = ctx.R6 + 0x1u;

            // cmp r6,#0x32
            {
                var left = ctx.R6;
                var right = 0x32u;
                var _result = left - right;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ _result)) < 0;
            }

            // blo
            if (!ctx.C)
            {
                // This is an unsigned R6 < 50 test, so indexes 0 to 49 are visited. After index
                // 49, R6 becomes 50, C is set, and the loop exits.
                Scheduler.Cycles += CPUTiming.JumpCycles(34334974, true);
                goto L0;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34335168, 1, true);

            // pop {r3 r4 r5 r6 r7 pc}
            var tmp_sp_13 = ctx.R13;
            // R3 gets the argument pointer written to [SP] at entry.
            ctx.R3 = Memory.Read32(tmp_sp_13);
            ctx.R4 = Memory.Read32(tmp_sp_13 + 4);
            ctx.R5 = Memory.Read32(tmp_sp_13 + 8);
            ctx.R6 = Memory.Read32(tmp_sp_13 + 12);
            ctx.R7 = Memory.Read32(tmp_sp_13 + 16);
            var tmp_pc_13 = Memory.Read32(tmp_sp_13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_sp_13, 6, false);
            ctx.R13 = tmp_sp_13 + 24;

            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_pc_13, (tmp_pc_13 & 1) == 1);
            // A popped PC that differs from the entry LR means control was redirected. Targets
            // inside this routine resume at their labels, and other targets are dispatched.
            if ((tmp_pc_13 & ~1u) != _returnAddress)
            {
                switch (tmp_pc_13 & ~1u)
                {
                    case 34334974: goto L0;
                    case 34335028: goto L1;
                    case 34335032: goto L2;
                    case 34335056: goto L3;
                    case 34335058: goto L4;
                    case 34335060: goto L5;
                    case 34335096: goto L6;
                    case 34335098: goto L7;
                    case 34335142: goto L9;
                    case 34335144: goto L10;
                    case 34335154: goto L11;
                    case 34335156: goto L12;
                    case 34335166: goto L13;
                }
                // The unsigned subtraction wraps addresses below 0x020BE8F6 to large values, so
                // one compare covers 0x020BE8F6 up to 0x020BE9D0 (0x020BE8F6 + 218), which has no
                // label above.
                if ((tmp_pc_13 & ~1u) - 0x020be8f6u < 218)
                    throw Recomp.JumpError("FUN_020BE8F4", 34335172, tmp_pc_13);
                var jump_return = ctx.R14;
                // The external target runs through IndirectJump, and TailJump then continues
                // towards the original return address.
                Recomp.IndirectJump(ctx, tmp_pc_13);
                Recomp.TailJump(ctx, jump_return, _returnAddress);
            }
            // CPSR bit 5 (Thumb) is set from bit 0 of the popped PC.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp_pc_13 & 1u) << 5, 0xFF);
        }
    }
}
