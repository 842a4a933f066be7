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
            /// Recompiled function FUN_020B2CBC at 0x020b2cbc
            /// </summary>
            public static void FUN_020B2CBC(RecompContext ctx)
            {
                NoteEntry(0x020b2cbc);
                // A branch to this address, with bit 0 cleared, is a normal return. Any other
                // target is a tail call.
                uint _finalRT = (ctx.R14 & 0xFFFFFFFE);

                // Jump table: dispatch to the resume point after a callee returned.
                if (HasPendingResume)
                {
                    // Resuming skips both pushes, which already ran before the call was cut short.
                    if (TakePendingResume(0x020b2cce)) goto RP_0x020b2cce;
                    if (TakePendingResume(0x020b2cda)) goto RP_0x020b2cda;
                }

                // Basic Block at 020b2cbc
                Scheduler.Cycles += FetchCycles(0x020b2ca0, 2, true) + FetchCycles(0x020b2cc0, 7, true);
                NoteBlock(ctx, 0x020b2cbc);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020b2cbc);
                }
                // 020b2cbc: push {r0, r1, r2, r3}
                uint _D = ctx.R13;
                Write32(_D - 0x10, ctx.R0);
                Write32(_D - 0xc, ctx.R1);
                Write32(_D - 0x8, ctx.R2);
                Write32(_D - 0x4, ctx.R3);
                Scheduler.Cycles -= SequentialSaving(_D - 0x10, 4, true);
                // r0 to r3 are stored directly below any arguments the caller passed on the stack,
                // so all arguments sit in consecutive words.
                ctx.R13 = _D - 0x10;

                // 020b2cbe: push {r3, r4, r5, lr}
                uint _DN = ctx.R13;
                uint _F = _DN - 16;
                Write32(_F, ctx.R3);
                Write32(_F + 4, ctx.R4);
                Write32(_F + 8, ctx.R5);
                Write32(_F + 12, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(_F, 4, true);
                // Frame after both pushes: SP+0 r3, SP+4 r4, SP+8 r5, SP+12 r14, then SP+16 to
                // SP+28 hold the spilled r0 to r3.
                ctx.R13 = (_DN - 16);

                // 020b2cc0: add r4, r0, #0
                uint _A = ctx.R0;
                uint _B = (0);
                uint _R = (_A + _B);
                ctx.N = (int)(_R) < 0;
                ctx.Z = (_R) == 0;
                ctx.C = (_R) < (_A);
                ctx.V = (int)((_A ^ _R) & (_B ^ _R)) < 0;
                ctx.R4 = _R;

                // 020b2cc2: ldr r0, [sp, #20]
                ctx.R0 = Word(ctx.R13 + 20);
                Scheduler.Cycles += ReadWordCycles(0x020b2cec);

                // 020b2cc4: ldr r5, =0x021a77e0
                ctx.R5 = 0x021a77e0u;

                // 020b2cc6: str r0, [r4]
                Write32(ctx.R4, ctx.R0);

                // 020b2cc8: ldr r0, [r5, #16]
                ctx.R0 = Word(ctx.R5 + 16);

                // 020b2cca: bl 0x020a5b94
                Scheduler.Cycles += JumpCycles(0x020a5b94, true);
                ctx.R14 = 0x020b2ccf;
                PushActiveCall(0x020b2cce);
                Funcs.FUN_020A5B94(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b2cce)) return;

                RP_0x020b2cce:
                // 020b2cce: mov r1, #0
                Scheduler.Cycles += FetchCycles(0x020b2cc0, 6, true);
                ctx.R1 = ((uint)0);

                // 020b2cd0: ldr r0, [r5, #16]
                ctx.R0 = Word(ctx.R5 + 16);

                // 020b2cd2: mvn r1, r1
                uint _C = (~(ctx.R1));
                ctx.N = (int)(_C) < 0;
                ctx.Z = (_C) == 0;
                ctx.R1 = _C;

                // 020b2cd4: add r2, sp, #20
                ctx.R2 = (ctx.R13 + 20);

                // 020b2cd6: bl 0x020a5134
                Scheduler.Cycles += JumpCycles(0x020a5134, true);
                ctx.R14 = 0x020b2cdb;
                PushActiveCall(0x020b2cda);
                Funcs.FUN_020A5134(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b2cda)) return;

                RP_0x020b2cda:
                // 020b2cda: ldr r0, =0x0210b164
                Scheduler.Cycles += 2 + FetchCycles(0x020b2cc0, 3, true) + FetchCycles(0x020b2ce0, 6, true);
                Scheduler.Cycles += ReadWordCycles(0x020b2cf0);
                // Writes 1 to the address held in the word at 0x0210b16c.
                ctx.R0 = 0x0210b164u;

                // 020b2cdc: mov r1, #1
                ctx.R1 = ((uint)1);

                // 020b2cde: ldr r0, [r0, #8]
                ctx.R0 = Word(ctx.R0 + 8);

                // 020b2ce0: str r1, [r0]
                Write32(ctx.R0, ctx.R1);

                // 020b2ce2: add r0, r4, #0
                uint _EA = ctx.R4; uint _S = (0);
                uint _R4 = (_EA + _S);
                ctx.N = (int)(_R4) < 0;
                ctx.Z = (_R4) == 0;
                ctx.C = (_R4) < (_EA);
                ctx.V = (int)((_EA ^ _R4) & (_S ^ _R4)) < 0;
                // Returns the original r0 with C and V clear.
                ctx.R0 = _R4;

                // 020b2ce4: pop {r3, r4, r5}
                uint _FA = ctx.R13;
                uint _G = _FA;
                // The r3 restored here is overwritten at once by the next pop.
                ctx.R3 = Read32(_G); ctx.R4 = Read32(_G+4); ctx.R5 = Read32(_G+8);
                Scheduler.Cycles -= SequentialSaving(_G, 3, false);
                ctx.R13 = _FA + 12;

                // 020b2ce6: pop {r3}
                uint _CD = ctx.R13;
                uint _CE = _CD;
                // Takes the saved r14, the one word the first pop left, into r3 as the return
                // target.
                ctx.R3 = Read32(_CE);
                ctx.R13 = _CD + 4;

                // 020b2ce8: add sp, sp, #16
                ctx.R13 = (ctx.R13 + 16);

                // 020b2cea: bx r3
                uint _PC = ctx.R3;
                Scheduler.Cycles += JumpCycles(_PC, (_PC & 1) != 0);
                if ((_PC & 0xFFFFFFFE) != _finalRT) { // Function Tail Call
                    // Targets from 0x020b2cbe up to 0x020b2cf3 lie inside this routine and raise a
                    // jump error.
                    if ((_PC & 0xFFFFFFFE) - 0x020b2cbe < 0x36) throw JumpError("FUN_020B2CBC", 0x020b2cea, _PC);
                    uint _oldLR = ctx.R14;
                    IndirectJump(ctx, _PC);
                    TailJump(ctx, _oldLR, _finalRT);
                }
                // Copies bit 0 of the return target in r3 into the Thumb bit of CPSR.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((_PC & 1u)) << 5), 0xFF);
            }
        }
    }
}
