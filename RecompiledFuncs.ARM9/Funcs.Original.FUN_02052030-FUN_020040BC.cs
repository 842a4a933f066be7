/*
 * Four ARM9 routines that run against a RecompContext register file. Each charges fetch and jump
 * costs to Scheduler.Cycles and calls Recomp.HandleEvents once the count reaches
 * Scheduler.NextEvent. FUN_02052030 calls FUN_02012270 with a buffer at its first argument plus
 * 48, then walks that buffer as 16-bit units until a zero unit, making per-unit calls through
 * function pointers and advancing a running position in R7. FUN_0205211C passes one value to two
 * calls in turn, and FUN_020040B4 and FUN_020040BC each store R0 into a CP15 register. Each direct
 * call is bracketed by PushActiveCall/PopActiveCall, so an unwind can re-enter through the
 * TakePendingResume checks at the label after that call. Each routine returns by comparing its
 * return address with retTarget, and otherwise leaves through IndirectJump and TailJump.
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
            /// Inputs: R0 is a structure whose words at +16 and +20 are read, whose +48 is the
            /// buffer and whose +40 is cleared on exit. R1 is a starting position kept in R7 and at
            /// [sp+20]. R2 is a value kept at [sp+12] and advanced on each unit 10. R3 is passed as
            /// the first stack argument of the last indirect call per unit. The first word of the
            /// caller's stack is forwarded to FUN_02012270.
            /// </summary>
            public static void FUN_02052030(RecompContext ctx)
            {
                Recomp.NoteEntry(33890352);
                // The link address with bit 0 cleared; the exit path compares the popped return
                // address against it to decide whether this is an ordinary return.
                uint retTarget = (ctx.R14 & 0xFFFFFFFEu);
                // When an unwind re-enters this method, TakePendingResume consumes the matching
                // resume address and control goes straight to the label after the interrupted
                // call, skipping the prologue and the entry cycle charge.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33890386)) goto Label_02052052;
                    if (Recomp.TakePendingResume(33890410)) goto Label_0205206a;
                    if (Recomp.TakePendingResume(33890426)) goto Label_0205207a;
                    if (Recomp.TakePendingResume(33890442)) goto Label_0205208a;
                    if (Recomp.TakePendingResume(33890460)) goto Label_02052098;
                    if (Recomp.TakePendingResume(33890484)) goto Label_020520a8;
                    if (Recomp.TakePendingResume(33890508)) goto Label_020520bc;
                    if (Recomp.TakePendingResume(33890516)) goto Label_020520c4;
                    if (Recomp.TakePendingResume(33890536)) goto Label_020520d8;
                    if (Recomp.TakePendingResume(33890542)) goto Label_020520e0;
                    if (Recomp.TakePendingResume(33890556)) goto Label_020520f6;
                    if (Recomp.TakePendingResume(33890562)) goto Label_02052102;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33890336, 8, true)
                                 + CPUTiming.FetchCycles(33890368, 9, true);
                Recomp.NoteBlock(ctx, 33890352);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33890352);
                {
                    // The first push puts R0-R3 just below the caller's stack, so the saved R3
                    // sits directly beneath the first stack-passed word and together they form one
                    // contiguous run of words.
                    uint origR13 = ctx.R13;
                    uint sp = origR13 - 0x10u;
                    Memory.Write32(sp, ctx.R0);
                    Memory.Write32(sp + 4, ctx.R1);
                    Memory.Write32(sp + 8, ctx.R2);
                    Memory.Write32(sp + 12, ctx.R3);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
                    ctx.R13 = origR13 - 0x10u;
                }
                {
                    // The second push saves R4-R7 and the link register; at exit that saved R14 is
                    // read back into R3 and used as the return address.
                    uint origR13 = ctx.R13;
                    uint sp = origR13 - 20;
                    Memory.Write32(sp,      ctx.R4);
                    Memory.Write32(sp + 4,  ctx.R5);
                    Memory.Write32(sp + 8,  ctx.R6);
                    Memory.Write32(sp + 12, ctx.R7);
                    Memory.Write32(sp + 16, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, true);
                    ctx.R13 = origR13 - 20;
                }
                // Reserves 300 bytes of locals. [sp] and [sp+4] are stack arguments for calls,
                // [sp+8]/[sp+12]/[sp+16]/[sp+20] hold R0/R2/R3/R1, [sp+24] the step, [sp+28] the
                // per-unit position, [sp+32] the cursor, and [sp+36] and [sp+44] are slots handed
                // to the indirect call.
                ctx.R13 = (uint)(ctx.R13 - 300);
                Memory.Write32((uint)(ctx.R13 + 16), ctx.R3);
                ctx.R7 = ctx.R1;
                Memory.Write32((uint)(ctx.R13 + 12), ctx.R2);
                ctx.R1 = 2;
                Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
                // The whole frame is 16 + 20 + 300 = 336 bytes, so sp + 336 is the caller's stack
                // pointer at entry; masking with ~3 (R3 = 3) word-aligns it, e.g. 0x027FFF42
                // becomes 0x027FFF40.
                ctx.R4 = (uint)(ctx.R13 + 336);
                ctx.R3 = 3;
                ctx.R4 = ctx.R4 & ~ctx.R3;
                // The first stack-passed argument becomes R2 for FUN_02012270.
                ctx.R2 = Loads.Word((uint)(ctx.R13 + 336));
                // FUN_02012270 receives R0 = arg0 + 48, R1 = 2 << 8 = 512, R2 = that stack word,
                // and R3 = the address of the following stack word.
                ctx.R0 = ctx.R0 + 48;
                ctx.R1 = ctx.R1 << 8;
                {
                    // Computes R3 = R4 + 4 and sets N, Z, C and V from the addition.
                    uint __lhs36 = ctx.R4;
                    uint __rhs36 = 4u;
                    uint __sum36 = (uint)(__lhs36 + __rhs36);
                    ctx.N = (__sum36 & 0x80000000u) != 0u;
                    ctx.Z = __sum36 == 0u;
                    ctx.C = __sum36 < __lhs36;
                    ctx.V = (((__lhs36 ^ __sum36) & (__rhs36 ^ __sum36)) & 0x80000000u) != 0u;
                    ctx.R3 = __sum36;
                }
                // R14 is odd, marking a Thumb return; PushActiveCall records the resume address so
                // an unwind through the callee can come back to Label_02052052.
                Scheduler.Cycles += CPUTiming.JumpCycles(33628784, true); ctx.R14 = 33890387;
                Recomp.PushActiveCall(33890386);
                Funcs.FUN_02012270(ctx);
                Recomp.PopActiveCall();
                // During an unwind, execution continues past the call only if TryResumeAt accepts
                // this address; otherwise the method returns at once and leaves the unwind to its
                // caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890386)) return;
            Label_02052052:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890368, 7, true) + CPUTiming.FetchCycles(33890400, 4, true);
                // [sp+32] becomes the cursor arg0 + 48, the buffer start given to FUN_02012270; it
                // is written first with arg0, then with the offset added.
                ctx.R0 = Loads.Word((uint)(ctx.R13 + 8));
                Memory.Write32((uint)(ctx.R13 + 20), ctx.R7);
                Memory.Write32((uint)(ctx.R13 + 32), ctx.R0);
                ctx.R0 = ctx.R0 + 48;
                Memory.Write32((uint)(ctx.R13 + 32), ctx.R0);
                ctx.R0 = Loads.Word((uint)(ctx.R13 + 8));
                // R5 and R4 come from arg0 + 16 and arg0 + 20 and stay fixed for the whole loop.
                // R5's first word is the table for the per-unit call. R4 supplies signed bytes at
                // +28 and +29, the halfword at +30 and the table at +24.
                ctx.R5 = Loads.Word((uint)(ctx.R0 + 16));
                ctx.R4 = Loads.Word((uint)(ctx.R0 + 20));
                ctx.R2 = ctx.R5;
                {
                    uint __t37 = ctx.R5;
                    ctx.Z = __t37 == 0u;
                }
                // R2 = R5 when R5 is zero, otherwise R5 + 4, so a zero R5 selects itself rather
                // than address 4.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33890410, true); } else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33890400, 1, true);
                    ctx.R2 = ctx.R5 + 4;
                }
            Label_0205206a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890400, 8, true);
                // Step: the signed byte at R4 + 29 plus the unsigned byte at offset 1 of the
                // structure reached through [[R2] + 8]; e.g. -2 and 16 give 14, stored at [sp+24].
                ctx.R0 = 29;
                ctx.R1 = (uint)(sbyte)Memory.Read8((uint)(ctx.R4 + ctx.R0));
                ctx.R0 = Loads.Word(ctx.R2);
                ctx.R0 = Loads.Word((uint)(ctx.R0 + 8));
                ctx.R0 = Memory.Read8((uint)(ctx.R0 + 1));
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32((uint)(ctx.R13 + 24), ctx.R0);
                // Goes straight to the loop test, so a buffer whose first unit is zero does no
                // per-unit work.
                Scheduler.Cycles += CPUTiming.JumpCycles(33890562, true); goto Label_02052102;
            Label_0205207a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890400, 2, true);
                // This is the loop's back edge, so pending events are serviced once per unit.
                Recomp.NoteBlock(ctx, 33890426);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33890426);
                {
                    // A unit equal to 10 (a line feed in ASCII and UTF-16) adds the step to
                    // [sp+12] and resets R7 from [sp+20], with no per-unit calls; e.g. [sp+12] =
                    // 20 with step 14 becomes 34.
                    uint __t38 = (uint)(ctx.R2 - 10);
                    ctx.Z = __t38 == 0u;
                }
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33890442, true); } else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33890400, 1, true) + CPUTiming.FetchCycles(33890432, 5, true);
                    ctx.R1 = Loads.Word((uint)(ctx.R13 + 12));
                    ctx.R0 = Loads.Word((uint)(ctx.R13 + 24));
                    ctx.R7 = Loads.Word((uint)(ctx.R13 + 20));
                    ctx.R0 = ctx.R1 + ctx.R0;
                    Memory.Write32((uint)(ctx.R13 + 12), ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33890556, true); goto Label_020520f6;
                }
            Label_0205208a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890432, 9, true);
                // [sp] = 1 << 8 = 256 is the fifth argument of the indirect call.
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 << 8;
                Memory.Write32(ctx.R13, ctx.R0);
                {
                    // R0 = R5 (flags set from it) is the first argument; R6 is the word at offset
                    // 12 of the table whose address is R5's first word.
                    uint __lhs39 = ctx.R5;
                    uint __rhs39 = 0u;
                    uint __sum39 = (uint)(__lhs39 + __rhs39);
                    ctx.N = (__sum39 & 0x80000000u) != 0u;
                    ctx.Z = __sum39 == 0u;
                    ctx.C = __sum39 < __lhs39;
                    ctx.V = (((__lhs39 ^ __sum39) & (__rhs39 ^ __sum39)) & 0x80000000u) != 0u;
                    ctx.R0 = __sum39;
                };
                ctx.R6 = Loads.Word(ctx.R0);
                // R1 and R3 point at the locals sp + 36 and sp + 44; after the call, the code
                // reads [sp+36] as a pointer to a record of signed bytes.
                ctx.R1 = ctx.R13 + 36;
                ctx.R6 = Loads.Word((uint)(ctx.R6 + 12));
                ctx.R3 = ctx.R13 + 44;
                {
                    // Charges jump cost by the target's bit 0, then LookupFunc resolves the
                    // pointer and runs it with R14 pointing at Label_02052098; this call is not
                    // wrapped in PushActiveCall.
                    uint _jt40 = ctx.R6;
                    ctx.R14 = 33890461;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jt40, (_jt40 & 1) != 0);
                }
                ctx.R14 = 33890461;
                Recomp.LookupFunc(ctx.R6)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890460)) return;
            Label_02052098:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890432, 2, true) + CPUTiming.FetchCycles(33890464, 6, true);
                // Position for this unit: R7 plus the signed byte at record offset 0, kept at
                // [sp+28].
                ctx.R1 = Loads.Word((uint)(ctx.R13 + 36));
                ctx.R0 = 0;
                ctx.R0 = (uint)(sbyte)Memory.Read8((uint)(ctx.R1 + ctx.R0));
                ctx.R0 = ctx.R7 + ctx.R0;
                Memory.Write32((uint)(ctx.R13 + 28), ctx.R0);
                // A nonzero halfword at R4 + 30 adds an extra call before the main one; when it is
                // zero, control goes directly to Label_020520bc.
                ctx.R0 = Loads.Halfword((uint)(ctx.R4 + 30));
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33890508, true); goto Label_020520bc; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33890464, 3, true); ctx.R1 = ctx.R5;
                {
                    uint __t41 = ctx.R5;
                    ctx.Z = __t41 == 0u;
                }
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33890484, true); } else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33890464, 1, true);
                    ctx.R1 = ctx.R5 + 4;
                }
            Label_020520a8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890464, 6, true) + CPUTiming.FetchCycles(33890496, 6, true);
                // Stack arguments are [sp] = 15 and [sp+4] = sp + 36. R6 is the first word of the
                // table at R4 + 24 and R0 = R4 + 4. R2 and R3 are [sp+28] + 1 and [sp+12] + 1,
                // e.g. 40 and 34 become 41 and 35.
                ctx.R0 = 15;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 36;
                Memory.Write32((uint)(ctx.R13 + 4), ctx.R0);
                ctx.R6 = Loads.Word((uint)(ctx.R4 + 24));
                ctx.R2 = Loads.Word((uint)(ctx.R13 + 28));
                ctx.R3 = Loads.Word((uint)(ctx.R13 + 12));
                ctx.R6 = Loads.Word(ctx.R6);
                ctx.R0 = ctx.R4 + 4;
                ctx.R2 = ctx.R2 + 1;
                {
                    uint __lhs42 = ctx.R3;
                    uint __rhs42 = 1u;
                    uint __sum42 = (uint)(__lhs42 + __rhs42);
                    ctx.N = (__sum42 & 0x80000000u) != 0u;
                    ctx.Z = __sum42 == 0u;
                    ctx.C = __sum42 < __lhs42;
                    ctx.V = (((__lhs42 ^ __sum42) & (__rhs42 ^ __sum42)) & 0x80000000u) != 0u;
                    ctx.R3 = __sum42;
                }
                {
                    uint _jt43 = ctx.R6;
                    ctx.R14 = 33890509;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jt43, (_jt43 & 1) != 0);
                }
                ctx.R14 = 33890509;
                Recomp.LookupFunc(ctx.R6)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890508)) return;
            // R1 is recomputed as R5 or R5 + 4 because the preceding indirect call may have
            // changed it.
            Label_020520bc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890496, 3, true); ctx.R1 = ctx.R5;
                {
                    uint __t44 = ctx.R5;
                    ctx.Z = __t44 == 0u;
                }
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33890516, true); } else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33890496, 1, true);
                    ctx.R1 = ctx.R5 + 4;
                }
            Label_020520c4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890496, 6, true) + CPUTiming.FetchCycles(33890528, 4, true);
                // Same call shape as the extra call, but [sp] is the entry R3 from [sp+16] and
                // R2/R3 are [sp+28] and [sp+12] without the +1.
                ctx.R0 = Loads.Word((uint)(ctx.R13 + 16));
                ctx.R2 = Loads.Word((uint)(ctx.R13 + 28));
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 36;
                Memory.Write32((uint)(ctx.R13 + 4), ctx.R0);
                ctx.R6 = Loads.Word((uint)(ctx.R4 + 24));
                ctx.R3 = Loads.Word((uint)(ctx.R13 + 12));
                ctx.R6 = Loads.Word(ctx.R6);
                {
                    uint __lhs45 = ctx.R4;
                    uint __rhs45 = 4u;
                    uint __sum45 = (uint)(__lhs45 + __rhs45);
                    ctx.N = (__sum45 & 0x80000000u) != 0u;
                    ctx.Z = __sum45 == 0u;
                    ctx.C = __sum45 < __lhs45;
                    ctx.V = (((__lhs45 ^ __sum45) & (__rhs45 ^ __sum45)) & 0x80000000u) != 0u;
                    ctx.R0 = __sum45;
                }
                {
                    uint _jt46 = ctx.R6;
                    ctx.R14 = 33890537;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jt46, (_jt46 & 1) != 0);
                }
                ctx.R14 = 33890537;
                Recomp.LookupFunc(ctx.R6)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890536)) return;
            Label_020520d8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890528, 3, true);
                {
                    uint __lhs47 = ctx.R4;
                    uint __rhs47 = 4u;
                    uint __sum47 = (uint)(__lhs47 + __rhs47);
                    ctx.N = (__sum47 & 0x80000000u) != 0u;
                    ctx.Z = __sum47 == 0u;
                    ctx.C = __sum47 < __lhs47;
                    ctx.V = (((__lhs47 ^ __sum47) & (__rhs47 ^ __sum47)) & 0x80000000u) != 0u;
                    ctx.R0 = __sum47;
                } Scheduler.Cycles += CPUTiming.JumpCycles(33917556, true); ctx.R14 = 33890543;
                Recomp.PushActiveCall(33890542);
                Funcs.FUN_02058A74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890542)) return;
            Label_020520e0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890528, 7, true);
                // R7 advances by the signed byte at R4 + 28 plus the signed byte at record offset
                // 2; e.g. 1 and 8 move R7 from 40 to 49.
                ctx.R0 = 28;
                ctx.R2 = (uint)(sbyte)Memory.Read8((uint)(ctx.R4 + ctx.R0));
                ctx.R1 = Loads.Word((uint)(ctx.R13 + 36));
                ctx.R0 = 2;
                ctx.R0 = (uint)(sbyte)Memory.Read8((uint)(ctx.R1 + ctx.R0));
                ctx.R0 = ctx.R2 + ctx.R0;
                ctx.R7 = ctx.R7 + ctx.R0;
            Label_020520f6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890528, 2, true) + CPUTiming.FetchCycles(33890560, 1, true);
                // Both the per-unit path and the unit-10 path reach here, moving the cursor by one
                // 16-bit unit.
                ctx.R0 = Loads.Word((uint)(ctx.R13 + 32));
                ctx.R0 = ctx.R0 + 2;
                Memory.Write32((uint)(ctx.R13 + 32), ctx.R0);
            Label_02052102:
                uint _jt51;
                // The body never repeats by itself: each path ends in a goto, a throw or a break,
                // and iteration happens through goto Label_0205207a.
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33890560, 4, true);
                    ctx.R0 = Loads.Word((uint)(ctx.R13 + 32));
                    // A zero halfword ends the walk; any other value goes back to Label_0205207a.
                    ctx.R2 = Loads.Halfword(ctx.R0);
                    {
                        uint __t48 = ctx.R2; uint __o48 = 0;
                        uint __d48 = (uint)(__t48 - __o48);
                        ctx.Z = __d48 == 0u;
                        ctx.C = __t48 >= __o48;
                        ctx.V = (((__t48 ^ __o48) & (__t48 ^ __d48)) & 0x80000000u) != 0;
                    }
                    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33890426, true); goto Label_0205207a; }
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33890560, 8, true);
                    // Clears the word at arg0 + 40 before the frame is released.
                    ctx.R0 = Loads.Word((uint)(ctx.R13 + 8));
                    ctx.R1 = 0;
                    ctx.N = (ctx.R1 & 0x80000000u) != 0;
                    ctx.Z = ctx.R1 == 0u;
                    Memory.Write32((uint)(ctx.R0 + 40), ctx.R1);
                    // Releases the frame in reverse: 300 bytes of locals, R4-R7, the saved R14
                    // into R3, then the 16-byte R0-R3 area without reloading it; 300 + 16 + 4 + 16
                    // = 336 matches the prologue.
                    ctx.R13 = ctx.R13 + 300;
                    {
                        uint __a49 = ctx.R13;
                        ctx.R4 = Memory.Read32(__a49 + 0u);
                        ctx.R5 = Memory.Read32(__a49 + 4u);
                        ctx.R6 = Memory.Read32(__a49 + 8u);
                        ctx.R7 = Memory.Read32(__a49 + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__a49, 4, false);
                        ctx.R13 = (uint)(__a49 + 16);
                    }
                    {
                        uint __a50 = ctx.R13;
                        ctx.R3 = Memory.Read32(__a50);
                        ctx.R13 = (uint)(__a50 + 4);
                        ctx.R13 = ctx.R13 + 16;
                    }
                    {
                        // A target matching retTarget is an ordinary return. A target equal to one
                        // of this method's labels continues there. Any other target in this
                        // method's range raises JumpError. Anything else leaves through
                        // IndirectJump, then TailJump with the link value saved before the jump.
                        _jt51 = ctx.R3;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jt51, (_jt51 & 1) != 0);
                        if ((_jt51 & ~1u) == (retTarget)) { break; }
                        uint __tk = _jt51 & ~1u;
                        if (__tk == 33890410) goto Label_0205206a;
                        if (__tk == 33890426) goto Label_0205207a;
                        if (__tk == 33890442) goto Label_0205208a;
                        if (__tk == 33890460) goto Label_02052098;
                        if (__tk == 33890484) goto Label_020520a8;
                        if (__tk == 33890508) goto Label_020520bc;
                        if (__tk == 33890516) goto Label_020520c4;
                        if (__tk == 33890536) goto Label_020520d8;
                        if (__tk == 33890556) goto Label_020520f6;
                        if (__tk == 33890562) goto Label_02052102;
                        // As an unsigned compare, (target - 33890354) < 0xE8 tests 33890354 <=
                        // target < 33890586 in one step; targets below the start wrap to large
                        // values and fail.
                        if ((_jt51 & ~1u) - 33890354 < 0xE8)
                            throw Recomp.JumpError("FUN_02052030", 33890584, _jt51);
                        uint _se51 = ctx.R14;
                        Recomp.IndirectJump(ctx, _jt51);
                        Recomp.TailJump(ctx, _se51, retTarget);
                    }
                    break;
                }
                // CPSR bit 5 (the T bit) is set from bit 0 of the return address, so execution
                // state follows the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_jt51 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R4 and LR and keeps R0 in R4 across FUN_02026E04, so the same value can be
            /// passed again as R0 to FUN_02026CE8; it then restores R4 and returns through the
            /// saved LR.
            /// </summary>
            public static void FUN_0205211C(RecompContext ctx)
            {
                Recomp.NoteEntry(33890588);
                uint retTarget = (ctx.R14 & 0xFFFFFFFEu);
                // The resume points are the addresses just after each of the two calls.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33890596)) goto Label_0205212c;
                    if (Recomp.TakePendingResume(33890602)) goto Label_02052134;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33890560, 2, true) + CPUTiming.FetchCycles(33890592, 2, true);
                Recomp.NoteBlock(ctx, 33890588);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33890588);
                {
                    uint origR13 = ctx.R13;
                    uint sp = origR13 - 8;
                    Memory.Write32(sp,     ctx.R4);
                    Memory.Write32(sp + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                    ctx.R13 = origR13 - 8;
                }
                {
                    // Copies R0 into R4 with flags; adding zero leaves C and V clear and sets N
                    // and Z from R0.
                    uint _a52 = ctx.R0;
                    uint _imm = 0;
                    uint _s52 = _a52 + _imm;
                    ctx.N = (_s52 & 0x80000000u) != 0u;
                    ctx.Z = _s52 == 0u;
                    ctx.C = _s52 < _a52;
                    ctx.V = (((_a52 ^ _s52) & (_imm ^ _s52)) & 0x80000000u) != 0u;
                    ctx.R4 = _s52;
                };
                // R14 is odd, so the callee returns in Thumb state to Label_0205212c.
                Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true); ctx.R14 = 33890597;
                Recomp.PushActiveCall(33890596);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890596)) return;
            Label_0205212c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33890592, 3, true);
                {
                    // R0 is reloaded from R4 because FUN_02026E04 may change R0.
                    uint _a53 = ctx.R4;
                    uint _imm = 0;
                    uint _s53 = _a53 + _imm;
                    ctx.N = (_s53 & 0x80000000u) != 0u;
                    ctx.Z = _s53 == 0u;
                    ctx.C = _s53 < _a53;
                    ctx.V = (((_a53 ^ _s53) & (_imm ^ _s53)) & 0x80000000u) != 0u;
                    ctx.R0 = _s53;
                } Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true); ctx.R14 = 33890603;
                Recomp.PushActiveCall(33890602);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890602)) return;
            Label_02052134:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33890592, 1, true);
                // __lr is declared outside the pop block because the T-bit update after it needs
                // the popped value.
                uint __lr;
                {
                    uint __a54 = ctx.R13;
                    ctx.R4 = Memory.Read32(__a54 + 0u);
                    __lr = Memory.Read32(__a54 + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__a54, 2, false);
                    ctx.R13 = (uint)(ctx.R13 + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0);
                    if ((__lr & ~1u) != (retTarget))
                    {
                        // A return target from 33890590 to 33890603 lies inside this method and
                        // raises JumpError instead of being jumped to.
                        if ((__lr & ~1u) - 33890590 < 0xE)
                            throw Recomp.JumpError("FUN_0205211C", 33890602, __lr);
                        uint _se55 = ctx.R14;
                        Recomp.IndirectJump(ctx, __lr);
                        Recomp.TailJump(ctx, _se55, retTarget);
                    }
                }
                // The T bit follows bit 0 of the popped address, as in FUN_02052030.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__lr & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Writes R0 to the CP15 register selected by (0, 6, 4, 0) and returns through R14
            /// without touching the stack.
            /// </summary>
            public static void FUN_020040B4(RecompContext ctx)
            {
                Recomp.NoteEntry(33570996);
                uint retTarget = (ctx.R14 & 0xFFFFFFFEu);
                // FetchCycles gets false here, where the routines above pass true.
                Scheduler.Cycles += CPUTiming.FetchCycles(33570976, 2, false);
                Recomp.NoteBlock(ctx, 33570996);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33570996);
                CP15.Write(0, 6, 4, 0, ctx.R0);
                uint _jt56 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jt56, (_jt56 & 1) != 0);
                // Returns directly when R14 matches retTarget; a target from 33570998 to 33571003
                // raises JumpError, and anything else leaves via IndirectJump and TailJump.
                if ((_jt56 & ~1u) != (retTarget))
                {
                    if ((_jt56 & ~1u) - 33570998 < 6)
                        throw Recomp.JumpError("FUN_020040B4", 33571000, _jt56);
                    uint _se56 = ctx.R14;
                    Recomp.IndirectJump(ctx, _jt56);
                    Recomp.TailJump(ctx, _se56, retTarget);
                }
                // Sets the T bit from R14 bit 0, the same value _jt56 holds.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Same as FUN_020040B4, except that the third CP15 selector is 5 instead of 4.
            /// </summary>
            public static void FUN_020040BC(RecompContext ctx)
            {
                Recomp.NoteEntry(33571004);
                uint retTarget = (ctx.R14 & 0xFFFFFFFEu);
                Scheduler.Cycles += CPUTiming.FetchCycles(33570976, 1, false)
                                 + CPUTiming.FetchCycles(33571008, 1, false);
                Recomp.NoteBlock(ctx, 33571004);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33571004);
                CP15.Write(0, 6, 5, 0, ctx.R0);
                uint _jt57 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jt57, (_jt57 & 1) != 0);
                if ((_jt57 & ~1u) != (retTarget))
                {
                    // Targets from 33571006 to 33571011 lie inside this routine and raise
                    // JumpError.
                    if ((_jt57 & ~1u) - 33571006 < 6)
                        throw Recomp.JumpError("FUN_020040BC", 33571008, _jt57);
                    uint _se57 = ctx.R14;
                    Recomp.IndirectJump(ctx, _jt57);
                    Recomp.TailJump(ctx, _se57, retTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
