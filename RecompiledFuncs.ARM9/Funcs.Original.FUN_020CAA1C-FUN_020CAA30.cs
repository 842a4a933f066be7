/*
 * Three ARM9 Thumb routines run as C# against a RecompContext, which holds registers, flags and
 * CPSR; they reach memory through Memory and Loads and charge fetch, jump and transfer costs to
 * Scheduler.Cycles. Each block start checks Scheduler.NextEvent and calls Recomp.HandleEvents once
 * it is reached. Each call sets R14 to the return address with bit 0 set and wraps the callee in
 * PushActiveCall/PopActiveCall. If the callee leaves Recomp unwinding and TryResumeAt refuses the
 * return address, the routine returns at once. A pending resume at entry jumps straight to the
 * matching label, skipping the prologue. FUN_020CAA1C decrements a loaded word, FUN_020CAA24
 * forwards a field to FUN_020A4490, and FUN_020CAA30 computes a 0/1 value and hands it with the
 * argument to FUN_020A4490.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns, in R0, the word at address R0 minus one, and sets N, Z, C and V from that
        /// subtraction. It has no stack frame and no call-return points, so it has no resume
        /// handling.
        /// </summary>
        public static void FUN_020CAA1C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CAA1C);
            // The caller's return address with the Thumb bit cleared. The BX at the end compares
            // its target against this value to tell a plain return from a jump elsewhere.
            var tryStartCpsr = ctx.R14 & 0xFFFFFFFE;
            // Charges fetch cost for the instructions in this block; the two calls cover the two
            // address groups the block spans.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA00, 2, true) + CPUTiming.FetchCycles(0x020CAA20, 1, true);
            Recomp.NoteBlock(ctx, 0x020CAA1C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CAA1C);
            // LDR R0, [R0, #0x0]
            ctx.R0 = Loads.Word(ctx.R0);
            // SUBS R0, R0, #0x1
            {
                // Subtraction flags: C is set when no borrow occurs, and V when the operands
                // differ in sign and the result's sign differs from the first operand. Example: a
                // loaded 0 gives 0xFFFFFFFF with N set and C clear; a loaded 0x80000000 gives
                // 0x7FFFFFFF with V set.
                var __op1 = ctx.R0;
                var __op2 = 1u;
                var __result = __op1 - __op2;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // BX R14
            {
                uint __bxTarget = ctx.R14;
                // The jump cost depends on whether bit 0 of the target selects Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(__bxTarget, (__bxTarget & 1) != 0);
                // A target equal to tryStartCpsr is a plain return, and only the CPSR Thumb bit
                // below is updated. Any other target is sent through Recomp.IndirectJump and
                // Recomp.TailJump.
                if ((__bxTarget & ~1u) != tryStartCpsr)
                {
                    // Unsigned range test: a target below the constant wraps to a huge value, so
                    // only the four addresses from the constant to the constant plus 3 raise
                    // JumpError. Example: the constant plus 2 gives 2, which is below 4, so it
                    // throws.
                    if ((__bxTarget & ~1u) - 34384414 < 4)
                        throw Recomp.JumpError("FUN_020CAA1C", 0x020CAA20, __bxTarget);
                    var previousCpsr = ctx.R14;
                    Recomp.IndirectJump(ctx, __bxTarget);
                    Recomp.TailJump(ctx, previousCpsr, tryStartCpsr);
                }

                // BX switched back to the original state, update CPU flags
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Saves R3 and R14, passes the word at R0+4 to FUN_020A4490, then sets R0 to 1 and returns
        /// through the saved R14. A pending resume at the call's return point skips everything up
        /// to the epilogue.
        /// </summary>
        public static void FUN_020CAA24(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CAA24);
            var tryStartCpsr = ctx.R14 & 0xFFFFFFFE;
            // TakePendingResume is tried only when a resume is pending. If it claims 0x020CAA2C,
            // the frame is already on the stack and the callee has run, so the code goes straight
            // to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020CAA2C))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA20, 4, true);
                Recomp.NoteBlock(ctx, 0x020CAA24);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020CAA24);
                // PUSH {R3, R14}
                Memory.Write32(ctx.R13 - 0x8, ctx.R3);
                // R14 is written at the higher word, matching the POP below, which reads R3 from
                // the stack base and the return address from base+4.
                Memory.Write32(ctx.R13 - 0x4, ctx.R14);
                // Credits back the saving for two sequential word stores starting at the new stack
                // base, before R13 itself is lowered.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
                ctx.R13 = ctx.R13 - 8;
                // LDR R0, [R0, #0x4]
                ctx.R0 = Loads.Word(ctx.R0 + 0x4);
                // BL FUN_020A4490
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                // The return address is the next instruction with bit 0 set, so a return lands in
                // Thumb state. The value without bit 0 is also the label checked by TryResumeAt.
                ctx.R14 = 0x020CAA2D;
                Recomp.PushActiveCall(0x020CAA2C);
                FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                // After the call, an unwind that cannot resume here abandons the rest of the
                // routine, leaving its stack frame as it is.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAA2C))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CAA20, 2, true);
            // MOV R0, #0x1
            ctx.R0 = 0x1;
            {
                // MOV here sets only N and Z from the constant 1, so N is cleared and Z is
                // cleared, while C and V keep the values left by the callee.
                var __result = ctx.R0;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
            }
            var sp = ctx.R13;
            var baseAddr = sp;
            // POP {R3, R14}
            ctx.R3 = Memory.Read32(baseAddr + 0x0);
            // The popped return address is kept in a local rather than in ctx.R14. It alone
            // decides the BX target and the Thumb bit written to CPSR.
            var tempRegR14Base = Memory.Read32(baseAddr + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(tempRegR14Base, (tempRegR14Base & 1) != 0);
            // BX R14
            {
                uint __bxTarget = tempRegR14Base;
                if ((__bxTarget & ~1u) != tryStartCpsr)
                {
                    // Same unsigned window test as in FUN_020CAA1C, here covering ten consecutive
                    // addresses from the constant.
                    if ((__bxTarget & ~1u) - 34384422 < 10)
                        throw Recomp.JumpError("FUN_020CAA24", 0x020CAA2E, __bxTarget);
                    var previousCpsr = ctx.R14;
                    Recomp.IndirectJump(ctx, __bxTarget);
                    Recomp.TailJump(ctx, previousCpsr, tryStartCpsr);
                }

                // BX switched back to the original state, update CPU flags
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tempRegR14Base & 1) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Takes an argument in R0 and builds a 0/1 value in R1 along one of two paths chosen by a
        /// byte filled in by FUN_02035AE4. It then calls FUN_020A4490 with the argument and that
        /// value, and returns 1.
        /// </summary>
        public static void FUN_020CAA30(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CAA30);
            var tryStartCpsr = ctx.R14 & 0xFFFFFFFE;
            // Each label named here is a call-return point. Matching one resumes mid-body with the
            // frame and locals already on the stack, skipping the prologue and the argument save.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CAA3A))
                    goto L_0x020CAA3A;
                if (Recomp.TakePendingResume(0x020CAA4E))
                    goto L_0x020CAA4E;
                if (Recomp.TakePendingResume(0x020CAA58))
                    goto L_0x020CAA58;
                if (Recomp.TakePendingResume(0x020CAA64))
                    goto L_0x020CAA64;
                if (Recomp.TakePendingResume(0x020CAA6A))
                    goto L_0x020CAA6A;
                if (Recomp.TakePendingResume(0x020CAA70))
                    goto L_0x020CAA70;
                if (Recomp.TakePendingResume(0x020CAA7A))
                    goto L_0x020CAA7A;
                if (Recomp.TakePendingResume(0x020CAA8E))
                    goto L_0x020CAA8E;
                if (Recomp.TakePendingResume(0x020CAA94))
                    goto L_0x020CAA94;
                if (Recomp.TakePendingResume(0x020CAA98))
                    goto L_0x020CAA98;
                if (Recomp.TakePendingResume(0x020CAA9A))
                    goto L_0x020CAA9A;
                if (Recomp.TakePendingResume(0x020CAA9E))
                    goto L_0x020CAA9E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA20, 5, true);
            Recomp.NoteBlock(ctx, 0x020CAA30);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CAA30);
            // PUSH {R4, R5, R6, R14}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16, 4, true);
            // Frame layout after the PUSH and the 0x20-byte SUB: sp+0 and sp+8 hold FUN_020A532C's
            // result, sp+4 and sp+0xC hold the argument, and sp+0x10 onward is a buffer passed to
            // FUN_02035AE4.
            Memory.Write32(ctx.R13 - 0x10, ctx.R4);
            Memory.Write32(ctx.R13 - 0xC, ctx.R5);
            Memory.Write32(ctx.R13 - 0x8, ctx.R6);
            Memory.Write32(ctx.R13 - 0x4, ctx.R14);
            ctx.R13 = ctx.R13 - 16;
            // SUB R13, R13, #0x20
            {
                var __opAddr = ctx.R13; var __op2 = 0x20u; ctx.R13 = __opAddr - __op2;
            }
            // ADDS R4, R0, #0x0
            {
                // Adding zero copies the argument into R4. It clears C and V, and sets N and Z
                // from the argument's sign and zero-ness.
                var __op1 = ctx.R0;
                var __op2 = 0u;
                var __add = __op1 + __op2;
                ctx.N = (int)__add < 0;
                ctx.Z = __add == 0;
                ctx.C = __add < __op1;
                ctx.V = (int)((__op1 ^ __add) & (__op2 ^ __add)) < 0;
                ctx.R4 = __add;
            }
            // BL FUN_020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x020CAA3B;
            Recomp.PushActiveCall(0x020CAA3A);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAA3A))
                return;
            // The argument must be saved to the stack here, because R4 is overwritten with
            // FUN_02032D04's result at the next label. The path through L_0x020CAA6A later reads
            // it back from sp+4.
            L_0x020CAA3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA20, 3, true) + CPUTiming.FetchCycles(0x020CAA40, 7, true);
            // ADD R1, R13, #0x0
            ctx.R1 = ctx.R13;
            // STR R0, [R13, #0x8]
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            // STR R0, [R13, #0x0]
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            // ADDS R0, R1, #0x0
            {
                // This ADDS updates only C and V from the copy; N and Z keep their earlier values.
                var __op1 = ctx.R1;
                var __op2 = 0u;
                var __add = __op1 + __op2;
                ctx.C = __add < __op1;
                ctx.V = (int)((__op1 ^ __add) & (__op2 ^ __add)) < 0;
                ctx.R0 = __add;
            }
            // MOV R1, #0x0
            ctx.R1 = 0x0;
            // STR R4, [R13, #0xC]
            Memory.Write32(ctx.R13 + 0xC, ctx.R4);
            // STR R4, [R13, #0x4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            // MOVS R6, #0
            {
                // R6 starts at 0 and changes only on the equal branch after FUN_0203E1E0. On the
                // L_0x020CAA70 path it is still 0, so R1, R2 and R3 below become 0.
                var __result = 0u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R6 = __result;
            }
            // BL FUN_02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020CAA4F;
            Recomp.PushActiveCall(0x020CAA4E);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAA4E))
                return;
            // R4 now holds FUN_02032D04's result; it is both the second argument to FUN_02035AE4
            // and the value compared later.
            L_0x020CAA4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA40, 5, true);
            // MOV R4, R0
            ctx.R4 = ctx.R0;
            // ADD R0, R13, #0x10
            ctx.R0 = ctx.R13 + 0x10;
            // ADDS R1, R4, #0x0
            {
                var __op1 = ctx.R4;
                var __op2 = 0u;
                var __add = __op1 + __op2;
                ctx.N = (int)__add < 0;
                ctx.Z = __add == 0;
                ctx.C = __add < __op1;
                ctx.V = (int)((__op1 ^ __add) & (__op2 ^ __add)) < 0;
                ctx.R1 = __add;
            }
            // BL FUN_02035AE4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4, true);
            ctx.R14 = 0x020CAA59;
            Recomp.PushActiveCall(0x020CAA58);
            FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAA58))
                return;
            // The byte read is at offset 8 within the sp+0x10 buffer that FUN_02035AE4 received. A
            // value of 4 takes the FUN_0203E1E0 path, and any other value takes the L_0x020CAA70
            // path.
            L_0x020CAA58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA40, 4, true);
            // ADD R0, R13, #0x0
            ctx.R0 = ctx.R13;
            // LDRB R0, [R0, #0x18]
            ctx.R0 = Memory.Read8(ctx.R0 + 0x18);
            // CMP R0, #0x4
            {
                var __op1 = ctx.R0;
                var __op2 = 4u;
                var __result = __op1 - __op2;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __result)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAA70, true);
                goto L_0x020CAA70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E1E0, true);
            // BL FUN_0203E1E0
            ctx.R14 = 0x020CAA65;
            Recomp.PushActiveCall(0x020CAA64);
            FUN_0203E1E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAA64))
                return;
            // Only Z is produced by this compare, and only Z is tested. R6 becomes 1 when
            // FUN_0203E1E0 returns the same value as R4, and otherwise stays 0.
            L_0x020CAA64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA60, 2, true);
            // CMP R4, R0
            {
                var __result = ctx.R4 - ctx.R0;
                ctx.Z = __result == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAA6A, true);
                goto L_0x020CAA6A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA60, 1, true);
            // MOV R6, #0x1
            ctx.R6 = 0x1;
            // The equal-byte path ends here: R0 becomes the saved argument and R1 becomes the 0/1
            // match result, and control skips to the FUN_020A4490 call.
            L_0x020CAA6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA60, 3, true);
            // LDR R0, [R13, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            // ADDS R1, R6, #0x0
            {
                var __op1 = ctx.R6;
                var __op2 = 0u;
                var __add = __op1 + __op2;
                ctx.N = (int)__add < 0;
                ctx.Z = __add == 0;
                ctx.C = __add < __op1;
                ctx.V = (int)((__op1 ^ __add) & (__op2 ^ __add)) < 0;
                ctx.R1 = __add;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAA9A, true);
            goto L_0x020CAA9A;
            // Other-byte path. It calls FUN_0207E3A8 with R4 and 1, and presets R5 to 1 as the
            // default result for the special case further down.
            L_0x020CAA70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA60, 5, true);
            // ADDS R0, R4, #0x0
            {
                var __op1 = ctx.R4;
                var __op2 = 0u;
                var __add = __op1 + __op2;
                ctx.C = __add < __op1;
                ctx.V = (int)((__op1 ^ __add) & (__op2 ^ __add)) < 0;
                ctx.R0 = __add;
            }
            // MOV R1, #0x1
            ctx.R1 = 0x1;
            // MOVS R5, #1
            {
                var __result = 1u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R5 = __result;
            }
            // BL FUN_0207E3A8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E3A8, true);
            ctx.R14 = 0x020CAA7B;
            Recomp.PushActiveCall(0x020CAA7A);
            FUN_0207E3A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAA7A))
                return;
            L_0x020CAA7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA60, 2, true);
            // ADDS R1, R0, #0x0
            {
                var __op1 = ctx.R0;
                var __op2 = 0u;
                var __add = __op1 + __op2;
                ctx.N = (int)__add < 0;
                ctx.Z = __add == 0;
                ctx.C = __add < __op1;
                ctx.V = (int)((__op1 ^ __add) & (__op2 ^ __add)) < 0;
                ctx.R1 = __add;
            }
            // A nonzero result from FUN_0207E3A8 goes straight to L_0x020CAA98 with that result
            // already in R1 as the second argument.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAA98, true);
                goto L_0x020CAA98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA60, 1, true) + CPUTiming.FetchCycles(0x020CAA80, 1, true);
            // CMP R4, #0xB6
            {
                // With a zero result, only R4 equal to 0xB6 continues to FUN_02075CCC. Otherwise
                // the code reaches L_0x020CAA98 with R1 still 0.
                var __op1 = ctx.R4;
                var __op2 = 0xB6u;
                var __result = __op1 - __op2;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __op1 >= __op2;
                ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __result)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAA98, true);
                goto L_0x020CAA98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA80, 6, true);
            // MOV R0, #0x83
            ctx.R0 = 0x83;
            // MOV R1, R6
            ctx.R1 = ctx.R6;
            // MOV R2, R6
            ctx.R2 = ctx.R6;
            // ADDS R3, R6, #0x0
            {
                var __op1 = ctx.R6;
                var __op2 = 0u;
                var __add = __op1 + __op2;
                ctx.N = (int)__add < 0;
                ctx.Z = __add == 0;
                ctx.C = __add < __op1;
                ctx.V = (int)((__op1 ^ __add) & (__op2 ^ __add)) < 0;
                ctx.R3 = __add;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075CCC, true);
            // BL FUN_02075CCC
            ctx.R14 = 0x020CAA8F;
            Recomp.PushActiveCall(0x020CAA8E);
            FUN_02075CCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAA8E))
                return;
            L_0x020CAA8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA80, 2, true);
            // CMP R0, #0x0
            {
                // Only Z and V are updated. A nonzero result keeps R5 at 1, and a zero result
                // replaces R5 with R6, which is 0 on this path.
                var __op1 = ctx.R0;
                var __op2 = 0u;
                var __result = __op1 - __op2;
                ctx.Z = __result == 0;
                ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __result)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAA94, true);
                goto L_0x020CAA94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA80, 1, true);
            // ADD R5, R6, #0x0
            {
                var __op1 = ctx.R6;
                var __op2 = 0u;
                var __add = __op1 + __op2;
                ctx.V = (int)((__op1 ^ __add) & (__op2 ^ __add)) < 0;
                ctx.R5 = __add;
            }
            L_0x020CAA94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA80, 2, true);
            // LSL R0, R5, #0x18
            ctx.R0 = ctx.R5 << 24;
            // LSRS R1, R0, #0x18
            {
                // The shift pair keeps the low byte of R5, and C takes bit 23 of R0, the last bit
                // shifted out. Example: R5 = 1 gives R0 = 0x01000000, then R1 = 1 with Z and C
                // clear.
                var __result = ctx.R0 >> 24;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = (ctx.R0 & 0x800000u) != 0;
                ctx.R1 = __result;
            }
            // All paths that reach this point reload the argument into R0. The equal-byte path
            // joins at L_0x020CAA9A with R0 already loaded.
            L_0x020CAA98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA80, 1, true);
            // LDR R0, [R13, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            L_0x020CAA9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAA80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            // BL FUN_020A4490
            ctx.R14 = 0x020CAA9F;
            Recomp.PushActiveCall(0x020CAA9E);
            FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAA9E))
                return;
            L_0x020CAA9E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CAA80, 1, true) + CPUTiming.FetchCycles(0x020CAAA0, 2, true);
            // MOV R0, #0x1
            ctx.R0 = 0x1;
            {
                // N and Z are set from the returned 1, so both end up clear.
                var __result = ctx.R0;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
            }
            // ADD R13, R13, #0x20
            {
                var __opAddr = ctx.R13; var __op2 = 0x20u; ctx.R13 = __opAddr + __op2;
            }
            var sp = ctx.R13;
            var baseAddr = sp;
            // POP {R4, R5, R6, R14}
            ctx.R4 = Memory.Read32(baseAddr);
            ctx.R5 = Memory.Read32(baseAddr + 0x4);
            ctx.R6 = Memory.Read32(baseAddr + 0x8);
            var tempRegR14Normal = Memory.Read32(baseAddr + 0xC);
            // Credits back the saving for four sequential word loads from the frame base, after
            // the 0x20-byte local area has been released.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr, 4, false);
            ctx.R13 = sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tempRegR14Normal, (tempRegR14Normal & 1) != 0);
            // BX R14
            {
                uint __bxTarget = tempRegR14Normal;
                if ((__bxTarget & ~1u) != tryStartCpsr)
                {
                    // A return target that lands on one of this routine's own labels continues
                    // there by goto, within the same frame, instead of leaving through
                    // IndirectJump.
                    switch (__bxTarget & ~1u)
                    {
                        case 0x020CAA6A:
                            goto L_0x020CAA6A;
                        case 0x020CAA70:
                            goto L_0x020CAA70;
                        case 0x020CAA94:
                            goto L_0x020CAA94;
                        case 0x020CAA98:
                            goto L_0x020CAA98;
                        case 0x020CAA9A:
                            goto L_0x020CAA9A;
                    }
                    // Unsigned window of 114 addresses from the constant. Targets in it that did
                    // not match a case above raise JumpError, and targets outside it go through
                    // IndirectJump and TailJump.
                    if ((__bxTarget & ~1u) - 34384434 < 114)
                        throw Recomp.JumpError("FUN_020CAA30", 0x020CAAA2, __bxTarget);
                    var previousCpsr = ctx.R14;
                    Recomp.IndirectJump(ctx, __bxTarget);
                    Recomp.TailJump(ctx, previousCpsr, tryStartCpsr);
                }

                // BX switched back to the original state, update CPU flags
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tempRegR14Normal & 1) << 5), 0xFF);
            }
        }
    }
}
