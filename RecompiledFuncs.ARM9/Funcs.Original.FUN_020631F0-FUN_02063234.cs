/*
 * Two routines run ARM code against the register set in ctx, charging fetch and jump cycles to
 * Scheduler.Cycles per block and servicing events when Cycles reaches NextEvent. FUN_020631F0 adds
 * to R0 an offset worked out from a 3-bit field and a 20-bit count in the word at R0+16.
 * FUN_02063234 maps a halfword read from a fixed address to a code from 0 to 8 in R4. It then
 * either calls FUN_0205BCC8 with that code, or calls a function pointer taken through the object
 * in R0 and passes its result on through FUN_020C9E44 and FUN_02033404. Each routine can be
 * re-entered mid-body through the pending-resume labels. Each returns by matching the return
 * address against restoreMode.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an object address in R0 and returns in R0 that address plus an offset, with
            /// the add's N, Z, C and V flags set. It keeps no stack frame and leaves R14 untouched,
            /// so its return target is the entry link register.
            /// </summary>
            public static void FUN_020631F0(RecompContext ctx)
            {
                // Records entry at this routine's own address before any resume handling runs.
                Recomp.NoteEntry(33960432);
                // The entry link address with the Thumb bit cleared. The exit path compares
                // against it to tell a normal return from a jump elsewhere.
                uint restoreMode = ctx.R14 & 4294967294;
                // When a call stack is being rebuilt, jumps straight to the label matching the
                // pending resume address. It skips the cycle charge and event check below.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33960464)) goto L_33960464;
                    if (Recomp.TakePendingResume(33960476)) goto L_33960476;
                    if (Recomp.TakePendingResume(33960488)) goto L_33960488;
                    if (Recomp.TakePendingResume(33960492)) goto L_33960492;
                    if (Recomp.TakePendingResume(33960494)) goto L_33960494;
                }
                // Charges the fetch cost of the entry block. Events are handled only after the
                // block has been noted.
                Scheduler.Cycles += CPUTiming.FetchCycles(33960416, 6, true);
                Recomp.NoteBlock(ctx, 33960432);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33960432);
                // The word at R0+16 carries both a 3-bit selector and a 20-bit count. R1 starts at
                // 20, the offset used when no case adds more.
                ctx.R3 = Loads.Word((ctx.R0 + 16));
                ctx.R1 = 20;
                ctx.R2 = ctx.R3;
                // Shifting left 1 then right 29 leaves bits 28 to 30 of the word, a value 0 to 7.
                // For example, 0x30000005 gives 3.
                ctx.R2 = ((uint)(ctx.R2 << 1));
                ctx.R2 = ((uint)(ctx.R2 >> 29));
                uint uR2_292 = (uint)ctx.R2;
                uint uR2_293 = 6;
                uint _tmp_3508 = (uint)(uR2_292 - uR2_293);
                ctx.Z = (_tmp_3508 == 0u);
                ctx.C = (uR2_292 >= uR2_293);
                // An unsigned compare, so only a selector of 7 skips the table. The add then uses
                // the plain offset of 20.
                if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33960494, true); goto L_33960494; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33960416, 2, true) + CPUTiming.FetchCycles(33960448, 4, true);
                // Indexes a byte table at a fixed code address by the selector. The byte is
                // sign-extended through a 16-bit shift pair and added to a base to form a branch
                // target.
                ctx.R2 = (uint)(ctx.R2 + 33960450);
                ctx.R2 = Memory.Read8(ctx.R2 + 6);
                ctx.R2 = ((uint)(ctx.R2 << 16));
                ctx.R2 = ((uint)(((int)ctx.R2) >> 16));
                // Bit 0 is masked off before matching. A target that is not one of the five labels
                // is reported as a switch error and never run.
                uint switchTarget_3511 = 33960458 + ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(switchTarget_3511, true);
                switch (switchTarget_3511 & 4294967294)
                {
                    case 33960464u: goto L_33960464;
                    case 33960476u: goto L_33960476;
                    case 33960488u: goto L_33960488;
                    case 33960492u: goto L_33960492;
                    case 33960494u: goto L_33960494;
                    default: throw Recomp.SwitchError("FUN_020631F0", 33960454, switchTarget_3511);
                }
            // Count times 20 is added. For example, the low 20 bits 3 give R1 = 20 + 60 = 80.
            L_33960464:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960448, 6, true);
                // Shifting left 12 then right 12 keeps the low 20 bits of the word as an unsigned
                // count.
                ctx.R2 = ((uint)(ctx.R3 << 12));
                ctx.R2 = ((uint)(ctx.R2 >> 12));
                ctx.R3 = ctx.R2;
                uint val_3512 = ctx.R1 * ctx.R3;
                ctx.R3 = val_3512;
                ctx.R1 = ctx.R1 + ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960494, true); goto L_33960494;
            // Same count as above, scaled by 12 instead. A count of 3 gives R1 = 20 + 36 = 56.
            L_33960476:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960448, 2, true) + CPUTiming.FetchCycles(33960480, 4, true);
                ctx.R2 = ((uint)(ctx.R3 << 12));
                ctx.R3 = ((uint)(ctx.R2 >> 12));
                ctx.R2 = 12;
                uint val_3513 = ctx.R3 * ctx.R2;
                ctx.R2 = val_3513;
                ctx.R1 = ctx.R1 + ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960494, true); goto L_33960494;
            // Fixed offset 20 + 12 = 32.
            L_33960488:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960480, 2, true);
                ctx.R1 = ctx.R1 + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960494, true); goto L_33960494;
            // Fixed offset 20 + 32 = 52. It falls through into the final add without a jump
            // charge.
            L_33960492:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960480, 1, true);
                ctx.R1 = ctx.R1 + 32;
            // Common exit for every case. R0 becomes the object address plus R1, and C and V come
            // from that unsigned and signed add.
            L_33960494:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960480, 2, true);
                uint _tmp_3515 = ctx.R0;
                uint var_3516 = ctx.R1;
                uint result_3514 = _tmp_3515 + var_3516;
                ctx.N = (((int)result_3514) < 0);
                ctx.Z = (result_3514 == 0u);
                ctx.C = (result_3514 < _tmp_3515);
                ctx.V = ((((_tmp_3515 ^ result_3514) & (var_3516 ^ result_3514)) & (2147483648u)) != 0u);
                ctx.R0 = result_3514;
                uint r14_3517 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_3517, (r14_3517 & 1) != 0);
                // Normal return: the link register still matches the entry value, so the CPSR
                // Thumb bit (bit 5) is set from bit 0 of R14 and control goes back to the caller.
                if ((r14_3517 & 4294967294) == restoreMode) { ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5)), 255); ; return; }
                // A return address that lands inside this routine resumes at the matching label.
                switch (r14_3517 & 4294967294)
                {
                    case 33960464u: goto L_33960464;
                    case 33960476u: goto L_33960476;
                    case 33960488u: goto L_33960488;
                    case 33960492u: goto L_33960492;
                    case 33960494u: goto L_33960494;
                }
                // Any other address within 64 bytes of the routine's start cannot be a valid entry
                // and is raised as a jump error.
                if ((r14_3517 & 4294967294) - 33960434u < 64u) throw Recomp.JumpError("FUN_020631F0", 33960496, r14_3517);
                // Otherwise the address is run as an outside jump. TailJump then lets execution go
                // back through the saved link and restoreMode.
                uint savedR14_3518 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_3517);
                Recomp.TailJump(ctx, savedR14_3518, restoreMode);
                ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5)), 255);
            }
            /// <summary>
            /// Pushes R3, R4, R5 and R14 and derives a code in R4 from a halfword at a fixed
            /// address. R1 == 0 picks a three-call path ending in FUN_02033404. Any other R1 calls
            /// FUN_0205BCC8 with R1 = 1 and R2 = code. Both paths pop the same four words and
            /// return through the popped link.
            /// </summary>
            public static void FUN_02063234(RecompContext ctx)
            {
                Recomp.NoteEntry(33960500);
                uint restoreMode = ctx.R14 & 4294967294;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33960538)) goto L_33960538;
                    if (Recomp.TakePendingResume(33960542)) goto L_33960542;
                    if (Recomp.TakePendingResume(33960546)) goto L_33960546;
                    if (Recomp.TakePendingResume(33960550)) goto L_33960550;
                    if (Recomp.TakePendingResume(33960554)) goto L_33960554;
                    if (Recomp.TakePendingResume(33960558)) goto L_33960558;
                    if (Recomp.TakePendingResume(33960562)) goto L_33960562;
                    if (Recomp.TakePendingResume(33960566)) goto L_33960566;
                    if (Recomp.TakePendingResume(33960568)) goto L_33960568;
                    if (Recomp.TakePendingResume(33960584)) goto L_33960584;
                    if (Recomp.TakePendingResume(33960594)) goto L_33960594;
                    if (Recomp.TakePendingResume(33960604)) goto L_33960604;
                    if (Recomp.TakePendingResume(33960606)) goto L_33960606;
                    if (Recomp.TakePendingResume(33960614)) goto L_33960614;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33960480, 6, true) + CPUTiming.FetchCycles(33960512, 3, true);
                Recomp.NoteBlock(ctx, 33960500);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33960500);
                // Reserves 16 bytes and stores R3, R4, R5 and R14 in that order. Both exits read
                // them back at the same offsets, so the order must match.
                ctx.R13 = ((uint)((ctx.R13 - 16)));
                Memory.Write32((ctx.R13 + 0), ctx.R3);
                Memory.Write32((ctx.R13 + 4), ctx.R4);
                Memory.Write32((ctx.R13 + 8), ctx.R5);
                Memory.Write32((ctx.R13 + 12), ctx.R14);
                // Takes back the saving from the four stores being sequential.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33960616);
                // R4 defaults to 0, the code used when the halfword is out of range.
                ctx.R2 = 35242104;
                ctx.R4 = 0;
                ctx.R3 = Loads.Halfword((ctx.R2 + 30));
                ctx.R2 = 79;
                ctx.R2 = ((uint)(ctx.R2 << 2));
                // The halfword minus 316 (79 << 2). Only 316 to 323 give 0 to 7. Smaller values
                // wrap to large unsigned numbers and fail the next check.
                ctx.R2 = ((uint)(ctx.R3 - ctx.R2));
                uint uR2_442 = (uint)ctx.R2;
                uint uR2_443 = 7;
                uint _tmp_3523 = (uint)(uR2_442 - uR2_443);
                ctx.Z = (_tmp_3523 == 0u);
                ctx.C = (uR2_442 >= uR2_443);
                // Above 7, the table is skipped and R4 stays 0.
                if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33960568, true); goto L_33960568; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33960512, 6, true);
                ctx.R2 = (uint)(ctx.R2 + 33960524);
                ctx.R2 = Memory.Read8(ctx.R2 + 6);
                ctx.R2 = ((uint)(ctx.R2 << 16));
                ctx.R2 = ((uint)(((int)ctx.R2) >> 16));
                // The table byte, sign-extended, is added to a base to pick one of eight labels.
                // Each label sets R4 to a value from 1 to 8.
                uint switchTarget_3527 = 33960532 + ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(switchTarget_3527, true);
                switch (switchTarget_3527 & 4294967294)
                {
                    case 33960538u: goto L_33960538;
                    case 33960542u: goto L_33960542;
                    case 33960546u: goto L_33960546;
                    case 33960550u: goto L_33960550;
                    case 33960554u: goto L_33960554;
                    case 33960558u: goto L_33960558;
                    case 33960562u: goto L_33960562;
                    case 33960566u: goto L_33960566;
                    default: throw Recomp.SwitchError("FUN_02063234", 33960528, switchTarget_3527);
                }
            L_33960538:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960512, 2, true);
                ctx.R4 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960568, true); goto L_33960568;
            L_33960542:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960512, 1, true) + CPUTiming.FetchCycles(33960544, 1, true);
                ctx.R4 = 2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960568, true); goto L_33960568;
            L_33960546:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960544, 2, true);
                ctx.R4 = 3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960568, true); goto L_33960568;
            L_33960550:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960544, 2, true);
                ctx.R4 = 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960568, true); goto L_33960568;
            L_33960554:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960544, 2, true);
                ctx.R4 = 5;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960568, true); goto L_33960568;
            L_33960558:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960544, 2, true);
                ctx.R4 = 6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960568, true); goto L_33960568;
            L_33960562:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960544, 2, true);
                ctx.R4 = 7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33960568, true); goto L_33960568;
            // The last case falls through into the join point without a jump charge.
            L_33960566:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960544, 1, true);
                ctx.R4 = 8;
            // Join point. The path now depends only on R1, the second argument passed in.
            L_33960568:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960544, 2, true);
                uint _tmp_3529 = ctx.R1;
                uint var_3530 = 0;
                uint result_3528 = _tmp_3529 - var_3530;
                ctx.Z = (result_3528 == 0u);
                ctx.C = (_tmp_3529 >= var_3530);
                ctx.V = ((((_tmp_3529 ^ var_3530) & (_tmp_3529 ^ result_3528)) & (2147483648u)) != 0u);
                // A non-zero R1 takes the short path at L_33960606. Only R1 == 0 goes on to the
                // three calls.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33960606, true); goto L_33960606; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33960544, 2, true) + CPUTiming.FetchCycles(33960576, 4, true);
                // Loads the first word of the object in R0, then the word at offset 28 from there.
                // That word is the address of the function to call.
                ctx.R5 = Loads.Word(ctx.R0);
                ctx.R1 = 69;
                ctx.R5 = Loads.Word((ctx.R5 + 28));
                ctx.R2 = 65;
                uint val_3533 = 0;
                ctx.N = (((int)val_3533) < 0);
                ctx.Z = (val_3533 == 0u);
                ctx.R3 = val_3533;
                // Calls through the loaded address with R0 unchanged, R1 = 69, R2 = 65 and R3 = 0.
                // The odd link value marks a Thumb return.
                uint sr_3534 = ctx.R5;
                ctx.R14 = 33960585;
                Scheduler.Cycles += CPUTiming.JumpCycles(sr_3534, (sr_3534 & 1) != 0);
                ctx.R14 = 33960585u;
                Recomp.LookupFunc(sr_3534)(ctx);
                // While unwinding, the routine returns at once unless this call site is the resume
                // point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33960584)) return;
            // Keeps the indirect call's result in R5. It then calls FUN_020C9E44 with R0 = 1011
            // and R1 = the code in R4.
            L_33960584:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960576, 5, true) + CPUTiming.ReadWordCycles(33960620);
                ctx.R5 = ctx.R0;
                ctx.R0 = 1011;
                uint var_3540 = ctx.R4;
                uint result_3538 = var_3540 + 0;
                ctx.N = (((int)result_3538) < 0);
                ctx.Z = (result_3538 == 0u);
                ctx.C = (result_3538 < var_3540);
                ctx.V = ((((var_3540 ^ result_3538) & (0 ^ result_3538)) & (2147483648u)) != 0u);
                ctx.R1 = result_3538;
                // The call is bracketed by PushActiveCall and PopActiveCall so an unwind can find
                // this site.
                Scheduler.Cycles += CPUTiming.JumpCycles(34381380, true);
                ctx.R14 = 33960595;
                Recomp.PushActiveCall(33960594);
                ARM9.Funcs.FUN_020C9E44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33960594)) return;
            // Calls FUN_02033404 with R0 = the saved result, R1 = FUN_020C9E44's result and R2 =
            // 0.
            L_33960594:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960576, 5, true);
                ctx.R1 = ctx.R0;
                uint op1_3545 = ctx.R5;
                uint op2_3546 = 0;
                uint result_3544 = op1_3545 + op2_3546;
                ctx.C = (result_3544 < op1_3545);
                ctx.V = ((((op1_3545 ^ result_3544) & (op2_3546 ^ result_3544)) & (2147483648u)) != 0u);
                ctx.R0 = result_3544;
                uint val_3547 = 0;
                ctx.N = (((int)val_3547) < 0);
                ctx.Z = (val_3547 == 0u);
                ctx.R2 = val_3547;
                Scheduler.Cycles += CPUTiming.JumpCycles(33764356, true);
                ctx.R14 = 33960605;
                Recomp.PushActiveCall(33960604);
                ARM9.Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33960604)) return;
            // Restores R3 to R5 from the frame and takes the return address from the fourth slot.
            // It then releases the 16 bytes.
            L_33960604:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33960576, 1, true);
                uint rt_3549 = ctx.R13;
                uint _tmp_3548 = rt_3549;
                ctx.R3 = Memory.Read32(_tmp_3548);
                ctx.R4 = Memory.Read32(_tmp_3548 + 4);
                ctx.R5 = Memory.Read32(_tmp_3548 + 8);
                uint r14_3550 = Memory.Read32(_tmp_3548 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_3548, 4, false);
                ctx.R13 = (rt_3549 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_3550, (r14_3550 & 1) != 0);
                // A popped link equal to the entry link is a normal return. The Thumb bit is set
                // from its bit 0.
                if ((r14_3550 & 4294967294) == restoreMode) { ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((r14_3550 & 1u) << 5)), 255); return; }
                // A popped address inside this routine resumes at that label. One within its
                // 122-byte span but not a label is a jump error. Any other goes out through
                // IndirectJump and TailJump.
                switch (r14_3550 & 4294967294)
                {
                    case 33960538u: goto L_33960538;
                    case 33960542u: goto L_33960542;
                    case 33960546u: goto L_33960546;
                    case 33960550u: goto L_33960550;
                    case 33960554u: goto L_33960554;
                    case 33960558u: goto L_33960558;
                    case 33960562u: goto L_33960562;
                    case 33960566u: goto L_33960566;
                    case 33960568u: goto L_33960568;
                    case 33960584u: goto L_33960584;
                    case 33960606u: goto L_33960606;
                }
                if ((r14_3550 & 4294967294) - 33960502u < 122u) throw Recomp.JumpError("FUN_02063234", 33960604, r14_3550);
                uint savedR14_3551 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_3550);
                Recomp.TailJump(ctx, savedR14_3551, restoreMode);
                ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((r14_3550 & 1u) << 5)), 255);
                return;
            // Non-zero R1 path: calls FUN_0205BCC8 with R0 unchanged, R1 = 1 and R2 = the code
            // from R4.
            L_33960606:
                Scheduler.Cycles += CPUTiming.FetchCycles(33960576, 1, true) + CPUTiming.FetchCycles(33960608, 3, true);
                ctx.R1 = 1;
                uint var_3556 = ctx.R4;
                uint result_3554 = var_3556 + 0;
                ctx.N = (((int)result_3554) < 0);
                ctx.Z = (result_3554 == 0u);
                ctx.C = (result_3554 < var_3556);
                ctx.V = ((((var_3556 ^ result_3554) & (0 ^ result_3554)) & (2147483648u)) != 0u);
                ctx.R2 = result_3554;
                Scheduler.Cycles += CPUTiming.JumpCycles(33930440, true);
                ctx.R14 = 33960615;
                Recomp.PushActiveCall(33960614);
                ARM9.Funcs.FUN_0205BCC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33960614)) return;
            // Same pop and return sequence as the other exit, reading the frame pushed at entry.
            L_33960614:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33960608, 1, true);
                uint rt_3559 = ctx.R13;
                uint _tmp_3558 = rt_3559;
                ctx.R3 = Memory.Read32(_tmp_3558);
                ctx.R4 = Memory.Read32(_tmp_3558 + 4);
                ctx.R5 = Memory.Read32(_tmp_3558 + 8);
                uint r14_3560 = Memory.Read32(_tmp_3558 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_3558, 4, false);
                ctx.R13 = (rt_3559 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_3560, (r14_3560 & 1) != 0);
                // Normal return when the popped link matches the entry link. Otherwise it resumes
                // at an internal label or jumps out, as on the other exit.
                if ((r14_3560 & 4294967294) == restoreMode) { ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((r14_3560 & 1u) << 5)), 255); ; return; }
                switch (r14_3560 & 4294967294)
                {
                    case 33960538u: goto L_33960538;
                    case 33960542u: goto L_33960542;
                    case 33960546u: goto L_33960546;
                    case 33960550u: goto L_33960550;
                    case 33960554u: goto L_33960554;
                    case 33960558u: goto L_33960558;
                    case 33960562u: goto L_33960562;
                    case 33960566u: goto L_33960566;
                    case 33960568u: goto L_33960568;
                    case 33960584u: goto L_33960584;
                    case 33960606u: goto L_33960606;
                }
                if ((r14_3560 & 4294967294) - 33960502u < 122u) throw Recomp.JumpError("FUN_02063234", 33960614, r14_3560);
                uint savedR14_3561 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_3560);
                Recomp.TailJump(ctx, savedR14_3561, restoreMode);
                ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((r14_3560 & 1u) << 5)), 255);
            }
        }
    }
}
