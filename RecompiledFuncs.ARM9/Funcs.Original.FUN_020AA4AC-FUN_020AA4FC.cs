/*
 * Two routines that run emulated Thumb code against a RecompContext, both taking an object pointer
 * in R0 and a second value in R1. Each tests bit 31 of the word at object+4 and returns at once if
 * it is already set; otherwise it sets that bit, calls FUN_020AB930 once for each 8-byte entry of
 * a list, then calls FUN_020ABB38 on object+20's value plus 68 and FUN_020ABB24 with the object.
 * Both charge every block and memory access to Scheduler.Cycles and hand over to HandleEvents when
 * NextEvent is reached. Every call site records its return address, so a pending resume or unwind
 * can re-enter mid-function. Registers, emulated memory and the cycle counter are the state shared
 * with callees.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
#pragma warning disable CS0162

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Handles the object in R0 with the value in R1, which is kept on the stack for the
            /// loop and the final call; before the loop it calls a function pointer read through
            /// object+28.
            /// </summary>
            public static void FUN_020AA4AC(RecompContext ctx)
            {
                NoteEntry(0x020AA4ACu);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped PC against it to tell a normal return from a jump.
                uint returnTarget = ctx.R14 & ~1u;
                uint popped;
                // On a resume, control goes straight to the matching return site, skipping the
                // prologue, because the stack frame already exists.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020AA4CAu)) goto loc_020AA4CA;
                    if (TakePendingResume(0x020AA4D6u)) goto loc_020AA4D6;
                    if (TakePendingResume(0x020AA4E0u)) goto loc_020AA4E0;
                    if (TakePendingResume(0x020AA4E2u)) goto loc_020AA4E2;
                    if (TakePendingResume(0x020AA4F0u)) goto loc_020AA4F0;
                    if (TakePendingResume(0x020AA4F8u)) goto loc_020AA4F8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4A0u, 9, true);
                NoteBlock(ctx, 0x020AA4ACu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020AA4ACu);
                }
                // push {r3-r7, lr}
                {
                    // Six registers take 24 bytes, with R3 at the lowest address and LR at the
                    // top.
                    uint sp = ctx.R13;
                    uint frame = sp - 24u;
                    Write32(frame, ctx.R3);
                    Write32(frame + 4u, ctx.R4);
                    Write32(frame + 8u, ctx.R5);
                    Write32(frame + 12u, ctx.R6);
                    Write32(frame + 16u, ctx.R7);
                    Write32(frame + 20u, ctx.R14);
                    // Subtracting SequentialSaving credits back part of the cost of the sequential
                    // stores, following the timing model's pattern.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                    ctx.R13 = sp - 24u;
                }
                // R5 keeps the object pointer for the whole function, because callees may change
                // R0 to R3.
                ctx.R5 = ctx.R0;
                ctx.R2 = Word(ctx.R5 + 4u);
                ctx.R0 = 2u;
                // 2 << 30 gives 0x80000000, a mask for bit 31 alone.
                ctx.R0 = ctx.R0 << 30;
                {
                    uint _s = ctx.R2;
                    uint _b = 0u;
                    uint _r = _s + _b;
                    // Adding zero never carries or overflows, so this copy leaves C and V clear
                    // whatever R2 holds.
                    ctx.C = _r < _s;
                    ctx.V = (int)((_s ^ _r) & (_b ^ _r)) < 0;
                    ctx.R3 = _r;
                }
                // R1 goes into the lowest frame slot, where R3 was saved, so the epilogue later
                // restores R3 as this value rather than the caller's R3.
                Write32(ctx.R13, ctx.R1);
                {
                    uint _r = ctx.R3 & ctx.R0;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                }
                // If bit 31 of object+4 is already set, nothing else is done and the function goes
                // straight to the epilogue; for example 0x80000003 returns at once, while
                // 0x00000003 continues.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA4F8u, true);
                    goto loc_020AA4F8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4A0u, 1, true) + CPUTiming.FetchCycles(0x020AA4C0u, 5, true);
                {
                    // Sets bit 31 while keeping the other bits, so 0x00000003 is written back as
                    // 0x80000003, which makes a repeat call take the early exit above.
                    uint _r = ctx.R0 | ctx.R2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.R0 = _r;
                }
                Write32(ctx.R5 + 4u, ctx.R0);
                // Loads pointer p from object+28; the call target is the word at offset 12 of the
                // table that p's first word points to, and it receives p in R0 and the untouched
                // R1.
                ctx.R0 = Word(ctx.R5 + 28u);
                ctx.R2 = Word(ctx.R0);
                ctx.R2 = Word(ctx.R2 + 12u);
                {
                    uint callTarget = ctx.R2;
                    // The odd return value marks a Thumb return to 0x020AA4CA.
                    ctx.R14 = 0x020AA4CBu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
                    ctx.R14 = 0x020AA4CBu;
                    // The target is only known at run time, so it is resolved through LookupFunc
                    // rather than called directly.
                    LookupFunc(callTarget).Invoke(ctx);
                }
                // If an unwind is in progress and this return site is not where it should resume,
                // the function leaves at once without running its epilogue.
                if (IsUnwinding && !TryResumeAt(0x020AA4CAu))
                {
                    return;
                }
            loc_020AA4CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4C0u, 6, true);
                // p is reloaded because the indirect call may have changed R0.
                ctx.R0 = Word(ctx.R5 + 28u);
                ctx.R7 = ctx.R5;
                // R6 is the loop count, read once from p+36, so changes to that field during the
                // loop do not change how many entries are visited.
                ctx.R6 = Word(ctx.R0 + 36u);
                ctx.R4 = 0u;
                // R7 points at the first entry, stored inline at object+44; entry i lies at R7 +
                // i*8.
                ctx.R7 = ctx.R7 + 44u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA4E2u, true);
                goto loc_020AA4E2;
            loc_020AA4D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4C0u, 5, true);
                NoteBlock(ctx, 0x020AA4D6u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020AA4D6u);
                }
                // Entry offset is i*8; with R4 = 2 the entry is object+44+16 = object+60.
                ctx.R0 = ctx.R4 << 3;
                // Reloads the saved R1 from the stack, since the previous call may have changed
                // R1.
                ctx.R1 = Word(ctx.R13);
                {
                    uint _s = ctx.R7;
                    uint _b = ctx.R0;
                    uint _r = _s + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _s;
                    ctx.V = (int)((_s ^ _r) & (_b ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
                ctx.R14 = 0x020AA4E1u;
                // The active-call record names the return site so an unwind through FUN_020AB930
                // can resume at loc_020AA4E0.
                PushActiveCall(0x020AA4E0u);
                Funcs.FUN_020AB930(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AA4E0u))
                {
                    return;
                }
            loc_020AA4E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4E0u, 1, true);
                ctx.R4 = ctx.R4 + 1u;
            loc_020AA4E2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4E0u, 2, true);
                // Unsigned comparison: with R6 = 0 the loop body never runs, and with R6 = 3 it
                // runs for R4 = 0, 1 and 2.
                ctx.C = ctx.R4 >= ctx.R6;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA4D6u, true);
                    goto loc_020AA4D6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4E0u, 5, true);
                // Passes object+20's value plus 68 in R0 and the object itself in R1.
                ctx.R0 = Word(ctx.R5 + 20u);
                ctx.R1 = ctx.R5;
                {
                    uint _s = ctx.R0;
                    uint _b = 68u;
                    uint _r = _s + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _s;
                    ctx.V = (int)((_s ^ _r) & (_b ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38u, true);
                ctx.R14 = 0x020AA4F1u;
                PushActiveCall(0x020AA4F0u);
                Funcs.FUN_020ABB38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AA4F0u))
                {
                    return;
                }
            loc_020AA4F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4E0u, 4, true);
                // The value first passed in R1 comes back from the stack as R0, with the object as
                // R1.
                ctx.R0 = Word(ctx.R13);
                {
                    uint _s = ctx.R5;
                    uint _b = 0u;
                    uint _r = _s + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _s;
                    ctx.V = (int)((_s ^ _r) & (_b ^ _r)) < 0;
                    ctx.R1 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB24u, true);
                ctx.R14 = 0x020AA4F9u;
                PushActiveCall(0x020AA4F8u);
                Funcs.FUN_020ABB24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AA4F8u))
                {
                    return;
                }
            loc_020AA4F8:
                // pop {r3-r7, pc}
                while (true)
                {
                    // The extra cycle is the internal cycle of the load-multiple.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020AA4E0u, 1, true);
                    uint sp = ctx.R13;
                    ctx.R3 = Read32(sp);
                    ctx.R4 = Read32(sp + 4u);
                    ctx.R5 = Read32(sp + 8u);
                    ctx.R6 = Read32(sp + 12u);
                    ctx.R7 = Read32(sp + 16u);
                    popped = Read32(sp + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                    ctx.R13 = sp + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
                    // A popped PC equal to the caller's return address is an ordinary return;
                    // anything else is treated as a jump.
                    if ((popped & ~1u) == returnTarget)
                    {
                        goto returned;
                    }
                    // A popped address that is one of this function's own labels continues inside
                    // the function, and popping to the epilogue label repeats the pop with the
                    // next frame.
                    uint dest = popped & ~1u;
                    if (dest == 0x020AA4CAu) goto loc_020AA4CA;
                    if (dest == 0x020AA4D6u) goto loc_020AA4D6;
                    if (dest == 0x020AA4E2u) goto loc_020AA4E2;
                    if (dest != 0x020AA4F8u) break;
                }
                // Unsigned range test: subtracting the start makes addresses below 0x020AA4AE wrap
                // to large values, so only 0x020AA4AE to 0x020AA4F9 throw; for example 0x020AA4B1
                // gives 0x020AA4B0 - 0x020AA4AE = 2, which is below 0x4C.
                if ((popped & ~1u) - 0x020AA4AEu < 0x4Cu)
                {
                    throw JumpError("FUN_020AA4AC", 0x020AA4F8u, popped);
                }
                uint savedLr = ctx.R14;
                // Any other target runs as an indirect jump, and TailJump then continues toward
                // the original return target using the LR saved before the jump.
                IndirectJump(ctx, popped);
                TailJump(ctx, savedLr, returnTarget);
            // Sets the CPSR T bit (bit 5) from bit 0 of the popped PC, so an even address returns
            // in ARM state and an odd one in Thumb state.
            returned:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped & 1u) << 5), 255);
            }

            /// <summary>
            /// Same bit-31 guard as FUN_020AA4AC, but the entry list is reached through a pointer
            /// at object+32, the count is reread from object+36 on every pass, and object+24 gets
            /// one extra FUN_020AB930 call after the loop.
            /// </summary>
            public static void FUN_020AA4FC(RecompContext ctx)
            {
                NoteEntry(0x020AA4FCu);
                // The address checked at the epilogue to recognise a normal return.
                uint returnTarget = ctx.R14 & ~1u;
                uint popped;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020AA516u)) goto loc_020AA516;
                    if (TakePendingResume(0x020AA522u)) goto loc_020AA522;
                    if (TakePendingResume(0x020AA524u)) goto loc_020AA524;
                    if (TakePendingResume(0x020AA534u)) goto loc_020AA534;
                    if (TakePendingResume(0x020AA53Eu)) goto loc_020AA53E;
                    if (TakePendingResume(0x020AA546u)) goto loc_020AA546;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4E0u, 2, true) + CPUTiming.FetchCycles(0x020AA500u, 7, true);
                NoteBlock(ctx, 0x020AA4FCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020AA4FCu);
                }
                // push {r4-r6, lr}
                {
                    // Four registers take 16 bytes, with LR in the top slot.
                    uint sp = ctx.R13;
                    uint frame = sp - 16u;
                    Write32(frame, ctx.R4);
                    Write32(frame + 4u, ctx.R5);
                    Write32(frame + 8u, ctx.R6);
                    Write32(frame + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = sp - 16u;
                }
                ctx.R5 = ctx.R0;
                // R6 keeps the second argument through every call, so no stack slot is needed for
                // it here.
                ctx.R6 = ctx.R1;
                ctx.R1 = Word(ctx.R5 + 4u);
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 << 30;
                {
                    uint _s = ctx.R1;
                    uint _b = 0u;
                    uint _r = _s + _b;
                    // Adding zero clears C and V, as in the first routine.
                    ctx.C = _r < _s;
                    ctx.V = (int)((_s ^ _r) & (_b ^ _r)) < 0;
                    ctx.R2 = _r;
                }
                {
                    uint _r = ctx.R2 & ctx.R0;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                }
                // Bit 31 already set means the function returns without changing anything.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA546u, true);
                    goto loc_020AA546;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA500u, 4, true);
                // Writes back the value with bit 31 set, marking the object as handled.
                ctx.R0 = ctx.R0 | ctx.R1;
                Write32(ctx.R5 + 4u, ctx.R0);
                ctx.R4 = 0u;
                // Jumps to the loop test first, so a zero count makes no FUN_020AB930 calls from
                // the loop.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA524u, true);
                goto loc_020AA524;
            loc_020AA516:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA500u, 5, true) + CPUTiming.FetchCycles(0x020AA520u, 1, true);
                NoteBlock(ctx, 0x020AA516u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020AA516u);
                }
                // The list base is reloaded from object+32 on each pass, so a callee that replaces
                // it changes which memory later entries come from.
                ctx.R1 = Word(ctx.R5 + 32u);
                // With R4 = 1 and a base of B, R0 becomes B + 8.
                ctx.R0 = ctx.R4 << 3;
                ctx.R0 = ctx.R1 + ctx.R0;
                {
                    uint _s = ctx.R6;
                    uint _b = 0u;
                    uint _r = _s + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _s;
                    ctx.V = (int)((_s ^ _r) & (_b ^ _r)) < 0;
                    ctx.R1 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
                ctx.R14 = 0x020AA523u;
                PushActiveCall(0x020AA522u);
                Funcs.FUN_020AB930(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AA522u))
                {
                    return;
                }
            loc_020AA522:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA520u, 1, true);
                ctx.R4 = ctx.R4 + 1u;
            loc_020AA524:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA520u, 3, true);
                // Rereading the count each pass means a callee that changes object+36 changes how
                // many entries are visited.
                ctx.R0 = Word(ctx.R5 + 36u);
                ctx.C = ctx.R4 >= ctx.R0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA516u, true);
                    goto loc_020AA516;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA520u, 5, true);
                ctx.R0 = ctx.R5;
                // After the loop, object+24 is passed to the same callee as one more entry, again
                // with the second argument in R1.
                ctx.R0 = ctx.R0 + 24u;
                {
                    uint _s = ctx.R6;
                    uint _b = 0u;
                    uint _r = _s + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _s;
                    ctx.V = (int)((_s ^ _r) & (_b ^ _r)) < 0;
                    ctx.R1 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
                ctx.R14 = 0x020AA535u;
                PushActiveCall(0x020AA534u);
                Funcs.FUN_020AB930(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AA534u))
                {
                    return;
                }
            loc_020AA534:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA520u, 5, true);
                // Same pair of calls as the first routine's tail: object+20's value plus 68 with
                // the object, then the second argument with the object.
                ctx.R0 = Word(ctx.R5 + 20u);
                ctx.R1 = ctx.R5;
                {
                    uint _s = ctx.R0;
                    uint _b = 68u;
                    uint _r = _s + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _s;
                    ctx.V = (int)((_s ^ _r) & (_b ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38u, true);
                ctx.R14 = 0x020AA53Fu;
                PushActiveCall(0x020AA53Eu);
                Funcs.FUN_020ABB38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AA53Eu))
                {
                    return;
                }
            loc_020AA53E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA520u, 1, true) + CPUTiming.FetchCycles(0x020AA540u, 3, true);
                ctx.R0 = ctx.R6;
                {
                    uint _s = ctx.R5;
                    uint _b = 0u;
                    uint _r = _s + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _s;
                    ctx.V = (int)((_s ^ _r) & (_b ^ _r)) < 0;
                    ctx.R1 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB24u, true);
                ctx.R14 = 0x020AA547u;
                PushActiveCall(0x020AA546u);
                Funcs.FUN_020ABB24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AA546u))
                {
                    return;
                }
            loc_020AA546:
                // pop {r4-r6, pc}
                while (true)
                {
                    // One internal cycle plus the fetch are charged before the four loads are
                    // counted.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020AA540u, 1, true);
                    uint sp = ctx.R13;
                    ctx.R4 = Read32(sp);
                    ctx.R5 = Read32(sp + 4u);
                    ctx.R6 = Read32(sp + 8u);
                    popped = Read32(sp + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
                    if ((popped & ~1u) == returnTarget)
                    {
                        goto returned;
                    }
                    uint dest = popped & ~1u;
                    // Popped addresses that match this function's loop labels re-enter the loop
                    // instead of returning.
                    if (dest == 0x020AA516u) goto loc_020AA516;
                    if (dest == 0x020AA524u) goto loc_020AA524;
                    if (dest != 0x020AA546u) break;
                }
                // Addresses from 0x020AA4FE to 0x020AA547 that matched no label are inside the
                // function body and raise a jump error; addresses below the start wrap around and
                // pass to IndirectJump.
                if ((popped & ~1u) - 0x020AA4FEu < 0x4Au)
                {
                    throw JumpError("FUN_020AA4FC", 0x020AA546u, popped);
                }
                uint savedLr = ctx.R14;
                IndirectJump(ctx, popped);
                TailJump(ctx, savedLr, returnTarget);
            // Bit 0 of the popped PC selects ARM or Thumb state for the caller through CPSR bit 5.
            returned:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped & 1u) << 5), 255);
            }
        }
    }
}
