/*
 * Emulates one ARM9 routine against the registers in ctx and emulated memory, with R0 as its
 * result. It saves R2-R4 and the return address on the guest stack, then reads the word at offset
 * 28 of the block at 0x227B4C0 and returns 1 at once when it holds 4, 5 or 6. Otherwise it stores
 * 3 there, turns the word at offset 52 into a 0/1 flag placed on the stack, and calls FUN_0200B6EC
 * with fixed register arguments. A result of 2 returns R4; any other result calls FUN_020D71AC and
 * returns 0. Each exit pops the frame and returns, jumps to a label inside the routine, or goes
 * through Recomp's indirect-jump path.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D7958(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20D7958);
            // __3 is the caller's return address with bit 0 cleared; each exit compares the popped
            // address against it to tell a plain return from any other jump.
            uint _entryIp = ctx.R14;
            uint __3 = _entryIp & ~1u;
            // On a pending resume, control goes straight to the first block whose address
            // TakePendingResume accepts. This skips the prologue, so the four-word frame and any
            // register the block reads must already be in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20D796Au))
                    goto __bb3;
                if (Recomp.TakePendingResume(0x20D796Eu))
                    goto __bb4;
                if (Recomp.TakePendingResume(0x20D797Cu))
                    goto __bb6;
                if (Recomp.TakePendingResume(0x20D797Eu))
                    goto __bb7;
                if (Recomp.TakePendingResume(0x20D7992u))
                    goto __bb19;
                if (Recomp.TakePendingResume(0x20D799Au))
                    goto __bb20;
                if (Recomp.TakePendingResume(0x20D799Eu))
                    goto Loop;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20D7940, 4, true) + CPUTiming.FetchCycles(0x20D7960, 1, true);
            Recomp.NoteBlock(ctx, 0x20D7958u);
            // Pending scheduler events run once the cycle count reaches NextEvent, before the
            // routine touches memory.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D7958);
            // stmdb sp!, {r2-r4, r14}
            uint __9 = ctx.R13;
            // The frame is 16 bytes below SP, with R2 at the lowest address and R14 at the
            // highest. The pops read it back in the same order.
            uint __10/*d*/ = __9 - 16;
            NTRModern.ARM9.Memory.Write32(__10, ctx.R2);
            NTRModern.ARM9.Memory.Write32(__10 + 4, ctx.R3);
            NTRModern.ARM9.Memory.Write32(__10 + 8, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__10 + 12, ctx.R14);
            // The four stores form one sequential burst, so the saving for the burst is subtracted
            // from the cycles just charged.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__10, 4, true);
            ctx.R13 = ctx.R13 - 0x10u;
            ARM9Load:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20D79A4u);
            // R0 holds this base until __bb4 overwrites it. A resume at __bb4 therefore relies on
            // R0 still holding 0x227B4C0.
            ctx.R0 = 0x227B4C0u;
            // ldr r1, [r0, #0x1C]
            ctx.R1 = Loads.Word(ctx.R0 + 28);
            // cmp r1, #4
            uint __109 = ctx.R1;
            uint __110 = 4;
            // Unsigned subtract: Z is set on equality, C when no borrow occurs. V is set when the
            // operands differ in sign and the result's sign differs from the minuend's. For
            // example, R1 = 4 gives 0, so Z = 1 and C = 1.
            uint __111 = __109 - __110;
            ctx.Z = __111 == 0u;
            ctx.C = (__109 >= __110);
            ctx.V = ((int)((__109 ^ __110) & (__109 ^ __111)) < 0);
            // beq 0x20d796a
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20D796A, true);
                goto __bb3;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20D7960, 2, true);
            // cmp r1, #6
            uint __122 = ctx.R1;
            uint __133 = 6;
            uint __132 = __122 - __133;
            ctx.Z = __132 == 0u;
            ctx.C = (__122 >= __133);
            ctx.V = ((int)((__122 ^ __133) & (__122 ^ __132)) < 0);
            // beq 0x20d796a
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20D796A, true);
                goto __bb3;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20D7960, 2, true);
            // cmp r1, #5
            uint __144 = ctx.R1;
            uint __155 = 5;
            uint __154 = __144 - __155;
            ctx.Z = __154 == 0u;
            ctx.C = (__144 >= __155);
            ctx.V = ((int)((__144 ^ __155) & (__144 ^ __154)) < 0);
            // bne 0x20d796e
            if (!ctx.Z)
            {
                // The branch is not taken only when R1 is 5. That case falls through into __bb3,
                // so 4, 5 and 6 all end in the same block.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20D796E, true);
                goto __bb4;
            }
        __bb3:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20D7960, 2, true);
            // movs r0, #1
            uint __165 = 1;
            ctx.N = (int)(__165) < 0;
            ctx.Z = __165 == 0;
            ctx.R0 = __165;
            // pop {r2-r4, pc}
            uint __175 = ctx.R13;
            uint __186 = __175;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(__186);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__186 + 4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__186 + 8);
            uint __197 = NTRModern.ARM9.Memory.Read32(__186 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__186, 4, false);
            // SP rises by 16, undoing the prologue.
            ctx.R13 = __175 + 16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__197, (__197 & 0x1) != 0);
            // Any popped address other than the entry return address is dispatched here instead of
            // being treated as a return.
            if ((__197 & ~1u) != __3)
            {
                uint __209 = __197 & ~1u;
                // Splitting at 0x20D796E only narrows each switch. Each listed address maps to its
                // own label.
                if (__209 <= 0x20D796Eu)
                {
                    switch (__209)
                    {
                        case 0x20D796Au:
                            goto __bb3;
                        case 0x20D796Eu:
                            goto __bb4;
                    }
                }
                else
                {
                    switch (__209)
                    {
                        case 0x20D797Cu:
                            goto __bb6;
                        case 0x20D797Eu:
                            goto __bb7;
                        case 0x20D799Eu:
                            goto Loop;
                    }
                }
                // The unsigned subtraction tests 0x20D795A <= address < 0x20D79B4 in one
                // comparison, because lower addresses wrap to huge values. For example, 0x20D7970
                // gives 0x16 < 90 but matches no label, so it throws.
                if (__209 - 0x20D795Au < 90u) throw Recomp.JumpError("FUN_020D7958", 0x20D796C, __197);
                uint __231 = ctx.R14;
                // Addresses outside the routine go to IndirectJump, and TailJump then gets the R14
                // from before that jump and __3.
                Recomp.IndirectJump(ctx, __197);
                Recomp.TailJump(ctx, __231, __3);
            }
            // This is a plain return to the caller. CPSR bit 5 is the Thumb state bit, set here
            // from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__197 & 1) << 5), 0xFF);
            return;
        __bb4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20D7960, 5, true);
            // mov r1, #3
            ctx.R1 = 3;
            // str r1, [r0, #0x1C]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 28, ctx.R1);
            // ldr r0, [r0, #0x34]
            ctx.R0 = Loads.Word(ctx.R0 + 52);
            // cmp r0, #0
            uint __257 = ctx.R0;
            uint __258 = 0;
            uint __260 = __257 - __258;
            ctx.Z = __260 == 0u;
            // Z alone decides the branch: a zero word leads to __bb6 and result flag 0, and any
            // nonzero word gives 1.
            ctx.V = ((int)((__257 ^ __258) & (__257 ^ __260)) < 0);
            // beq 0x20d797c
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20D797C, true);
                goto __bb6;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20D7960, 2, true);
            // mov r0, #1
            ctx.R0 = 1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20D797E, true);
            goto __bb7;
        __bb6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20D7960, 1, true);
            // mov r0, #0
            ctx.R0 = 0;
        __bb7:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20D7960, 1, true) + CPUTiming.FetchCycles(0x20D7980, 9, true);
            // mov r0, r0, lsl #16
            ctx.R0 = ctx.R0 << 16;
            // movs r0, r0, lsr #16
            uint __275 = ctx.R0 >> 16;
            // C takes the last bit shifted out, which is bit 15 of the shifted value. For a flag
            // of 1, R0 is 0x10000 here, so C = 0.
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = __275;
            // str r0, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20D79A8u);
            ctx.R0 = 0x20D79B5u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20D79ACu);
            ctx.R1 = 0x227B620u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20D79B0u);
            ctx.R2 = 0x227B554u;
            // mov r3, #1
            ctx.R3 = 1;
            // movs r4, #1
            uint __280 = 1;
            // Besides setting R4 to 1, movs updates N and Z; C and V keep the values from the
            // shift and the last compare.
            ctx.N = (int)(__280) < 0;
            ctx.Z = __280 == 0;
            ctx.R4 = __280;
            //     bl 0x200b6ec
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x200B6EC, true);
            // The return address has bit 0 set. PushActiveCall records 0x20D7992, the same address
            // the resume check at entry uses to re-enter __bb19.
            ctx.R14 = 0x20D7993;
            Recomp.PushActiveCall(0x20D7992);
            RecompiledFuncs.ARM9.Funcs.FUN_0200B6EC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not claim this call site, the
            // routine returns at once and leaves its frame on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D7992u))
                return;
        __bb19:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20D7980, 2, true);
            // cmp r0, #2
            uint __290 = ctx.R0;
            uint __291 = 2;
            // Only a result of exactly 2 goes to Loop. Every other value, including 0, leads to
            // the FUN_020D71AC call and a result of 0.
            uint __292 = __290 - __291;
            ctx.N = (int)(__292) < 0;
            ctx.Z = __292 == 0;
            ctx.C = (__290 >= __291);
            ctx.V = ((int)((__290 ^ __291) & (__290 ^ __292)) < 0);
            // beq 0x20d799e
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20D799E, true);
                goto Loop;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20D7980, 2, true);
            //     bl 0x20d71ac
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20D71AC, true);
            ctx.R14 = 0x20D799B;
            // This call site mirrors the one above and pairs with the resume entry for __bb20.
            Recomp.PushActiveCall(0x20D799A);
            RecompiledFuncs.ARM9.Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D799Au))
                return;
        __bb20:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20D7980, 2, true);
            // movs r0, #0
            uint __304 = 0;
            ctx.N = (int)(__304) < 0;
            ctx.Z = __304 == 0;
            ctx.R0 = __304;
            // pop {r2-r4, pc}
            uint __314 = ctx.R13;
            uint __325 = __314;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(__325);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__325 + 4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__325 + 8);
            uint __336 = NTRModern.ARM9.Memory.Read32(__325 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__325, 4, false);
            ctx.R13 = __314 + 16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__336, (__336 & 0x1) != 0);
            // Same exit dispatch as in __bb3, with this exit's own site address passed to
            // JumpError.
            if ((__336 & ~1u) != __3)
            {
                uint __209 = __336 & ~1u;
                if (__209 <= 0x20D796Eu)
                {
                    switch (__209)
                    {
                        case 0x20D796Au:
                            goto __bb3;
                        case 0x20D796Eu:
                            goto __bb4;
                    }
                }
                else
                {
                    switch (__209)
                    {
                        case 0x20D797Cu:
                            goto __bb6;
                        case 0x20D797Eu:
                            goto __bb7;
                        case 0x20D799Eu:
                            goto Loop;
                    }
                }
                if (__209 - 0x20D795Au < 90u) throw Recomp.JumpError("FUN_020D7958", 0x20D799C, __336);
                uint __350 = ctx.R14;
                Recomp.IndirectJump(ctx, __336);
                Recomp.TailJump(ctx, __350, __3);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__336 & 1) << 5), 0xFF);
            return;
        Loop:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20D7980, 1, true) + CPUTiming.FetchCycles(0x20D79A0, 1, true);
            // adds r0, r4, #0
            uint __362 = ctx.R4;
            uint __363 = 0;
            uint __364 = __362 + __363;
            ctx.N = (int)(__364) < 0;
            ctx.Z = __364 == 0;
            ctx.C = (__364 < __362);
            ctx.V = ((int)((__362 ^ __364) & (__363 ^ __364)) < 0);
            ctx.R0 = __364;
            // pop {r2-r4, pc}
            uint __374 = ctx.R13;
            uint __385 = __374;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(__385);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__385 + 4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__385 + 8);
            uint __396 = NTRModern.ARM9.Memory.Read32(__385 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__385, 4, false);
            ctx.R13 = __374 + 16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__396, (__396 & 0x1) != 0);
            // The third copy of the exit dispatch. The JumpError site differs, but the label
            // targets are the same.
            if ((__396 & ~1u) != __3)
            {
                uint __209 = __396 & ~1u;
                if (__209 <= 0x20D796Eu)
                {
                    switch (__209)
                    {
                        case 0x20D796Au:
                            goto __bb3;
                        case 0x20D796Eu:
                            goto __bb4;
                    }
                }
                else
                {
                    switch (__209)
                    {
                        case 0x20D797Cu:
                            goto __bb6;
                        case 0x20D797Eu:
                            goto __bb7;
                        case 0x20D799Eu:
                            goto Loop;
                    }
                }
                if (__209 - 0x20D795Au < 90u) throw Recomp.JumpError("FUN_020D7958", 0x20D79A0, __396);
                uint __410 = ctx.R14;
                Recomp.IndirectJump(ctx, __396);
                Recomp.TailJump(ctx, __410, __3);
            }
            // Reached only when the popped address matches the entry return address. Bit 0 of that
            // address selects the Thumb state, as at the other two exits.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__396 & 1) << 5), 0xFF);
        }
    }
}
