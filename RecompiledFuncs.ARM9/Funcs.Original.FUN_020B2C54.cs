/*
 * Walks a chain of blocks linked through the word at offset 4, starting at the block in r0. For
 * each block it checks the word at offset 0. When that word is non-zero, it calls FUN_020AB6C4
 * with it and then calls FUN_020A8C00 with the reloaded word and 184. Next it recurses on the
 * linked block and afterwards passes that block to FUN_0205799C, so those calls run from the far
 * end of the chain back toward the start. Returns the starting pointer in r0. Each nesting level
 * uses 16 bytes of the emulated stack.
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
            /// Recompiled function FUN_020B2C54 at 0x020b2c54
            /// </summary>
            public static void FUN_020B2C54(RecompContext ctx)
            {
                NoteEntry(0x020b2c54);
                uint _finalRT = (ctx.R14 & 0xFFFFFFFE);

                // Jump table: dispatch to the resume point after a callee returned.
                if (HasPendingResume)
                {
                    // While a resume is pending, each check tests one of the four return points.
                    // On a match, execution continues right after that call without repeating the
                    // push or the earlier steps.
                    if (TakePendingResume(0x020b2c62)) goto RP_0x020b2c62;
                    if (TakePendingResume(0x020b2c6a)) goto RP_0x020b2c6a;
                    if (TakePendingResume(0x020b2c76)) goto RP_0x020b2c76;
                    if (TakePendingResume(0x020b2c7c)) goto RP_0x020b2c7c;
                }

                // Basic Block at 020b2c54
                Scheduler.Cycles += FetchCycles(0x020b2c40, 5, true);
                NoteBlock(ctx, 0x020b2c54);
                // Once the charged cycles reach NextEvent, pending scheduler events run before
                // this block's instructions.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020b2c54);
                }
                // 020b2c54: push {r3, r4, r5, lr}
                uint _D = ctx.R13;
                // Saves r3, r4, r5 and lr with r3 at the lowest address, matching the Thumb push.
                // r4 and r5 carry the block pointers across the calls below, and the saved lr is
                // what the final pop returns through.
                Write32(_D - 0x10, ctx.R3);
                Write32(_D - 0xc, ctx.R4);
                Write32(_D - 0x8, ctx.R5);
                Write32(_D - 0x4, ctx.R14);
                // Deducts whatever SequentialSaving computes for the four consecutive stores.
                Scheduler.Cycles -= SequentialSaving(_D - 0x10, 4, true);
                ctx.R13 = _D - 0x10;

                // 020b2c56: mov r5, r0
                ctx.R5 = ctx.R0;

                // 020b2c58: ldr r0, [r5]
                ctx.R0 = Word(ctx.R5);

                // 020b2c5a: cmp r0, #0
                uint _A = ctx.R0;
                uint _B = (0);
                uint _R = (_A - _B);
                ctx.N = (int)(_R) < 0;
                ctx.Z = (_R) == 0;
                // Comparing with 0 always sets C, because every unsigned value is >= 0, and always
                // clears V.
                ctx.C = (_A) >= (_B);
                ctx.V = (int)((_A ^ _B) & (_A ^ _R)) < 0;

                // 020b2c5c: beq 0x020b2c6a
                if (ctx.Z)
                {
                    // A zero first word skips both FUN_020AB6C4 and FUN_020A8C00 and goes straight
                    // to the link check.
                    Scheduler.Cycles += JumpCycles(0x020b2c6a, true);
                    goto RP_0x020b2c6a;
                }

                // 020b2c5e: bl 0x020ab6c4
                Scheduler.Cycles += FetchCycles(0x020b2c40, 1, true) + FetchCycles(0x020b2c60, 1, true);
                Scheduler.Cycles += JumpCycles(0x020ab6c4, true);
                // The return point 0x020b2c62 with bit 0 set gives 0x020b2c63, marking a Thumb
                // return.
                ctx.R14 = 0x020b2c63;
                PushActiveCall(0x020b2c62);
                Funcs.FUN_020AB6C4(ctx);
                PopActiveCall();
                // If the callee left an unwind in progress that does not resume at this call site,
                // the frame returns at once. Otherwise execution continues at the label below.
                if (IsUnwinding && !TryResumeAt(0x020b2c62)) return;

                RP_0x020b2c62:
                // 020b2c62: ldr r0, [r5]
                Scheduler.Cycles += FetchCycles(0x020b2c60, 4, true);
                // The first word is read again rather than reused, because the call above may have
                // overwritten r0.
                ctx.R0 = Word(ctx.R5);

                // 020b2c64: mov r1, #184
                uint _U = ((uint)184);
                ctx.N = (int)(_U) < 0;
                ctx.Z = (_U) == 0;
                ctx.R1 = _U;

                // 020b2c66: bl 0x020a8c00
                Scheduler.Cycles += JumpCycles(0x020a8c00, true);
                ctx.R14 = 0x020b2c6b;
                PushActiveCall(0x020b2c6a);
                Funcs.FUN_020A8C00(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b2c6a)) return;

                RP_0x020b2c6a:
                // 020b2c6a: ldr r4, [r5, #4]
                Scheduler.Cycles += FetchCycles(0x020b2c60, 3, true);
                // The link is kept in r4 so it survives the recursive call.
                ctx.R4 = Word(ctx.R5 + 4);

                // 020b2c6c: cmp r4, #0
                uint _V = ctx.R4;
                // Only Z is computed. On both paths the next flag-setting add overwrites N, C and
                // V before anything reads them.
                ctx.Z = (_V) == 0;

                // 020b2c6e: beq 0x020b2c7c
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020b2c7c, true);
                    goto RP_0x020b2c7c;
                }

                // 020b2c70: add r0, r4, #0
                Scheduler.Cycles += FetchCycles(0x020b2c60, 3, true);
                // Adding 0 copies r4 into r0 and sets N and Z from it; C and V always end up
                // clear.
                uint _E = ctx.R4;
                uint _F = (0);
                uint _G = (_E + _F);
                ctx.N = (int)(_G) < 0;
                ctx.Z = (_G) == 0;
                ctx.C = (_G) < (_E);
                ctx.V = (int)((_E ^ _G) & (_F ^ _G)) < 0;
                ctx.R0 = _G;

                // 020b2c72: bl 0x020b2c54
                Scheduler.Cycles += JumpCycles(0x020b2c54, true);
                ctx.R14 = 0x020b2c77;
                PushActiveCall(0x020b2c76);
                // The recursive call pushes and pops r3, r4 and r5, so this frame's r4 and r5 are
                // intact when it comes back.
                Funcs.FUN_020B2C54(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b2c76)) return;

                RP_0x020b2c76:
                // 020b2c76: add r0, r4, #0
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020b2c60, 3, true);
                uint _H = ctx.R4;
                uint _I = (0);
                uint _J = (_H + _I);
                ctx.N = (int)(_J) < 0;
                ctx.Z = (_J) == 0;
                ctx.C = (_J) < (_H);
                ctx.V = (int)((_H ^ _J) & (_I ^ _J)) < 0;
                ctx.R0 = _J;

                // 020b2c78: bl 0x0205799c
                Scheduler.Cycles += JumpCycles(0x0205799c, true);
                ctx.R14 = 0x020b2c7d;
                PushActiveCall(0x020b2c7c);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b2c7c)) return;

                RP_0x020b2c7c:

                // 020b2c7c: add r0, r5, #0
                Scheduler.Cycles += 1 + FetchCycles(0x020b2c60, 2, true);
                // r0 = r5, so the caller gets back the pointer it passed in.
                uint _D_R4 = ctx.R5;
                uint _EA = _D_R4; uint _S = 0u;
                uint _R4 = _EA + _S;
                ctx.N = (int)(_R4) < 0; ctx.Z = (_R4) == 0;
                ctx.C = (_R4) < (_EA); ctx.V = (int)((_EA ^ _R4) & (_S ^ _R4)) < 0;
                ctx.R0 = _R4;

                // 020b2c7e: pop {r3, r4, r5, pc}
                uint _P = ctx.R13;
                // Restores r3, r4 and r5, takes the return address from the fourth slot, and
                // releases the 16 bytes.
                ctx.R3 = Read32(_P); ctx.R4 = Read32(_P+4); ctx.R5 = Read32(_P+8);
                uint _TV = Read32(_P+12);
                Scheduler.Cycles -= SequentialSaving(_P, 4, false);
                ctx.R13 = _P + 0x10;
                Scheduler.Cycles += JumpCycles(_TV, (_TV & 1) != 0);
                if ((_TV & 0xFFFFFFFE) != _finalRT)
                {
                    // A popped address equal to one of this function's own resume points continues
                    // there instead of leaving the function.
                    switch (_TV & 0xFFFFFFFE)
                    {
                        case 0x020b2c6au:
                            goto RP_0x020b2c6a;
                        case 0x020b2c7cu:
                            goto RP_0x020b2c7c;
                    }
                    // Any other target from 0x020b2c56 to 0x020b2c7f raises JumpError. Lower
                    // addresses wrap in the unsigned subtraction and, like higher ones, go through
                    // IndirectJump and then TailJump with the r14 held before the jump.
                    if ((_TV & 0xFFFFFFFE) - 0x020b2c56 < 0x2a) throw JumpError("FUN_020B2C54", 0x020b2c7e, _TV);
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
