/*
 * Emulates one Thumb routine against the shared RecompContext registers, emulated memory and
 * Scheduler cycle counter. It counts the entries of a sixteen-entry, 12-byte-stride table at
 * 0x0227E238 whose +36 halfword matches a global key and whose +38 halfword is nonzero. It returns
 * early unless that count is below two header limits and a header countdown reaches zero.
 * Otherwise it reloads the countdown and takes a budget from the header limit minus the count. It
 * then sets up a 112-byte stack frame through FUN_020326DC and FUN_020DA3AC and rescans the table,
 * calling FUN_02032774, until a record flag bit is set or the budget runs out, which calls
 * FUN_020DA0D8. Calls may unwind, and resume labels let a later re-entry continue at the saved
 * address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using F = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entered with ctx holding the caller's registers; R14 carries the return address, with
        /// bit 0 marking Thumb state.
        /// </summary>
        public static void FUN_020DAB48(RecompContext ctx) {
            NoteEntry(0x020DAB48);
            // Return address with the Thumb bit cleared; the epilogue compares the popped address
            // with it to tell a plain return from a jump elsewhere.
            uint _ret = ctx.R14 & ~(uint)1;
            // On re-entry after an unwind, the pending resume address is matched against each
            // call-return and branch point, and control jumps straight to that label, skipping the
            // prologue.
            if (HasPendingResume) {
                if (TakePendingResume(0x020DAB5Eu)) goto resume_20DAB5E;
                if (TakePendingResume(0x020DAB6Eu)) goto resume_20DAB6E;
                if (TakePendingResume(0x020DAB7Cu)) goto resume_20DAB7C;
                if (TakePendingResume(0x020DABA2u)) goto resume_20DABA2;
                if (TakePendingResume(0x020DABB0u)) goto resume_20DABB0;
                if (TakePendingResume(0x020DABB6u)) goto resume_20DABB6;
                if (TakePendingResume(0x020DABC4u)) goto resume_20DABC4;
                if (TakePendingResume(0x020DABD0u)) goto resume_20DABD0;
                if (TakePendingResume(0x020DABE0u)) goto resume_20DABE0;
                if (TakePendingResume(0x020DABE8u)) goto resume_20DABE8;
                if (TakePendingResume(0x020DABF0u)) goto resume_20DABF0;
                if (TakePendingResume(0x020DABF2u)) goto resume_20DABF2;
                if (TakePendingResume(0x020DABF8u)) goto resume_20DABF8;
                if (TakePendingResume(0x020DAC12u)) goto resume_20DAC12;
                if (TakePendingResume(0x020DAC26u)) goto resume_20DAC26;
                if (TakePendingResume(0x020DAC28u)) goto resume_20DAC28;
                if (TakePendingResume(0x020DAC2Eu)) goto resume_20DAC2E;
                if (TakePendingResume(0x020DAC3Eu)) goto resume_20DAC3E;
                if (TakePendingResume(0x020DAC40u)) goto resume_20DAC40;
                if (TakePendingResume(0x020DAC44u)) goto resume_20DAC44;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB40, 11, true);
            NoteBlock(ctx, 0x020DAB48);
            // Scheduled events run whenever the accumulated cycles reach NextEvent; the same check
            // repeats at each loop head.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DAB48u);
            // Pushes R3–R7 and the link register as six words upward from SP−24, so the saved R14
            // in the highest slot is what the epilogue pops as the return target.
            uint r13_old = ctx.R13;
            uint sp = r13_old - 24u;
            Memory.Write32(sp+0u, ctx.R3);
            Memory.Write32(sp+4u, ctx.R4);
            Memory.Write32(sp+8u, ctx.R5);
            Memory.Write32(sp+12u, ctx.R6);
            Memory.Write32(sp+16u, ctx.R7);
            Memory.Write32(sp+20u, ctx.R14);
            // Subtracts the sequential-access saving for the six-word store from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = r13_old - 24u;
            // Reserves 112 bytes of locals: the word at SP+0 becomes a stack-passed argument, SP+4
            // or SP+40 a buffer start, and SP+76 a record whose halfword at +30 and word at +32
            // are read later.
            ctx.R13 = ctx.R13 - 112u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAC48);
            ctx.R0 = 0x0227E2B8u;
            ctx.R3 = 12u;
            // R4 is the key for the whole routine, the word 112 bytes past 0x0227E2B8; both table
            // scans compare it with each entry's +36 halfword.
            ctx.R4 = Loads.Word(ctx.R0 + 112u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAC4C);
            // R0 is the table base and entries are 12 bytes apart, so entry i's fields sit at
            // base+36+12i, base+38+12i and base+40+12i; R1 counts i from 0 and R5 counts matches.
            ctx.R0 = 0x0227E238u;
            ctx.R5 = 0u;
            ctx.R1 = 0u;
            ctx.R7 = 12u;
            ctx.R2 = 12u;
            // R3 becomes 12−13 = 0xFFFFFFFF, a wildcard: when the key equals it, the first scan
            // skips the key test and counts every entry with a nonzero +38 halfword.
            ctx.R3 = ctx.R3 - 13u;
            resume_20DAB5E:;
            // Loop head of the counting scan.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB40, 1, true) + CPUTiming.FetchCycles(0x020DAB60, 1, true);
            NoteBlock(ctx, 0x020DAB5Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DAB5Eu);
            { uint a = ctx.R4, b = ctx.R3; uint r = a - b; ctx.Z = r == 0u; }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB6Eu, true); goto resume_20DAB6E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB60, 6, true);
            // Computes entry address base + i*12 and loads its +36 halfword; a mismatch skips the
            // entry without counting it.
            ctx.R6 = ctx.R1;
            ctx.R6 = (ctx.R2 * ctx.R6) & 0xFFFFFFFFu;
            ctx.R6 = ctx.R0 + ctx.R6;
            ctx.R6 = Loads.Halfword(ctx.R6 + 36u);
            { uint a = ctx.R4, b = ctx.R6; uint r = a - b; ctx.Z = r == 0u; }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB7Cu, true); goto resume_20DAB7C; }
            resume_20DAB6E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB60, 6, true);
            ctx.R6 = ctx.R1;
            ctx.R6 = (ctx.R7 * ctx.R6) & 0xFFFFFFFFu;
            ctx.R6 = ctx.R0 + ctx.R6;
            ctx.R6 = Loads.Halfword(ctx.R6 + 38u);
            { uint r = ctx.R6; ctx.Z = r == 0u; }
            // An entry counts only when its +38 halfword is nonzero. For example, with key 5 and
            // two entries holding 5 at +36 but only one nonzero at +38, R5 ends at 1.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB7Cu, true); goto resume_20DAB7C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB60, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            resume_20DAB7C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB60, 2, true) + CPUTiming.FetchCycles(0x020DAB80, 1, true);
            // Advances i; the N≠V test below is a signed less-than, so the scan covers i = 0
            // through 15.
            ctx.R1 = ctx.R1 + 1u;
            { uint a = ctx.R1, b = 16u; uint r = (uint)a - (uint)b; ctx.N = (int)r < 0; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; }
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB5Eu, true); goto resume_20DAB5E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB80, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAC4C);
            ctx.R6 = 0x0227E238u;
            // The header byte at base+4 is the first limit. N==V is signed greater-or-equal, so a
            // count at or above it leaves through the epilogue with nothing else done.
            ctx.R0 = Memory.Read8(ctx.R6 + 4u);
            { uint a = ctx.R5, b = ctx.R0; uint r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = a >= b; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; }
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC44u, true); goto resume_20DAC44; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB80, 3, true);
            // The second limit is the halfword at base+34, checked the same way. Past both checks
            // R5 is strictly below it, which keeps the later subtraction from wrapping.
            ctx.R0 = Loads.Halfword(ctx.R6 + 34u);
            { uint a = ctx.R5, b = ctx.R0; uint r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = a >= b; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; }
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC44u, true); goto resume_20DAC44; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB80, 6, true);
            // Decrements the 16-bit countdown at base+0 and rereads it; only a result of zero
            // continues. A countdown of 1 proceeds, while 0 wraps to 0xFFFF through the 16-bit
            // store and exits.
            ctx.R0 = Loads.Halfword(ctx.R6 + 0u);
            ctx.R0 = ctx.R0 - 1u;
            Memory.Write16(ctx.R6 + 0u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R6 + 0u);
            { uint a = ctx.R0, b = 0u; uint r = (uint)a - (uint)b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = a >= b; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC44u, true); goto resume_20DAC44; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB80, 2, true) + CPUTiming.FetchCycles(0x020DABA0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAC50);
            // Calls FUN_020DA384 with base+2 in R0; its R0 result is written back at base+0 as the
            // new countdown.
            ctx.R0 = 0x0227E23Au;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA384u, true);
            ctx.R14 = 0x020DABA3u;
            PushActiveCall(0x020DABA2u);
            F.FUN_020DA384(ctx);
            PopActiveCall();
            // If an unwind is in progress and cannot resume at this return point, the routine
            // exits at once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(0x020DABA2u)) return;
            resume_20DABA2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABA0, 7, true);
            Memory.Write16(ctx.R6 + 0u, (ushort)ctx.R0);
            // R0 becomes the +34 limit minus the match count; with limit 8 and count 3 it is 5.
            ctx.R0 = Loads.Halfword(ctx.R6 + 34u);
            { uint a = ctx.R0, b = ctx.R5; uint r = (uint)a - (uint)b; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; ctx.R0 = r; }
            // The shift pair keeps only the low 16 bits before the value is passed to
            // FUN_02034920.
            ctx.R0 = ctx.R0 << 16;
            { uint r = ctx.R0 >> 16; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = (ctx.R0 & 0x00008000u) != 0; ctx.R0 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = 0x020DABB1u;
            PushActiveCall(0x020DABB0u);
            F.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DABB0u)) return;
            resume_20DABB0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABA0, 3, true);
            { uint a = ctx.R0, b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < a; ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0; ctx.R7 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02062660u, true);
            ctx.R14 = 0x020DABB7u;
            PushActiveCall(0x020DABB6u);
            F.FUN_02062660(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DABB6u)) return;
            resume_20DABB6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABA0, 2, true);
            { uint a = ctx.R0, b = 0u; uint r = (uint)a - (uint)b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = a >= b; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; }
            // A nonzero FUN_02062660 result uses the buffer at SP+40 and a source value returned
            // by FUN_02030CE8. A zero result uses the buffer at SP+4 and a value 164 bytes past
            // the word at offset 12 of the object pointed to by 0x0219C0D0.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DABD0u, true); goto resume_20DABD0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABA0, 3, true) + CPUTiming.FetchCycles(0x020DABC0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAC54);
            // Loads the pointer stored at 0x0219C0D0, then its word at +12, and passes that to
            // FUN_02030CE8; the result becomes R1.
            ctx.R0 = 0x0219C0D0u;
            ctx.R0 = Loads.Word(ctx.R0 + 0u);
            ctx.R0 = Loads.Word(ctx.R0 + 12u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030CE8u, false);
            ctx.R14 = 0x020DABC5u;
            PushActiveCall(0x020DABC4u);
            F.FUN_02030CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DABC4u)) return;
            resume_20DABC4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABC0, 6, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = 1u;
            // R5 keeps the buffer address across calls, since R0–R3 are not preserved by callees
            // under the ARM calling convention. The 1 stored at SP+0 is the stack-passed fifth
            // argument.
            ctx.R5 = ctx.R13 + 40u;
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            { uint a = ctx.R5, b = 0u; uint r = a + b; ctx.C = r < a; ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0; ctx.R0 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DABE0u, true);
            goto resume_20DABE0;
            resume_20DABD0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABC0, 8, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAC54);
            // Uses the same source object as the other branch, but R1 points 164 bytes into it
            // instead of going through FUN_02030CE8.
            ctx.R1 = 0x0219C0D0u;
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0u);
            ctx.R5 = ctx.R13 + 4u;
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            ctx.R0 = ctx.R5;
            { uint a = ctx.R1, b = 164u; uint r = a + b; ctx.C = r < a; ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0; ctx.R1 = r; }
            resume_20DABE0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABE0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAC58);
            // Both branches meet here with R0 = buffer, R1 = source and the stack word 1. R2 =
            // 4104 and R3 = 0 complete the arguments to FUN_020326DC, and the N and Z updates
            // mirror a flag-setting move of zero.
            ctx.R2 = 4104u;
            ctx.R3 = 0u;
            ctx.N = (int)(ctx.R3 & 0x80000000u) != 0;
            ctx.Z = ctx.R3 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020326DCu, false);
            ctx.R14 = 0x020DABE9u;
            PushActiveCall(0x020DABE8u);
            F.FUN_020326DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DABE8u)) return;
            resume_20DABE8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABE0, 4, true);
            // FUN_020DA3AC gets the local record at SP+76 in R0 and the buffer, kept in R5, in R1.
            // Control then goes straight to the flag test, so FUN_02032774 is not called on this
            // first pass.
            ctx.R0 = ctx.R13 + 76u;
            { uint a = ctx.R5, b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < a; ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0; ctx.R1 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA3ACu, true);
            ctx.R14 = 0x020DABF1u;
            PushActiveCall(0x020DABF0u);
            F.FUN_020DA3AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DABF0u)) return;
            resume_20DABF0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABE0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC2Eu, true);
            goto resume_20DAC2E;
            resume_20DABF2:;
            // Loop head of the retry scan: it services events, then reloads R3 from the record's
            // word at SP+108 and clears the result R5 and the index R6.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABE0, 3, true);
            NoteBlock(ctx, 0x020DABF2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DABF2u);
            // R3 is used as a pointer: the halfword it points to is compared with each entry's +38
            // field.
            ctx.R3 = Loads.Word(ctx.R13 + 108u);
            ctx.R5 = 0u;
            ctx.R6 = 0u;
            resume_20DABF8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DABE0, 4, true) + CPUTiming.FetchCycles(0x020DAC00, 4, true);
            NoteBlock(ctx, 0x020DABF8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DABF8u);
            // Recomputes entry i's address from the table base on each pass because R0–R2 are
            // reused for scratch.
            ctx.R0 = 12u;
            ctx.R1 = ctx.R6;
            ctx.R1 = (ctx.R0 * ctx.R1) & 0xFFFFFFFFu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAC4C);
            ctx.R0 = 0x0227E238u;
            ctx.R2 = ctx.R0 + ctx.R1;
            // Unlike the first scan, there is no wildcard here. A key of 0xFFFFFFFF can never
            // equal a zero-extended halfword, so then no entry matches and R5 stays 0.
            ctx.R0 = Loads.Halfword(ctx.R2 + 36u);
            { uint a = ctx.R4, b = ctx.R0; uint r = a - b; ctx.Z = r == 0u; }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC12u, true); goto resume_20DAC12; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC00, 4, true);
            // An entry matches when its +36 halfword equals the key and its +38 halfword equals
            // the halfword at R3; the +40 halfword of the last matching entry is kept in R5.
            ctx.R1 = Loads.Halfword(ctx.R3 + 0u);
            ctx.R0 = Loads.Halfword(ctx.R2 + 38u);
            { uint a = ctx.R1, b = ctx.R0; uint r = a - b; ctx.Z = r == 0u; }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC12u, true); goto resume_20DAC12; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC00, 1, true);
            ctx.R5 = Loads.Halfword(ctx.R2 + 40u);
            resume_20DAC12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC00, 3, true);
            // Same signed i < 16 bound as the first scan.
            ctx.R6 = ctx.R6 + 1u;
            { uint a = ctx.R6, b = 16u; uint r = (uint)a - (uint)b; ctx.N = (int)r < 0; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; }
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DABF8u, true); goto resume_20DABF8; }
            // A nonzero R5 means a match was found, and control goes on to FUN_02032774 without
            // touching the budget.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC00, 2, true);
            { uint a = ctx.R5, b = 0u; uint r = (uint)a - (uint)b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = a >= b; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC28u, true); goto resume_20DAC28; }
            // On no match R7 is decremented, and carry (no borrow) means it was at least 1 before.
            // With a budget of 2, the first and second misses continue, and the third, starting
            // from 0, falls through to FUN_020DA0D8.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC00, 2, true);
            { uint a = ctx.R7, b = 1u; uint r = (uint)a - (uint)b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = a >= b; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; ctx.R7 = r; }
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC28u, true); goto resume_20DAC28; }
            // Passes the record's pointer to FUN_020DA0D8 and then leaves through the epilogue,
            // ending the retry loop.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC20, 3, true);
            { uint a = ctx.R3, b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < a; ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0; ctx.R0 = r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA0D8u, true);
            ctx.R14 = 0x020DAC27u;
            PushActiveCall(0x020DAC26u);
            F.FUN_020DA0D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DAC26u)) return;
            resume_20DAC26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC20, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC44u, true);
            goto resume_20DAC44;
            resume_20DAC28:;
            // Calls FUN_02032774 with the record at SP+76, then falls into the flag test.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC20, 3, true);
            ctx.R0 = ctx.R13 + 76u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032774u, false);
            ctx.R14 = 0x020DAC2Fu;
            PushActiveCall(0x020DAC2Eu);
            F.FUN_02032774(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DAC2Eu)) return;
            resume_20DAC2E:;
            // Isolates bit 0 of the record's halfword at +30 (SP+106) via a left then right shift
            // by 31.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC20, 6, true);
            ctx.R0 = ctx.R13 + 76u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 30u);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            { uint a = ctx.R0, b = 1u; uint r = (uint)a - (uint)b; ctx.Z = r == 0u; }
            // A set bit gives R0 = 0 and leaves the loop; a clear bit gives R0 = 1 and repeats the
            // scan from the loop head.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC3Eu, true); goto resume_20DAC3E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC20, 2, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAC40u, true);
            goto resume_20DAC40;
            resume_20DAC3E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC20, 1, true);
            ctx.R0 = 0u;
            resume_20DAC40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAC40, 2, true);
            { uint a = ctx.R0, b = 0u; uint r = (uint)a - (uint)b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = a >= b; ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DABF2u, true); goto resume_20DABF2; }
            resume_20DAC44:;
            // Epilogue: frees the 112-byte locals, restores R3–R7 from the six-word save area and
            // takes the saved R14 as the target, charging one extra cycle.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DAC40, 2, true);
            ctx.R13 = ctx.R13 + 112u;
            uint pop_sp = ctx.R13;
            ctx.R3 = Memory.Read32(pop_sp+0u);
            ctx.R4 = Memory.Read32(pop_sp+4u);
            ctx.R5 = Memory.Read32(pop_sp+8u);
            ctx.R6 = Memory.Read32(pop_sp+12u);
            ctx.R7 = Memory.Read32(pop_sp+16u);
            uint mode_target = Memory.Read32(pop_sp+20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_sp, 6, false);
            ctx.R13 = pop_sp + 24u;
            // Bit 0 of the popped target selects Thumb state, both for the jump cost and for the
            // CPSR update on return.
            Scheduler.Cycles += CPUTiming.JumpCycles(mode_target, (mode_target & 1u) != 0);
            uint target = mode_target & ~(uint)1;
            // A target equal to the entry return address is an ordinary return.
            if (target == _ret) goto exit_return;
            // A target at one of this routine's own labels continues inside it.
            switch (target) {
                case 0x020DAB5Eu: goto resume_20DAB5E;
                case 0x020DAB6Eu: goto resume_20DAB6E;
                case 0x020DAB7Cu: goto resume_20DAB7C;
                case 0x020DABD0u: goto resume_20DABD0;
                case 0x020DABE0u: goto resume_20DABE0;
                case 0x020DABF2u: goto resume_20DABF2;
                case 0x020DABF8u: goto resume_20DABF8;
                case 0x020DAC12u: goto resume_20DAC12;
                case 0x020DAC28u: goto resume_20DAC28;
                case 0x020DAC2Eu: goto resume_20DAC2E;
                case 0x020DAC3Eu: goto resume_20DAC3E;
                case 0x020DAC40u: goto resume_20DAC40;
                case 0x020DAC44u: goto resume_20DAC44;
            }
            // Any other address inside this routine's range is not a valid entry point, so it
            // raises JumpError with the failing target.
            if (target >= 0x020DAB4Au && target < 0x020DAC5Cu) throw JumpError("FUN_020DAB48", 0x020DAC46u, mode_target);
            // Addresses outside the routine are dispatched through IndirectJump, and TailJump then
            // receives the saved link and the expected return address.
            uint _lr = ctx.R14;
            Recomp.IndirectJump(ctx, mode_target);
            TailJump(ctx, _lr, _ret);
            exit_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((mode_target & 1u) << 5), 0xFF);
            return;
        }
    }
}
