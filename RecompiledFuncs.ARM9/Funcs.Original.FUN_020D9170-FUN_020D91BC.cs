/*
 * Emulates two ARM9 Thumb routines against a shared RecompContext register file, emulated memory
 * and cycle scheduler. FUN_020D9170 takes an object in R0. If the word at its offset 0x10 is
 * nonzero and FUN_02003450 accepts the object plus 4, it passes that word to FUN_02026E04 and
 * walks the returned count and stride, calling the first entry of each element's function table.
 * It then hands the word to FUN_02026CE8, clears the field, and returns 1 in R0 if the field is
 * still nonzero, else 0. FUN_020D91BC calls FUN_020D8F30 and returns its own R0 argument
 * unchanged. Both keep frames on the emulated stack, charge cycles per block, and can resume
 * mid-body after an unwinding callee through Recomp's pending-resume and active-call bookkeeping.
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
            /// Entry: 0x020D9170, End: 0x020D91BC
            /// </summary>
            public static void FUN_020D9170(RecompContext ctx)
            {
                // Holds the return address popped from the emulated stack; both exit paths set it
                // before the final CPSR write.
                uint r15;
                // Decimal constants here are addresses in the hex form of the summary comment:
                // 34443632 is 0x020D9170 and 33567824 is the bl target 0x02003450.
                Recomp.NoteEntry(34443632);
                // The caller's return address, with the Thumb bit cleared, is captured at entry
                // because the calls below overwrite R14; each epilogue compares the popped PC
                // against it to decide whether a plain C# return is enough.
                uint _target = ctx.R14 & ~1u;

                // On resume, the matching address selects the label just after that call site or
                // loop point, skipping the prologue so the frame already pushed on the emulated
                // stack is reused.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34443648))
                        goto _L_1026030;
                    if (Recomp.TakePendingResume(34443660))
                        goto _L_1026034;
                    if (Recomp.TakePendingResume(34443668))
                        goto _L_1026044;
                    if (Recomp.TakePendingResume(34443676))
                        goto _L_1026054;
                    if (Recomp.TakePendingResume(34443680))
                        goto _L_1026060;
                    if (Recomp.TakePendingResume(34443690))
                        goto _L_1026070;
                    if (Recomp.TakePendingResume(34443694))
                        goto _L_1026078;
                    if (Recomp.TakePendingResume(34443704))
                        goto _L_1026098;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34443616, 5, true);

                Recomp.NoteBlock(ctx, 34443632);

                // Events are serviced at block entry once the cycle count reaches the scheduler's
                // next deadline.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34443632);


                // Six words go below R13, R3 at the lowest address and R14 at the highest; both
                // epilogues read them back at the same offsets.
                uint ea = ctx.R13;                           // push { r3,r4,r5,r6,r7,lr }
                uint r13_120 = ea - 24;
                Memory.Write32(r13_120, ctx.R3);
                Memory.Write32(r13_120 + 4, ctx.R4);
                Memory.Write32(r13_120 + 8, ctx.R5);
                Memory.Write32(r13_120 + 12, ctx.R6);
                Memory.Write32(r13_120 + 16, ctx.R7);
                Memory.Write32(r13_120 + 20, ctx.R14);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_120, 6, true);
                ctx.R13 = ea - 24;
                // R5 keeps the object pointer for the whole routine, since R0 is reused for call
                // arguments and results.
                ctx.R5 = ctx.R0;
                
                ctx.R0 = Loads.Word(ctx.R5 + 16);      // ldr r0,[r5, #0x10]
                ctx.Z = ctx.R0 == 0;                   //  cmp r0,#0x0
                // A zero field skips all work and goes to the final recheck, which then returns 0.
                if (ctx.Z)                             //  beq 0x020d91ae
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34443694, true);
                    goto _L_1026078;
                }
                
                Scheduler.Cycles += CPUTiming.FetchCycles(34443616, 3, true);
                uint r0_386 = ctx.R0;                         // add r0,r0,#0x4
                uint intsrc = 4;
                uint r0_388 = r0_386 + intsrc;
                ctx.N = (int)r0_388 < 0;
                ctx.Z = r0_388 == 0;
                // Carry marks unsigned overflow: for R0 = 0xFFFFFFFE, adding 4 gives 2, which is
                // below the old value, so C is set; V is set only when both operands share a sign
                // the result lacks.
                ctx.C = r0_388 < r0_386;
                ctx.V = (int)((r0_386 ^ r0_388) & (intsrc ^ r0_388)) < 0;
                ctx.R0 = r0_388;

                Scheduler.Cycles += CPUTiming.JumpCycles(33567824, true);

                // 34443649 is 0x020D9181, the address after this bl with bit 0 set to mark Thumb
                // state.
                ctx.R14 = 34443649u;             // bl 0x02003450
                // The active-call entry records the resume address so an unwinding callee can
                // later come back to _L_1026030.
                Recomp.PushActiveCall(34443648);
                    Funcs.FUN_02003450(ctx);
                Recomp.PopActiveCall();

                // If the callee is unwinding and this frame is not the resume point, return at
                // once, leaving this routine's frame on the emulated stack.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34443648))
                        return;
                }
                _L_1026030:;

                Scheduler.Cycles += CPUTiming.FetchCycles(34443648, 2, true);
                uint r0_389 = ctx.R0;                         // cmp r0,#0x0
                uint intsrc0 = 0;
                uint r0_392 = r0_389 - intsrc0;
                ctx.N = (int)r0_392 < 0;
                ctx.Z = r0_392 == 0;
                // Comparing with zero, C is always set and V always clear, so only Z drives the
                // branch.
                ctx.C = r0_389 >= intsrc0;
                ctx.V = (int)((r0_389 ^ intsrc0) & (r0_389 ^ r0_392)) < 0;

                // This path does not clear the field; the recheck at _L_1026078 returns 1 if it is
                // still nonzero.
                if (ctx.Z)                             // beq 0x020d91ae
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34443694, true);
                    goto _L_1026078;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34443648, 4, true);
                ctx.R0 = Loads.Word(ctx.R5 + 16);      // ldr r0,[r5, #0x10]
                // The stack slot that held the pushed R3 serves as a local for the field value; it
                // is read back after FUN_02026E04 and again as the argument to FUN_02026CE8.
                Memory.Write32(ctx.R13, ctx.R0);       // str r0,[r13]
                Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
                ctx.R14 = 34443661u;             // bl 0x02026e04
                Recomp.PushActiveCall(34443660);
                    Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34443660))
                        return;
                }
                _L_1026034:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443648, 4, true);
                ctx.R6 = Loads.Word(ctx.R13);          // ldr r6,[r13]
                // FUN_02026E04's result is used as a pointer to two words: word 0 becomes the step
                // between elements in R7 and word 4 the element count in R4.
                ctx.R7 = Loads.Word(ctx.R0);           // ldr r7,[r0]
                ctx.R4 = Loads.Word(ctx.R0 + 4);       // ldr r4,[r0, #0x4]

                Scheduler.Cycles += CPUTiming.JumpCycles(34443680, true);
                // Entering the loop at its test means a count of zero calls nothing.
                goto _L_1026060;                       // b 0x020d91a0

                _L_1026044:
                Scheduler.Cycles += CPUTiming.FetchCycles(34443648, 4, true);

                // The loop body is its own block, so the event check runs once per element.
                Recomp.NoteBlock(ctx, 34443668);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34443668);


                uint ein = ctx.R6;                           // add r0,r6,#0x0
                uint intsrc1 = 0u;
                uint r0_377 = ein + intsrc1;
                ctx.N = (int)r0_377 < 0;
                ctx.Z = r0_377 == 0;
                ctx.C = r0_377 < ein;
                ctx.V = (int)((ein ^ r0_377) & (intsrc1 ^ r0_377)) < 0;
                ctx.R0 = r0_377;

                // Double load: the element's first word points to a table, and that table's first
                // word is the function called with R0 = element.
                ctx.R1 = Loads.Word(ctx.R0);           // ldr r1,[r0]
                ctx.R1 = Loads.Word(ctx.R1);           // ldr r1,[r1]
                
                uint eio = ctx.R1;                           // blx r1
                ctx.R14 = 34443677u;
                // Bit 0 of the target selects Thumb or ARM timing; LookupFunc maps the address to
                // the C# routine to invoke.
                Scheduler.Cycles += CPUTiming.JumpCycles(eio, (eio & 1) != 0u);
                ctx.R14 = 34443677u;
                Recomp.LookupFunc(eio)(ctx);
                
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34443676))
                        return;
                }
                _L_1026054:;

                Scheduler.Cycles += CPUTiming.FetchCycles(34443648, 2, true);
                // Example: with R4 = 3, R7 = 0x20 and R6 starting at B, calls run for B, B + 0x20
                // and B + 0x40, then R4 reaches 0 and the loop ends.
                ctx.R6 = ctx.R6 + ctx.R7;              // add r6,r6,r7
                ctx.R4 = ctx.R4 - 1u;                                  // sub r4,r4,#0x1
                
                
                
                _L_1026060:
                Scheduler.Cycles += CPUTiming.FetchCycles(34443680, 2, true);
                uint ein0 = ctx.R4;                            // cmp r4,#0x0
                uint intsrc2 = 0;
                uint r0_381 = ein0 - intsrc2;
                ctx.N = (int)r0_381 < 0;
                ctx.Z = r0_381 == 0;
                ctx.C = ein0 >= intsrc2;
                ctx.V = (int)((ein0 ^ intsrc2) & (ein0 ^ r0_381)) < 0;
                
                if (!ctx.Z)                               // bne 0x020d9194
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34443668, true);
                    goto _L_1026044;
                }
                
                Scheduler.Cycles += CPUTiming.FetchCycles(34443680, 3, true);
                ctx.R0 = Loads.Word(ctx.R13);          // ldr r0,[r13]
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
                ctx.R14 = 34443691u;             // bl 0x02026ce8
                Recomp.PushActiveCall(34443690);
                    Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34443690))
                        return;
                }
                _L_1026070:;
                
                Scheduler.Cycles += CPUTiming.FetchCycles(34443680, 2, true);
                ctx.R0 = 0;                            // mov r0,#0x0
                // Clearing offset 0x10 after FUN_02026CE8 makes the reload at _L_1026078 see zero,
                // so this path returns 0.
                Memory.Write32(ctx.R5 + 16, ctx.R0);   // str r0,[r5, #0x10]
                
                
                // Shared exit: a nonzero field returns 1 here, a zero field branches to _L_1026098
                // (0x020D91B8) and returns 0.
                _L_1026078:
                Scheduler.Cycles += CPUTiming.FetchCycles(34443680, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 16);      // ldr r0,[r5, #0x10]
                uint eip = ctx.R0;                           // cmp r0,#0x0
                uint intsrc3 = 0;
                uint r0_385 = eip - intsrc3;
                ctx.Z = r0_385 == 0;
                ctx.C = eip >= intsrc3;
                ctx.V = (int)((eip ^ intsrc3) & (eip ^ r0_385)) < 0;
                if (ctx.Z)                             // beq 0x020d91b8
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34443704, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34443680, 2, true); // tail-call
                    ctx.R0 = 1;                        // mov r0,#0x1
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    // Pop R3 to R7 and the return address, undoing the prologue's six-word push.
                    uint r13_121 = ctx.R13;
                    ctx.R3 = Memory.Read32(r13_121);
                    ctx.R4 = Memory.Read32(r13_121 + 4);
                    ctx.R5 = Memory.Read32(r13_121 + 8);
                    ctx.R6 = Memory.Read32(r13_121 + 12);
                    ctx.R7 = Memory.Read32(r13_121 + 16);
                    r15 = Memory.Read32(r13_121 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_121, 6, false);
                    ctx.R13 = r13_121 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1) != 0u);
                    // If the popped address is the caller's, a C# return suffices; otherwise
                    // labels in this routine are jumped to directly, other addresses from
                    // 0x020D9172 to 0x020D91BB raise JumpError, and anything else goes through
                    // IndirectJump and TailJump.
                    if ((r15 & ~1u) != _target)
                    {
                        switch (r15 & ~1u)
                        {
                            case 34443668: goto _L_1026044;
                            case 34443676: goto _L_1026054;
                            case 34443680: goto _L_1026060;
                            case 34443694: goto _L_1026078;
                            case 34443704: goto _L_1026098;
                            default:
                                if ((r15 & ~1u) >= 34443634 && (r15 & ~1u) < 34443708)
                                    throw Recomp.JumpError("FUN_020D9170", 34443702u, r15);
                                uint callTarget = ctx.R14;
                                
                                Recomp.IndirectJump(ctx, r15);
                                Recomp.TailJump(ctx, callTarget, _target);
                                break;
                        }
                    }
                    
                    // The Thumb bit (CPSR bit 5) is set from bit 0 of the return address so the
                    // execution state matches the mode of the return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r15 & 1u) << 5), 0xFF);
                    
                    return;
                }
                
                
                
                // The do/while(false) lets break skip the dispatch when the popped address is the
                // caller's, reaching the CPSR write as the other exit does.
                _L_1026098:
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34443680, 2, true); // tail-call
                    ctx.R0 = 0;                        // mov r0,#0x0
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    uint r13_122 = ctx.R13;
                    ctx.R3 = Memory.Read32(r13_122);
                    ctx.R4 = Memory.Read32(r13_122 + 4);
                    ctx.R5 = Memory.Read32(r13_122 + 8);
                    ctx.R6 = Memory.Read32(r13_122 + 12);
                    ctx.R7 = Memory.Read32(r13_122 + 16);
                    r15 = Memory.Read32(r13_122 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_122, 6, false);
                    ctx.R13 = r13_122 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1) != 0u);
                    if ((r15 & ~1u) == _target) break;
                    switch (r15 & ~1u)
                    {
                        case 34443668: goto _L_1026044;
                        case 34443676: goto _L_1026054;
                        case 34443680: goto _L_1026060;
                        case 34443694: goto _L_1026078;
                        case 34443704: goto _L_1026098;
                        default:
                            if ((r15 & ~1u) >= 34443634 && (r15 & ~1u) < 34443708)
                                throw Recomp.JumpError("FUN_020D9170", 34443706u, r15);
                            uint callTarget = ctx.R14;

                            Recomp.IndirectJump(ctx, r15);
                            Recomp.TailJump(ctx, callTarget, _target);
                            break;
                    }
                } while (false);
                
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r15 & 1u) << 5), 0xFF);
            }
            
            /// <summary>
            /// Entry: 0x020D91BC, End: 0x020D91C8
            /// </summary>
            public static void FUN_020D91BC(RecompContext ctx)
            {
                // 34443708 is 0x020D91BC, this routine's entry address.
                Recomp.NoteEntry(34443708);
                uint _target = ctx.R14 & ~1u;
                
                // A pending resume at 34443716 (0x020D91C4, just after the bl) skips prologue and
                // call, since the pushed R4 and return address are already on the emulated stack.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34443716))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34443680, 2, true) + CPUTiming.FetchCycles(34443712, 2, true);

                    Recomp.NoteBlock(ctx, 34443708);

                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 34443708);

                    uint ea = ctx.R13;                         // push { r4,lr }
                    uint r13_123 = ea - 8;
                    Memory.Write32(r13_123, ctx.R4);
                    Memory.Write32(r13_123 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_123, 2, true);
                    ctx.R13 = ea - 8;

                    // R4 holds the incoming R0 across the call; adding 0 copies it and sets N and
                    // Z, while C and V always come out clear.
                    uint ein = ctx.R0;                           // add r4,r0,#0x0
                    uint intsrc = 0u;
                    uint r0_424 = ein + intsrc;
                    ctx.N = (int)r0_424 < 0;
                    ctx.Z = r0_424 == 0;
                    ctx.C = r0_424 < ein;
                    ctx.V = (int)((ein ^ r0_424) & (intsrc ^ r0_424)) < 0;
                    ctx.R4 = r0_424;
                    
                    Scheduler.Cycles += CPUTiming.JumpCycles(34443056, true); // bl 0x020d8f30
                    // 34443717 is 0x020D91C5, the Thumb return address after the bl.
                    ctx.R14 = 34443717u;
                    Recomp.PushActiveCall(34443716);
                        Funcs.FUN_020D8F30(ctx);
                    Recomp.PopActiveCall();
                    
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(34443716))
                            return;
                    }
                }
                
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34443712, 2, true); // tail-call
                // R0 is reset to the original argument, so whatever FUN_020D8F30 left in R0 is
                // discarded.
                uint eic = ctx.R4;                           // add r0,r4,#0x0
                uint intsrc0 = 0u;
                uint r0_427 = eic + intsrc0;
                ctx.N = (int)r0_427 < 0;
                ctx.Z = r0_427 == 0;
                ctx.C = r0_427 < eic;
                ctx.V = (int)((eic ^ r0_427) & (intsrc0 ^ r0_427)) < 0;
                ctx.R0 = r0_427;
                
                uint r13_124 = ctx.R13;                      // pop { r4,pc }
                ctx.R4 = Memory.Read32(r13_124);
                uint r15 = Memory.Read32(r13_124 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_124, 2, false);
                ctx.R13 = r13_124 + 8;
                
                Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1) != 0u); // tail-jump
                // This routine has no labels to jump to, so a non-caller address from 0x020D91BE
                // to 0x020D91C7 throws JumpError; other addresses go through IndirectJump and
                // TailJump.
                if ((r15 & ~1u) != _target)
                {
                    if ((r15 & ~1u) >= 34443710 && (r15 & ~1u) < 34443720)
                        throw Recomp.JumpError("FUN_020D91BC", 34443718u, r15);
                    uint callTarget = ctx.R14;
    
                    Recomp.IndirectJump(ctx, r15);
                    Recomp.TailJump(ctx, callTarget, _target);
                }
                
                // As in FUN_020D9170, the Thumb bit follows bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r15 & 1u) << 5), 0xFF);
            }
        }
    }
}
