/*
 * Updates a table of 28-byte entries using three halfwords of the record in R0: an index at +16, a
 * value at +18 and another value at +20. The table base is the word at +0x31C of a structure,
 * reached through the pointer stored at the address in the word at 0x027EEFE8. After setting the
 * halfword at R1+2 to 1, it checks the index against the entry count at +0x322 and the +20
 * halfword against 0x3F, returning 5 when a check fails. An index equal to the word at 0x027EEFEC
 * rewrites entries 1 to count − 1, any other nonzero index rewrites only that entry, and zero
 * rewrites none. It then calls FUN_027EA9BC with the +20 halfword when that is nonzero, and
 * returns 0.
 */
using System;
using static RecompiledFuncs.ARM7.Funcs;
using LibRecomp;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EEEE8(RecompContext ctx)
        {
            NoteEntry(0x027EEEE8);
            uint fillAddress = ctx.R14 & ~1u;
            // A pending resume restarts at the matching label, skipping the prologue and the
            // two-word push.
            if (HasPendingResume)
            { // fast path: instruction-granular resume
                if (TakePendingResume(0x027EEF28)) goto resume_1;
                if (TakePendingResume(0x027EEF44)) goto resume_2;
                if (TakePendingResume(0x027EEF60)) goto resume_3;
                if (TakePendingResume(0x027EEF80)) goto resume_4;
                if (TakePendingResume(0x027EEF98)) goto resume_5;
                if (TakePendingResume(0x027EEFCC)) goto resume_6;
                if (TakePendingResume(0x027EEFDC)) goto resume_7;
                if (TakePendingResume(0x027EEFE0)) goto resume_8;
            }
            Scheduler.Cycles += 88;
            NoteBlock(ctx, 0x027EEEE8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x027EEEE8);
            }
            uint sp = ctx.R13 - 0x00000008;
            Write32(sp, ctx.R4);
            Write32(sp + 0x00000004u, ctx.R14);
            // Two sequential stores are made here; CPUTiming's saving for them is subtracted from
            // the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2);
            ctx.R13 = sp;
            // R12 takes the word stored at 0x027EEFE8. The pointer found at that address leads to
            // the structure whose word at +0x31C becomes the table base in R2 and whose halfword
            // at +0x322 is the entry count.
            ctx.R12 = Word(0x027EEFE8);
            ctx.R3 = 0x00000001;
            ctx.R2 = Word(ctx.R12);
            ctx.R2 = Word(ctx.R2 + 0x31Cu);
            Write16(ctx.R1 + 0x00000002u, (ushort)ctx.R3);
            ctx.R1 = Word(ctx.R12);
            ctx.R4 = Halfword(ctx.R0 + 0x00000010u);
            ctx.R1 = ctx.R1 + 0x00000300;
            ctx.R1 = Halfword(ctx.R1 + 0x00000022u);
            {
                uint __lhs = ctx.R4;
                uint __rhs = ctx.R1;
                ctx.C = __lhs >= __rhs;
            }
            // An index below the count skips the second test. Otherwise only 0x10000 − 1 = 0xFFFF
            // is accepted, and any other index returns 5.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 16;
                ctx.R1 = 0x00010000 - ctx.R3;
                {
                    uint __lhs = ctx.R4;
                    uint __rhs = ctx.R1;
                    uint __diff = __lhs - __rhs;
                    ctx.N = (int)__diff < 0;
                    ctx.Z = __diff == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __diff))) < 0;
                }
                if (!ctx.Z)
                    ctx.R0 = 0x00000005;
                if (!ctx.Z)
                { Scheduler.Cycles += 22; goto resume_8; }
            }
            resume_1: // instruction-granular resume at 0x027EEF28
            Scheduler.Cycles += 14;
            ctx.R3 = Halfword(ctx.R0 + 0x00000014u);
            {
                uint __lhs = ctx.R3;
                uint __rhs = 0x0000003F;
                uint __diff = __lhs - __rhs;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
            }
            // The +20 halfword passes when it is at most 0x3F. A larger value passes only if it
            // equals the word at 0x027EEFEC; otherwise 5 is returned.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 18;
                ctx.R1 = Word(0x027EEFEC);
                {
                    uint __lhs = ctx.R3;
                    uint __rhs = ctx.R1;
                    uint __diff = __lhs - __rhs;
                    ctx.N = (int)__diff < 0;
                    ctx.Z = __diff == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __diff))) < 0;
                }
                if (!ctx.Z)
                    ctx.R0 = 0x00000005;
                if (!ctx.Z)
                { Scheduler.Cycles += 22; goto resume_8; }
            }
            resume_2: // instruction-granular resume at 0x027EEF44
            Scheduler.Cycles += 14;
            ctx.R1 = Word(0x027EEFEC);
            {
                uint __diff = ctx.R4 - ctx.R1;
                ctx.Z = __diff == 0;
            }
            // An index other than the word at 0x027EEFEC takes the single-entry path at
            // 0x027EEF98. A match walks the entries starting from 1, so entry 0 is never written.
            if (!ctx.Z)
            { Scheduler.Cycles += 22; goto resume_5; }
            Scheduler.Cycles += 18;
            ctx.R12 = Word(0x027EEFE8);
            ctx.R4 = 0x00000001;
            ctx.R3 = 0x0000001C;
            Scheduler.Cycles += 22;
            // The loop is entered at its test, so a count of 0 or 1 writes no entry.
            goto resume_4;
            resume_3: // instruction-granular resume at 0x027EEF60
            Scheduler.Cycles += 50;
            // Each pass notes the block and services due events, so a long table walk still lets
            // scheduled events run.
            NoteBlock(ctx, 0x027EEF60);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x027EEF60);
            }
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R3);
            // The entry address is index × 28 plus the table base. For index 2 that is base +
            // 0x38, whose fields sit at base + 0x50 and base + 0x52.
            ctx.R14 = ctx.R4 * ctx.R3 + ctx.R2;
            ctx.R1 = Halfword(ctx.R0 + 0x00000012u);
            ctx.R4 = ctx.R4 + 0x00000001;
            // Field +0x1A always receives the +18 halfword, but field +0x18 is overwritten only
            // when it already holds a nonzero value.
            Write16(ctx.R14 + 0x0000001Au, (ushort)ctx.R1);
            ctx.R1 = Halfword(ctx.R14 + 0x00000018u);
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R1 = Halfword(ctx.R0 + 0x00000012u);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 14;
                Write16(ctx.R14 + 0x00000018u, (ushort)ctx.R1);
            }
            resume_4: // instruction-granular resume at 0x027EEF80
            Scheduler.Cycles += 24;
            ctx.R1 = Word(ctx.R12);
            ctx.R1 = ctx.R1 + 0x00000300;
            ctx.R1 = Halfword(ctx.R1 + 0x00000022u);
            {
                uint __lhs = ctx.R4;
                uint __rhs = ctx.R1;
                ctx.C = __lhs >= __rhs;
            }
            // The count is re-read each pass at pointer + 0x300 + 0x22. With a count of 3, entries
            // 1 and 2 are written and R4 ends at 3.
            if (!ctx.C)
            { Scheduler.Cycles += 22; goto resume_3; }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto resume_6;
            resume_5: // instruction-granular resume at 0x027EEF98
            Scheduler.Cycles += 8;
            // Index 0 writes nothing. A nonzero index gets the same two writes as one loop pass.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 64;
                ctx.R1 = 0x0000001C;
                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
                ctx.R3 = ctx.R4 * ctx.R1 + ctx.R2;
                ctx.R14 = Halfword(ctx.R0 + 0x00000012u);
                // R12 now addresses field +0x18 of entry 0, and R3 is rebuilt from the +16
                // halfword, which is the same index already held in R4.
                ctx.R12 = ctx.R2 + 0x00000018;
                Write16(ctx.R3 + 0x0000001Au, (ushort)ctx.R14);
                ctx.R2 = Halfword(ctx.R0 + 0x00000010u);
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                ctx.R3 = ctx.R2 * ctx.R1;
                ctx.R1 = Halfword(ctx.R12 + ctx.R3);
                ctx.Z = ctx.R1 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R1 = Halfword(ctx.R0 + 0x00000012u);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Write16(ctx.R12 + ctx.R3, (ushort)ctx.R1);
                }
            }
            resume_6: // instruction-granular resume at 0x027EEFCC
            Scheduler.Cycles += 14;
            ctx.R0 = Halfword(ctx.R0 + 0x00000014u);
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0x00000000;
                uint __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __diff))) < 0;
            }
            // The +20 halfword goes to FUN_027EA9BC in R0 only when it is nonzero; either way the
            // routine then returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EEFDC;
                PushActiveCall(0x027EEFDC);
                Funcs.FUN_027EA9BC(ctx);
                PopActiveCall();
                // If TryResumeAt does not accept this address during unwinding, the routine leaves
                // without popping its frame.
                if (IsUnwinding && !TryResumeAt(0x027EEFDC)) return;
            }
            resume_7: // instruction-granular resume at 0x027EEFDC
            Scheduler.Cycles += 4;
            ctx.R0 = 0x00000000;
            resume_8: // instruction-granular resume at 0x027EEFE0
            Scheduler.Cycles += 10;
            uint frame = ctx.R13;
            ctx.R4 = Read32(frame);
            ctx.R14 = Read32(frame + 0x00000004u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2);
            ctx.R13 = frame + 0x00000008;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A return into any of this routine's resume addresses continues at the matching
            // label; other targets inside the body raise JumpError.
            if ((target & ~1u) != fillAddress)
            {
                if ((target & ~1u) == 0x027EEF28)
                    goto resume_1;
                if ((target & ~1u) == 0x027EEF44)
                    goto resume_2;
                if ((target & ~1u) == 0x027EEF60)
                    goto resume_3;
                if ((target & ~1u) == 0x027EEF80)
                    goto resume_4;
                if ((target & ~1u) == 0x027EEF98)
                    goto resume_5;
                if ((target & ~1u) == 0x027EEFCC)
                    goto resume_6;
                if ((target & ~1u) == 0x027EEFDC)
                    goto resume_7;
                if ((target & ~1u) == 0x027EEFE0)
                    goto resume_8;
                if ((target & ~1u) >= 0x027EEEEAu && (target & ~1u) < 0x027EEFE8u)
                    throw JumpError("FUN_027EEEE8", 0x027EEFE4u, target);
                uint _ret = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, _ret, fillAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
