/*
 * Runs a translated Thumb routine that gathers several values about the object in R0 (kept in R5)
 * and passes them to FUN_020A6208. It then turns that call's sign into a 1 or -1 result.
 * FUN_020A532C gives a count-like value in R4, and FUN_020A51B0(object, 2) gives R6. FUN_020A5134
 * fills the local word at SP+8 (key 2). Only when R4 is above 2 does it also fill SP+4 (key 3),
 * which otherwise keeps a constant default. FUN_020A6208 receives (object, SP+8 word, R6, SP+4
 * word) plus a zero word on the stack. Each call has a resume label, and the epilogue can also
 * jump back to three labels inside the body.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020A6634(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020a6634u);
                // Entry LR without its Thumb bit, used by the epilogue to recognise a normal
                // return.
                uint __savedR14 = ctx.R14 & ~1u;
                // Seven resume addresses are handled: the return points of the five calls and the
                // two labels that set the result.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020a663eu)) goto _resume_020a663e;
                    if (Recomp.TakePendingResume(0x020a6652u)) goto _resume_020a6652;
                    if (Recomp.TakePendingResume(0x020a665au)) goto _resume_020a665a;
                    if (Recomp.TakePendingResume(0x020a666au)) goto _resume_020a666a;
                    if (Recomp.TakePendingResume(0x020a667au)) goto _resume_020a667a;
                    if (Recomp.TakePendingResume(0x020a6682u)) goto _resume_020a6682;
                    if (Recomp.TakePendingResume(0x020a6684u)) goto _resume_020a6684;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6620u, 5, true);
                Recomp.NoteBlock(ctx, 0x020a6634u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a6634u);
                // Save regs
                uint _sp = ctx.R13;
                _sp -= 20; // push {r3, r4, r5, r6, lr}
                Memory.Write32(_sp + 0u, ctx.R3);
                Memory.Write32(_sp + 4u, ctx.R4);
                Memory.Write32(_sp + 8u, ctx.R5);
                Memory.Write32(_sp + 12u, ctx.R6);
                Memory.Write32(_sp + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 5, true);
                // The pushed registers sit at SP+0 to SP+19 before the extra lowering on the next
                // line.
                ctx.R13 -= 20;
                // Twelve more bytes reserve three local words. SP+0 becomes a stack argument for
                // FUN_020A6208, and SP+4 and SP+8 are slots whose addresses are passed to
                // FUN_020A5134.
                ctx.R13 -= 12;
                ctx.R5 = ctx.R0 + 0;
                ctx.N = (int)ctx.R5 < 0;
                ctx.Z = ctx.R5 == 0;
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532cu, true);
                ctx.R14 = 0x020a663fu;
                Recomp.PushActiveCall(0x020a663eu);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a663eu)) return;
            _resume_020a663e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6620u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6640u, 9, true);
                // The FUN_020A532C result stays in R4 only until the signed compare with 2 below.
                ctx.R4 = ctx.R0;
                ctx.R0 = 0;
                // SP+8 starts at 0, so 0 is passed on if FUN_020A5134 does not overwrite it.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a6688u);
                // SP+4 receives a constant taken from the literal word at 0x020a6688. That value
                // reaches FUN_020A6208 unchanged when the second FUN_020A5134 call is skipped.
                ctx.R0 = 0x02109340u;
                ctx.R1 = 2;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R5 + 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R2 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5134u, true);
                ctx.R14 = 0x020a6653u;
                Recomp.PushActiveCall(0x020a6652u);
                Funcs.FUN_020A5134(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6652u)) return;
            _resume_020a6652:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6640u, 4, true);
                ctx.R0 = ctx.R5 + 0;
                ctx.C = false;
                ctx.V = false;
                ctx.R1 = 2;
                ctx.N = false;
                ctx.Z = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a51b0u, true);
                ctx.R14 = 0x020a665bu;
                Recomp.PushActiveCall(0x020a665au);
                Funcs.FUN_020A51B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a665au)) return;
            _resume_020a665a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6640u, 3, true);
                // The FUN_020A51B0(object, 2) result is kept in R6 and later becomes the third
                // argument of FUN_020A6208.
                ctx.R6 = ctx.R0;
                // These flags come from R4 - 2, and Z or N != V means R4 <= 2 as signed. For
                // example, R4 = 2 sets Z and skips the call. R4 = 0xFFFFFFFF gives -3 with N = 1
                // and V = 0, so it also skips. R4 = 3 gives 1 and calls FUN_020A5134(object, 3,
                // SP+4).
                ctx.N = (int)(ctx.R4 - 2u) < 0;
                ctx.Z = ctx.R4 == 2u;
                ctx.V = (int)((ctx.R4 ^ 2u) & (ctx.R4 ^ (ctx.R4 - 2u))) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a666au, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6660u, 5, true);
                    ctx.R0 = ctx.R5 + 0;
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R1 = 3;
                    ctx.N = false;
                    ctx.Z = false;
                    ctx.R2 = ctx.R13 + 4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5134u, true);
                    ctx.R14 = 0x020a666bu;
                    Recomp.PushActiveCall(0x020a666au);
                    Funcs.FUN_020A5134(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a666au)) return;
                }
            _resume_020a666a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6660u, 8, true);
                // R4 is reused as 0 and stored at SP+0 as the fifth, stack-passed argument. The
                // failure result below is derived from it.
                ctx.R4 = 0;
                Memory.Write32(ctx.R13, ctx.R4);
                // The four register arguments are R0 the object, R1 the SP+8 word, R2 the R6 value
                // and R3 the SP+4 word.
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R3 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R6 + 0;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                ctx.C = false;
                ctx.V = false;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6208u, true);
                ctx.R14 = 0x020a667bu;
                Recomp.PushActiveCall(0x020a667au);
                Funcs.FUN_020A6208(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a667au)) return;
            _resume_020a667a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6660u, 2, true);
                ctx.N = (int)ctx.R0 < 0;
                ctx.C = true;
                ctx.V = false;
                // V is cleared, so this tests only the sign of the FUN_020A6208 result. A negative
                // result goes to 0x020a6682, while zero or positive sets R0 = 1.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6682u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6660u, 1, true);
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6680u, 1, true);
                    ctx.R0 = 1;
                    ctx.N = false;
                    ctx.Z = false;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6684u, true);
                    goto _resume_020a6684;
                }
            _resume_020a6682:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6680u, 1, true);
                // On the path from the sign test R4 is 0, so R0 = 0 - 1 = 0xFFFFFFFF (-1). The
                // flags are N = 1, Z = 0, C = 0 (borrow) and V = 0.
                ctx.R0 = ctx.R4 - 1;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R4 >= 1;
                ctx.V = (int)((ctx.R4 ^ 1u) & (ctx.R4 ^ ctx.R0)) < 0;
            _resume_020a6684:
                uint __popLR;
                for (;;) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a6680u, 2, true);
                    // The three local words are released first, so the pop reads the registers
                    // exactly where the prologue stored them.
                    ctx.R13 = ctx.R13 + 12;
                    uint _popBase = ctx.R13;
                    uint _popAddr = _popBase;
                    ctx.R3 = Memory.Read32(_popAddr + 0); // pop {r3, r4, r5, r6, lr}
                    ctx.R4 = Memory.Read32(_popAddr + 4);
                    ctx.R5 = Memory.Read32(_popAddr + 8);
                    ctx.R6 = Memory.Read32(_popAddr + 12);
                    __popLR = Memory.Read32(_popAddr + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 5, false);
                    ctx.R13 = _popBase + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__popLR, ((__popLR) & 1u) != 0);
                    if ((__popLR & ~1u) != __savedR14) {
                        // A popped address that names a label in this function continues there,
                        // and 0x020a6684 restarts the epilogue itself.
                        if ((__popLR & ~1u) == (0x020a666au)) goto _resume_020a666a;
                        if ((__popLR & ~1u) == (0x020a6682u)) goto _resume_020a6682;
                        if ((__popLR & ~1u) == (0x020a6684u)) continue;
                        // The unsigned subtraction makes this a range test for 0x020a6636 through
                        // 0x020a668b. Any other address inside the body throws a jump error.
                        if (((__popLR & ~1u) - 0x020a6636u) < 0x56u) {
                            throw Recomp.JumpError("FUN_020A6634", 0x020a6686u, __popLR);
                        }
                        uint __savedR14_2 = ctx.R14;
                        // An address outside the function is run as an indirect jump, then
                        // TailJump gets the prior LR and the entry LR.
                        Recomp.IndirectJump(ctx, __popLR);
                        Recomp.TailJump(ctx, __savedR14_2, __savedR14);
                    }
                    break;
                }
                // CPSR bit 5 is taken from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20u | ((__popLR & 1u) << 5), 0xff);
            }
        }
    }
}
