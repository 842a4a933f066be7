/*
 * Reads the pointer at offset 0x30 of the object in R0 and returns 1 when it is zero. Otherwise it
 * reads the pointer at offset 0x20 of that object and returns 0 when that is zero, or else the
 * word it points to. The routine makes no calls and uses no stack, so each of the three exits
 * returns straight through R14 and handles an unexpected return address in the same way.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///     Function at 0x020c4980
        /// </summary>
        public static void FUN_020C4980(RecompContext ctx)
        {
            NoteEntry(0x020c4980);
            uint R14 = ctx.R14 & ~1U;
            _ = R14;
            // A pending resume at either constant-returning exit jumps straight to it.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020c4990))
                {
                    goto L_020c4990;
                }

                if (TakePendingResume(0x020c4994))
                {
                    goto L_020c4994;
                }
            }

            // 020C4980:       ldr r0, [r0, #0x30]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4980, 3, true);
            NoteBlock(ctx, 0x020c4980);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020c4980);
            }

            // Example: if the word at R0+0x30 is 0x02100000 and the word at 0x02100020 is 0, the
            // routine returns 0; if the word at R0+0x30 is 0, it returns 1 without a second load.
            ctx.R0 = Loads.Word(ctx.R0 + 0x30);
            // 020C4982:       cmp r0, #0
            {
                uint _a = ctx.R0;
                uint _b = 0U;
                uint _r = _a - _b;
                ctx.Z = _r == 0U;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0U;
            }
            // 020C4984:       beq #0x10
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c4994, true);
                goto L_020c4994;
            }

            // 020C4986:       ldr r0, [r0, #0x20]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4980, 3, true);
            ctx.R0 = Loads.Word(ctx.R0 + 0x20);
            // 020C4988:       cmp r0, #0
            {
                uint _a = ctx.R0;
                uint _b = 0U;
                uint _r = _a - _b;
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0U;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0U;
            }
            // 020C498A:       beq #0xc
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c4990, true);
                goto L_020c4990;
            }

            // 020C498C:       ldr r0, [r0]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4980, 2, true);
            // Both pointers are nonzero here, so the result is the first word of the second
            // object.
            ctx.R0 = Loads.Word(ctx.R0);
            // 020C498E:       bx r14
            {
                uint _b = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1) != 0);
                // A return address that matches one of this routine's own exits continues there;
                // other addresses from 0x020c4982 through 0x020c4997 throw JumpError, and all the
                // rest leave through IndirectJump and TailJump.
                if ((_b & ~1U) != R14)
                {
                    switch (_b & ~1U)
                    {
                        case 0x020c4990: goto L_020c4990;
                        case 0x020c4994: goto L_020c4994;
                    }

                    // Example: 0x020c498c minus 0x020c4982 is 0x0A, below 0x16, so it throws; an
                    // address below 0x020c4982 wraps to a large value and passes.
                    if ((_b & ~1U) - 0x020c4982 < 0x16)
                    {
                        throw JumpError("FUN_020C4980", 0x020c498e, _b);
                    }

                    uint recomp_jret = ctx.R14;
                    IndirectJump(ctx, _b);
                    TailJump(ctx, recomp_jret, R14);
                }
            }

            // ctx.R14 is the address just returned to, so its bit 0 selects the instruction set
            // the caller continues in.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | (((ctx.R14 & 1) != 0 ? 1 : 0) << 5)), 0xFF);
            // Returning here keeps this exit from falling into the code that returns 0.
            return;
        L_020c4990:
            // 020C4990:       mov r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4980, 2, true);
            {
                // Loading a constant sets only N and Z; C and V keep their earlier values.
                uint _r0 = 0U;
                ctx.N = (int)_r0 < 0;
                ctx.Z = _r0 == 0U;
                ctx.R0 = _r0;
            }
            // 020C4992:       bx r14
            {
                uint _b = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1) != 0);
                if ((_b & ~1U) != R14)
                {
                    switch (_b & ~1U)
                    {
                        case 0x020c4990: goto L_020c4990;
                        case 0x020c4994: goto L_020c4994;
                    }

                    if ((_b & ~1U) - 0x020c4982 < 0x16)
                    {
                        throw JumpError("FUN_020C4980", 0x020c4992, _b);
                    }

                    uint recomp_jret = ctx.R14;
                    IndirectJump(ctx, _b);
                    TailJump(ctx, recomp_jret, R14);
                }
            }

            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | (((ctx.R14 & 1) != 0 ? 1 : 0) << 5)), 0xFF);
            // Returning here keeps this path from reaching the code that returns 1.
            return;
        L_020c4994:
            // 020C4994:       mov r0, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4980, 2, true);
            {
                // Reached only when the word at offset 0x30 is zero.
                uint _r0 = 1U;
                ctx.N = (int)_r0 < 0;
                ctx.Z = _r0 == 0U;
                ctx.R0 = _r0;
            }
            // 020C4996:       bx r14
            {
                uint _b = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1) != 0);
                if ((_b & ~1U) != R14)
                {
                    switch (_b & ~1U)
                    {
                        case 0x020c4990: goto L_020c4990;
                        case 0x020c4994: goto L_020c4994;
                    }

                    if ((_b & ~1U) - 0x020c4982 < 0x16)
                    {
                        throw JumpError("FUN_020C4980", 0x020c4996, _b);
                    }

                    uint recomp_jret = ctx.R14;
                    IndirectJump(ctx, _b);
                    TailJump(ctx, recomp_jret, R14);
                }
            }

            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | (((ctx.R14 & 1) != 0 ? 1 : 0) << 5)), 0xFF);
        }
    }
}
