/*
 * Emulates the Thumb routine at 0x020806CC on the ARM9 context and charges scheduler cycles for
 * every block, call and branch. It records incoming R0 and R1 in the structure at 0x021A47F0 and
 * calls FUN_0207E4C8. When that result is nonzero, it fills two stack buffers from it and uses a
 * byte of the second buffer to pick a helper through a byte offset table in guest memory; the
 * picked value is stored at offset 0x24 of the structure. That stored word then picks, through a
 * halfword offset table, a code 0 to 4 for FUN_02080134, or falls back to FUN_0207F0F0. Each call
 * is wrapped in PushActiveCall/PopActiveCall and followed by an unwinding check, which the resume
 * checks at entry pair with.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020806CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020806CC);
            // Bit 0 only marks Thumb state, so it is cleared here; the epilogue compares the
            // popped return address against this to tell a normal return from any other jump.
            uint returnAddress = ctx.R14 & 4294967294u;
            // Each check jumps to the label just after the call site whose address is pending, so
            // a resumed run skips the prologue and does not allocate the stack frame a second
            // time.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020806E0)) goto _L0;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020806EE)) goto _L1;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020806F4)) goto _L2;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020806FC)) goto _L3;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080706)) goto _L4;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080730)) goto _L5;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0208073C)) goto _L6;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0208073E)) goto _L7;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080742)) goto _L8;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0208074C)) goto _L9;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080750)) goto _L10;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080756)) goto _L11;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080814)) goto _L12;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080816)) goto _L13;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0208081C)) goto _L14;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0208081E)) goto _L15;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080822)) goto _L16;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080826)) goto _L17;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0208082A)) goto _L18;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0208082E)) goto _L19;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02080832)) goto _L20;
            // Events are serviced only where NoteBlock runs: here, at 0x0208073E and at
            // 0x02080816.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020806C0u, 10, true);
            Recomp.NoteBlock(ctx, 0x020806CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020806CC);
            }

            // Pushes R3-R6 and LR as five words from SP-20 upward with LR last; the epilogue reads
            // them back in the same order and takes the same store-multiple discount.
            uint t0 = ctx.R13;
            uint t1 = t0 - 20u;
            Memory.Write32(t1, ctx.R3);
            Memory.Write32(t1 + 4u, ctx.R4);
            Memory.Write32(t1 + 8u, ctx.R5);
            Memory.Write32(t1 + 12u, ctx.R6);
            Memory.Write32(t1 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 5, true);
            ctx.R13 = t0 - 20u;
            // 44 bytes of locals; the buffers at SP+12 and SP+28 and the bytes later read at SP+3,
            // SP+7 and SP+0x1E all lie in this area.
            ctx.R13 = ctx.R13 - 44u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02080838);
            ctx.R4 = 0x021A47F0;
            // A flag-setting move of zero, so Z is set and N is clear; the zero is stored at +0x3C
            // and +0x24, so +0x24 reads 0 unless a later path writes it.
            uint t6 = 0u;
            ctx.N = (int)t6 < 0;
            ctx.Z = t6 == 0;
            ctx.R2 = t6;
            Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            Memory.Write32(ctx.R4 + 0x38u, ctx.R1);
            Memory.Write32(ctx.R4 + 0x3Cu, ctx.R2);
            Memory.Write32(ctx.R4 + 0x24u, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E4C8u, true);
            ctx.R14 = 0x020806E1;
            Recomp.PushActiveCall(0x020806E0);
            // FUN_0207E4C8 gets the caller's R0 and R1 unchanged, with R2 = 0.
            Funcs.FUN_0207E4C8(ctx);
            Recomp.PopActiveCall();
            // After an unwinding callee, this frame returns at once unless TryResumeAt accepts
            // this call site, in which case execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020806E0)) return;
            _L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020806E0u, 2, true);
            uint t7 = ctx.R0;
            ctx.Z = t7 == 0;
            ctx.R5 = t7;
            // A zero result skips all buffer work; +0x24 still holds 0, so at _L11 the value 0-6
            // wraps to 0xFFFFFFFA, is above 83, and the routine ends through FUN_0207F0F0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02080756, true);
                goto _L11;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020806E0u, 5, true);
            // FUN_0203C8C0 gets the buffer at SP+12 in R0 and the FUN_0207E4C8 result in R1; the
            // add of zero is a flag-setting move, so C and V always come out false.
            ctx.R6 = ctx.R13 + 12u;
            ctx.R0 = ctx.R6;
            ulong t8 = ctx.R5;
            ulong t9 = 0u;
            ulong t10 = (ulong)((uint)t8 + (uint)t9);
            ctx.N = (int)t10 < 0;
            ctx.Z = t10 == 0;
            ctx.C = t10 > 4294967295u;
            ctx.V = ((int)t8 >= 0) == ((int)t9 >= 0) && ((int)t8 >= 0) != ((int)t10 >= 0);
            ctx.R1 = (uint)t10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
            ctx.R14 = 0x020806EF;
            Recomp.PushActiveCall(0x020806EE);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020806EE)) return;
            _L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020806E0u, 3, true);
            // R6 is callee-saved under the ARM calling convention, so it still points at SP+12
            // here.
            ulong t11 = ctx.R6;
            ulong t12 = 0u;
            ulong t13 = (ulong)((uint)t11 + (uint)t12);
            ctx.N = (int)t13 < 0;
            ctx.Z = t13 == 0;
            ctx.C = t13 > 4294967295u;
            ctx.V = ((int)t11 >= 0) == ((int)t12 >= 0) && ((int)t11 >= 0) != ((int)t13 >= 0);
            ctx.R0 = (uint)t13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020750A0u, true);
            ctx.R14 = 0x020806F5;
            Recomp.PushActiveCall(0x020806F4);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020806F4)) return;
            _L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020806E0u, 4, true);
            // The result for the SP+12 buffer becomes the second argument to FUN_02025A28, with 10
            // as the first; N and Z end up taken from the 10.
            ulong t14 = ctx.R0;
            ulong t15 = 0u;
            ulong t16 = (ulong)((uint)t14 + (uint)t15);
            ctx.C = t16 > 4294967295u;
            ctx.V = ((int)t14 >= 0) == ((int)t15 >= 0) && ((int)t14 >= 0) != ((int)t16 >= 0);
            ctx.R1 = (uint)t16;
            uint t17 = 10u;
            ctx.N = (int)t17 < 0;
            ctx.Z = t17 == 0;
            ctx.R0 = t17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
            ctx.R14 = 0x020806FD;
            Recomp.PushActiveCall(0x020806FC);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020806FC)) return;
            _L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020806E0u, 2, true) + CPUTiming.FetchCycles(0x02080700u, 3, true);
            // Second fill, from the same source R5, into the buffer at SP+28; R6 keeps that
            // address for the helper calls at _L5 and _L8.
            ctx.R6 = ctx.R13 + 28u;
            ctx.R0 = ctx.R6;
            ulong t19 = ctx.R5;
            ulong t20 = 0u;
            ulong t21 = (ulong)((uint)t19 + (uint)t20);
            ctx.N = (int)t21 < 0;
            ctx.Z = t21 == 0;
            ctx.C = t21 > 4294967295u;
            ctx.V = ((int)t19 >= 0) == ((int)t20 >= 0) && ((int)t19 >= 0) != ((int)t21 >= 0);
            ctx.R1 = (uint)t21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
            ctx.R14 = 0x02080707;
            Recomp.PushActiveCall(0x02080706);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02080706)) return;
            _L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080700u, 5, true);
            ctx.R0 = ctx.R13;
            // Byte 2 of the SP+28 buffer selects the branch. Subtracting 7 and doing an unsigned
            // compare against 19 accepts only bytes 7 through 26. A byte of 5 becomes 0xFFFFFFFE
            // and goes to _L10.
            ctx.R0 = Memory.Read8(ctx.R0 + 0x1Eu);
            ctx.R0 = ctx.R0 - 7u;
            ulong t22 = ctx.R0;
            ulong t23 = 19u;
            ulong t24 = (ulong)((uint)t22 - (uint)t23);
            ctx.Z = t24 == 0;
            ctx.C = t22 >= t23;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02080750, true);
                goto _L10;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080700u, 6, true);
            // The byte table is indexed by byte-7 and read at 0x0208071C+index. The shift pair
            // sign-extends 16 bits, which leaves a byte unchanged, so the target is 0x0208071E
            // plus 0 to 255; for example, an entry of 0x12 gives 0x02080730, which is _L5.
            ctx.R0 = ctx.R0 + 0x02080716u;
            ctx.R0 = Memory.Read8(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint t25 = 0x0208071Eu + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(t25, true);
            uint t18 = t25 & 4294967294u;
            // Only three targets are mapped; any other table entry throws a switch error that
            // names the dispatch at 0x0208071A.
            switch (t18)
            {
                case 0x02080730: goto _L5;
                case 0x02080742: goto _L8;
                case 0x02080750: goto _L10;
            }

            throw Recomp.SwitchError("FUN_020806CC", 0x0208071Au, t25);
            _L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080720u, 6, true);
            // R5 = SP+6 is kept across the call so that the picked byte can then be read at SP+7.
            ctx.R5 = ctx.R13 + 4u;
            ctx.R5 = ctx.R5 + 2u;
            ctx.R0 = ctx.R5;
            ulong t26 = ctx.R6;
            ulong t27 = 0u;
            ulong t28 = (ulong)((uint)t26 + (uint)t27);
            ctx.N = (int)t28 < 0;
            ctx.Z = t28 == 0;
            ctx.C = t28 > 4294967295u;
            ctx.V = ((int)t26 >= 0) == ((int)t27 >= 0) && ((int)t26 >= 0) != ((int)t28 >= 0);
            ctx.R1 = (uint)t28;
            // FUN_02075E4C gets the output buffer at SP+6 and the source buffer at SP+28.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075E4Cu, true);
            ctx.R14 = 0x0208073D;
            Recomp.PushActiveCall(0x0208073C);
            Funcs.FUN_02075E4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208073C)) return;
            _L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080720u, 1, true);
            ctx.R0 = Memory.Read8(ctx.R5 + 0x1u);
            _L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080720u, 1, true) + CPUTiming.FetchCycles(0x02080740u, 1, true);
            // _L5 and _L8 merge here, with R0 holding the byte taken from their output buffer;
            // pending events are handled before the store.
            Recomp.NoteBlock(ctx, 0x0208073E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0208073E);
            }

            // This uses R4 as the structure base, so it depends on the helper calls preserving R4
            // as a callee-saved register.
            Memory.Write32(ctx.R4 + 0x24u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080756, true);
            goto _L11;
            _L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080740u, 5, true);
            // Same pattern as _L5, but FUN_0207604C writes at SP and byte 3 of that output is
            // taken.
            ctx.R5 = ctx.R13;
            ctx.R0 = ctx.R5;
            ulong t29 = ctx.R6;
            ulong t30 = 0u;
            ulong t31 = (ulong)((uint)t29 + (uint)t30);
            ctx.N = (int)t31 < 0;
            ctx.Z = t31 == 0;
            ctx.C = t31 > 4294967295u;
            ctx.V = ((int)t29 >= 0) == ((int)t30 >= 0) && ((int)t29 >= 0) != ((int)t31 >= 0);
            ctx.R1 = (uint)t31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207604Cu, true);
            ctx.R14 = 0x0208074D;
            Recomp.PushActiveCall(0x0208074C);
            Funcs.FUN_0207604C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208074C)) return;
            _L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080740u, 2, true);
            ctx.R0 = Memory.Read8(ctx.R5 + 0x3u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208073E, true);
            goto _L7;
            _L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080740u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02080838);
            // Clearing +0x24 here makes the next dispatch take the FUN_0207F0F0 path, as in the
            // zero-result case.
            ctx.R0 = 0x021A47F0;
            ctx.R1 = 0u;
            Memory.Write32(ctx.R0 + 0x24u, ctx.R1);
            _L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080740u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02080838);
            ctx.R0 = 0x021A47F0;
            // Second dispatch on the word at +0x24: values 6 through 89 index the table, and any
            // other value, including the 0 left by failure paths, goes to _L19.
            ctx.R0 = Loads.Word(ctx.R0 + 0x24u);
            ctx.R0 = ctx.R0 - 6u;
            ulong t32 = ctx.R0;
            ulong t33 = 83u;
            ulong t34 = (ulong)((uint)t32 - (uint)t33);
            ctx.N = (int)t34 < 0;
            ctx.Z = t34 == 0;
            ctx.C = t32 >= t33;
            ctx.V = ((int)t32 >= 0) != ((int)t33 >= 0) && ((int)t32 >= 0) != ((int)t34 >= 0);
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208082E, true);
                goto _L19;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080760u, 6, true);
            // The index is doubled for halfword entries: a stored 9 gives index 3, the entry is
            // read at 0x02080772, and the target is 0x0208076E plus the signed entry.
            ulong t35 = ctx.R0;
            ulong t36 = ctx.R0;
            ulong t37 = (ulong)((uint)t35 + (uint)t36);
            ctx.V = ((int)t35 >= 0) == ((int)t36 >= 0) && ((int)t35 >= 0) != ((int)t37 >= 0);
            ctx.R0 = (uint)t37;
            ctx.R0 = ctx.R0 + 0x02080766u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            uint t38 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)t38 < 0;
            ctx.Z = t38 == 0;
            // The shifted value has bit 15 clear, so C always ends false here.
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = t38;
            uint t39 = 0x0208076Eu + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(t39, true);
            t18 = t39 & 4294967294u;
            // Six targets are mapped, split by address; any other entry throws a switch error
            // naming 0x0208076A.
            if (t18 <= 0x02080822)
            {
                switch (t18)
                {
                    case 0x02080814: goto _L12;
                    case 0x0208081E: goto _L15;
                    case 0x02080822: goto _L16;
                }
            }
            else
            {
                switch (t18)
                {
                    case 0x02080826: goto _L17;
                    case 0x0208082A: goto _L18;
                    case 0x0208082E: goto _L19;
                }
            }

            throw Recomp.SwitchError("FUN_020806CC", 0x0208076Au, t39);
            _L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080800u, 1, true);
            // Code 0; the other codes come from _L15 (1), _L17 (2), _L18 (3) and _L16 (4), and
            // each of them jumps back to _L13.
            ctx.R0 = 0u;
            _L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080800u, 3, true);
            Recomp.NoteBlock(ctx, 0x02080816);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02080816);
            }

            // FUN_02080134 gets the chosen code in R0 and always 0 in R1.
            uint t40 = 0u;
            ctx.N = (int)t40 < 0;
            ctx.Z = t40 == 0;
            ctx.R1 = t40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080134u, true);
            ctx.R14 = 0x0208081D;
            Recomp.PushActiveCall(0x0208081C);
            Funcs.FUN_02080134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208081C)) return;
            _L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080800u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080832, true);
            goto _L20;
            _L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080800u, 1, true) + CPUTiming.FetchCycles(0x02080820u, 1, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080816u, true);
            goto _L13;
            _L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080820u, 2, true);
            ctx.R0 = 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080816u, true);
            goto _L13;
            _L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080820u, 2, true);
            ctx.R0 = 2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080816u, true);
            goto _L13;
            _L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080820u, 2, true);
            ctx.R0 = 3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080816u, true);
            goto _L13;
            _L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080820u, 2, true);
            // Reached from the range check, with R0 holding the stored word minus 6, or from the
            // table, with R0 holding the signed entry; R0 is passed to FUN_0207F0F0 unchanged, and
            // control falls through into the epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207F0F0u, true);
            ctx.R14 = 0x02080833;
            Recomp.PushActiveCall(0x02080832);
            Funcs.FUN_0207F0F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02080832)) return;
            _L20:
            uint t41, t42, t43;
            // The epilogue frees the 44 bytes, restores R3-R6 and pops the saved LR as the jump
            // target. If the target matches a label in this routine, execution re-enters at that
            // label; 0x02080832, the epilogue itself, repeats the loop.
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02080820u, 2, true);
                ctx.R13 = ctx.R13 + 44u;
                t41 = ctx.R13;
                t42 = t41;
                ctx.R3 = Memory.Read32(t42);
                ctx.R4 = Memory.Read32(t42 + 4u);
                ctx.R5 = Memory.Read32(t42 + 8u);
                ctx.R6 = Memory.Read32(t42 + 12u);
                t43 = Memory.Read32(t42 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t42, 5, false);
                ctx.R13 = t41 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t43, (t43 & 1) != 0);
                // A popped address equal to returnAddress, ignoring the Thumb bit, is the normal
                // return.
                if ((t43 & 4294967294u) == returnAddress) goto _L21;
                t18 = t43 & 4294967294u;
                if (t18 <= 0x02080814)
                {
                    if (t18 <= 0x02080742)
                    {
                        switch (t18)
                        {
                            case 0x02080730: goto _L5;
                            case 0x0208073E: goto _L7;
                            case 0x02080742: goto _L8;
                        }

                        break;
                    }

                    switch (t18)
                    {
                        case 0x02080750: goto _L10;
                        case 0x02080756: goto _L11;
                        case 0x02080814: goto _L12;
                    }

                    break;
                }

                if (t18 <= 0x02080822)
                {
                    switch (t18)
                    {
                        case 0x02080816: goto _L13;
                        case 0x0208081E: goto _L15;
                        case 0x02080822: goto _L16;
                    }

                    break;
                }

                if (t18 <= 0x0208082A)
                {
                    switch (t18)
                    {
                        case 0x02080826: goto _L17;
                        case 0x0208082A: goto _L18;
                    }

                    break;
                }

                if (t18 == 0x0208082E)
                {
                    goto _L19;
                }
            }
            while (t18 == 0x02080832);
            // An address from 0x020806CE to 0x0208083B that maps to no label throws. Any address
            // outside that range goes to IndirectJump, and then to TailJump with the R14 read
            // before the jump.
            if ((t43 & 4294967294u) - 0x020806CEu < 0x16Eu)
            {
                throw Recomp.JumpError("FUN_020806CC", 0x02080834u, t43);
            }

            uint t44 = ctx.R14;
            Recomp.IndirectJump(ctx, t43);
            Recomp.TailJump(ctx, t44, returnAddress);
            // Clears the T bit (bit 5 of CPSR) and sets it from bit 0 of the popped address, so a
            // return to an address with bit 0 clear leaves Thumb state.
            _L21:
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (t43 & 1u) << 5, (uint)255);
        }
    }
}
