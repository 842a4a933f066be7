/*
 * Two ARM Thumb routines run against a RecompContext: FUN_020580A8 refreshes the word at offset 4
 * of the object passed in R0, and FUN_0205815C computes an element address and count and passes
 * them to FUN_01FF97B4. Registers and flags live in ctx, the stack lives in emulated memory
 * through Memory and Loads, and every block adds its fetch, load and jump cost to
 * Scheduler.Cycles. Each call site is bracketed by PushActiveCall and PopActiveCall and has a
 * resume key, so a pending resume can re-enter the method just after that call. Returns pop the
 * saved link from the emulated stack and compare it with the caller's R14, so a changed stack can
 * redirect control.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the object pointer in R0 and a second argument in R1. It releases the word at
            /// offset 4 if it is non-zero, chooses one of three setup sequences by the unsigned
            /// value of the object pointer, and stores the new value at offset 4. It then tests
            /// that value with FUN_0201B5D4 together with offset 8, and clears the field when the
            /// test returns zero.
            /// </summary>
            public static void FUN_020580A8(RecompContext ctx)
            {
                NoteEntry(33915048u);
                // Bit 0 is cleared so the popped link can be compared with the caller's address
                // whatever its Thumb bit.
                uint returnAddress = ctx.R14 & ~1u;
                // With a resume pending, each key names the call site whose label follows it, and
                // a match jumps straight there. That skips the prologue stores and the 480-byte
                // reservation, so the run continues with whatever R13 and registers the context
                // already holds. If no key matches, entry proceeds normally.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33915066u))
                    {
                        goto LAB_020580AA;
                    }
                    if (TakePendingResume(33915088u))
                    {
                        goto LAB_020580AE;
                    }
                    if (TakePendingResume(33915106u))
                    {
                        goto LAB_020580B2;
                    }
                    if (TakePendingResume(33915116u))
                    {
                        goto LAB_020580B6;
                    }
                    if (TakePendingResume(33915124u))
                    {
                        goto LAB_020580BA;
                    }
                    if (TakePendingResume(33915126u))
                    {
                        goto LAB_020580BE;
                    }
                    if (TakePendingResume(33915140u))
                    {
                        goto LAB_020580C2;
                    }
                    if (TakePendingResume(33915148u))
                    {
                        goto LAB_020580C6;
                    }
                    if (TakePendingResume(33915156u))
                    {
                        goto LAB_020580CA;
                    }
                    if (TakePendingResume(33915158u))
                    {
                        goto LAB_020580CE;
                    }
                    if (TakePendingResume(33915172u))
                    {
                        goto LAB_020580D2;
                    }
                    if (TakePendingResume(33915182u))
                    {
                        goto LAB_020580D6;
                    }
                    if (TakePendingResume(33915190u))
                    {
                        goto LAB_020580DA;
                    }
                    if (TakePendingResume(33915200u))
                    {
                        goto LAB_020580DE;
                    }
                    if (TakePendingResume(33915210u))
                    {
                        goto LAB_020580E2;
                    }
                    if (TakePendingResume(33915218u))
                    {
                        goto LAB_020580E6;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33915040u, 7, true);
                NoteBlock(ctx, 33915048u);
                // Pending scheduler events are checked only here, once per entry, not between the
                // later blocks.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33915048u);
                }
                // Pushes R4, R5, R6 and the link as four consecutive words at R13-16.
                // SequentialSaving then credits back the cost of the three stores that follow the
                // first.
                uint num = ctx.R13;
                uint nextAddress = num - 16u;
                Memory.Write32(nextAddress, ctx.R4);
                Memory.Write32(nextAddress + 4u, ctx.R5);
                Memory.Write32(nextAddress + 8u, ctx.R6);
                Memory.Write32(nextAddress + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(nextAddress, 4, true);
                ctx.R13 = num - 16u;
                // Reserves 480 bytes of local space below the saved registers. The three setup
                // paths use it at offsets 320, 160 and 0, and the epilogue adds it back before
                // popping.
                ctx.R13 = ctx.R13 - 480u;
                // The object pointer moves to R5 and the second argument to R4 so both survive the
                // calls that follow.
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R4 = ctx.R1;
                {
                    // Subtracts 0 from the field at offset 4 to set the flags. Only Z is used: a
                    // zero field skips the release call.
                    uint num2 = ctx.R0;
                    uint num3 = 0u;
                    uint num4 = num2 - num3;
                    ctx.N = (int)num4 < 0;
                    ctx.Z = num4 == 0;
                    ctx.C = num2 >= num3;
                    ctx.V = ((num2 ^ num3) & (num2 ^ num4)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33915066u, true);
                    goto LAB_020580AA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33915040u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                // The link is the call site plus 1, here 33915066 + 1, so bit 0 marks a Thumb
                // return. The same key is pushed as the active call.
                ctx.R14 = 33915067u;
                PushActiveCall(33915066u);
                Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not accept this call site, the
                // method returns at once without running its epilogue or freeing its 480 bytes.
                if (IsUnwinding && !TryResumeAt(33915066u))
                {
                    return;
                }
            LAB_020580AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915040u, 3, true) + CPUTiming.FetchCycles(33915072u, 1, true);
                // Builds 2 << 24 = 33554432. Only C is set by the compare, so the branch is an
                // unsigned below test: an object pointer under 33554432 goes to the third setup
                // path.
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 << 24;
                {
                    uint num5 = ctx.R5;
                    uint num6 = ctx.R0;
                    ctx.C = num5 >= num6;
                }
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33915158u, true);
                    goto LAB_020580CE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33915072u, 4, true);
                // Builds 9 << 22 = 37748736. C set with Z clear means strictly higher, so 37748737
                // branches to the third path while 37748736 itself stays. Pointers from 33554432
                // to 37748736 inclusive reach FUN_02026E10.
                ctx.R0 = 9u;
                ctx.R0 = ctx.R0 << 22;
                {
                    uint num7 = ctx.R5;
                    uint num8 = ctx.R0;
                    uint num9 = num7 - num8;
                    ctx.Z = num9 == 0;
                    ctx.C = num7 >= num8;
                }
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33915158u, true);
                    goto LAB_020580CE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33915072u, 3, true);
                {
                    // Adding 0 copies the object pointer into R0 as the argument. The flags it
                    // sets are not read before the call.
                    uint num10 = ctx.R5;
                    uint num11 = 0u;
                    uint num12 = num10 + num11;
                    ctx.N = (int)num12 < 0;
                    ctx.Z = num12 == 0;
                    ctx.C = num12 < num10;
                    ctx.V = ((num10 ^ num12) & (num11 ^ num12)) >> 31 != 0;
                    ctx.R0 = num12;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33713680u, true);
                ctx.R14 = 33915089u;
                PushActiveCall(33915088u);
                Funcs.FUN_02026E10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915088u))
                {
                    return;
                }
            LAB_020580AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915072u, 2, true);
                {
                    // A zero result from FUN_02026E10 selects the offset-160 path, which passes 1
                    // to FUN_0202DD10. A non-zero result stays on the offset-320 path, which
                    // passes 0xFFFFFFFF.
                    uint r = ctx.R0;
                    ctx.Z = r == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33915126u, true);
                    goto LAB_020580BE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33915072u, 6, true) + CPUTiming.FetchCycles(33915104u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33915224u);
                // R2 receives the word stored at 34581328. R6 holds the buffer pointer, which is
                // reloaded into R0 for the next two calls because R6 is preserved across calls.
                ctx.R2 = 34581328u;
                ctx.R6 = ctx.R13 + 320u;
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R0 = ctx.R6;
                {
                    // Adding 0 copies the saved second argument into R1 for FUN_0202E01C. The
                    // flags are not used.
                    uint num13 = ctx.R4;
                    uint num14 = 0u;
                    uint num15 = num13 + num14;
                    ctx.N = (int)num15 < 0;
                    ctx.Z = num15 == 0;
                    ctx.C = num15 < num13;
                    ctx.V = ((num13 ^ num15) & (num14 ^ num15)) >> 31 != 0;
                    ctx.R1 = num15;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
                ctx.R14 = 33915107u;
                PushActiveCall(33915106u);
                Funcs.FUN_0202E01C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915106u))
                {
                    return;
                }
            LAB_020580B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915104u, 5, true);
                ctx.R1 = 0u;
                {
                    uint num16 = ctx.R6;
                    uint num17 = 0u;
                    uint num18 = num16 + num17;
                    ctx.C = num18 < num16;
                    ctx.V = ((num16 ^ num18) & (num17 ^ num18)) >> 31 != 0;
                    ctx.R0 = num18;
                }
                // Complementing 0 gives R1 = 0xFFFFFFFF, the second argument to FUN_0202DD10 on
                // this path.
                ctx.R1 = ~ctx.R1;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
                ctx.R14 = 33915117u;
                PushActiveCall(33915116u);
                Funcs.FUN_0202DD10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915116u))
                {
                    return;
                }
            LAB_020580B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915104u, 4, true);
                // The result of FUN_0202DD10 becomes the new field value at offset 4, replacing
                // the one released at entry.
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
                {
                    uint num19 = ctx.R6;
                    uint num20 = 0u;
                    uint num21 = num19 + num20;
                    ctx.N = (int)num21 < 0;
                    ctx.Z = num21 == 0;
                    ctx.C = num21 < num19;
                    ctx.V = ((num19 ^ num21) & (num20 ^ num21)) >> 31 != 0;
                    ctx.R0 = num21;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
                ctx.R14 = 33915125u;
                PushActiveCall(33915124u);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915124u))
                {
                    return;
                }
            LAB_020580BA:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915104u, 1, true);
                // All three setup paths end with the same sequence of FUN_0202E01C, FUN_0202DD10,
                // a store and FUN_0202E040, then converge on the shared check at LAB_020580DA.
                Scheduler.Cycles += CPUTiming.JumpCycles(33915190u, true);
                goto LAB_020580DA;
            LAB_020580BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915104u, 5, true) + CPUTiming.FetchCycles(33915136u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33915224u);
                ctx.R2 = 34581328u;
                // Same sequence as the offset-320 path, but on the buffer at R13 + 160 and with 1
                // as the FUN_0202DD10 argument.
                ctx.R6 = ctx.R13 + 160u;
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R0 = ctx.R6;
                {
                    uint num22 = ctx.R4;
                    uint num23 = 0u;
                    uint num24 = num22 + num23;
                    ctx.N = (int)num24 < 0;
                    ctx.Z = num24 == 0;
                    ctx.C = num24 < num22;
                    ctx.V = ((num22 ^ num24) & (num23 ^ num24)) >> 31 != 0;
                    ctx.R1 = num24;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
                ctx.R14 = 33915141u;
                PushActiveCall(33915140u);
                Funcs.FUN_0202E01C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915140u))
                {
                    return;
                }
            LAB_020580C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915136u, 4, true);
                {
                    uint num25 = ctx.R6;
                    uint num26 = 0u;
                    uint num27 = num25 + num26;
                    ctx.C = num27 < num25;
                    ctx.V = ((num25 ^ num27) & (num26 ^ num27)) >> 31 != 0;
                    ctx.R0 = num27;
                }
                // R1 is 1 here instead of 0xFFFFFFFF. N and Z are set from it as a flag-setting
                // move would set them.
                ctx.R1 = 1u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
                ctx.R14 = 33915149u;
                PushActiveCall(33915148u);
                Funcs.FUN_0202DD10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915148u))
                {
                    return;
                }
            LAB_020580C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915136u, 4, true);
                // Stores the new value at offset 4, just as the other two paths do.
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
                {
                    uint num28 = ctx.R6;
                    uint num29 = 0u;
                    uint num30 = num28 + num29;
                    ctx.N = (int)num30 < 0;
                    ctx.Z = num30 == 0;
                    ctx.C = num30 < num28;
                    ctx.V = ((num28 ^ num30) & (num29 ^ num30)) >> 31 != 0;
                    ctx.R0 = num30;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
                ctx.R14 = 33915157u;
                PushActiveCall(33915156u);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915156u))
                {
                    return;
                }
            LAB_020580CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915136u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33915190u, true);
                goto LAB_020580DA;
            LAB_020580CE:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915136u, 5, true) + CPUTiming.FetchCycles(33915168u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33915224u);
                ctx.R2 = 34581328u;
                // Third path, taken for object pointers below 33554432 or above 37748736. It uses
                // the local area from offset 0 and passes 0xFFFFFFFF to FUN_0202DD10.
                ctx.R6 = ctx.R13;
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R0 = ctx.R6;
                {
                    uint num31 = ctx.R4;
                    uint num32 = 0u;
                    uint num33 = num31 + num32;
                    ctx.N = (int)num33 < 0;
                    ctx.Z = num33 == 0;
                    ctx.C = num33 < num31;
                    ctx.V = ((num31 ^ num33) & (num32 ^ num33)) >> 31 != 0;
                    ctx.R1 = num33;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
                ctx.R14 = 33915173u;
                PushActiveCall(33915172u);
                Funcs.FUN_0202E01C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915172u))
                {
                    return;
                }
            LAB_020580D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915168u, 5, true);
                ctx.R1 = 0u;
                {
                    uint num34 = ctx.R6;
                    uint num35 = 0u;
                    uint num36 = num34 + num35;
                    ctx.C = num36 < num34;
                    ctx.V = ((num34 ^ num36) & (num35 ^ num36)) >> 31 != 0;
                    ctx.R0 = num36;
                }
                ctx.R1 = ~ctx.R1;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
                ctx.R14 = 33915183u;
                PushActiveCall(33915182u);
                Funcs.FUN_0202DD10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915182u))
                {
                    return;
                }
            LAB_020580D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915168u, 4, true);
                // Stores the third path's result at offset 4 before FUN_0202E040 runs on the same
                // buffer.
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
                {
                    uint num37 = ctx.R6;
                    uint num38 = 0u;
                    uint num39 = num37 + num38;
                    ctx.N = (int)num39 < 0;
                    ctx.Z = num39 == 0;
                    ctx.C = num39 < num37;
                    ctx.V = ((num37 ^ num39) & (num38 ^ num39)) >> 31 != 0;
                    ctx.R0 = num39;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
                ctx.R14 = 33915191u;
                PushActiveCall(33915190u);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915190u))
                {
                    return;
                }
            LAB_020580DA:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915168u, 5, true);
                // Passes the new field value in R0 and the address of offset 8 in R1, for example
                // R1 = 1008 for an object at 1000.
                ctx.R1 = ctx.R5;
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                {
                    uint num40 = ctx.R1;
                    uint num41 = 8u;
                    uint num42 = num40 + num41;
                    ctx.N = (int)num42 < 0;
                    ctx.Z = num42 == 0;
                    ctx.C = num42 < num40;
                    ctx.V = ((num40 ^ num42) & (num41 ^ num42)) >> 31 != 0;
                    ctx.R1 = num42;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33666516u, true);
                ctx.R14 = 33915201u;
                PushActiveCall(33915200u);
                Funcs.FUN_0201B5D4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915200u))
                {
                    return;
                }
            LAB_020580DE:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915200u, 2, true);
                {
                    uint num43 = ctx.R0;
                    uint num44 = 0u;
                    uint num45 = num43 - num44;
                    ctx.N = (int)num45 < 0;
                    ctx.Z = num45 == 0;
                    ctx.C = num43 >= num44;
                    ctx.V = ((num43 ^ num44) & (num43 ^ num45)) >> 31 != 0;
                }
                // A non-zero result from FUN_0201B5D4 keeps the field and goes straight to the
                // epilogue.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33915218u, true);
                    goto LAB_020580E6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33915200u, 3, true);
                // On a zero result, the field is reloaded and released through FUN_02026CE8, then
                // cleared to 0. FUN_02004C7C is called with R0 = 0.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 33915211u;
                PushActiveCall(33915210u);
                Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915210u))
                {
                    return;
                }
            LAB_020580E2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915200u, 4, true);
                {
                    uint num46 = 0u;
                    ctx.N = (int)num46 < 0;
                    ctx.Z = num46 == 0;
                    ctx.R0 = num46;
                    Memory.Write32(ctx.R5 + 4u, ctx.R0);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33574012u, true);
                ctx.R14 = 33915219u;
                PushActiveCall(33915218u);
                Funcs.FUN_02004C7C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915218u))
                {
                    return;
                }
            LAB_020580E6:
                uint num48;
                uint target;
                // The epilogue frees the 480 bytes and pops R4, R5, R6 and the saved link. If the
                // link points back at the resume point 33915218, it runs again. A link naming one
                // of the four labels in the switch re-enters the body there.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33915200u, 2, true);
                    ctx.R13 = ctx.R13 + 480u;
                    uint num47 = ctx.R13;
                    uint address = num47;
                    ctx.R4 = Memory.Read32(address);
                    ctx.R5 = Memory.Read32(address + 4u);
                    ctx.R6 = Memory.Read32(address + 8u);
                    // The saved link is read into a local and not into R14, so R14 keeps whatever
                    // value the last callee left in it.
                    num48 = Memory.Read32(address + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, false);
                    ctx.R13 = num47 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(num48, (num48 & 1) == 1);
                    // The usual case: the popped link equals the caller's address, so control
                    // leaves through the CPSR update below.
                    if ((num48 & 0xFFFFFFFEu) == returnAddress)
                    {
                        goto LAB_020580EE;
                    }
                    target = num48 & 0xFFFFFFFEu;
                    switch (target)
                    {
                        case 33915066u:
                            goto LAB_020580AA;
                        case 33915126u:
                            goto LAB_020580BE;
                        case 33915158u:
                            goto LAB_020580CE;
                        case 33915190u:
                            goto LAB_020580DA;
                    }
                }
                while (target == 33915218u);
                // The unsigned subtraction flags any target from 33915050 up to 33915227 that is
                // not a known label, for example 33915100 gives 50. A lower target wraps to a huge
                // value and goes to IndirectJump instead.
                if ((num48 & 0xFFFFFFFEu) - 33915050u < 178u)
                {
                    throw JumpError("FUN_020580A8", 33915220u, num48);
                }
                uint savedLink = ctx.R14;
                // A popped target outside this method is handed to IndirectJump. TailJump then
                // receives the link value saved before that call together with the entry return
                // address.
                IndirectJump(ctx, num48);
                TailJump(ctx, savedLink, returnAddress);
            // Clears CPSR bit 5 (Thumb) and sets it from bit 0 of the return address.
            LAB_020580EE:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num48 & 1) << 5), 255);
            }

            /// <summary>
            /// Takes a pointer in R0, an index in R2 and a count in R3, passing R1 through
            /// unchanged. It computes the address of element R2 at 2 bytes each from a base found
            /// through R0, doubles the count, and calls FUN_01FF97B4.
            /// </summary>
            public static void FUN_0205815C(RecompContext ctx)
            {
                NoteEntry(33915228u);
                uint returnAddress = ctx.R14 & ~1u;
                // Two resume keys: 33915240 re-enters at the address computation and 33915254 just
                // after the call. Both bypass the push of R4 and the link.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33915240u))
                    {
                        goto LAB_0205815E;
                    }
                    if (TakePendingResume(33915254u))
                    {
                        goto LAB_02058170;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33915200u, 2, true) + CPUTiming.FetchCycles(33915232u, 1, true);
                NoteBlock(ctx, 33915228u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33915228u);
                }
                // Pushes R4 and the link as two words, and SequentialSaving credits the second
                // store.
                uint num = ctx.R13;
                uint nextAddress = num - 8u;
                Memory.Write32(nextAddress, ctx.R4);
                Memory.Write32(nextAddress + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(nextAddress, 2, true);
                ctx.R13 = num - 8u;
                {
                    // A signed compare of R3 with 0: the branch is taken when Z is clear and N
                    // equals V, that is when R3 > 0. A count of 0 or any value with bit 31 set
                    // falls to the default below.
                    uint num2 = ctx.R3;
                    uint num3 = 0u;
                    uint num4 = num2 - num3;
                    ctx.N = (int)num4 < 0;
                    ctx.Z = num4 == 0;
                    ctx.V = ((num2 ^ num3) & (num2 ^ num4)) >> 31 != 0;
                }
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33915240u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33915232u, 3, true);
                    // The default count is the word at offset 8 of the structure reached through
                    // R0 + 8, halved with a logical shift. For example, 11 becomes 5.
                    ctx.R3 = Loads.Word(ctx.R0 + 8u);
                    ctx.R3 = Loads.Word(ctx.R3 + 8u);
                    ctx.R3 = ctx.R3 >> 1;
                }
            LAB_0205815E:
                Scheduler.Cycles += CPUTiming.FetchCycles(33915232u, 7, true);
                // R0 is replaced by the same structure pointer, and R4 gets the base pointer
                // stored at its offset 12.
                ctx.R0 = Loads.Word(ctx.R0 + 8u);
                ctx.R4 = Loads.Word(ctx.R0 + 12u);
                // Element address = base + 2 × index. A base of 1000 with R2 = 3 gives R0 = 1006.
                ctx.R0 = ctx.R2 << 1;
                {
                    uint num5 = ctx.R4;
                    uint num6 = ctx.R0;
                    uint num7 = num5 + num6;
                    ctx.V = ((num5 ^ num7) & (num6 ^ num7)) >> 31 != 0;
                    ctx.R0 = num7;
                }
                {
                    // R2 = count × 2, and C receives the bit shifted out. A default that started
                    // at 11 arrives here as 5 and leaves as 10, so an odd word loses its low bit.
                    uint num8 = ctx.R3 << 1;
                    ctx.N = num8 >> 31 != 0;
                    ctx.Z = num8 == 0;
                    ctx.C = (ctx.R3 & 0x80000000u) != 0;
                    ctx.R2 = num8;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33915255u;
                PushActiveCall(33915254u);
                Funcs.FUN_01FF97B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33915254u))
                {
                    return;
                }
            LAB_02058170:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33915232u, 1, true);
                // Pops R4 and the saved link. The link goes to a local, and R13 rises by 8 back to
                // its value at entry.
                uint num9 = ctx.R13;
                uint address = num9;
                ctx.R4 = Memory.Read32(address);
                uint num10 = Memory.Read32(address + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
                ctx.R13 = num9 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(num10, (num10 & 1) == 1);
                // A link equal to the caller's address returns normally. One equal to 33915240
                // reruns the address computation with the current registers.
                if ((num10 & 0xFFFFFFFEu) != returnAddress)
                {
                    if ((num10 & 0xFFFFFFFEu) == 33915240u)
                    {
                        goto LAB_0205815E;
                    }
                    // Targets from 33915230 to 33915255 that are not the caller or the resume
                    // label raise a JumpError. Any other target is dispatched through IndirectJump
                    // and TailJump.
                    if ((num10 & 0xFFFFFFFEu) - 33915230u < 26u)
                    {
                        throw JumpError("FUN_0205815C", 33915254u, num10);
                    }
                    uint savedLink = ctx.R14;
                    IndirectJump(ctx, num10);
                    TailJump(ctx, savedLink, returnAddress);
                }
                // Same Thumb-bit update as the first method, taking bit 0 of the popped link.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num10 & 1) << 5), 255);
            }
        }
    }
}
