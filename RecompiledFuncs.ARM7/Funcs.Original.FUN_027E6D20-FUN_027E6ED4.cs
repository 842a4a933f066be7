/*
 * Three routines run translated ARM7 code against shared emulated state. Each reads a word from a
 * fixed address, follows the word at offset 0x550 of it to a structure, and branches on the
 * halfword at offset 0 of that structure, with values 9 and 10 selecting work. FUN_027E6D20 first
 * services a countdown at +0xC0. In state 9 it updates signed fields at +0x62/+0x64 and a 60-step
 * timer at +0xA0, and in state 10 it may call FUN_027E6FE8. FUN_027E6EA0 forwards 16 bits from its
 * argument in state 9, and FUN_027E6ED4 calls FUN_027E6FE8 in state 10. All three charge
 * Scheduler.Cycles, keep their frame on the emulated stack at ctx.R13, accept pending resumes at
 * their internal return points and end with a return that either goes back to the caller or
 * redirects to the popped address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Keeps R6 pointed at the structure for the whole pass. R4 holds the constant 1 and R5
            /// starts at 0; R5 is later reused as a yes/no flag that decides the follow-up calls.
            /// </summary>
            public static void FUN_027E6D20(RecompContext ctx)
            {
                // 41839904 is this routine's own address, 0x027E6D20, written in decimal; the same
                // convention holds for every address constant below.
                Recomp.NoteEntry(41839904u);
                // Bit 0 of a return address only selects Thumb state, so it is cleared here; the
                // epilogue compares the popped return address against this value to detect a plain
                // return.
                var link = ctx.R14 & ~1u;
                // Each address is either the return point after a call or a branch target inside
                // this routine. Jumping to its label skips the prologue, so R4–R6 and the pushed
                // frame must already hold the values of the interrupted pass, because nothing here
                // reloads them.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(41839988u)) goto L0;
                    if (Recomp.TakePendingResume(41839992u)) goto L1;
                    if (Recomp.TakePendingResume(41840008u)) goto L2;
                    if (Recomp.TakePendingResume(41840024u)) goto L3;
                    if (Recomp.TakePendingResume(41840048u)) goto L4;
                    if (Recomp.TakePendingResume(41840052u)) goto L5;
                    if (Recomp.TakePendingResume(41840164u)) goto L6;
                    if (Recomp.TakePendingResume(41840180u)) goto L7;
                    if (Recomp.TakePendingResume(41840228u)) goto L8;
                    if (Recomp.TakePendingResume(41840240u)) goto L9;
                    if (Recomp.TakePendingResume(41840260u)) goto L10;
                    if (Recomp.TakePendingResume(41840272u)) goto L11;
                }

                // The whole first block is charged up front, and pending scheduler events are
                // handled before any structure field is touched.
                Scheduler.Cycles += 116;
                Recomp.NoteBlock(ctx, 41839904u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41839904u);
                var oldSp = ctx.R13;
                // stmdb sp!, (r4-r6, lr)
                {
                    // The four registers are stored upward from the new stack top, with R14
                    // highest. SequentialSaving then takes back cycles for the four-word burst,
                    // offsetting part of the 116 already charged.
                    var target = oldSp - 16u;
                    Memory.Write32(target,  ctx.R4);
                    Memory.Write32(target + 4, ctx.R5);
                    Memory.Write32(target + 8, ctx.R6);
                    Memory.Write32(target + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(target, 4);
                }

                // The stack pointer is lowered only after the stores, and the epilogue at L11
                // reads the same four words back. The block that follows writes 0 to +0xCE and 1
                // to +0x88 on every call, then decrements the halfword counter at +0xC0.
                ctx.R13 = oldSp - 16u;
                // ldr r0, [pc, #0x7c]
                ctx.R0 = Loads.Word(41840280u);
                // mov r5, #0
                ctx.R5 = 0u;
                // ldr r6, [r0, #0x550]
                ctx.R6 = Loads.Word(ctx.R0 + 1360u);
                // mov r4, #1
                ctx.R4 = 1u;
                // strh r5, [r6, #0xce]
                Memory.Write16(ctx.R6 + 206, (ushort)ctx.R5);
                // strh r4, [r6, #0x88]
                Memory.Write16(ctx.R6 + 136, (ushort)ctx.R4);
                // ldrh r0, [r6, #0xc0]
                ctx.R0 = Loads.Halfword(ctx.R6 + 192);
                // sub r0, r0, #1
                ctx.R0 = ctx.R0 - 1;
                // strh r0, [r6, #0xc0]
                Memory.Write16(ctx.R6 + 192, (ushort)ctx.R0);
                // ldrh r0, [r6, #0xc0]
                ctx.R0 = Loads.Halfword(ctx.R6 + 192);
                // flags: {Z}
                ctx.Z = ctx.R0 == 0;
                // bne #0x38
                if (!ctx.Z) { Scheduler.Cycles += 22; goto L2; }
                // Reached only when the counter at +0xC0 has just become zero. The decrement runs
                // on a 32-bit register but is stored as a ushort, so a counter of 3 hits zero on
                // the third call, while a counter already at 0 wraps to 0xFFFF and needs 65535
                // more calls.
                Scheduler.Cycles += 36;
                // ldrh r1, [r6, #0xbe]
                ctx.R1 = Loads.Halfword(ctx.R6 + 190);
                // rsb r0, r4, #0x10000
                ctx.R0 = 65536u - ctx.R4;
                {
                    // R0 is 0x10000 − 1 = 0xFFFF, so Z is set exactly when +0xBE holds 0xFFFF;
                    // that value is then replaced by 4 before the field is read back.
                    var _op1 = ctx.R1; var _op2 = ctx.R0; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // moveq r0, #4
                if (ctx.Z) { ctx.R0 = 4u; }
                // strheq r0, [r6, #0xbe]
                if (ctx.Z) { Scheduler.Cycles += 14; Memory.Write16(ctx.R6 + 190, (ushort)ctx.R0); }
                // ldrh r0, [r6, #0xbe]
                ctx.R0 = Loads.Halfword(ctx.R6 + 190);
                // and r0, r0, #0xff
                ctx.R0 = ctx.R0 & 0xFFu;
                // Only the low byte of +0xBE becomes the argument for FUN_027E14F8. For example
                // 0x1234 passes 0x34, and 0xFFFF, after the replacement above, passes 4.
                Scheduler.Cycles += 22;
                // Every call follows the same protocol: R14 gets the ARM return address, the
                // address is pushed on the active-call list around the callee, and the unwinding
                // check below decides whether to continue.
                ctx.R14 = 41839988u;
                Recomp.PushActiveCall(41839988u);
                FUN_027E14F8(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the method exits at once unless TryResumeAt accepts this return
                // point. Exiting here skips the epilogue, so the pushed frame stays on the
                // emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839988u)) return;
                L0:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 41839992u;
                Recomp.PushActiveCall(41839992u);
                // Called with R0 as FUN_027E14F8 left it; whatever R0 holds afterwards is stored
                // into +0xBC at L1.
                FUN_027E1574(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41839992u)) return;
                L1:;
                // +0xBE receives the 16 low bits of the word at 41840284, and +0xC0 is reloaded
                // with 1. Because this routine reloads 1, its next decrement reaches zero again,
                // and this refresh repeats on each call until +0xC0 holds a larger value.
                Scheduler.Cycles += 60;
                // ldr r1, [pc, #0x4c]
                ctx.R1 = Loads.Word(41840284u);
                // strh r0, [r6, #0xbc]
                Memory.Write16(ctx.R6 + 188, (ushort)ctx.R0);
                // strh r1, [r6, #0xbe]
                Memory.Write16(ctx.R6 + 190, (ushort)ctx.R1);
                // strh r4, [r6, #0xc0]
                Memory.Write16(ctx.R6 + 192, (ushort)ctx.R4);
                // State dispatch: 9 is handled next, 10 is handled at L8, and any other value goes
                // straight to the epilogue.
                L2:;
                Scheduler.Cycles += 14;
                // ldrh r0, [r6]
                ctx.R0 = Loads.Halfword(ctx.R6 + 0);
                // cmp r0, #9
                // flags: {N, Z, C, V}
                {
                    // Emulates ARM cmp. C is the unsigned no-borrow test and V is signed overflow
                    // of op1 − op2.
                    var _op1 = ctx.R0; var _op2 = 9u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // bne #0x90
                if (!ctx.Z) { Scheduler.Cycles += 22; goto L8; }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 41840024u;
                Recomp.PushActiveCall(41840024u);
                // On both the state 9 and state 10 paths, FUN_037FE584 is called once before the
                // fields are read and FUN_037FE598 once before reaching L11.
                FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41840024u)) return;
                L3:;
                // The halfword at +0x182 is reached as R6 + 0x100 + 0x82. When it is zero, +0x62
                // is cleared and the pass ends; otherwise the update at L5 runs.
                Scheduler.Cycles += 18;
                // add r1, r6, #0x100
                ctx.R1 = ctx.R6 + 256;
                // ldrh r1, [r1, #0x82]
                ctx.R1 = Loads.Halfword(ctx.R1 + 0x82);
                // cmp r1, #0
                // flags: {N, Z, C, V}
                {
                    var _op1 = ctx.R1; var _op2 = 0u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // bne #0x3c
                if (!ctx.Z) { Scheduler.Cycles += 22; goto L5; }
                Scheduler.Cycles += 22;
                // strh r5, [r6, #0x62]
                Memory.Write16(ctx.R6 + 98, (ushort)ctx.R5);
                Scheduler.Cycles += 4;
                ctx.R14 = 41840048u;
                Recomp.PushActiveCall(41840048u);
                FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41840048u)) return;
                L4:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // b #0x84
                goto L11;
                L5:;
                // R1 starts at 1 and becomes 0 only when both the signed +0x62 and the signed
                // +0x64 are already greater than zero, so it records whether that pair was not
                // both positive before this update.
                Scheduler.Cycles += 150;
                // ldrsh r3, [r6, #0x62]
                ctx.R3 = Loads.SignedHalfword(ctx.R6 + 98);
                // mov r1, #1
                ctx.R1 = 1;
                {
                    // Comparing against 0 never overflows, so V stays false and the gt tests
                    // reduce to "Z clear and N clear".
                    var _op1 = ctx.R3; var _op2 = 0u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // ldrshgt r2, [r6, #0x64]
                if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += 2; ctx.R2 = Loads.SignedHalfword(ctx.R6 + 100); }
                // This second compare runs only when +0x62 was positive, mirroring the conditional
                // cmpgt of r2 against 0.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    var _op1 = ctx.R2; var _op2 = 0u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // movgt r1, #0
                if (!ctx.Z && ctx.N == ctx.V) { ctx.R1 = 0u; }
                {
                    // Re-tests the old +0x62 so that a negative value is raised to 0 (R5 is still
                    // 0) before the addition below.
                    var _op1 = ctx.R3; var _op2 = 0u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0;
                    ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // strhmi r5, [r6, #0x62]
                if (ctx.N != ctx.V) { Scheduler.Cycles += 14; Memory.Write16(ctx.R6 + 98, (ushort)ctx.R5); }
                // add r2, r6, #0x700
                ctx.R2 = ctx.R6 + 1792;
                // ldrsh r3, [r6, #0x62]
                ctx.R3 = Loads.SignedHalfword(ctx.R6 + 98);
                // ldrsh r2, [r2, #0xc2]
                ctx.R2 = Loads.SignedHalfword(ctx.R2 + 0xC2);
                // add r2, r3, r2
                ctx.R2 = ctx.R3 + ctx.R2;
                // strh r2, [r6, #0x62]
                Memory.Write16(ctx.R6 + 98, (ushort)ctx.R2);
                // ldrsh r2, [r6, #0x62]
                ctx.R2 = Loads.SignedHalfword(ctx.R6 + 98);
                // cmp r2, #0x100
                // flags: {N, Z, V}
                {
                    // The signed halfword at +0x7C2 has been added, and the sum is capped at 256.
                    // For example, 250 + 20 = 270 is stored as 256, and −5 is first raised to 0
                    // and then 0 + 40 = 40. The floor applies only before the addition, so 3 +
                    // (−10) is stored as −7.
                    var _op1 = ctx.R2; var _op2 = 256u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // movgt r2, #0x100
                if (!ctx.Z && ctx.N == ctx.V) { ctx.R2 = 256u; }
                // strhgt r2, [r6, #0x62]
                if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += 14; Memory.Write16(ctx.R6 + 98, (ushort)ctx.R2); }
                // add r2, r6, #0x700
                ctx.R2 = ctx.R6 + 1792;
                // ldrh r2, [r2, #0xc4]
                ctx.R2 = Loads.Halfword(ctx.R2 + 0xC4);
                // cmp r1, #0
                // flags: {N, Z, C, V}
                {
                    // The compare of R1 against 0 comes before the store and its flags survive it.
                    // +0x64 is overwritten with the halfword at +0x7C4 only after its old value
                    // fed R1; it is reread signed, so 0x8000 and above count as negative.
                    var _op1 = ctx.R1; var _op2 = 0u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // strh r2, [r6, #0x64]
                Memory.Write16(ctx.R6 + 100, (ushort)ctx.R2);
                // ldrshne r1, [r6, #0x62]
                if (!ctx.Z) { Scheduler.Cycles += 2; ctx.R1 = Loads.SignedHalfword(ctx.R6 + 98); }
                // If R1 was 0, Z stays set, so every gt step below is skipped and movle leaves R5
                // at 0.
                if (!ctx.Z)
                {
                    var _op1 = ctx.R1; var _op2 = 0u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // ldrshgt r1, [r6, #0x64]
                if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += 2; ctx.R1 = Loads.SignedHalfword(ctx.R6 + 100); }
                // R5 ends up 1 only when the new +0x62 and the new +0x64 are both positive and the
                // old pair was not. For example, old (0, 5) and new (40, 5) give 1, while old (10,
                // 5) and new (20, 5) give 0.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    var _op1 = ctx.R1; var _op2 = 0u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // movgt r5, #1
                if (!ctx.Z && ctx.N == ctx.V) { ctx.R5 = 1u; }
                // movle r5, #0
                if (ctx.Z || ctx.N != ctx.V) { ctx.R5 = 0u; }
                // R5 is tested after this call to decide whether FUN_027E74A8 runs.
                Scheduler.Cycles += 4;
                ctx.R14 = 41840164u;
                Recomp.PushActiveCall(41840164u);
                FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41840164u)) return;
                L6:;
                Scheduler.Cycles += 8;
                {
                    var _op1 = ctx.R5; var _op2 = 0u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // beq #0xac
                if (ctx.Z) { Scheduler.Cycles += 22; goto L7; }
                // FUN_027E74A8 receives the same word at 41840284 whose low 16 bits were stored
                // into +0xBE during the refresh.
                Scheduler.Cycles += 10;
                // ldr r0, [pc, #0xac]
                ctx.R0 = Loads.Word(41840284u);
                Scheduler.Cycles += 22;
                ctx.R14 = 41840180u;
                Recomp.PushActiveCall(41840180u);
                FUN_027E74A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41840180u)) return;
                L7:;
                // The timer runs only when the halfword at +0x7C6 equals 1. It decrements +0xA0,
                // and when that reaches zero it stores 1 into +0x9E and reloads 60. A value of 0
                // wraps to 0xFFFF instead and does not fire.
                Scheduler.Cycles += 50;
                // add r0, r6, #0x700
                ctx.R0 = ctx.R6 + 1792;
                // ldrh r0, [r0, #0xc6]
                ctx.R0 = Loads.Halfword(ctx.R0 + 0xC6);
                // cmp r0, #1
                // flags: {N, Z, C, V}
                {
                    var _op1 = ctx.R0; var _op2 = 1u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // ldrheq r0, [r6, #0xa0]
                if (ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Halfword(ctx.R6 + 160); }
                // subeq r0, r0, #1
                if (ctx.Z) { ctx.R0 = ctx.R0 - 1; }
                // strheq r0, [r6, #0xa0]
                if (ctx.Z) { Scheduler.Cycles += 14; Memory.Write16(ctx.R6 + 160, (ushort)ctx.R0); }
                // ldrheq r0, [r6, #0xa0]
                if (ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Halfword(ctx.R6 + 160); }
                // This tests the decremented counter read back from memory, not the register
                // before the store.
                if (ctx.Z)
                {
                    var _op1 = ctx.R0; var _op2 = 0u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // streqh r4, [r6, #0x9e]
                if (ctx.Z) { Scheduler.Cycles += 14; Memory.Write16(ctx.R6 + 158, (ushort)ctx.R4); }
                // moveq r0, #0x3c
                if (ctx.Z) { ctx.R0 = 60u; }
                // strheq r0, [r6, #0xa0]
                if (ctx.Z) { Scheduler.Cycles += 14; Memory.Write16(ctx.R6 + 160, (ushort)ctx.R0); }
                Scheduler.Cycles += 22;
                // b #0x4e
                goto L11;
                // R0 still holds the state halfword loaded at L2, unchanged on the way here.
                L8:;
                Scheduler.Cycles += 8;
                // cmp r0, #0xa
                // flags: {N, Z, C, V}
                {
                    var _op1 = ctx.R0; var _op2 = 10u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // bne #0x48
                if (!ctx.Z) { Scheduler.Cycles += 22; goto L11; }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 41840240u;
                Recomp.PushActiveCall(41840240u);
                FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41840240u)) return;
                L9:;
                // Reads the full 32-bit word at +0x734. When it is not 1, +0x60 is cleared with
                // R5, which is still 0 here, and R5 then becomes 1 so that FUN_027E6FE8 runs after
                // the paired call.
                Scheduler.Cycles += 22;
                // ldr r1, [r6, #0x734]
                ctx.R1 = Loads.Word(ctx.R6 + 1844);
                // cmp r1, #1
                // flags: {N, Z, C, V}
                {
                    var _op1 = ctx.R1; var _op2 = 1u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // strhne r5, [r6, #0x60]
                if (!ctx.Z) { Scheduler.Cycles += 14; Memory.Write16(ctx.R6 + 96, (ushort)ctx.R5); }
                // movne r5, #1
                if (!ctx.Z) { ctx.R5 = 1u; }
                Scheduler.Cycles += 4;
                ctx.R14 = 41840260u;
                Recomp.PushActiveCall(41840260u);
                FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41840260u)) return;
                L10:;
                // R5 equals 1 only when the word at +0x734 was not 1.
                Scheduler.Cycles += 8;
                // cmp r5, #1
                // flags: {N, Z, C, V}
                {
                    var _op1 = ctx.R5; var _op2 = 1u; var _res = _op1 - _op2;
                    ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                    ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                }
                // bne #0x3c
                if (!ctx.Z) { Scheduler.Cycles += 22; goto L11; }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 41840272u;
                Recomp.PushActiveCall(41840272u);
                FUN_027E6FE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41840272u)) return;
                L11:;
                // ldmia sp!, (r4-r6, lr)
                Scheduler.Cycles += 10;
                // Pops in the order the prologue pushed, then raises the stack pointer by 16 to
                // drop the frame.
                var _sp = ctx.R13;
                var _addr = _sp;
                ctx.R4  = Memory.Read32(_addr); _addr += 4;
                ctx.R5  = Memory.Read32(_addr); _addr += 4;
                ctx.R6  = Memory.Read32(_addr); _addr += 4;
                ctx.R14 = Memory.Read32(_addr); _addr += 4;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4);
                ctx.R13 = _sp + 0x10;
                // Tail call (bx lr)
                var lrT = ctx.R14;
                // The cost depends on the target and on whether bit 0 selects Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(lrT, (lrT & 1u) != 0u);
                // A popped return address equal to the entry R14 is a plain return, and CPSR bit
                // 5, the Thumb flag, is set from bit 0 of that address.
                if ((lrT & ~1u) != link) goto Resume_0343C9E8;
                {
                    var saved = ctx.R14;
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((saved & 1u) << 5), 255);
                    return;
                }
                Resume_0343C9E8:
                if ((lrT & ~1u) == 41840052u) goto L5;
                if ((lrT & ~1u) == 41840008u) goto L2;
                if ((lrT & ~1u) == 41840180u) goto L7;
                if ((lrT & ~1u) == 41840228u) goto L8;
                if ((lrT & ~1u) == 41840272u) goto L11;
                // Any other address inside this routine's span has no label to continue at, so it
                // throws.
                if ((lrT & ~1u) >= 41839906u && (lrT & ~1u) <= 41840279u) throw Recomp.JumpError(nameof(FUN_027E6D20), 41840276u, lrT);
                // Addresses outside the routine run through IndirectJump and TailJump, and the
                // Thumb flag is then taken from the resulting R14.
                var oldTarget = ctx.R14;
                Recomp.IndirectJump(ctx, lrT);
                Recomp.TailJump(ctx, oldTarget, link);
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// In state 9, passes the low 16 bits of the word at R0 + 4 to FUN_027E74A8, where R0
            /// is the caller's argument; other states only pop and return.
            /// </summary>
            public static void FUN_027E6EA0(RecompContext ctx)
            {
                Recomp.NoteEntry(41840288u);
                var link = ctx.R14 & ~1u;
                // 41840328 is the only resume point, the return after the call. Resuming there
                // skips straight to the epilogue and relies on the pushed frame still being on the
                // stack.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41840328u))
                {
                    // push {r3, lr}
                    Scheduler.Cycles += 44;
                    Recomp.NoteBlock(ctx, 41840288u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41840288u);
                    {
                        var spOld = ctx.R13; var target = spOld - 8u;
                        Memory.Write32(target,  ctx.R3);
                        Memory.Write32(target + 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(target, 2);
                    }

                    // R3 is pushed alongside R14, which keeps the frame two words, 8 bytes.
                    ctx.R13 = ctx.R13 - 8u;
                    // ldr r1, [pc, #0x4c]
                    ctx.R1 = Loads.Word(41840336u);
                    // ldr r1, [r1, #0x550]
                    ctx.R1 = Loads.Word(ctx.R1 + 1360u);
                    // ldrh r1, [r1]
                    ctx.R1 = Loads.Halfword(ctx.R1 + 0);
                    // cmp r1, #9
                    // flags: {N, Z, C, V}
                    {
                        var _op1 = ctx.R1; var _op2 = 9u; var _res = _op1 - _op2;
                        ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                        ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                    }
                    // bne #0x30
                    if (!ctx.Z) { Scheduler.Cycles += 22; }
                    else {
                    // R0 is used as an address here. The left then right shift by 16 keeps only
                    // the low half of the word at R0 + 4, so 0x12345678 becomes 0x5678.
                    Scheduler.Cycles += 18;
                    // ldr r0, [r0, #4]
                    ctx.R0 = Loads.Word(ctx.R0 + 4u);
                    // lsl r0, r0, #0x10
                    ctx.R0 = ctx.R0 << 16;
                    // lsr r0, r0, #0x10
                    ctx.R0 = ctx.R0 >> 16;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41840328u;
                    Recomp.PushActiveCall(41840328u);
                    FUN_027E74A8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41840328u)) return;
                    }
                }
                // Holds the epilogue; the loop exists so that a return to the post-call point can
                // re-enter it.
                for (;;)
                {
                    // pop {r3, lr}
                    Scheduler.Cycles += 10;
                    var _sp = ctx.R13;
                    var _addr = _sp;
                    ctx.R3  = Memory.Read32(_addr); _addr += 4;
                    ctx.R14 = Memory.Read32(_addr); _addr += 4;
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2);
                    ctx.R13 = _sp + 8u;
                    // Tail call (bx lr)
                    var lrT = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lrT, (lrT & 1u) != 0u);
                    // A popped address equal to the entry R14 is a plain return, with the Thumb
                    // flag set from bit 0.
                    if ((lrT & ~1u) == link)
                    {
                        var saved = ctx.R14;
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((saved & 1u) << 5), 255);
                        return;
                    }
                    // The epilogue is the only code after the call, so returning to that point
                    // repeats the loop and pops another two-word frame.
                    if ((lrT & ~1u) == 41840328u) continue;
                    // Other addresses inside the routine have no resume label and throw; addresses
                    // outside it are dispatched indirectly.
                    if ((lrT & ~1u) >= 41840290u && (lrT & ~1u) <= 41840335u) throw Recomp.JumpError(nameof(FUN_027E6EA0), 41840332u, lrT);
                    var oldTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, lrT);
                    Recomp.TailJump(ctx, oldTarget, link);
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            }

            /// <summary>
            /// In state 10, calls FUN_027E6FE8; any other state only pops and returns. The frame,
            /// resume and epilogue handling match FUN_027E6EA0.
            /// </summary>
            public static void FUN_027E6ED4(RecompContext ctx)
            {
                Recomp.NoteEntry(41840340u);
                var link = ctx.R14 & ~1u;
                // 41840368 is the return point after the call. Resuming there skips the prologue,
                // so the pushed frame must still be in place.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41840368u))
                {
                    // push {r3, lr}
                    Scheduler.Cycles += 44;
                    Recomp.NoteBlock(ctx, 41840340u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41840340u);
                    {
                        var spOld = ctx.R13; var target = spOld - 8u;
                        Memory.Write32(target,  ctx.R3);
                        Memory.Write32(target + 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(target, 2);
                    }

                    ctx.R13 = ctx.R13 - 8u;
                    // ldr r0, [pc, #0x4c]
                    ctx.R0 = Loads.Word(41840376u);
                    // ldr r0, [r0, #0x550]
                    ctx.R0 = Loads.Word(ctx.R0 + 1360u);
                    // ldrh r0, [r0]
                    ctx.R0 = Loads.Halfword(ctx.R0 + 0);
                    // cmp r0, #0xa
                    // flags: {N, Z, C, V}
                    {
                        // Apart from the compare, R0 is unchanged before the call, so FUN_027E6FE8
                        // receives the state value 10 in R0.
                        var _op1 = ctx.R0; var _op2 = 10u; var _res = _op1 - _op2;
                        ctx.N = (int)_res < 0; ctx.Z = _res == 0;
                        ctx.C = _op1 >= _op2; ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _res)) < 0;
                    }
                    // bne #0x30
                    if (!ctx.Z) { Scheduler.Cycles += 22; }
                    else {
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41840368u;
                    Recomp.PushActiveCall(41840368u);
                    FUN_027E6FE8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41840368u)) return;
                    }
                }
                for (;;)
                {
                    // pop {r3, lr}
                    Scheduler.Cycles += 10;
                    var _sp = ctx.R13;
                    var _addr = _sp;
                    ctx.R3  = Memory.Read32(_addr); _addr += 4;
                    ctx.R14 = Memory.Read32(_addr); _addr += 4;
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2);
                    ctx.R13 = _sp + 8u;
                    // Tail call (bx lr)
                    var lrT = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lrT, (lrT & 1u) != 0u);
                    if ((lrT & ~1u) == link)
                    {
                        var saved = ctx.R14;
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((saved & 1u) << 5), 255);
                        return;
                    }
                    // Returning to the post-call point re-enters the epilogue and pops another
                    // frame, because nothing else follows that call.
                    if ((lrT & ~1u) == 41840368u) continue;
                    if ((lrT & ~1u) >= 41840342u && (lrT & ~1u) <= 41840375u) throw Recomp.JumpError(nameof(FUN_027E6ED4), 41840372u, lrT);
                    var oldTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, lrT);
                    Recomp.TailJump(ctx, oldTarget, link);
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            }
        }
    }
}
