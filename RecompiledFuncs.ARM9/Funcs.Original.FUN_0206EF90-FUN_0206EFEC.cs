/*
 * Emulates three guest CPU routines over a shared RecompContext register file, with Memory serving
 * as the guest stack and Scheduler.Cycles tracking elapsed time. Each method records its entry and
 * checks for a pending resume address. If one is taken, it jumps to the matching label past the
 * work already done; otherwise it charges fetch cycles, services due events, pushes callee-saved
 * registers and the return address onto the guest stack, and runs its body. Calls go through
 * PushActiveCall and PopActiveCall, and if an unwind is under way afterwards the method returns
 * unless TryResumeAt accepts its own return point. Each method ends by popping its frame and
 * comparing the popped return address with the incoming R14 to choose between a plain return and a
 * redirected jump.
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
        /// Takes an object pointer in R0 and keeps it in R7. It calls FUN_02026E04 twice, first on
        /// the word at offset 24 of the object and then on the object itself. Each call returns in
        /// R0 a pointer whose first word is used as a stride and second word as a count. For each
        /// such header, the method walks count elements of that stride, calling through the first
        /// word of the table each element points to. It then passes the same starting value to
        /// FUN_02026CE8.
        /// </summary>
        public static void FUN_0206EF90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EF90u);
            // This is the incoming return address with the Thumb bit cleared. The final pop
            // compares against it to tell a normal return from a redirected one.
            var function_epilogue = ctx.R14 & ~1u;
            // Each address below is either a call return point or a loop head in this method. A
            // taken match jumps straight to its label, skipping the prologue and every step before
            // that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206EF9Cu))
                {
                    goto label_2;
                }
                if (Recomp.TakePendingResume(0x0206EFA4u))
                {
                    goto label_3;
                }
                if (Recomp.TakePendingResume(0x0206EFACu))
                {
                    goto label_6;
                }
                if (Recomp.TakePendingResume(0x0206EFB0u))
                {
                    goto label_7;
                }
                if (Recomp.TakePendingResume(0x0206EFBAu))
                {
                    goto label_8;
                }
                if (Recomp.TakePendingResume(0x0206EFC0u))
                {
                    goto label_9;
                }
                if (Recomp.TakePendingResume(0x0206EFC8u))
                {
                    goto label_10;
                }
                if (Recomp.TakePendingResume(0x0206EFD0u))
                {
                    goto label_11;
                }
                if (Recomp.TakePendingResume(0x0206EFD4u))
                {
                    goto label_12;
                }
                if (Recomp.TakePendingResume(0x0206EFDEu))
                {
                    goto label_13;
                }
            }

            // Charges fetch cycles for the first block and lets the scheduler run any event that
            // has come due before the body executes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EF80u, 6, true);
            Recomp.NoteBlock(ctx, 0x0206EF90u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206EF90u);
            }

            // Pushes R3 to R7 and R14 as six words (0x18 bytes) below SP, lowest address first,
            // and lowers SP only after the writes. The R3 slot at the new SP is later reused as
            // scratch, so R3 comes back from the final pop holding the stored field rather than
            // its entry value.
            var r13 = ctx.R13;
            var r13b = r13 - 0x18u;
            Memory.Write32(r13b, ctx.R3);
            Memory.Write32(r13b + 4, ctx.R4);
            Memory.Write32(r13b + 8, ctx.R5);
            Memory.Write32(r13b + 12, ctx.R6);
            Memory.Write32(r13b + 16, ctx.R7);
            Memory.Write32(r13b + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13b, 6, true);
            ctx.R13 = r13 - 0x18u;
            // Moves R0 into R7 with flags. Adding zero leaves the value unchanged, so C and V
            // always come out clear and only N and Z depend on the pointer.
            var op = ctx.R0;
            var op2 = 0u;
            var result = op + op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = 0u > ~op;
            ctx.V = (((int)((op ^ result) & (op2 ^ result)) >> 31) & 1) != 0;
            ctx.R7 = result;
            // Reads the word at offset 24 of the object and keeps it in the stack slot so it
            // survives the call, then passes it to FUN_02026E04.
            ctx.R0 = Loads.Word(ctx.R7 + 24u);
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            // R14 gets the return address with bit 0 set, marking a Thumb return.
            ctx.R14 = 0x0206EF9Du;
            Recomp.PushActiveCall(0x0206EF9Cu);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this return point cannot resume it, the method
            // abandons the rest of its body.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206EF9Cu))
            {
                return;
            }

        label_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EF80u, 2, true) + CPUTiming.FetchCycles(0x0206EFA0u, 2, true);
            // Recovers the saved field as the first element address. It then reads a stride and a
            // count from the two words at the pointer FUN_02026E04 returned. The branch enters at
            // the count test, so a count of zero makes no calls.
            ctx.R5 = Loads.Word(ctx.R13);
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206EFB0u, true);
            goto label_7;
        label_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFA0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0206EFA4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206EFA4u);
            }

            var op3 = ctx.R5;
            var op4 = 0u;
            var result2 = op3 + op4;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0u;
            ctx.C = 0u > ~op3;
            ctx.V = (((int)((op3 ^ result2) & (op4 ^ result2)) >> 31) & 1) != 0;
            ctx.R0 = result2;
            // This is a double load: the element's first word points to a table, and the table's
            // first word is the call target. Recomp.LookupFunc resolves that address to a
            // callable, and bit 0 of the target is passed to JumpCycles.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            var temp3 = ctx.R1;
            ctx.R14 = 0x0206EFADu;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp3, (temp3 & 1u) != 0);
            ctx.R14 = 0x0206EFADu;
            Recomp.LookupFunc(temp3).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206EFACu))
            {
                return;
            }

        label_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFA0u, 2, true);
            // This step relies on R5, R6 and R4 holding their values across the indirect call. It
            // advances to the next element and counts down. For example, start 0x1000, stride 0x20
            // and count 2 visit 0x1000 and 0x1020, and then R4 reaches zero.
            ctx.R5 = ctx.R5 + ctx.R6;
            ctx.R4 = ctx.R4 - 1u;

        label_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFA0u, 2, true);
            // Compares R4 with zero. Subtracting zero always sets C and clears V, so only Z
            // decides whether the loop body runs again.
            var op5 = ctx.R4;
            var op6 = 0u;
            var result3 = op5 - op6;
            ctx.N = (int)result3 < 0;
            ctx.Z = result3 == 0u;
            ctx.C = 0u <= op5;
            ctx.V = (((int)((op5 ^ op6) & (op5 ^ result3)) >> 31) & 1) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206EFA4u, true);
                goto label_3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFA0u, 3, true);
            // Reloads the field from the stack slot, since R0 now holds loop values, and passes it
            // to FUN_02026CE8.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x0206EFBBu;
            Recomp.PushActiveCall(0x0206EFBAu);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206EFBAu))
            {
                return;
            }

        label_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFA0u, 3, true);
            // The second pass starts from the object itself in R7 rather than from the field.
            var op7 = ctx.R7;
            var op8 = 0u;
            var result4 = op7 + op8;
            ctx.N = (int)result4 < 0;
            ctx.Z = result4 == 0u;
            ctx.C = 0u > ~op7;
            ctx.V = (((int)((op7 ^ result4) & (op8 ^ result4)) >> 31) & 1) != 0;
            ctx.R0 = result4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x0206EFC1u;
            Recomp.PushActiveCall(0x0206EFC0u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206EFC0u))
            {
                return;
            }

        label_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFC0u, 4, true);
            // Uses the same header layout as the first pass: stride from the returned pointer's
            // first word and count from its second. The element walk now starts at the object.
            ctx.R5 = ctx.R7;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206EFD4u, true);
            goto label_12;
        label_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFC0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0206EFC8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206EFC8u);
            }

            var op9 = ctx.R5;
            var op10 = 0u;
            var result5 = op9 + op10;
            ctx.N = (int)result5 < 0;
            ctx.Z = result5 == 0u;
            ctx.C = 0u > ~op9;
            ctx.V = (((int)((op9 ^ result5) & (op10 ^ result5)) >> 31) & 1) != 0;
            ctx.R0 = result5;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            var temp5 = ctx.R1;
            ctx.R14 = 0x0206EFD1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp5, (temp5 & 1u) != 0);
            ctx.R14 = 0x0206EFD1u;
            Recomp.LookupFunc(temp5).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206EFD0u))
            {
                return;
            }

        label_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFC0u, 2, true);
            ctx.R5 = ctx.R5 + ctx.R6;
            ctx.R4 = ctx.R4 - 1u;

        label_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFC0u, 2, true);
            var op11 = ctx.R4;
            // This test sets only Z, unlike the first loop's full compare. The branch depends only
            // on Z, so the loop runs the same way.
            ctx.Z = op11 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206EFC8u, true);
                goto label_10;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFC0u, 3, true);
            // After the second walk, the object goes to FUN_02026CE8, matching the first pass's
            // pairing of FUN_02026E04 with FUN_02026CE8.
            var op12 = ctx.R7;
            var op13 = 0u;
            var result6 = op12 + op13;
            ctx.N = (int)result6 < 0;
            ctx.Z = result6 == 0u;
            ctx.C = 0u > ~op12;
            ctx.V = (((int)((op12 ^ result6) & (op13 ^ result6)) >> 31) & 1) != 0;
            ctx.R0 = result6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x0206EFDFu;
            Recomp.PushActiveCall(0x0206EFDEu);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206EFDEu))
            {
                return;
            }

        label_13:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206EFC0u, 1, true);
            var tempr13 = ctx.R13;
            var tempr13b = tempr13;
            ctx.R3 = Memory.Read32(tempr13b);
            ctx.R4 = Memory.Read32(tempr13b + 4);
            ctx.R5 = Memory.Read32(tempr13b + 8);
            ctx.R6 = Memory.Read32(tempr13b + 12);
            ctx.R7 = Memory.Read32(tempr13b + 16);
            var temp5b = Memory.Read32(tempr13b + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tempr13b, 6, false);
            ctx.R13 = tempr13 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp5b, (temp5b & 1u) != 0);
            // This path runs when the popped address differs from the entry R14. A loop head or
            // call return point in this method jumps back to its label. Any other address inside
            // the method's range throws JumpError. Addresses outside it run through IndirectJump,
            // followed by TailJump back toward the entry return.
            if ((temp5b & ~1u) != function_epilogue)
            {
                var function_call = temp5b & ~1u;
                switch (function_call)
                {
                    case 0x0206EFA4u:
                        goto label_3;
                    case 0x0206EFACu:
                        goto label_6;
                    case 0x0206EFB0u:
                        goto label_7;
                    case 0x0206EFC8u:
                        goto label_10;
                    case 0x0206EFD0u:
                        goto label_11;
                    case 0x0206EFD4u:
                        goto label_12;
                    default:
                        if (function_call is >= 0x0206EF92u and <= 0x0206EFDFu)
                        {
                            throw Recomp.JumpError("FUN_0206EF90", 0x0206EFDEu, temp5b);
                        }

                        var branchTemp15 = ctx.R14;
                        Recomp.IndirectJump(ctx, temp5b);
                        Recomp.TailJump(ctx, branchTemp15, function_epilogue);
                        break;
                }
            }

            // CPSR bit 5 (0x20) is set from bit 0 of the return address, so the Thumb state follows
            // that bit.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (temp5b & 1u) << 5, 255);
        }

        /// <summary>
        /// Keeps the R0 argument in R4 across a call to FUN_0202B05C and returns that same argument
        /// in R0. It pushes and pops R4 and R14 around the call.
        /// </summary>
        public static void FUN_0206EFE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EFE0u);
            var function_epilogue = ctx.R14 & ~1u;
            // The only resume point is the return from FUN_0202B05C. Taking it skips the prologue
            // and the call and goes straight to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0206EFE8u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFE0u, 4, true);
                Recomp.NoteBlock(ctx, 0x0206EFE0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206EFE0u);
                }

                var r13 = ctx.R13;
                var r13b = r13 - 8u;
                Memory.Write32(r13b, ctx.R4);
                Memory.Write32(r13b + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13b, 2, true);
                ctx.R13 = r13 - 8u;
                var op = ctx.R0;
                var op2 = 0u;
                var result = op + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = 0u > ~op;
                ctx.V = (((int)((op ^ result) & (op2 ^ result)) >> 31) & 1) != 0;
                ctx.R4 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05Cu, true);
                ctx.R14 = 0x0206EFE9u;
                Recomp.PushActiveCall(0x0206EFE8u);
                Funcs.FUN_0202B05C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206EFE8u))
                {
                    return;
                }
            }

            // Copies R4 back to R0 with flags, so the caller receives the original argument
            // whatever FUN_0202B05C returned. C and V end clear because adding zero cannot carry
            // or overflow.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206EFE0u, 2, true);
            var op3 = ctx.R4;
            var op4 = 0u;
            var result2 = op3 + op4;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0u;
            ctx.C = 0u > ~op3;
            ctx.V = (((int)((op3 ^ result2) & (op4 ^ result2)) >> 31) & 1) != 0;
            ctx.R0 = result2;
            // Pops R4 and the return address from the two-word frame and raises SP by 8.
            var tempr13 = ctx.R13;
            var tempr13b = tempr13;
            ctx.R4 = Memory.Read32(tempr13b);
            var temp = Memory.Read32(tempr13b + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tempr13b, 2, false);
            ctx.R13 = tempr13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp, (temp & 1u) != 0);
            // Any return target inside this routine's range is rejected with JumpError. Addresses
            // outside it go through IndirectJump and then TailJump.
            if ((temp & ~1u) != function_epilogue)
            {
                if ((temp & ~1u) is >= 0x0206EFE2u and <= 0x0206EFEBu)
                {
                    throw Recomp.JumpError("FUN_0206EFE0", 0x0206EFEAu, temp);
                }

                var tempLR16 = ctx.R14;
                Recomp.IndirectJump(ctx, temp);
                Recomp.TailJump(ctx, tempLR16, function_epilogue);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (temp & 1u) << 5, 255);
        }

        /// <summary>
        /// Works like FUN_0206EFE0, but after FUN_0202B05C it also passes the saved argument to
        /// FUN_0205799C. It again returns the argument in R0.
        /// </summary>
        public static void FUN_0206EFEC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EFECu);
            var function_epilogue = ctx.R14 & ~1u;
            // The resume points are the returns from the two calls, and each jumps past the calls
            // already completed.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206EFF4u))
                {
                    goto label_1;
                }
                if (Recomp.TakePendingResume(0x0206EFFAu))
                {
                    goto label_3;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFE0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0206EFECu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206EFECu);
            }

            var r13 = ctx.R13;
            var r13b = r13 - 8u;
            Memory.Write32(r13b, ctx.R4);
            Memory.Write32(r13b + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13b, 2, true);
            ctx.R13 = r13 - 8u;
            var op = ctx.R0;
            var op2 = 0u;
            var result = op + op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = 0u > ~op;
            ctx.V = (((int)((op ^ result) & (op2 ^ result)) >> 31) & 1) != 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05Cu, true);
            ctx.R14 = 0x0206EFF5u;
            Recomp.PushActiveCall(0x0206EFF4u);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206EFF4u))
            {
                return;
            }

        label_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EFE0u, 3, true);
            // Restores the argument into R0 for FUN_0205799C, because the first call's return
            // value replaced it.
            var op3 = ctx.R4;
            var op4 = 0u;
            var result2 = op3 + op4;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0u;
            ctx.C = 0u > ~op3;
            ctx.V = (((int)((op3 ^ result2) & (op4 ^ result2)) >> 31) & 1) != 0;
            ctx.R0 = result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x0206EFFBu;
            Recomp.PushActiveCall(0x0206EFFAu);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206EFFAu))
            {
                return;
            }

        label_3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206EFE0u, 2, true);
            // Sets R0 to the argument as the return value, then pops R4 and the return address.
            var op5 = ctx.R4;
            var op6 = 0u;
            var result3 = op5 + op6;
            ctx.N = (int)result3 < 0;
            ctx.Z = result3 == 0u;
            ctx.C = 0u > ~op5;
            ctx.V = (((int)((op5 ^ result3) & (op6 ^ result3)) >> 31) & 1) != 0;
            ctx.R0 = result3;
            var tempr13 = ctx.R13;
            var tempr13b = tempr13;
            ctx.R4 = Memory.Read32(tempr13b);
            var temp = Memory.Read32(tempr13b + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tempr13b, 2, false);
            ctx.R13 = tempr13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp, (temp & 1u) != 0);
            // Uses the same return check as the other routines, with this method's own address
            // range treated as an invalid target.
            if ((temp & ~1u) != function_epilogue)
            {
                if ((temp & ~1u) is >= 0x0206EFEEu and <= 0x0206EFFDu)
                {
                    throw Recomp.JumpError("FUN_0206EFEC", 0x0206EFFCu, temp);
                }

                var tempLR17 = ctx.R14;
                Recomp.IndirectJump(ctx, temp);
                Recomp.TailJump(ctx, tempLR17, function_epilogue);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (temp & 1u) << 5, 255);
        }
    }
}
