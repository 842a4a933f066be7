/*
 * Two guest Thumb routines run as C# on a shared RecompContext register file, reading and writing
 * guest memory through Memory and Loads. Each block adds its cost to Scheduler.Cycles, and
 * Recomp.HandleEvents runs once the count reaches Scheduler.NextEvent. FUN_020D5F44 scans entries
 * 1 to 31 of a table of 124-byte entries, reached through the pointer at offset 200 of the object
 * in r0, for the first entry whose word at +16 is nonzero and for which FUN_0200E4C4 returns zero.
 * It then fills fields of the object from that entry, calls FUN_020D7874, sets two words and
 * returns 1, or returns 0 if nothing matched. FUN_020D5FF4 returns 0 when r2 is above 102;
 * otherwise it calls FUN_0200E468 with r0 moved forward by 0x5C4 and returns 1. Both share one
 * call protocol: set r14 to an odd return address, wrap the call in PushActiveCall and
 * PopActiveCall, and after an unwind either resume at the labelled return point or return at once.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes an object address in r0 and a second argument in r1, and returns 1 or 0 in r0.
            /// Across the calls, r5 holds the object, r6 the loop index, r4 the current entry's
            /// byte offset and r7 the result, so later steps rely on these registers keeping their
            /// values through each callee.
            /// </summary>
            public static void FUN_020D5F44(RecompContext ctx) {
                Recomp.NoteEntry(0x020D5F44);
                // This is the return address with the Thumb bit cleared. The epilogue compares the
                // popped return address with it to choose between a plain return and a jump
                // somewhere else.
                uint callerReturn = ctx.R14 & 0xFFFFFFFE;
                // When an unwind re-enters the function, execution skips straight to the label
                // after the interrupted call. Each address is that call's return point with bit 0
                // cleared, and TakePendingResume consumes the match.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020D5F50)) goto l_020D5F50;
                    if (Recomp.TakePendingResume(0x020D5F6E)) goto l_020D5F6E;
                    if (Recomp.TakePendingResume(0x020D5F80)) goto l_020D5F80;
                    if (Recomp.TakePendingResume(0x020D5FA2)) goto l_020D5FA2;
                    if (Recomp.TakePendingResume(0x020D5FB6)) goto l_020D5FB6;
                    if (Recomp.TakePendingResume(0x020D5FCA)) goto l_020D5FCA;
                    if (Recomp.TakePendingResume(0x020D5FD4)) goto l_020D5FD4;
                    if (Recomp.TakePendingResume(0x020D5FD6)) goto l_020D5FD6;
                    if (Recomp.TakePendingResume(0x020D5FDA)) goto l_020D5FDA;
                    if (Recomp.TakePendingResume(0x020D5FE2)) goto l_020D5FE2;
                    if (Recomp.TakePendingResume(0x020D5FEC)) goto l_020D5FEC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5F40, 6,  true);
                Recomp.NoteBlock(ctx, 0x020D5F44);
                // Charges the first block's fetch cost and lets due scheduler events run before
                // any register or memory change.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D5F44);
                {
                    uint RecompUtil_stackVar_18_0 = ctx.R13 - 24; // push {r3, r4, r5, r6, r7, lr}
                    Memory.Write32(RecompUtil_stackVar_18_0, ctx.R3);
                    Memory.Write32(RecompUtil_stackVar_18_0 + 4, ctx.R4);
                    Memory.Write32(RecompUtil_stackVar_18_0 + 8, ctx.R5);
                    Memory.Write32(RecompUtil_stackVar_18_0 + 12, ctx.R6);
                    Memory.Write32(RecompUtil_stackVar_18_0 + 16, ctx.R7);
                    Memory.Write32(RecompUtil_stackVar_18_0 + 20, ctx.R14);
                    // Credits the sequential-access saving for the six-register store against the
                    // cycle count, then lowers the stack pointer by the 24 bytes written.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 24, 6, true);
                    ctx.R13 -= 24;
                };
                ctx.R5 = ctx.R0; // mov r5, r0
                // Reuses the slot saved for r3 as the local that holds the second argument. The
                // final pop therefore loads this value, not the entry r3, back into r3.
                Memory.Write32(ctx.R13, ctx.R1); // str r1, [sp]
                ctx.R7 = 0; // mov r7, #0
                // The index starts at 1, so table entry 0 is never examined. r7 stays 0 unless a
                // match is handled.
                ctx.R6 = 1; // mov r6, #1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5FD6,  true);
                // Goes to the loop test first, so the body runs only while r6 is below 32.
                goto l_020D5FD6; // b #0x20d5fd6
                l_020D5F50:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5F40, 8,  true) + CPUTiming.FetchCycles(0x020D5F60, 2,  true);
                Recomp.NoteBlock(ctx, 0x020D5F50);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D5F50);
                ctx.R0 = 0x7C; // mov r0, #0x7c
                ctx.R4 = ctx.R6; // mov r4, r6
                // Gives the byte offset of entry r6 in 124-byte steps. For r6 = 3 this is 372, so
                // the entry sits at the pointer loaded from object+200 plus 372.
                uint RecompUtil_stackVar_30_8 = ctx.R0 * ctx.R4;
                ctx.R4 = RecompUtil_stackVar_30_8;
                ctx.R0 = ctx.R5; // mov r0, r5
                ctx.R0 = ctx.R0 + 200; // add r0, #0xc8
                ctx.R0 = Loads.Word(ctx.R0); // ldr r0, [r0]
                ctx.R1 = ctx.R0 + ctx.R4; // add r1, r0
                // A zero word at entry+16 marks an entry to skip; that path only advances r6.
                ctx.R0 = Loads.Word(ctx.R1 + 16); // ldr r0, [r1, #0x10]
                {
                    uint RecompUtil_stackVar_42_0 = ctx.R0;
                    ctx.Z = RecompUtil_stackVar_42_0 == (uint)(0);
                };
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5FD4,  true);
                    goto l_020D5FD4; // beq #0x20d5fd4
                };
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5F60, 5,  true);
                uint RecompUtil_stackVar_51_4 = ctx.R1;
                uint immAdd4 = 4;
                uint RecompUtil_stackVar_61_0 = RecompUtil_stackVar_51_4 + immAdd4;
                ctx.C = RecompUtil_stackVar_61_0 < RecompUtil_stackVar_51_4; ctx.V = (int)((RecompUtil_stackVar_51_4 ^ RecompUtil_stackVar_61_0) & (immAdd4 ^ RecompUtil_stackVar_61_0)) < 0;
                ctx.R0 = RecompUtil_stackVar_61_0; // add r0, r1, #4
                // Reloads the caller's second argument from the stack, because r1 now holds the
                // entry address.
                ctx.R1 = Loads.Word(ctx.R13); // ldr r1, [sp]
                uint RecompUtil_stackVar_66_0 = 6;
                ctx.N = (int)RecompUtil_stackVar_66_0 < 0; ctx.Z = RecompUtil_stackVar_66_0 == 0;
                ctx.R2 = RecompUtil_stackVar_66_0; // mov r2, #6
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E4C4,  true);
                // The odd return address marks a Thumb return. PushActiveCall records the call
                // site so that an unwind can resume at l_020D5F6E.
                ctx.R14 = 0x020D5F6F;
                Recomp.PushActiveCall(0x020D5F6E);
                // The callee gets entry+4, the caller's second argument and 6 in r0 to r2. Only a
                // zero result lets this entry be taken.
                Funcs.FUN_0200E4C4(ctx); // FUN_0200E4C4
                Recomp.PopActiveCall();
                // During an unwind that does not target this call site, returns at once and leaves
                // later state untouched.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5F6E)) return;
                l_020D5F6E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5F60, 2,  true);
                uint RecompUtil_stackVar_76_10 = ctx.R0;
                {
                    uint RecompUtil_stackVar_79_0 = RecompUtil_stackVar_76_10;
                    ctx.Z = RecompUtil_stackVar_79_0 == (uint)(0);
                };
                // Any nonzero result rejects the entry and moves on to the next index.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5FD4,  true);
                    goto l_020D5FD4; // bne #0x20d5fd4
                };
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5F60, 7,  true);
                ctx.R0 = ctx.R5; // mov r0, r5
                uint RecompUtil_stackVar_102_8 = ctx.R0;
                uint immAddD4 = 212;
                uint RecompUtil_stackVar_112_0 = RecompUtil_stackVar_102_8 + immAddD4;
                ctx.C = RecompUtil_stackVar_112_0 < RecompUtil_stackVar_102_8; ctx.V = (int)((RecompUtil_stackVar_102_8 ^ RecompUtil_stackVar_112_0) & (immAddD4 ^ RecompUtil_stackVar_112_0)) < 0;
                ctx.R0 = RecompUtil_stackVar_112_0; // add r0, #0xd4
                ctx.R1 = 0; // mov r1, #0
                ctx.R2 = 244; // mov r2, #0xf4
                uint immMovZero = 0;
                ctx.N = (int)immMovZero < 0; ctx.Z = immMovZero == 0;
                // FUN_01FF98E8 gets object+212, 0 and 244. r6 is reused as the zero byte stored at
                // object+213 below; the loop index is no longer needed because this path leaves
                // the loop.
                ctx.R6 = immMovZero; // mov r6, #0
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020D5F81;
                Recomp.PushActiveCall(0x020D5F80);
                Funcs.FUN_01FF98E8(ctx); // FUN_01FF98E8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5F80)) return;
                l_020D5F80:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5F80, 16,  true) + CPUTiming.FetchCycles(0x020D5FA0, 1,  true);
                ctx.R0 = ctx.R5; // mov r0, r5
                ctx.R1 = ctx.R5; // mov r1, r5
                // Setting r7 to 1 both fixes the return value and makes the code at l_020D5FDA
                // take its call-and-store path.
                ctx.R7 = 1; // mov r7, #1
                ctx.R0 = ctx.R0 + 212; // add r0, #0xd4
                Memory.Write8(ctx.R0, (byte)ctx.R7); // strb r7, [r0]
                ctx.R0 = ctx.R5; // mov r0, r5
                ctx.R0 = ctx.R0 + 213; // add r0, #0xd5
                Memory.Write8(ctx.R0, (byte)ctx.R6); // strb r6, [r0]
                ctx.R0 = ctx.R5; // mov r0, r5
                ctx.R0 = ctx.R0 + 200; // add r0, #0xc8
                // The entry address is rebuilt from object+200 plus r4, because r0 and r1 are not
                // relied on across the call while r4 is.
                ctx.R0 = Loads.Word(ctx.R0); // ldr r0, [r0]
                ctx.R1 = ctx.R1 + 214; // add r1, #0xd6
                ctx.R0 = ctx.R0 + ctx.R4; // add r0, r4
                uint RecompUtil_stackVar_134_0 = ctx.R0;
                uint immAdd4b = 4;
                uint RecompUtil_stackVar_144_0 = RecompUtil_stackVar_134_0 + immAdd4b;
                ctx.C = RecompUtil_stackVar_144_0 < RecompUtil_stackVar_134_0; ctx.V = (int)((RecompUtil_stackVar_134_0 ^ RecompUtil_stackVar_144_0) & (immAdd4b ^ RecompUtil_stackVar_144_0)) < 0;
                ctx.R0 = RecompUtil_stackVar_144_0; // add r0, #4
                uint RecompUtil_stackVar_149_0 = 6;
                ctx.N = (int)RecompUtil_stackVar_149_0 < 0; ctx.Z = RecompUtil_stackVar_149_0 == 0;
                ctx.R2 = RecompUtil_stackVar_149_0; // mov r2, #6
                Scheduler.Cycles += 2;
                // FUN_01FF9A60 is called three times, with (entry+4, object+214, 6), (entry+24,
                // object+220, 10) and (entry+22, object+232, 102) in r0, r1 and r2.
                ctx.R14 = 0x020D5FA3;
                Recomp.PushActiveCall(0x020D5FA2);
                Funcs.FUN_01FF9A60(ctx); // FUN_01FF9A60
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5FA2)) return;
                l_020D5FA2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FA0, 10,  true);
                ctx.R0 = ctx.R5; // mov r0, r5
                ctx.R0 = ctx.R0 + 200; // add r0, #0xc8
                ctx.R0 = Loads.Word(ctx.R0); // ldr r0, [r0]
                ctx.R1 = ctx.R5; // mov r1, r5
                ctx.R0 = ctx.R0 + ctx.R4; // add r0, r4
                ctx.R0 = ctx.R0 + 24; // add r0, #0x18
                uint RecompUtil_stackVar_168_0 = ctx.R1;
                uint immAddDC = 220;
                uint RecompUtil_stackVar_178_0 = RecompUtil_stackVar_168_0 + immAddDC;
                ctx.C = RecompUtil_stackVar_178_0 < RecompUtil_stackVar_168_0; ctx.V = (int)((RecompUtil_stackVar_168_0 ^ RecompUtil_stackVar_178_0) & (immAddDC ^ RecompUtil_stackVar_178_0)) < 0;
                ctx.R1 = RecompUtil_stackVar_178_0; // add r1, #0xdc
                uint RecompUtil_stackVar_183_0 = 10;
                ctx.N = (int)RecompUtil_stackVar_183_0 < 0; ctx.Z = RecompUtil_stackVar_183_0 == 0;
                ctx.R2 = RecompUtil_stackVar_183_0; // mov r2, #0xa
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020D5FB7;
                Recomp.PushActiveCall(0x020D5FB6);
                // This is the second transfer, using entry+24 and object+220 with length 10.
                Funcs.FUN_01FF9A60(ctx); // FUN_01FF9A60
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5FB6)) return;
                l_020D5FB6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FA0, 5,  true) + CPUTiming.FetchCycles(0x020D5FC0, 5,  true);
                ctx.R0 = ctx.R5; // mov r0, r5
                ctx.R0 = ctx.R0 + 200; // add r0, #0xc8
                ctx.R0 = Loads.Word(ctx.R0); // ldr r0, [r0]
                ctx.R1 = ctx.R5; // mov r1, r5
                ctx.R0 = ctx.R0 + ctx.R4; // add r0, r4
                ctx.R0 = ctx.R0 + 22; // add r0, #0x16
                uint RecompUtil_stackVar_199_0 = ctx.R1;
                uint immAddE8 = 232;
                uint RecompUtil_stackVar_209_0 = RecompUtil_stackVar_199_0 + immAddE8;
                ctx.C = RecompUtil_stackVar_209_0 < RecompUtil_stackVar_199_0; ctx.V = (int)((RecompUtil_stackVar_199_0 ^ RecompUtil_stackVar_209_0) & (immAddE8 ^ RecompUtil_stackVar_209_0)) < 0;
                ctx.R1 = RecompUtil_stackVar_209_0; // add r1, #0xe8
                uint RecompUtil_stackVar_214_0 = 102;
                ctx.N = (int)RecompUtil_stackVar_214_0 < 0; ctx.Z = RecompUtil_stackVar_214_0 == 0;
                ctx.R2 = RecompUtil_stackVar_214_0; // mov r2, #0x66
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020D5FCB;
                Recomp.PushActiveCall(0x020D5FCA);
                // This is the third transfer, using entry+22 and object+232 with length 102.
                Funcs.FUN_01FF9A60(ctx); // FUN_01FF9A60
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5FCA)) return;
                l_020D5FCA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FC0, 5,  true);
                ctx.R0 = 255; // mov r0, #0xff
                ctx.R1 = 255; // mov r1, #0xff
                ctx.R0 = ctx.R0 + 80; // add r0, #0x50
                // 255 + 80 gives offset 335, so byte 0xFF goes to object+335. The offset is built
                // in two steps because a Thumb mov immediate holds at most 255.
                Memory.Write8(ctx.R5 + ctx.R0, (byte)ctx.R1); // strb r1, [r5, r0]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5FDA,  true);
                // Leaves the loop right after the first match, so later entries are never
                // examined.
                goto l_020D5FDA; // b #0x20d5fda
                l_020D5FD4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FC0, 1,  true);
                // On the skip path, advances to the next index and falls into the loop test.
                ctx.R6 = ctx.R6 + 1; // add r6, #1
                l_020D5FD6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FC0, 2,  true);
                uint RecompUtil_stackVar_288_0 = ctx.R6;
                uint immCmp32 = 32;
                uint RecompUtil_stackVar_298_0 = RecompUtil_stackVar_288_0 - immCmp32;
                ctx.N = (int)RecompUtil_stackVar_298_0 < 0; ctx.V = (int)((RecompUtil_stackVar_288_0 ^ immCmp32) & (RecompUtil_stackVar_288_0 ^ RecompUtil_stackVar_298_0)) < 0;
                // Signed test for r6 < 32, taken while N differs from V. At r6 = 31 the difference
                // is negative, so the loop runs again; at r6 = 32 it is 0, both flags are clear
                // and the loop ends.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5F50,  true);
                    goto l_020D5F50; // blt #0x20d5f50
                };
                l_020D5FDA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FC0, 2,  true);
                uint RecompUtil_stackVar_308_0 = ctx.R7;
                uint immCmp0 = 0;
                uint RecompUtil_stackVar_318_4 = RecompUtil_stackVar_308_0 - immCmp0;
                ctx.N = (int)RecompUtil_stackVar_318_4 < 0; ctx.Z = RecompUtil_stackVar_318_4 == 0; ctx.C = RecompUtil_stackVar_308_0 >= immCmp0; ctx.V = (int)((RecompUtil_stackVar_308_0 ^ immCmp0) & (RecompUtil_stackVar_308_0 ^ RecompUtil_stackVar_318_4)) < 0;
                // r7 = 0 means no entry matched, so the function returns 0 without calling
                // FUN_020D7874 or writing the two words.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5FEC,  true);
                    goto l_020D5FEC; // beq #0x20d5fec
                };
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FC0, 1,  true) + CPUTiming.FetchCycles(0x020D5FE0, 1,  true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7874,  true);
                ctx.R14 = 0x020D5FE3;
                Recomp.PushActiveCall(0x020D5FE2);
                // No arguments are set up for FUN_020D7874. On the match path, r0 still holds 335
                // and r1 holds 255 from the byte store at object+335.
                Funcs.FUN_020D7874(ctx); // FUN_020D7874
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5FE2)) return;
                l_020D5FE2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FE0, 5,  true);
                ctx.R0 = 9; // mov r0, #9
                // Sets the word at object+4 to 9.
                Memory.Write32(ctx.R5 + 4, ctx.R0); // str r0, [r5, #4]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5FF0);
                ctx.R0 = 1580; // ldr r0, =0x62c
                ctx.R1 = 1; // mov r1, #1
                // 1580 is 0x62C, so the word at object+0x62C becomes 1.
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R1); // str r1, [r5, r0]
                l_020D5FEC:
                uint RecompUtil_stackVar_376_24;
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D5FE0, 2,  true);
                    uint RecompUtil_stackVar_361_0 = ctx.R7;
                    uint immAdd0 = 0;
                    uint RecompUtil_stackVar_371_0 = RecompUtil_stackVar_361_0 + immAdd0;
                    ctx.N = (int)RecompUtil_stackVar_371_0 < 0; ctx.Z = RecompUtil_stackVar_371_0 == 0; ctx.C = RecompUtil_stackVar_371_0 < RecompUtil_stackVar_361_0; ctx.V = (int)((RecompUtil_stackVar_361_0 ^ RecompUtil_stackVar_371_0) & (immAdd0 ^ RecompUtil_stackVar_371_0)) < 0;
                    // Copies r7 into r0 as the return value: 1 after a handled match, 0 otherwise.
                    ctx.R0 = RecompUtil_stackVar_371_0; // add r0, r7, #0
                    uint RecompUtil_stackVar_376_0 = ctx.R13;
                    uint RecompUtil_stackVar_376_4 = RecompUtil_stackVar_376_0;
                    ctx.R3 = Memory.Read32(RecompUtil_stackVar_376_4); // pop {r3, r4, r5, r6, r7, r14}
                    ctx.R4 = Memory.Read32(RecompUtil_stackVar_376_4 + 4);
                    ctx.R5 = Memory.Read32(RecompUtil_stackVar_376_4 + 8);
                    ctx.R6 = Memory.Read32(RecompUtil_stackVar_376_4 + 12);
                    ctx.R7 = Memory.Read32(RecompUtil_stackVar_376_4 + 16);
                    // The saved r14 is popped into a local rather than into r14, and it serves as
                    // the branch target below.
                    RecompUtil_stackVar_376_24 = Memory.Read32(RecompUtil_stackVar_376_4 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(RecompUtil_stackVar_376_0, 6, false);
                    ctx.R13 = RecompUtil_stackVar_376_0 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(RecompUtil_stackVar_376_24, (RecompUtil_stackVar_376_24 & 1) != 0);
                    // On a normal return the popped address equals the entry-time return address,
                    // and control falls through to the CPSR update. Otherwise, a target at one of
                    // this function's labels is jumped to directly. An address inside 0x020D5F46
                    // to 0x020D5FF3 that is not a label throws JumpError. Any other address runs
                    // through IndirectJump and then TailJump.
                    if ((RecompUtil_stackVar_376_24 & 0xFFFFFFFE) != callerReturn) {
                        switch (RecompUtil_stackVar_376_24 & 0xFFFFFFFE) {
                            case 0x020D5F50: goto l_020D5F50;
                            case 0x020D5FD4: goto l_020D5FD4;
                            case 0x020D5FD6: goto l_020D5FD6;
                            case 0x020D5FDA: goto l_020D5FDA;
                            case 0x020D5FEC: goto l_020D5FEC;
                            default: if ((RecompUtil_stackVar_376_24 & 0xFFFFFFFE) >= 0x020D5F46 && (RecompUtil_stackVar_376_24 & 0xFFFFFFFE) <= 0x020D5FF3) throw Recomp.JumpError("FUN_020D5F44", 0x020D5FEE, RecompUtil_stackVar_376_24); break;
                        }
                        uint RecompUtil_stackVar_390_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, RecompUtil_stackVar_376_24);
                        Recomp.TailJump(ctx, RecompUtil_stackVar_390_0, callerReturn);
                    }
                };
                // Bit 0 of the popped address sets or clears CPSR bit 5, the Thumb bit, as bx
                // does. An odd address such as 0x020D5F6F sets it.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((RecompUtil_stackVar_376_24 & 1) << 5), 0xFF); // bx lr
            }
            /// <summary>
            /// Returns 0 in r0 without calling anything when r2 exceeds 102. Otherwise it calls
            /// FUN_0200E468 with r0 plus 0x5C4, passing r1 and r2 through unchanged, and returns 1.
            /// </summary>
            public static void FUN_020D5FF4(RecompContext ctx) {
                Recomp.NoteEntry(0x020D5FF4);
                uint callerReturn = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020D5FFE)) goto l_020D5FFE;
                    if (Recomp.TakePendingResume(0x020D6006)) goto l_020D6006;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FE0, 3,  true);
                Recomp.NoteBlock(ctx, 0x020D5FF4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D5FF4);
                {
                    // r3 is pushed with r14 and restored on both exits, so the 0x5C4 loaded into
                    // it later never reaches the caller.
                    uint RecompUtil_stackVar_18_0 = ctx.R13 - 8; // push {r3, r14}
                    Memory.Write32(RecompUtil_stackVar_18_0, ctx.R3);
                    Memory.Write32(RecompUtil_stackVar_18_0 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
                    ctx.R13 -= 8;
                };
                uint RecompUtil_stackVar_28_4 = ctx.R2;
                uint immCmp102 = 102;
                uint RecompUtil_stackVar_38_0 = RecompUtil_stackVar_28_4 - immCmp102;
                ctx.Z = RecompUtil_stackVar_38_0 == 0; ctx.C = RecompUtil_stackVar_28_4 >= immCmp102; ctx.V = (int)((RecompUtil_stackVar_28_4 ^ immCmp102) & (RecompUtil_stackVar_28_4 ^ RecompUtil_stackVar_38_0)) < 0;
                // Unsigned lower-or-same test. r2 = 102 sets Z and branches; r2 = 0 leaves C clear
                // and branches; r2 = 103 sets C with Z clear and takes the return-0 path. A value
                // that is negative when read as signed counts as a large unsigned number and is
                // rejected.
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5FFE,  true);
                    goto l_020D5FFE; // bls #0x20d5ffe
                };
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D5FE0, 2,  true);
                uint RecompUtil_stackVar_46_0 = 0;
                ctx.N = (int)RecompUtil_stackVar_46_0 < 0; ctx.Z = RecompUtil_stackVar_46_0 == 0;
                // This early exit returns 0 through the same epilogue checks as the main exit.
                ctx.R0 = RecompUtil_stackVar_46_0; // mov r0, #0
                uint RecompUtil_stackVar_51_0 = ctx.R13;
                uint RecompUtil_stackVar_51_4 = RecompUtil_stackVar_51_0;
                ctx.R3 = Memory.Read32(RecompUtil_stackVar_51_4); // pop {r3, r14}
                uint RecompUtil_stackVar_51_12 = Memory.Read32(RecompUtil_stackVar_51_4 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(RecompUtil_stackVar_51_0, 2, false);
                ctx.R13 = RecompUtil_stackVar_51_0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(RecompUtil_stackVar_51_12, (RecompUtil_stackVar_51_12 & 1) != 0);
                // A mismatch with the entry-time return address leads to a label jump to
                // 0x020D5FFE, a JumpError for other addresses from 0x020D5FF6 to 0x020D600F, or an
                // indirect jump followed by a tail jump.
                if ((RecompUtil_stackVar_51_12 & 0xFFFFFFFE) != callerReturn) {
                    switch (RecompUtil_stackVar_51_12 & 0xFFFFFFFE) {
                        case 0x020D5FFE: goto l_020D5FFE;
                        default: if ((RecompUtil_stackVar_51_12 & 0xFFFFFFFE) >= 0x020D5FF6 && (RecompUtil_stackVar_51_12 & 0xFFFFFFFE) <= 0x020D600F) throw Recomp.JumpError("FUN_020D5FF4", 0x020D5FFC, RecompUtil_stackVar_51_12); break;
                    }
                    uint RecompUtil_stackVar_64_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, RecompUtil_stackVar_51_12);
                    Recomp.TailJump(ctx, RecompUtil_stackVar_64_0, callerReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((RecompUtil_stackVar_51_12 & 1) << 5), 0xFF); // pop return
                // Returning here ensures l_020D5FFE is reached only by the branch above, by a
                // resume, or by a popped target equal to that label.
                return;
                l_020D5FFE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5FE0, 1,  true) + CPUTiming.FetchCycles(0x020D6000, 3,  true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D600C);
                // 1476 is 0x5C4, which is added to the caller's r0 to form the first argument of
                // FUN_0200E468.
                ctx.R3 = 1476; // ldr r3, =0x5c4
                uint RecompUtil_stackVar_87_0 = ctx.R0;
                uint RecompUtil_stackVar_87_4 = ctx.R3;
                uint RecompUtil_stackVar_87_8 = RecompUtil_stackVar_87_0 + RecompUtil_stackVar_87_4;
                ctx.N = (int)RecompUtil_stackVar_87_8 < 0; ctx.Z = RecompUtil_stackVar_87_8 == 0; ctx.C = RecompUtil_stackVar_87_8 < RecompUtil_stackVar_87_0; ctx.V = (int)((RecompUtil_stackVar_87_0 ^ RecompUtil_stackVar_87_8) & (RecompUtil_stackVar_87_4 ^ RecompUtil_stackVar_87_8)) < 0;
                ctx.R0 = RecompUtil_stackVar_87_8; // add r0, r0, r3
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E468,  true);
                ctx.R14 = 0x020D6007;
                Recomp.PushActiveCall(0x020D6006);
                // r1 and r2 reach FUN_0200E468 unchanged from the caller, and r2 is known here to
                // be at most 102.
                Funcs.FUN_0200E468(ctx); // FUN_0200E468
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D6006)) return;
                l_020D6006:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D6000, 2,  true);
                uint RecompUtil_stackVar_97_0 = 1;
                ctx.N = (int)RecompUtil_stackVar_97_0 < 0; ctx.Z = RecompUtil_stackVar_97_0 == 0;
                // Reports 1 whatever FUN_0200E468 left in r0, since that value is overwritten
                // here.
                ctx.R0 = RecompUtil_stackVar_97_0; // mov r0, #1
                uint RecompUtil_stackVar_102_0 = ctx.R13;
                uint RecompUtil_stackVar_102_4 = RecompUtil_stackVar_102_0;
                ctx.R3 = Memory.Read32(RecompUtil_stackVar_102_4); // pop {r3, r14}
                uint RecompUtil_stackVar_102_12 = Memory.Read32(RecompUtil_stackVar_102_4 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(RecompUtil_stackVar_102_0, 2, false);
                ctx.R13 = RecompUtil_stackVar_102_0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(RecompUtil_stackVar_102_12, (RecompUtil_stackVar_102_12 & 1) != 0);
                if ((RecompUtil_stackVar_102_12 & 0xFFFFFFFE) != callerReturn) {
                    switch (RecompUtil_stackVar_102_12 & 0xFFFFFFFE) {
                        case 0x020D5FFE: goto l_020D5FFE;
                        default: if ((RecompUtil_stackVar_102_12 & 0xFFFFFFFE) >= 0x020D5FF6 && (RecompUtil_stackVar_102_12 & 0xFFFFFFFE) <= 0x020D600F) throw Recomp.JumpError("FUN_020D5FF4", 0x020D6008, RecompUtil_stackVar_102_12); break;
                    }
                    uint RecompUtil_stackVar_115_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, RecompUtil_stackVar_102_12);
                    Recomp.TailJump(ctx, RecompUtil_stackVar_115_0, callerReturn);
                }
                // Updates the Thumb bit from bit 0 of the popped address, as on the early exit.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((RecompUtil_stackVar_102_12 & 1) << 5), 0xFF); // bx lr
            }
        }
    }
}
