/*
 * Stores a value produced by FUN_020A5134 into the word at the address in r0, writes 1 through a
 * pointer, and returns the same r0. It first calls FUN_020A5B94 with the word at 0x021a77f0, which
 * FUN_020B2C30 also reads. It then calls FUN_020A5134 with that reloaded word, 0xFFFFFFFF and sp.
 * sp points at the pushed r3 slot, which serves as the output word read right afterwards. A zero
 * result is replaced by 0x0210b185 before the store.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Recompiled function FUN_020B2C80 at 0x020b2c80
            /// </summary>
            public static void FUN_020B2C80(RecompContext ctx)
            {
                NoteEntry(0x020b2c80);
                uint _finalRT = (ctx.R14 & 0xFFFFFFFE);

                // Jump table: dispatch to the resume point after a callee returned.
                if (HasPendingResume)
                {
                    // A pending resume continues right after the matching call or branch target,
                    // skipping the push and the steps before it.
                    if (TakePendingResume(0x020b2c8c)) goto RP_0x020b2c8c;
                    if (TakePendingResume(0x020b2c98)) goto RP_0x020b2c98;
                    if (TakePendingResume(0x020b2ca0)) goto RP_0x020b2ca0;
                    if (TakePendingResume(0x020b2ca2)) goto RP_0x020b2ca2;
                }

                // Basic Block at 020b2c80
                Scheduler.Cycles += FetchCycles(0x020b2c80, 6, true);
                NoteBlock(ctx, 0x020b2c80);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020b2c80);
                }
                // 020b2c80: push {r3, r4, r5, lr}
                uint _D = ctx.R13;
                Write32(_D - 0x10, ctx.R3);
                Write32(_D - 0xc, ctx.R4);
                Write32(_D - 0x8, ctx.R5);
                Write32(_D - 0x4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(_D - 0x10, 4, true);
                ctx.R13 = _D - 0x10;

                // 020b2c82: ldr r5, =0x021a77e0
                Scheduler.Cycles += ReadWordCycles(0x020b2cb0);
                // r5 holds the base 0x021a77e0, so both loads at offset 16 read 0x021a77f0 across
                // the first call.
                ctx.R5 = 0x021a77e0u;

                // 020b2c84: add r4, r0, #0
                uint _A = ctx.R0;
                // r4 keeps the destination pointer from r0 across both calls. Adding 0 also sets N
                // and Z and clears C and V.
                uint _B = (0);
                uint _R = (_A + _B);
                ctx.N = (int)(_R) < 0;
                ctx.Z = (_R) == 0;
                ctx.C = (_R) < (_A);
                ctx.V = (int)((_A ^ _R) & (_B ^ _R)) < 0;
                ctx.R4 = _R;

                // 020b2c86: ldr r0, [r5, #16]
                ctx.R0 = Word(ctx.R5 + 16);

                // 020b2c88: bl 0x020a5b94
                Scheduler.Cycles += JumpCycles(0x020a5b94, true);
                ctx.R14 = 0x020b2c8d;
                PushActiveCall(0x020b2c8c);
                Funcs.FUN_020A5B94(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b2c8c)) return;

                RP_0x020b2c8c:
                // 020b2c8c: mov r1, #0
                Scheduler.Cycles += FetchCycles(0x020b2c80, 6, true);
                ctx.R1 = ((uint)0);

                // 020b2c8e: ldr r0, [r5, #16]
                ctx.R0 = Word(ctx.R5 + 16);

                // 020b2c90: mvn r1, r1
                uint _C = (~(ctx.R1));
                // ~0 gives 0xFFFFFFFF, which sets N and clears Z.
                ctx.N = (int)(_C) < 0;
                ctx.Z = (_C) == 0;
                ctx.R1 = _C;

                // 020b2c92: mov r2, sp
                ctx.R2 = ctx.R13;

                // 020b2c94: bl 0x020a5134
                Scheduler.Cycles += JumpCycles(0x020a5134, true);
                // r2 = sp here, so FUN_020A5134 gets the pushed r3 slot as its third argument. r14
                // = 0x020b2c98 | 1 marks a Thumb return.
                ctx.R14 = 0x020b2c99;
                PushActiveCall(0x020b2c98);
                Funcs.FUN_020A5134(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b2c98)) return;

                RP_0x020b2c98:
                // 020b2c98: ldr r0, [sp]
                Scheduler.Cycles += FetchCycles(0x020b2c80, 3, true);
                // Reads back the slot at sp that was passed to the call in r2.
                ctx.R0 = Word(ctx.R13);

                // 020b2c9a: cmp r0, #0
                uint _O = ctx.R0;
                // Only Z is computed. Both paths reach the flag-setting add before anything reads
                // N, C or V.
                ctx.Z = (_O) == 0;

                // 020b2c9c: beq 0x020b2ca0
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020b2ca0, true);
                    goto RP_0x020b2ca0;
                }

                // 020b2c9e: b 0x020b2ca2
                Scheduler.Cycles += FetchCycles(0x020b2c80, 1, true);
                // A non-zero result skips the default and is stored unchanged.
                Scheduler.Cycles += JumpCycles(0x020b2ca2, true);
                goto RP_0x020b2ca2;

                RP_0x020b2ca0:
                // 020b2ca0: ldr r0, =0x0210b185
                Scheduler.Cycles += FetchCycles(0x020b2ca0, 1, true);
                Scheduler.Cycles += ReadWordCycles(0x020b2cb4);
                // Default value, loaded only when the result word is 0.
                ctx.R0 = 0x0210b185u;

                RP_0x020b2ca2:

                // 020b2ca2: str r0, [r4]
                Scheduler.Cycles += 1 + FetchCycles(0x020b2ca0, 7, true);
                // Both paths meet here with the value in r0, and it goes to the address the caller
                // passed in r0.
                Write32(ctx.R4, ctx.R0);

                // 020b2ca4: ldr r0, =0x0210b164
                Scheduler.Cycles += ReadWordCycles(0x020b2cb8);
                // This address plus 8 is 0x0210b16c. The word there is loaded as a pointer, and 1
                // is stored at the address it holds.
                ctx.R0 = 0x0210b164u;

                // 020b2ca6: mov r1, #1
                ctx.R1 = ((uint)1);

                // 020b2ca8: ldr r0, [r0, #8]
                ctx.R0 = Word(ctx.R0 + 8);

                // 020b2caa: str r1, [r0]
                Write32(ctx.R0, ctx.R1);

                // 020b2cac: add r0, r4, #0
                uint _EA = ctx.R4; uint _S = (0);
                // Returns the destination pointer that r4 carried.
                uint _R4 = (_EA + _S);
                ctx.N = (int)(_R4) < 0;
                ctx.Z = (_R4) == 0;
                ctx.C = (_R4) < (_EA);
                ctx.V = (int)((_EA ^ _R4) & (_S ^ _R4)) < 0;
                ctx.R0 = _R4;

                // 020b2cae: pop {r3, r4, r5, pc}
                uint _P = ctx.R13;
                // r3 is reloaded from the slot used as the output word at sp, so it need not equal
                // the r3 that was pushed.
                ctx.R3 = Read32(_P); ctx.R4 = Read32(_P+4); ctx.R5 = Read32(_P+8);
                uint _TV = Read32(_P+12);
                Scheduler.Cycles -= SequentialSaving(_P, 4, false);
                ctx.R13 = _P + 0x10;
                Scheduler.Cycles += JumpCycles(_TV, (_TV & 1) != 0);
                if ((_TV & 0xFFFFFFFE) != _finalRT)
                {
                    // 0x020b2ca0 and 0x020b2ca2 are this function's own labels, so a return there
                    // continues inside the body.
                    switch (_TV & 0xFFFFFFFE)
                    {
                        case 0x020b2ca0u:
                            goto RP_0x020b2ca0;
                        case 0x020b2ca2u:
                            goto RP_0x020b2ca2;
                    }
                    // Any other target from 0x020b2c82 to 0x020b2cbb raises JumpError. All others
                    // become a tail call through IndirectJump and TailJump.
                    if ((_TV & 0xFFFFFFFE) - 0x020b2c82 < 0x3a) throw JumpError("FUN_020B2C80", 0x020b2cae, _TV);
                    uint _oldLR = ctx.R14;
                    IndirectJump(ctx, _TV);
                    TailJump(ctx, _oldLR, _finalRT);
                }
                // Copies bit 0 of the return address into the Thumb bit of CPSR.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((_TV & 1u)) << 5), 0xFF);
            }
        }
    }
}
