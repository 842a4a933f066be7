/*
 * Runs one ARM9 Thumb routine as C#, keeping registers, flags and the stack in ctx and adding
 * cycle costs to Scheduler as each block runs. It saves r3–r7 and lr and opens a 48-byte frame. It
 * gets a value from FUN_02026998 called with 7620, optionally passes it through FUN_020317B8, and
 * writes results into the object at r0 at offsets 8, 10 and 12. When the incoming r2 is zero it
 * then runs two loops: a record scan over a buffer filled by FUN_020326DC, and a walk over entries
 * starting at [r0+12]+164. Each call is wrapped in PushActiveCall/PopActiveCall, and the resume_N
 * labels let an unwound run re-enter at a return point.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its arguments in ctx.R0–R2 as the Thumb calling convention places them. R0 is the
        /// object written at offsets 8, 10 and 12, R1 is passed on to FUN_020317B8, and a nonzero
        /// R2 makes the method return right after the first setup.
        /// </summary>
        public static void FUN_020715DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020715DCu);
            // _lr keeps the caller's return address. _localReturn clears its Thumb bit so the
            // epilogue can compare it with the popped value whatever that value's mode bit is.
            uint _lr = ctx.R14;
            uint _localReturn = _lr & ~1u;
            // Each _resume_N is a call return point or block start in this body. The goto table
            // below uses it to re-enter there when Recomp holds a pending resume for that address.
            const uint _resume_0 = 0x020715F0u;
            const uint _resume_1 = 0x020715F6u;
            const uint _resume_2 = 0x02071608u;
            const uint _resume_3 = 0x0207160Au;
            const uint _resume_4 = 0x0207162Cu;
            const uint _resume_5 = 0x02071632u;
            const uint _resume_6 = 0x02071644u;
            const uint _resume_7 = 0x02071650u;
            const uint _resume_8 = 0x02071654u;
            const uint _resume_9 = 0x02071662u;
            const uint _resume_10 = 0x0207166Eu;
            const uint _resume_11 = 0x02071670u;
            const uint _resume_12 = 0x02071676u;
            const uint _resume_13 = 0x02071684u;
            const uint _resume_14 = 0x02071686u;
            const uint _resume_15 = 0x0207168Au;
            const uint _resume_16 = 0x02071696u;
            const uint _resume_17 = 0x020716A2u;
            const uint _resume_18 = 0x020716AEu;
            const uint _resume_19 = 0x020716B4u;
            const uint _resume_20 = 0x020716B6u;
            const uint _resume_21 = 0x020716C4u;
            const uint _resume_22 = 0x020716C6u;
            const uint _resume_23 = 0x020716CAu;
            // A match jumps straight into the body and skips the prologue, so r3–r7 and lr are not
            // pushed again on re-entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(_resume_0)) goto resume_0;
                if (Recomp.TakePendingResume(_resume_1)) goto resume_1;
                if (Recomp.TakePendingResume(_resume_2)) goto resume_2;
                if (Recomp.TakePendingResume(_resume_3)) goto resume_3;
                if (Recomp.TakePendingResume(_resume_4)) goto resume_4;
                if (Recomp.TakePendingResume(_resume_5)) goto resume_5;
                if (Recomp.TakePendingResume(_resume_6)) goto resume_6;
                if (Recomp.TakePendingResume(_resume_7)) goto resume_7;
                if (Recomp.TakePendingResume(_resume_8)) goto resume_8;
                if (Recomp.TakePendingResume(_resume_9)) goto resume_9;
                if (Recomp.TakePendingResume(_resume_10)) goto resume_10;
                if (Recomp.TakePendingResume(_resume_11)) goto resume_11;
                if (Recomp.TakePendingResume(_resume_12)) goto resume_12;
                if (Recomp.TakePendingResume(_resume_13)) goto resume_13;
                if (Recomp.TakePendingResume(_resume_14)) goto resume_14;
                if (Recomp.TakePendingResume(_resume_15)) goto resume_15;
                if (Recomp.TakePendingResume(_resume_16)) goto resume_16;
                if (Recomp.TakePendingResume(_resume_17)) goto resume_17;
                if (Recomp.TakePendingResume(_resume_18)) goto resume_18;
                if (Recomp.TakePendingResume(_resume_19)) goto resume_19;
                if (Recomp.TakePendingResume(_resume_20)) goto resume_20;
                if (Recomp.TakePendingResume(_resume_21)) goto resume_21;
                if (Recomp.TakePendingResume(_resume_22)) goto resume_22;
                if (Recomp.TakePendingResume(_resume_23)) goto resume_23;
            }
            // Adds fetch cycles for the entry block. NoteBlock then records the block, and once
            // Cycles reaches NextEvent, pending events are handled before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34018752u, 2, true) + CPUTiming.FetchCycles(34018784u, 8, true);
            Recomp.NoteBlock(ctx, 0x020715DCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020715DCu);

            uint r13 = ctx.R13;
            // This is push {r3-r7, lr}: six words stored upward from sp-24, so lr lands in the
            // highest slot. The SequentialSaving amount is then taken off Cycles for the six-word
            // burst.
            uint dummyAddr_116 = r13 - 24;
            Memory.Write32((uint)(dummyAddr_116 + 0), ctx.R3);
            Memory.Write32((uint)(dummyAddr_116 + 4), ctx.R4);
            Memory.Write32((uint)(dummyAddr_116 + 8), ctx.R5);
            Memory.Write32((uint)(dummyAddr_116 + 12), ctx.R6);
            Memory.Write32((uint)(dummyAddr_116 + 16), ctx.R7);
            Memory.Write32((uint)(dummyAddr_116 + 20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)dummyAddr_116, 6, true);

            // Lowers sp by the 24 pushed bytes, then opens a 48-byte frame. sp+0 holds a stack
            // argument, sp+4 and sp+8 hold the incoming r1 and r2, and sp+12 onward is a buffer
            // filled by FUN_020326DC.
            ctx.R13 = r13 - 24;
            ctx.R13 = ctx.R13 - 48;
            // ReadWordCycles charges the literal-pool load that yields 7620. r4 keeps that value
            // across the next two calls so it can be stored afterwards.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34019024u);
            ctx.R4 = 7620u;
            ctx.R5 = ctx.R0;
            {
                uint operand1 = ctx.R4;
                uint operand2 = 0;
                uint result = operand1 + operand2;
                ctx.C = result < operand1;
                ctx.V = (int)(((operand1 ^ result) & (operand2 ^ result))) < 0;
                ctx.R0 = result;
            }
            // The incoming r1 and r2 are spilled here because the calls can overwrite argument
            // registers. sp+4 later feeds FUN_020317B8, and sp+8 decides the early return.
            Memory.Write32((ctx.R13 + 4), ctx.R1);
            Memory.Write32((ctx.R13 + 8), ctx.R2);
            // r7 = 0 acts as a once-only flag for the first loop. It becomes 1 after the first
            // record whose tag is not 1 has been handled.
            ctx.R7 = 0u;
            ctx.N = ((int)ctx.R7) < 0;
            ctx.Z = ctx.R7 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            // R14 gets the return address with bit 0 set for Thumb, while PushActiveCall takes the
            // even address. After the call, if an unwind is under way and cannot resume here, the
            // method returns at once; every later call follows the same pattern.
            ctx.R14 = 34018801u;
            Recomp.PushActiveCall(/*return*/34018800u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018800u)) return;
        resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018784u, 3, true);
            {
                // r6 keeps FUN_02026998's result. Its zero test after the next call decides
                // whether FUN_020317B8 runs.
                uint operand1 = ctx.R0;
                uint operand2 = 0;
                uint result = operand1 + operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand1;
                ctx.V = (int)(((operand1 ^ result) & (operand2 ^ result))) < 0;
                ctx.R6 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34018807u;
            Recomp.PushActiveCall(/*return*/34018806u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018806u)) return;
        resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018784u, 5, true);
            // FUN_02026E04's returned r0 is used as an address: 7620 is stored at [r0] and 1 at
            // [r0+4].
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0, ctx.R4);
            Memory.Write32((ctx.R0 + 4), ctx.R1);
            // If the first call returned zero, FUN_020317B8 is skipped and r6 stays 0, so 0 is the
            // value stored at [r5+12].
            uint branchCond_116 = ctx.R6;
            ctx.Z = branchCond_116 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34018826u, true);
                goto __L_34018826;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34018816u, 4, true);
            // Calls FUN_020317B8 with r0 set to the first call's result and r1 set to the caller's
            // original r1. Its returned r0 replaces r6.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            {
                uint operand1 = ctx.R6;
                uint operand2 = 0;
                uint result = operand1 + operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand1;
                ctx.V = (int)(((operand1 ^ result) & (operand2 ^ result))) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33757112u, false);
            ctx.R14 = 34018825u;
            Recomp.PushActiveCall(/*return*/34018824u);
            Funcs.FUN_020317B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018824u)) return;
        resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018816u, 1, true);
            ctx.R6 = ctx.R0;
        resume_3:
        __L_34018826:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018816u, 9, true);
            // Stores r6 at [r5+12] and 1 in the halfword at +10. It then reads +10 back
            // sign-extended and writes it to +8, so both halfwords start at 1.
            ctx.R1 = 1u;
            Memory.Write32((ctx.R5 + 12), ctx.R6);
            Memory.Write16((ctx.R5 + 10), (ushort)ctx.R1);
            ctx.R0 = 10u;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            Memory.Write16((ctx.R5 + 8), (ushort)ctx.R0);
            // A nonzero caller r2 branches straight to the epilogue, leaving only this setup done.
            // A zero r2 runs both loops.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            {
                uint operand1 = ctx.R0;
                uint operand2 = 0;
                uint result = operand1 - operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = operand1 >= operand2;
                ctx.V = (int)(((operand1 ^ operand2) & (operand1 ^ result))) < 0;
            }
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34019018u, true);
                goto __L_34019018;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34018816u, 2, true) + CPUTiming.FetchCycles(34018848u, 6, true);
            // Sets up FUN_020326DC with r0 = the buffer at sp+12, r1 = [r5+12]+164, r2 = 4098 and
            // r3 = 0, plus a fifth argument of 1 stored at [sp].
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34019028u);
            ctx.R2 = 4098u;
            ctx.R0 = ctx.R13 + 12;
            {
                uint operand1 = ctx.R1;
                uint operand2 = 164u;
                uint result = operand1 + operand2;
                ctx.C = result < operand1;
                ctx.V = (int)(((operand1 ^ result) & (operand2 ^ result))) < 0;
                ctx.R1 = result;
            }
            ctx.R3 = 0u;
            ctx.N = ((int)ctx.R3) < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33760988u, false);
            ctx.R14 = 34018861u;
            Recomp.PushActiveCall(/*return*/34018860u);
            Funcs.FUN_020326DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018860u)) return;
        resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018848u, 3, true);
            // r6 = 1 is the value later copied into the r7 flag. r4 points at the buffer, so
            // [r4+30] is a buffer field and [sp+44] is the field at buffer offset 32. The code
            // jumps to the loop test before the first pass.
            ctx.R6 = 1u;
            ctx.R4 = ctx.R13 + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(34018934u, true);
            goto __L_34018934;
        resume_5:
        __L_34018866:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018848u, 4, true);
            // Each pass checks for events because the loop count is not fixed. The record pointer
            // at buffer offset 32 is loaded, and the record's first halfword is compared with 1.
            Recomp.NoteBlock(ctx, 0x02071632u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02071632u);
            ctx.R1 = Loads.Word(ctx.R13 + 44);
            ctx.R0 = Loads.Halfword(ctx.R1);
            {
                uint operand1 = ctx.R0;
                uint operand2 = 1;
                uint result = operand1 - operand2;
                ctx.Z = result == 0;
            }
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34018900u, true);
                goto __L_34018900;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34018848u, 3, true) + CPUTiming.FetchCycles(34018880u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34019032u);
            // For tag 1, FUN_020185E8 is called with [rec+4] and 666, and the r1 it returns is
            // stored as halfword +8. The same is repeated with [rec+12] for +10, and then the loop
            // ends. r4 stops pointing at the buffer here, and this path continues into the second
            // loop, which reloads r4.
            ctx.R4 = 666u;
            ctx.R0 = Loads.Word(ctx.R1 + 4);
            {
                uint operand1 = ctx.R4;
                uint operand2 = 0;
                uint result = operand1 + operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand1;
                ctx.V = (int)(((operand1 ^ result) & (operand2 ^ result))) < 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34018885u;
            Recomp.PushActiveCall(/*return*/34018884u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018884u)) return;
        resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018880u, 6, true);
            // Only the low 16 bits of the r1 left by FUN_020185E8 are kept.
            Memory.Write16((ctx.R5 + 8), (ushort)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            {
                uint operand1 = ctx.R4;
                uint operand2 = 0;
                uint result = operand1 + operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand1;
                ctx.V = (int)(((operand1 ^ result) & (operand2 ^ result))) < 0;
                ctx.R1 = result;
            }
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34018897u;
            Recomp.PushActiveCall(/*return*/34018896u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018896u)) return;
        resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018880u, 2, true);
            Memory.Write16((ctx.R5 + 10), (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34018954u, true);
            goto __L_34018954;
        resume_8:
        __L_34018900:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018880u, 2, true);
            {
                // For other tags, while r7 is still 0, the same two FUN_020185E8 calls fill +8 and
                // +10 from this record, with r1 still holding the record pointer. r7 then becomes
                // 1, so later non-1 records skip straight to FUN_02032774. Unlike tag 1, this path
                // keeps the loop going.
                uint operand1 = ctx.R7;
                uint operand2 = 0;
                uint result = operand1 - operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = operand1 >= operand2;
                ctx.V = (int)(((operand1 ^ operand2) & (operand1 ^ result))) < 0;
            }
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34018928u, true);
                goto __L_34018928;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34018880u, 4, true) + CPUTiming.FetchCycles(34018912u, 1, true);
            ctx.R0 = Loads.Word(ctx.R1 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34019032u);
            ctx.R1 = 666u;
            {
                uint operand1 = ctx.R6;
                uint operand2 = 0;
                uint result = operand1 + operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand1;
                ctx.V = (int)(((operand1 ^ result) & (operand2 ^ result))) < 0;
                ctx.R7 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34018915u;
            Recomp.PushActiveCall(/*return*/34018914u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018914u)) return;
        resume_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018912u, 6, true);
            Memory.Write16((ctx.R5 + 8), (ushort)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34019032u);
            ctx.R1 = 666u;
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34018927u;
            Recomp.PushActiveCall(/*return*/34018926u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018926u)) return;
        resume_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018912u, 1, true);
            Memory.Write16((ctx.R5 + 10), (ushort)ctx.R1);
        resume_11:
        __L_34018928:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018912u, 3, true);
            // Passes the buffer to FUN_02032774 before the loop test reads it again.
            ctx.R0 = ctx.R13 + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761140u, false);
            ctx.R14 = 34018935u;
            Recomp.PushActiveCall(/*return*/34018934u);
            Funcs.FUN_02032774(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018934u)) return;
        resume_12:
        __L_34018934:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018912u, 5, true);
            // Shifting left and then right by 31 isolates bit 0 of the halfword at buffer+30. For
            // example, 0x0003 gives 1, which selects r0 = 0 and ends the loop; 0x0002 gives 0,
            // which selects r0 = 1 and runs the body again.
            ctx.R0 = Loads.Halfword(ctx.R4 + 30);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            {
                uint operand1 = ctx.R0;
                uint operand2 = 1;
                uint result = operand1 - operand2;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34018948u, true);
                goto __L_34018948;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34018944u, 2, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34018950u, true);
            goto __L_34018950;
        resume_13:
        __L_34018948:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018944u, 1, true);
            ctx.R0 = 0u;
        resume_14:
        __L_34018950:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018944u, 2, true);
            uint branchCond_117 = ctx.R0;
            ctx.Z = branchCond_117 == 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34018866u, true);
                goto __L_34018866;
            }
        resume_15:
        __L_34018954:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018944u, 6, true);
            // Sets up the second loop. r4 = [r5+12]+164 is the same start address given to
            // FUN_020326DC, r6 = 4098+14 = 4112 is the second accepted tag, and r7 = 1 is the
            // continue value. The test runs before the first pass.
            ctx.R4 = Loads.Word(ctx.R5 + 12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34019028u);
            ctx.R6 = 4098u;
            ctx.R4 = ctx.R4 + 164u;
            ctx.R7 = 1u;
            ctx.R6 = ctx.R6 + 14u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34018998u, true);
            goto __L_34018998;
        resume_16:
        __L_34018966:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018944u, 4, true);
            Recomp.NoteBlock(ctx, 0x02071696u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02071696u);
            // A halfword at entry+2 equal to 4098 or 4112 leads to FUN_020715B0, and any other
            // value skips to the size step. For example, 4112 fails the first compare, matches r6,
            // and falls through to the call.
            ctx.R1 = Loads.Halfword(ctx.R4 + 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34019028u);
            ctx.R0 = 4098u;
            {
                uint operand1 = ctx.R1;
                uint operand2 = ctx.R0;
                uint result = operand1 - operand2;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34018978u, true);
                goto __L_34018978;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34018944u, 1, true) + CPUTiming.FetchCycles(34018976u, 1, true);
            {
                uint operand1 = ctx.R1;
                uint operand2 = ctx.R6;
                uint result = operand1 - operand2;
                ctx.Z = result == 0;
            }
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34018990u, true);
                goto __L_34018990;
            }
        resume_17:
        __L_34018978:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018976u, 6, true);
            // FUN_020715B0 receives r0 = the object from the caller's r0, r1 = entry+4 and r2 =
            // entry+12.
            ctx.R2 = ctx.R4;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4 + 4;
            {
                uint operand1 = ctx.R2;
                uint operand2 = 12;
                uint result = operand1 + operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand1;
                ctx.V = (int)(((operand1 ^ result) & (operand2 ^ result))) < 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34018736u, true);
            ctx.R14 = 34018991u;
            Recomp.PushActiveCall(/*return*/34018990u);
            Funcs.FUN_020715B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018990u)) return;
        resume_18:
        __L_34018990:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018976u, 3, true);
            {
                // FUN_02030C80(entry) returns in r0 the amount added to r4 to reach the next
                // entry. A return of 0 leaves r4 on the same entry.
                uint operand1 = ctx.R4;
                uint operand2 = 0;
                uint result = operand1 + operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand1;
                ctx.V = (int)(((operand1 ^ result) & (operand2 ^ result))) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33754240u, false);
            ctx.R14 = 34018997u;
            Recomp.PushActiveCall(/*return*/34018996u);
            Funcs.FUN_02030C80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34018996u)) return;
        resume_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018976u, 1, true);
            ctx.R4 = ctx.R4 + ctx.R0;
        resume_20:
        __L_34018998:
            Scheduler.Cycles += CPUTiming.FetchCycles(34018976u, 5, true);
            // (word << 1) >> 29 extracts bits 28–30 of the word at entry+16, and the value 7 ends
            // the walk. For example, 0x70000000 << 1 = 0xE0000000, and >> 29 gives 7, so r0 = 0
            // and the loop stops; 0x30000000 gives 3 and the walk continues.
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = ctx.R0 << 1;
            ctx.R0 = ctx.R0 >> 29;
            {
                uint operand1 = ctx.R0;
                uint operand2 = 7;
                uint result = operand1 - operand2;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34019012u, true);
                goto __L_34019012;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34019008u, 2, true);
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34019014u, true);
            goto __L_34019014;
        resume_21:
        __L_34019012:
            Scheduler.Cycles += CPUTiming.FetchCycles(34019008u, 1, true);
            ctx.R0 = 0u;
        resume_22:
        __L_34019014:
            Scheduler.Cycles += CPUTiming.FetchCycles(34019008u, 2, true);
            {
                uint operand1 = ctx.R0;
                uint operand2 = 0;
                uint result = operand1 - operand2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = operand1 >= operand2;
                ctx.V = (int)(((operand1 ^ operand2) & (operand1 ^ result))) < 0;
            }
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34018966u, true);
                goto __L_34018966;
            }
        resume_23:
        __L_34019018:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34019008u, 2, true);
            ctx.R13 = ctx.R13 + 48;
            uint dummyAddr_141 = ctx.R13;
            ctx.R3 = Memory.Read32((uint)dummyAddr_141);
            ctx.R4 = Memory.Read32((uint)(dummyAddr_141 + 4));
            ctx.R5 = Memory.Read32((uint)(dummyAddr_141 + 8));
            ctx.R6 = Memory.Read32((uint)(dummyAddr_141 + 12));
            ctx.R7 = Memory.Read32((uint)(dummyAddr_141 + 16));
            uint _lrv = Memory.Read32((uint)(dummyAddr_141 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)dummyAddr_141, 6, false);

            ctx.R13 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lrv, (_lrv & 1u) != 0);
            // On a normal return the popped address matches the caller's, so control reaches
            // __jt_return. Otherwise the switch maps the address to a label inside this method.
            if ((_lrv & ~1u) == _localReturn) goto __jt_return;
            switch (_lrv & ~1u)
            {
                case 34018826u: goto __L_34018826;
                case 34018866u: goto __L_34018866;
                case 34018900u: goto __L_34018900;
                case 34018928u: goto __L_34018928;
                case 34018934u: goto __L_34018934;
                case 34018948u: goto __L_34018948;
                case 34018950u: goto __L_34018950;
                case 34018954u: goto __L_34018954;
                case 34018966u: goto __L_34018966;
                case 34018978u: goto __L_34018978;
                case 34018990u: goto __L_34018990;
                case 34018998u: goto __L_34018998;
                case 34019012u: goto __L_34019012;
                case 34019014u: goto __L_34019014;
                case 34019018u: goto __L_34019018;
            }
            // Unsigned subtraction makes any address below 0x020715DE wrap to a large value. Only
            // addresses inside this body that match no label raise JumpError; addresses outside it
            // are dispatched through IndirectJump and TailJump.
            if ((_lrv & ~1u) - 0x020715DEu < 0xFEu)
            {
                throw Recomp.JumpError("FUN_020715DC", 34019020u, _lrv);
            }
            // TailJump is given the R14 value from before IndirectJump together with this method's
            // own return address.
            uint _jt = ctx.R14;
            Recomp.IndirectJump(ctx, _lrv);
            Recomp.TailJump(ctx, _jt, _localReturn);
        __jt_return:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_lrv & 1) << 5), 0xFF);
        }
    }
}
