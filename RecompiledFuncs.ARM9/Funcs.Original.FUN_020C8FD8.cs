/*
 * Runs one update step for the object whose address arrives in R0, unless the word at offset 0x84
 * is nonzero. The step adds the step word at 0xB4 to the value at 0xB0, keeps the value between 0
 * and the word at 0xAC, and reverses the step when the value passes the top. It then hands the
 * value to FUN_020C4CEC, and when the word at 0x30 is nonzero it first runs a chain of calls that
 * ends by rewriting offset 0x20 of the object returned by the object's indirect call. Landing on
 * the top sets a bit in a two-word bitmap at 0x70. A falling step with a nonzero 0xB8 copies three
 * words into the record that 0xB8 points to. A value of zero, or a nonzero 0x84, releases the
 * record at 0x68 and returns 0 in R0; otherwise R0 returns 1.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS8981
#pragma warning disable CS9282
#pragma warning disable CA2244
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// FUN_020C8FD8 @ 0x020C8FD8 (80000000_overlay9_unloaded)
        /// </summary>
        public static void FUN_020C8FD8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C8FD8u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to tell a plain return from a jump to somewhere
            // else.
            uint method_ra = ctx.R14 & ~1u;
            // When a call below returned early because the runtime was unwinding, the function is
            // entered again. This chain jumps straight to the label just after the call being
            // resumed, skipping the prologue so the stack frame and R4–R7 from the first entry
            // stay in use.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C8FEAu))
                {
                    goto L_020c8fea;
                }
                else if (Recomp.TakePendingResume(0x020C9024u))
                {
                    goto L_020c9024;
                }
                else if (Recomp.TakePendingResume(0x020C9036u))
                {
                    goto L_020c9036;
                }
                else if (Recomp.TakePendingResume(0x020C904Cu))
                {
                    goto L_020c904c;
                }
                else if (Recomp.TakePendingResume(0x020C9054u))
                {
                    goto L_020c9054;
                }
                else if (Recomp.TakePendingResume(0x020C905Eu))
                {
                    goto L_020c905e;
                }
                else if (Recomp.TakePendingResume(0x020C9068u))
                {
                    goto L_020c9068;
                }
                else if (Recomp.TakePendingResume(0x020C9074u))
                {
                    goto L_020c9074;
                }
                else if (Recomp.TakePendingResume(0x020C9088u))
                {
                    goto L_020c9088;
                }
                else if (Recomp.TakePendingResume(0x020C9096u))
                {
                    goto L_020c9096;
                }
                else if (Recomp.TakePendingResume(0x020C90A8u))
                {
                    goto L_020c90a8;
                }
                else if (Recomp.TakePendingResume(0x020C90B4u))
                {
                    goto L_020c90b4;
                }
                else if (Recomp.TakePendingResume(0x020C90D0u))
                {
                    goto L_020c90d0;
                }
                else if (Recomp.TakePendingResume(0x020C90DAu))
                {
                    goto L_020c90da;
                }
                else if (Recomp.TakePendingResume(0x020C90F4u))
                {
                    goto L_020c90f4;
                }
                else if (Recomp.TakePendingResume(0x020C9102u))
                {
                    goto L_020c9102;
                }
                else if (Recomp.TakePendingResume(0x020C9108u))
                {
                    goto L_020c9108;
                }
                else if (Recomp.TakePendingResume(0x020C9118u))
                {
                    goto L_020c9118;
                }
                else if (Recomp.TakePendingResume(0x020C9134u))
                {
                    goto L_020c9134;
                }
                else if (Recomp.TakePendingResume(0x020C9144u))
                {
                    goto L_020c9144;
                }
                else if (Recomp.TakePendingResume(0x020C9162u))
                {
                    goto L_020c9162;
                }
                else if (Recomp.TakePendingResume(0x020C9170u))
                {
                    goto L_020c9170;
                }
                else if (Recomp.TakePendingResume(0x020C9172u))
                {
                    goto L_020c9172;
                }
                else if (Recomp.TakePendingResume(0x020C9176u))
                {
                    goto L_020c9176;
                }
                else if (Recomp.TakePendingResume(0x020C9180u))
                {
                    goto L_020c9180;
                }
            }
            // Charges the fetch cycles of the entry block. If that reaches the next scheduled
            // event, the events run before any state is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8FC0u, 4, true) + CPUTiming.FetchCycles(0x020C8FE0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020C8FD8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020C8FD8u);
            }
            // Pushes R4, R5, R6, R7 and LR as five words at SP-0x14, lowest register at the lowest
            // address; the epilogue at L_020c9180 reads them back in the same order.
            uint eax_6120 = ctx.R13;
            uint ecx_3346 = eax_6120 - 0x14u;
            Memory.Write32(ecx_3346, ctx.R4);
            Memory.Write32(ecx_3346 + 4u, ctx.R5);
            Memory.Write32(ecx_3346 + 8u, ctx.R6);
            Memory.Write32(ecx_3346 + 12u, ctx.R7);
            Memory.Write32(ecx_3346 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ecx_3346, 5, true);
            ctx.R13 = eax_6120 - 0x14u;
            // Reserves 0x4C bytes of locals. SP+0 holds an outgoing stack argument, SP+4 a buffer
            // filled by FUN_01FF86B8, and SP+0x34 and SP+0x40 are areas passed to the FUN_01FF90FC
            // and FUN_01FF8FC0 calls.
            ctx.R13 = ctx.R13 - 0x4cu;
            // R5 keeps the object address for the whole function; as a callee-saved register it
            // survives every call below.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 0x84u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint eax_6121 = ctx.R0;
            uint ecx_3347 = 0u;
            // Compares the word at offset 0x84 with zero.
            uint temp0_4040 = eax_6121 - ecx_3347;
            ctx.N = (int)(temp0_4040) < 0;
            ctx.Z = temp0_4040 == 0;
            ctx.C = eax_6121 >= ecx_3347;
            ctx.V = (((eax_6121 ^ ecx_3347) & (eax_6121 ^ temp0_4040)) & 0x80000000u) != 0;
            // This load does not touch the flags, so the branch below still tests the word at
            // 0x84. R0 already holds the 0x68 pointer if the branch goes straight to the release
            // step.
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            // A zero 0x84 word runs the update; any other value skips to L_020c9172, so the
            // function then only releases the 0x68 record and returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8FEAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8FE0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9172u, true);
                goto L_020c9172;
            }
        L_020c8fea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8FE0u, 11, true) + CPUTiming.FetchCycles(0x020C9000u, 5, true);
            // The byte at offset 7 of the record that 0x68 points to stays in R4 across the calls
            // until the bitmap step uses it.
            ctx.R4 = Memory.Read8(ctx.R0 + 0x7u);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb0u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb4u;
            ctx.R0 = Loads.Word(ctx.R0);
            // New value = value at 0xB0 + step at 0xB4, stored back before any clamping.
            ctx.R2 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb0u;
            Memory.Write32(ctx.R0, ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xacu;
            ctx.R1 = Loads.Word(ctx.R0);
            uint ecx_3348 = ctx.R2;
            // Signed comparison of the new value with the upper bound at 0xAC.
            uint temp0_4041 = ecx_3348 - ctx.R1;
            ctx.N = (int)(temp0_4041) < 0;
            ctx.Z = temp0_4041 == 0;
            ctx.V = (((ecx_3348 ^ ctx.R1) & (ecx_3348 ^ temp0_4041)) & 0x80000000u) != 0;
            // Signed "less than or equal": a value at or below the bound is left alone.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9024u, true);
            }
            else
            {
                // Above the bound, the value is clamped to it and the step is negated. Example:
                // value 90, step 20 and bound 100 give 110, so 0xB0 becomes 100 and 0xB4 becomes
                // 0xFFFFFFEC (-20).
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9000u, 11, true) + CPUTiming.FetchCycles(0x020C9020u, 2, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xb0u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xb4u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 0u;
                // R0 becomes 0xFFFFFFFF, that is -1, so the product below is the two's-complement
                // negation of the step.
                ctx.R0 = ~ctx.R0;
                ctx.R2 = ctx.R1;
                uint @long = ctx.R0 * ctx.R2;
                ctx.R2 = (uint)(@long & 0xffffffffu);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xb4u;
                Memory.Write32(ctx.R0, ctx.R2);
            }
        L_020c9024:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9020u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb0u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint eax_6122 = ctx.R0;
            uint ecx_3349 = 0u;
            // Signed test of the value against zero; N equal to V means the value is zero or
            // positive.
            uint temp0_4042 = eax_6122 - ecx_3349;
            ctx.N = (int)(temp0_4042) < 0;
            ctx.V = (((eax_6122 ^ ecx_3349) & (eax_6122 ^ temp0_4042)) & 0x80000000u) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9036u, true);
            }
            else
            {
                // A negative value is clamped to 0, but the step keeps its sign. Example: value 10
                // and step -20 give -10, which becomes 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9020u, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R0 + 0xb0u;
                Memory.Write32(ctx.R0, ctx.R1);
            }
        L_020c9036:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9020u, 3, true);
            // A zero word at 0x30 skips the call chain and goes straight to handing the value to
            // FUN_020C4CEC.
            ctx.R0 = Loads.Word(ctx.R5 + 0x30u);
            uint eax_6123 = ctx.R0;
            ctx.Z = eax_6123 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C90A8u, true);
                goto L_020c90a8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9020u, 2, true) + CPUTiming.FetchCycles(0x020C9040u, 6, true);
            // Arguments for FUN_01FF8FC0: R0 = object+0xA0, R1 = object+0x94, R2 = SP+0x40. R7
            // keeps SP+0x40 for the FUN_01FF90FC call.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            uint temp0_4043 = ctx.R13 + 0x40u;
            ctx.R7 = temp0_4043;
            ctx.R0 = ctx.R0 + 0xa0u;
            ctx.R1 = ctx.R1 + 0x94u;
            uint eax_6124 = temp0_4043;
            uint ecx_3350 = 0u;
            uint temp0_4044 = eax_6124 + ecx_3350;
            ctx.N = (int)(temp0_4044) < 0;
            ctx.Z = temp0_4044 == 0;
            ctx.C = temp0_4044 < eax_6124;
            ctx.V = (((eax_6124 ^ temp0_4044) & (ecx_3350 ^ temp0_4044)) & 0x80000000u) != 0;
            ctx.R2 = temp0_4044;
            Scheduler.Cycles += 2;
            // The link register holds the resume address with bit 0 set, marking the return as
            // Thumb code.
            ctx.R14 = 0x020c904du;
            Recomp.PushActiveCall(0x020C904Cu);
            Funcs.FUN_01FF8FC0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this call site is not its target, return at once so
            // the unwind continues outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C904Cu))
            {
                return;
            }
        L_020c904c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9040u, 4, true);
            uint eax_6125 = ctx.R5;
            uint ecx_3351 = 0u;
            uint temp0_4045 = eax_6125 + ecx_3351;
            ctx.N = (int)(temp0_4045) < 0;
            ctx.Z = temp0_4045 == 0;
            ctx.C = temp0_4045 < eax_6125;
            ctx.V = (((eax_6125 ^ temp0_4045) & (ecx_3351 ^ temp0_4045)) & 0x80000000u) != 0;
            ctx.R0 = temp0_4045;
            ctx.R1 = Loads.Word(ctx.R0);
            // The called address is the word at offset 0xC of the table whose address is the
            // object's first word, with the object in R0.
            ctx.R1 = Loads.Word(ctx.R1 + 0xcu);
            uint temp0_4046 = ctx.R1;
            ctx.R14 = 0x020c9055u;
            // Charges the branch by the target address, with bit 0 choosing Thumb timing, then
            // LookupFunc resolves that address to the method to run.
            Scheduler.Cycles += CPUTiming.JumpCycles(temp0_4046, (temp0_4046 & 1u) != 0u);
            ctx.R14 = 0x020c9055u;
            Recomp.LookupFunc(temp0_4046).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9054u))
            {
                return;
            }
        L_020c9054:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9040u, 5, true);
            // The indirect call's result in R0 becomes R6, the object that the calls below operate
            // on.
            ctx.R6 = ctx.R0;
            uint eax_6126 = ctx.R7;
            uint ecx_3352 = 0u;
            uint temp0_4047 = eax_6126 + ecx_3352;
            ctx.N = (int)(temp0_4047) < 0;
            ctx.Z = temp0_4047 == 0;
            ctx.C = temp0_4047 < eax_6126;
            ctx.V = (((eax_6126 ^ temp0_4047) & (ecx_3352 ^ temp0_4047)) & 0x80000000u) != 0;
            ctx.R0 = temp0_4047;
            // Arguments for FUN_01FF90FC: R0 = SP+0x40 (the area passed to FUN_01FF8FC0), R1 =
            // SP+0x34.
            uint temp0_4048 = ctx.R13 + 0x34u;
            ctx.R1 = temp0_4048;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020c905fu;
            Recomp.PushActiveCall(0x020C905Eu);
            Funcs.FUN_01FF90FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C905Eu))
            {
                return;
            }
        L_020c905e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9040u, 1, true) + CPUTiming.FetchCycles(0x020C9060u, 4, true);
            // Reads the words at SP+0x34 and SP+0x38 from the area FUN_01FF90FC received, and
            // passes them as R2 and R1 with R6 as R0 to FUN_01FF87CC.
            ctx.R1 = Loads.Word(ctx.R13 + 0x38u);
            ctx.R2 = Loads.Word(ctx.R13 + 0x34u);
            uint eax_6127 = ctx.R6;
            uint ecx_3353 = 0u;
            uint temp0_4049 = eax_6127 + ecx_3353;
            ctx.N = (int)(temp0_4049) < 0;
            ctx.Z = temp0_4049 == 0;
            ctx.C = temp0_4049 < eax_6127;
            ctx.V = (((eax_6127 ^ temp0_4049) & (ecx_3353 ^ temp0_4049)) & 0x80000000u) != 0;
            ctx.R0 = temp0_4049;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020c9069u;
            Recomp.PushActiveCall(0x020C9068u);
            Funcs.FUN_01FF87CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9068u))
            {
                return;
            }
        L_020c9068:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9060u, 6, true);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            // Arguments for FUN_02095118: R0 = R6+0x24, R1 = object+0x94, the same address
            // FUN_01FF8FC0 received.
            ctx.R0 = ctx.R0 + 0x24u;
            uint ecx_3354 = ctx.R1;
            uint edx_1748 = 0x94u;
            uint temp0_4050 = ecx_3354 + edx_1748;
            ctx.N = (int)(temp0_4050) < 0;
            ctx.Z = temp0_4050 == 0;
            ctx.C = temp0_4050 < ecx_3354;
            ctx.V = (((ecx_3354 ^ temp0_4050) & (edx_1748 ^ temp0_4050)) & 0x80000000u) != 0;
            ctx.R1 = temp0_4050;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
            ctx.R14 = 0x020c9075u;
            Recomp.PushActiveCall(0x020C9074u);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9074u))
            {
                return;
            }
        L_020c9074:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9060u, 6, true) + CPUTiming.FetchCycles(0x020C9080u, 4, true);
            // 1 << 12 gives 0x1000, stored at SP+0 as the fifth, stack-passed argument of
            // FUN_01FF877C.
            ctx.R0 = 1u;
            ctx.R0 = (uint)((int)(ctx.R0 << 12) & 0xffffffff);
            ctx.R2 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9184u);
            // 0xFFFFF000 is the literal-pool word read from 0x020C9184; the cycles for that read
            // are charged on the line before.
            ctx.R3 = 0xfffff000u;
            ctx.R0 = ctx.R6;
            uint ecx_3355 = ctx.R6;
            uint edx_1749 = 0u;
            uint temp0_4051 = ecx_3355 + edx_1749;
            ctx.V = (((ecx_3355 ^ temp0_4051) & (edx_1749 ^ temp0_4051)) & 0x80000000u) != 0;
            ctx.R1 = temp0_4051;
            // R2 = 1 << 12 = 0x1000. The call gets R0 = R1 = R6, R2 = 0x1000, R3 = 0xFFFFF000 and
            // 0x1000 on the stack.
            uint temp0_4052 = ctx.R2 << 12;
            ctx.N = (int)(temp0_4052) < 0;
            ctx.Z = temp0_4052 == 0;
            ctx.C = (ctx.R2 & (1u << 20)) != 0;
            ctx.R2 = (uint)(temp0_4052 & 0xffffffff);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020c9089u;
            Recomp.PushActiveCall(0x020C9088u);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9088u))
            {
                return;
            }
        L_020c9088:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9080u, 7, true);
            // Builds two 64-bit arguments for FUN_020185C8: R0:R1 is the word at R6+0x20
            // sign-extended, and R2:R3 is 0x19A (read from the literal at 0x020C9188) with a zero
            // high word.
            ctx.R0 = Loads.Word(ctx.R6 + 0x20u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9188u);
            ctx.R2 = 0x19au;
            // The arithmetic shift by 31 gives 0xFFFFFFFF for a negative word and 0 otherwise,
            // forming the high half.
            uint ecx_3356 = (uint)((int)ctx.R0 >> 31);
            // An arithmetic shift by 31 carries out bit 30, which the flag mirrors.
            ctx.C = (ctx.R0 & (1u << 30)) != 0;
            ctx.R1 = ecx_3356;
            ctx.R3 = 0u;
            uint temp0_4053 = 0u;
            ctx.N = (int)(temp0_4053) < 0;
            ctx.Z = temp0_4053 == 0;
            // R7 is zeroed here and, being callee-saved, is still zero after the call, where it
            // supplies the zero added with carry.
            ctx.R7 = temp0_4053;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
            ctx.R14 = 0x020c9097u;
            Recomp.PushActiveCall(0x020C9096u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9096u))
            {
                return;
            }
        L_020c9096:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9080u, 5, true) + CPUTiming.FetchCycles(0x020C90A0u, 4, true);
            // Turns the 64-bit result in R0:R1 into a 32-bit value by adding 0x800 and shifting
            // right 12, which rounds to the nearest step of 0x1000.
            ctx.R2 = 1u;
            ctx.R2 = (uint)((int)(ctx.R2 << 12) & 0xffffffff);
            // 0x1000 >> 1 = 0x800, half of one 0x1000 step.
            ctx.R2 = ctx.R2 >> 1;
            uint ecx_3357 = ctx.R0;
            uint edx_1750 = ctx.R2;
            // The low word plus 0x800; the carry is added into the high word below.
            uint temp0_4054 = ecx_3357 + edx_1750;
            ctx.C = temp0_4054 < ecx_3357;
            ctx.R2 = temp0_4054;
            // The high word plus R7 (zero) plus the carry out of the low-word addition.
            ctx.R1 = (uint)((int)(ctx.R1 + ctx.R7 + ((ctx.C != false) ? 1u : 0u)) & 0xffffffff);
            // The shift is 64 bits wide: the low 12 bits of the high word move to bits 20–31 and
            // the low word supplies bits 0–19. Example: low 0x27FF with high 0 gives 2, and low
            // 0x2800 gives 3.
            ctx.R0 = (uint)((int)(ctx.R1 << 20) & 0xffffffff);
            ctx.R1 = (uint)((int)(ctx.R2 >> 12) & 0xffffffff);
            ctx.R1 = ctx.R1 | ctx.R0;
            // The rounded result replaces the word at R6+0x20 that it was computed from.
            Memory.Write32(ctx.R6 + 0x20u, ctx.R1);
        // Both the path with a zero 0x30 word and the path that ran the call chain continue here.
        L_020c90a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C90A0u, 6, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xb0u;
            ctx.R1 = Loads.Word(ctx.R1);
            uint edx_1751 = ctx.R5;
            uint eax_6128 = 0u;
            uint temp0_4055 = edx_1751 + eax_6128;
            ctx.N = (int)(temp0_4055) < 0;
            ctx.Z = temp0_4055 == 0;
            ctx.C = temp0_4055 < edx_1751;
            ctx.V = (((edx_1751 ^ temp0_4055) & (eax_6128 ^ temp0_4055)) & 0x80000000u) != 0;
            ctx.R0 = temp0_4055;
            // FUN_020C4CEC receives the object in R0 and the clamped value in R1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4CECu, true);
            ctx.R14 = 0x020c90b5u;
            Recomp.PushActiveCall(0x020C90B4u);
            Funcs.FUN_020C4CEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C90B4u))
            {
                return;
            }
        L_020c90b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C90A0u, 6, true) + CPUTiming.FetchCycles(0x020C90C0u, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb0u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xacu;
            ctx.R0 = Loads.Word(ctx.R0);
            // Only a value equal to the bound at 0xAC goes on to the bitmap step; any other value
            // skips to L_020c9118.
            uint eax_6129 = ctx.R1 - ctx.R0;
            ctx.Z = eax_6129 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9118u, true);
                goto L_020c9118;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C90C0u, 2, true);
            // The byte in R4 picks one bit of the two-word bitmap at object+0x70: values below 32
            // use the first word, and 32 and up use the second with 32 subtracted.
            uint eax_6130 = ctx.R4;
            uint ecx_3358 = 0x20u;
            ctx.C = eax_6130 >= ecx_3358;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C90D0u, true);
            }
            else
            {
                // Example: a byte of 5 gives mask 0x20 in word index 0 (offset 0x70).
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C90C0u, 4, true);
                ctx.R2 = 1u;
                ctx.R2 = LibRecomp.Shifter.LSL(ctx.R2, ctx.R4 & 0xff);
                ctx.R3 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C90DAu, true);
                goto L_020c90da;
            }
        L_020c90d0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C90C0u, 5, true);
            // Example: a byte of 35 gives 35 - 32 = 3, so mask 0x8 in word index 1 (offset 0x74).
            ctx.R0 = ctx.R4;
            uint eax_6131 = ctx.R0;
            uint ecx_3359 = 0x20u;
            uint temp0_4056 = eax_6131 - ecx_3359;
            ctx.C = eax_6131 >= ecx_3359;
            ctx.R0 = temp0_4056;
            ctx.R2 = 1u;
            ctx.R2 = LibRecomp.Shifter.LSL(ctx.R2, ctx.R0 & 0xff);
            ctx.R3 = 1u;
        L_020c90da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C90C0u, 3, true) + CPUTiming.FetchCycles(0x020C90E0u, 4, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0x70u;
            // The word index times 4 gives the byte offset into the bitmap.
            ctx.R0 = ctx.R3 << 2;
            ctx.R3 = Loads.Word(ctx.R1 + ctx.R0);
            uint edx_1752 = ctx.R2;
            uint eax_6132 = 0u;
            uint temp0_4057 = edx_1752 + eax_6132;
            ctx.V = (((edx_1752 ^ temp0_4057) & (eax_6132 ^ temp0_4057)) & 0x80000000u) != 0;
            ctx.R6 = temp0_4057;
            // If the bit is already set, the rest of this branch is skipped.
            uint temp0_4058 = ctx.R6 & ctx.R3;
            ctx.Z = temp0_4058 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9118u, true);
                goto L_020c9118;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C90E0u, 6, true);
            // Sets the bit and writes the word back before calling FUN_02098988.
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            // Shifting left 24 and then right 24 passes only the low 8 bits of R4 as the argument.
            ctx.R0 = ctx.R4 << 24;
            uint eax_6133 = ctx.R0 >> 24;
            ctx.N = (int)(eax_6133) < 0;
            ctx.Z = eax_6133 == 0u;
            ctx.C = (ctx.R0 & (1u << 23)) != 0;
            ctx.R0 = eax_6133;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
            ctx.R14 = 0x020c90f5u;
            Recomp.PushActiveCall(0x020C90F4u);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C90F4u))
            {
                return;
            }
        L_020c90f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C90E0u, 2, true);
            // A zero result from FUN_02098988 skips the calls below.
            uint eax_6134 = ctx.R0;
            uint ecx_3360 = 0u;
            uint temp0_4059 = eax_6134 - ecx_3360;
            ctx.Z = temp0_4059 == 0u;
            ctx.C = eax_6134 >= ecx_3360;
            ctx.V = (((eax_6134 ^ ecx_3360) & (eax_6134 ^ temp0_4059)) & 0x80000000u) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9118u, true);
                goto L_020c9118;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C90E0u, 4, true) + CPUTiming.FetchCycles(0x020C9100u, 1, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0x68u);
            ctx.R0 = 0u;
            uint temp0_4060 = 0u;
            ctx.N = (int)(temp0_4060) < 0;
            ctx.Z = temp0_4060 == 0;
            // R0 and R4 are both zeroed. R4 keeps that zero across the next two calls for the
            // store into 0xB8, because R4 is callee-saved.
            ctx.R4 = temp0_4060;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02092380u, true);
            ctx.R14 = 0x020c9103u;
            Recomp.PushActiveCall(0x020C9102u);
            // FUN_02092380 gets R0 = 0 and R1 = the pointer at 0x68; FUN_020A2284 is then given
            // the same pointer alone.
            Funcs.FUN_02092380(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9102u))
            {
                return;
            }
        L_020c9102:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9100u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2284u, true);
            ctx.R14 = 0x020c9109u;
            Recomp.PushActiveCall(0x020C9108u);
            Funcs.FUN_020A2284(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9108u))
            {
                return;
            }
        L_020c9108:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9100u, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0x68u);
            ctx.R0 = 0x10u;
            // Signed halfword at offset 0x10 of the 0x68 record. Only when it is zero is the word
            // at 0xB8 cleared.
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            uint eax_6135 = ctx.R0;
            ctx.Z = eax_6135 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9118u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9100u, 3, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xb8u;
                Memory.Write32(ctx.R0, ctx.R4);
            }
        L_020c9118:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9100u, 4, true) + CPUTiming.FetchCycles(0x020C9120u, 1, true);
            // The steps from here to L_020c9162 run only when the step at 0xB4 is negative and the
            // word at 0xB8 is nonzero.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb4u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint eax_6136 = ctx.R0;
            uint ecx_3361 = 0u;
            uint temp0_4061 = eax_6136 - ecx_3361;
            ctx.N = (int)(temp0_4061) < 0;
            ctx.V = (((eax_6136 ^ ecx_3361) & (eax_6136 ^ temp0_4061)) & 0x80000000u) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9162u, true);
                goto L_020c9162;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9120u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb8u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint eax_6137 = ctx.R0;
            ctx.Z = eax_6137 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9162u, true);
                goto L_020c9162;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9120u, 4, true);
            uint eax_6138 = ctx.R5;
            uint ecx_3362 = 0u;
            uint temp0_4062 = eax_6138 + ecx_3362;
            ctx.N = (int)(temp0_4062) < 0;
            ctx.Z = temp0_4062 == 0;
            ctx.C = temp0_4062 < eax_6138;
            ctx.V = (((eax_6138 ^ temp0_4062) & (ecx_3362 ^ temp0_4062)) & 0x80000000u) != 0;
            ctx.R0 = temp0_4062;
            // Calls the same table slot as before, at offset 0xC of the table the object's first
            // word points to, again with the object in R0.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0xcu);
            uint temp0_4063 = ctx.R1;
            ctx.R14 = 0x020c9135u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp0_4063, (temp0_4063 & 1u) != 0u);
            ctx.R14 = 0x020c9135u;
            Recomp.LookupFunc(temp0_4063).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9134u))
            {
                return;
            }
        L_020c9134:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9120u, 6, true) + CPUTiming.FetchCycles(0x020C9140u, 2, true);
            // Arguments for FUN_01FF86B8: R0 = the indirect call's result, R1 = the SP+4 buffer,
            // R2 = the value at 0xB0, R3 = 0, and a stack argument of 0.
            ctx.R3 = 0u;
            ctx.R2 = ctx.R5;
            Memory.Write32(ctx.R13, ctx.R3);
            uint eax_6139 = ctx.R2;
            uint temp0_4064 = 0xb0u;
            uint temp1 = eax_6139 + temp0_4064;
            ctx.N = (int)(temp1) < 0;
            ctx.Z = temp1 == 0;
            ctx.C = temp1 < eax_6139;
            ctx.V = (((eax_6139 ^ temp1) & (temp0_4064 ^ temp1)) & 0x80000000u) != 0;
            ctx.R2 = temp1;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R1 = ctx.R13 + 0x4u;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020c9145u;
            Recomp.PushActiveCall(0x020C9144u);
            Funcs.FUN_01FF86B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9144u))
            {
                return;
            }
        L_020c9144:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9140u, 14, true) + CPUTiming.FetchCycles(0x020C9160u, 1, true);
            // Copies buffer words at SP+0x28, SP+0x2C and SP+0x30 (buffer offsets 0x24–0x2C) to
            // the same offsets of the record that 0xB8 points to, reloading the pointer each time.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb8u;
            ctx.R1 = Loads.Word(ctx.R13 + 0x28u);
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R0 + 0x24u, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb8u;
            ctx.R1 = Loads.Word(ctx.R13 + 0x2cu);
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R0 + 0x28u, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb8u;
            ctx.R1 = Loads.Word(ctx.R13 + 0x30u);
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R0 + 0x2cu, ctx.R1);
        L_020c9162:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9160u, 5, true);
            // A nonzero value returns 1 with the 0x68 record kept; a value of zero falls through
            // to release it.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb0u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint eax_6140 = ctx.R0;
            uint ecx_3363 = 0u;
            uint temp0_4065 = eax_6140 - ecx_3363;
            ctx.N = (int)(temp0_4065) < 0;
            ctx.Z = temp0_4065 == 0;
            ctx.C = eax_6140 >= ecx_3363;
            ctx.V = (((eax_6140 ^ ecx_3363) & (eax_6140 ^ temp0_4065)) & 0x80000000u) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9170u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9160u, 2, true);
                uint eax_6141 = 1u;
                ctx.N = (int)(eax_6141) < 0;
                ctx.Z = eax_6141 == 0u;
                ctx.R0 = eax_6141;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9180u, true);
                goto L_020c9180;
            }
        L_020c9170:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9160u, 1, true);
            // Loads the 0x68 pointer as FUN_020936EC's argument; the path from the 0x84 test
            // enters at L_020c9172 with it already in R0.
            ctx.R0 = Loads.Word(ctx.R5 + 0x68u);
        L_020c9172:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9160u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ECu, true);
            ctx.R14 = 0x020c9177u;
            Recomp.PushActiveCall(0x020C9176u);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C9176u))
            {
                return;
            }
        L_020c9176:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9160u, 5, true);
            ctx.R0 = 0u;
            // Clears the 0x68 pointer after the release. The same zero in R0 becomes the return
            // value.
            Memory.Write32(ctx.R5 + 0x68u, ctx.R0);
            ctx.R1 = 1u;
            uint edx_1753 = ctx.R5;
            uint ecx_3364 = 0x64u;
            uint temp0_4066 = edx_1753 + ecx_3364;
            ctx.N = (int)(temp0_4066) < 0;
            ctx.Z = temp0_4066 == 0;
            ctx.C = temp0_4066 < edx_1753;
            ctx.V = (((edx_1753 ^ temp0_4066) & (ecx_3364 ^ temp0_4066)) & 0x80000000u) != 0;
            ctx.R5 = temp0_4066;
            // Sets the byte at object+0x64 to 1. R5 was advanced to that address, but the pop
            // below restores the caller's R5.
            Memory.Write8(ctx.R5, (byte)(ctx.R1));
        L_020c9180:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9180u, 2, true);
            uint temp0_4067 = ctx.R13;
            ctx.R13 = temp0_4067 + 0x4cu;
            uint eax_6142 = ctx.R13;
            uint esi_216 = eax_6142;
            ctx.R4 = Memory.Read32(esi_216);
            ctx.R5 = Memory.Read32(esi_216 + 0x4u);
            ctx.R6 = Memory.Read32(esi_216 + 0x8u);
            ctx.R7 = Memory.Read32(esi_216 + 0xcu);
            uint temp0_4068 = Memory.Read32(esi_216 + 0x10u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(esi_216, 5, false);
            ctx.R13 = eax_6142 + 0x14u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp0_4068, (temp0_4068 & 1u) != 0u);
            // A popped address equal to the caller's return address is an ordinary return.
            if ((temp0_4068 & ~1u) == method_ra)
            {
                goto L_exit;
            }
            // A popped address that matches a label inside this function continues at that label.
            switch ((temp0_4068 & ~1u))
            {
                case 0x020C8FEAu:
                {
                    goto L_020c8fea;
                }
                case 0x020C9024u:
                {
                    goto L_020c9024;
                }
                case 0x020C9036u:
                {
                    goto L_020c9036;
                }
                case 0x020C9054u:
                {
                    goto L_020c9054;
                }
                case 0x020C90A8u:
                {
                    goto L_020c90a8;
                }
                case 0x020C90D0u:
                {
                    goto L_020c90d0;
                }
                case 0x020C90DAu:
                {
                    goto L_020c90da;
                }
                case 0x020C9118u:
                {
                    goto L_020c9118;
                }
                case 0x020C9134u:
                {
                    goto L_020c9134;
                }
                case 0x020C9162u:
                {
                    goto L_020c9162;
                }
                case 0x020C9170u:
                {
                    goto L_020c9170;
                }
                case 0x020C9172u:
                {
                    goto L_020c9172;
                }
                case 0x020C9180u:
                {
                    goto L_020c9180;
                }
            }
            // An address inside the function's range with no label cannot be resumed here and
            // raises a jump error.
            if ((temp0_4068 & ~1u) >= 0x020C8FDAu && (temp0_4068 & ~1u) < 0x020C918Cu)
            {
                throw Recomp.JumpError("FUN_020C8FD8", 0x020C9182u, temp0_4068);
            }
            // Any other address is handed to the runtime as an indirect jump, followed by a tail
            // jump back toward the caller.
            uint saved_ra = ctx.R14;
            Recomp.IndirectJump(ctx, temp0_4068);
            Recomp.TailJump(ctx, saved_ra, method_ra);
        // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return address and leaves every other
        // bit as it is.
        L_exit:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((temp0_4068 & 1u) << 5), 0xff);
        }
    }
}
