/*
 * Walks one packed data structure into the record at R8 as a sequence of emulated ARM code blocks
 * that share the context's registers, and charges a cycle cost per block. FUN_027F3D28 checks
 * sizes, fills a stack record at SP+4 and writes header halfwords into R8. It then chooses one of
 * two copy loops. One copies a counted run of values via static_2_027F3E40 and FUN_027F3E60. The
 * other walks variable-length entries via static_2_027F3E94, static_2_027F3ECC, FUN_027F3EEC,
 * static_2_027F3F00 and FUN_027F3F08. Both end in FUN_027F3F14, which writes the halfword at
 * R8+10. The loops run by methods calling each other, so R4, R5, R8, R9, R10, R11 and the word at
 * SP are shared loop state.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects R5, R7, R8 and R9 to be set by the caller, and R4 to be either zero or a
            /// record pointer. When R4 is zero, the method builds that record on the stack at SP+4.
            /// </summary>
            public static void FUN_027F3D28(RecompContext ctx) {
                NoteEntry(0x27F3D28);
                // Clearing bit 0 removes the Thumb state bit from the return address, so it can be
                // handed to each TailJump below as this function's own return target.
                uint lr300 = ctx.R14 & 0xFFFFFFFEu;
                // On a resumed run, control jumps straight to the label after the call whose
                // return address matches the pending resume. If none matches, the method runs from
                // the start.
                if (HasPendingResume) {
                    if (TakePendingResume(0x27F3D44)) goto Lresume_0;
                    if (TakePendingResume(0x27F3D6C)) goto Lresume_1;
                    if (TakePendingResume(0x27F3DA4)) goto Lresume_2;
                    if (TakePendingResume(0x27F3DBC)) goto Lresume_3;
                    if (TakePendingResume(0x27F3DC8)) goto Lresume_4;
                    if (TakePendingResume(0x27F3E14)) goto Lresume_5;
                }
                // Each block adds its cost before running, and pending scheduler events are
                // handled as soon as the running count reaches NextEvent.
                Cycles += 14;
                NoteBlock(ctx, 0x27F3D28);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3D28);
                ctx.R0 = Halfword(ctx.R7 + 8);
                {
                    // This block and the similar ones below set N, Z, C and V as an ARM CMP would.
                    // C means no borrow, so it holds exactly when R9 >= R0 as unsigned values.
                    uint tmp = ctx.R9 - ctx.R0;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R9 >= ctx.R0;
                    ctx.V = ((ctx.R9 ^ ctx.R0) & (ctx.R9 ^ tmp) & 0x80000000u) != 0;
                }
                // If R9 is below the halfword limit at R7+8, work goes to static_2_027F3D08
                // instead of continuing here.
                if (!ctx.C) {
                    Cycles += 22;
                    uint lr310 = ctx.R14;
                    Funcs.static_2_027F3D08(ctx);
                    TailJump(ctx, lr310, lr300);
                    return;
                }
                Cycles += 16;
                ctx.R0 = 0;
                ctx.R1 = ctx.R8;
                ctx.R2 = 64;
                Cycles += 4;
                ctx.R14 = 0x27F3D44;
                // The return address is pushed before the call and popped after it, so an unwind
                // that starts inside the callee can be resumed at this exact point.
                PushActiveCall(0x27F3D44);
                Funcs.FUN_037FE7CC(ctx);
                PopActiveCall();
                // During an unwind the method returns at once, unless TryResumeAt accepts this
                // return address. In that case execution continues at the label below.
                if (IsUnwinding && !TryResumeAt(0x27F3D44)) return;
            Lresume_0:
                Cycles += 14;
                ctx.R9 = Halfword(ctx.R5 + 6);
                {
                    uint tmp = ctx.R9 - 12;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R9 >= 12;
                    ctx.V = ((ctx.R9 ^ 12) & (ctx.R9 ^ tmp) & 0x80000000u) != 0;
                }
                // !C || Z means R9 <= 12 unsigned, so only a halfword at R5+6 of 13 or more
                // reaches the copying code. For example, 12 branches to static_2_027F4034.
                if (!ctx.C || ctx.Z) {
                    Cycles += 22;
                    uint lr320 = ctx.R14;
                    Funcs.static_2_027F4034(ctx);
                    TailJump(ctx, lr320, lr300);
                    return;
                }
                Cycles += 8;
                {
                    uint tmp = ctx.R4 - 0;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R4 >= 0;
                    ctx.V = ((ctx.R4 ^ 0) & (ctx.R4 ^ tmp) & 0x80000000u) != 0;
                }
                // A nonzero R4 already points at a record, so filling and building one on the
                // stack is skipped.
                if (!ctx.Z) {
                    Cycles += 22;
                    goto Lresume_2;
                }
                Cycles += 20;
                // From here on R4 points at the 44-byte stack area passed as R1 to FUN_037FE800.
                // Every later R4-relative read comes from it.
                ctx.R4 = ctx.R13 + 4;
                ctx.R0 = 0;
                ctx.R1 = ctx.R4;
                ctx.R2 = 44;
                Cycles += 4;
                ctx.R14 = 0x27F3D6C;
                PushActiveCall(0x27F3D6C);
                Funcs.FUN_037FE800(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3D6C)) return;
            Lresume_1:
                Cycles += 144;
                // Fills the stack record at SP+4 before FUN_027F46B4 gets its address in R0. The
                // layout is: word R5+56 at +0; halfwords from R5+8 and R5+54 at +4 and +6; R9-12
                // at +8; 3 at +10; 56 at +12.
                ctx.R3 = ctx.R5 + 56;
                ctx.R2 = ctx.R9 - 12;
                ctx.R0 = 56;
                Write16(ctx.R13 + 16, (ushort)ctx.R0);
                ctx.R1 = 3;
                Write32(ctx.R13 + 4, ctx.R3);
                Write16(ctx.R13 + 12, (ushort)ctx.R2);
                Write16(ctx.R13 + 14, (ushort)ctx.R1);
                ctx.R1 = Halfword(ctx.R5 + 8);
                ctx.R0 = ctx.R4;
                Write16(ctx.R13 + 8, (ushort)ctx.R1);
                ctx.R1 = Halfword(ctx.R5 + 54);
                Write16(ctx.R13 + 10, (ushort)ctx.R1);
                Cycles += 22;
                ctx.R14 = 0x27F3DA4;
                PushActiveCall(0x27F3DA4);
                Funcs.FUN_027F46B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3DA4)) return;
            Lresume_2:
                Cycles += 18;
                ctx.R0 = Word(ctx.R4 + 40);
                {
                    uint tmp = ctx.R0 - 0;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R0 >= 0;
                    ctx.V = ((ctx.R0 ^ 0) & (ctx.R0 ^ tmp) & 0x80000000u) != 0;
                }
                // Both conditional steps test the same Z flag. If the word at R4+40 is zero, R0
                // takes the halfword at R4+26 and the subtract-8 step is skipped. Otherwise R0
                // goes through FUN_027EB898.
                if (ctx.Z) {
                    Cycles += 2;
                    ctx.R0 = Halfword(ctx.R4 + 26);
                }
                if (ctx.Z) {
                    Cycles += 22;
                    goto Lresume_4;
                }
                Cycles += 8;
                ctx.R0 += 1;
                Cycles += 22;
                ctx.R14 = 0x27F3DBC;
                PushActiveCall(0x27F3DBC);
                Funcs.FUN_027EB898(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3DBC)) return;
            Lresume_3:
                Cycles += 28;
                // The result minus 8 is stored as the run length at R8+60, then read back, so the
                // value used below is cut to 16 bits.
                ctx.R0 -= 8;
                Write16(ctx.R8 + 60, (ushort)ctx.R0);
                ctx.R0 = Halfword(ctx.R8 + 60);
            Lresume_4:
                Cycles += 44;
                // Rounds up by halving: the halfword at R8+0 becomes (R0 + 65) >> 1. For example,
                // R0 = 100 gives 165 >> 1 = 82.
                ctx.R0 += 65;
                ctx.R0 = ctx.R0 >> 1;
                Write16(ctx.R8 + 0, (ushort)ctx.R0);
                ctx.R0 = Halfword(ctx.R4 + 10);
                // Only records whose halfword at R4+10 has bit 0 set continue. Any other record
                // branches to static_2_027F4028.
                ctx.R0 &= 1;
                {
                    uint tmp = ctx.R0 - 1;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R0 >= 1;
                    ctx.V = ((ctx.R0 ^ 1) & (ctx.R0 ^ tmp) & 0x80000000u) != 0;
                }
                if (!ctx.Z) {
                    Cycles += 22;
                    uint lr340 = ctx.R14;
                    Funcs.static_2_027F4028(ctx);
                    TailJump(ctx, lr340, lr300);
                    return;
                }
                Cycles += 36;
                // Follows the pointer stored at literal address 0x27F4040 to the halfword at
                // offset 1032 from its target. If that halfword is below the value just written at
                // R8+0 (unsigned), work goes to static_2_027F4028.
                ctx.R0 = Word(0x27F4040);
                ctx.R1 = Halfword(ctx.R8 + 0);
                ctx.R0 = Word(ctx.R0 + 0);
                ctx.R0 += 1024;
                ctx.R0 = Halfword(ctx.R0 + 8);
                {
                    uint tmp = ctx.R0 - ctx.R1;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R0 >= ctx.R1;
                    ctx.V = ((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ tmp) & 0x80000000u) != 0;
                }
                if (!ctx.C) {
                    Cycles += 22;
                    uint lr350 = ctx.R14;
                    Funcs.static_2_027F4028(ctx);
                    TailJump(ctx, lr350, lr300);
                    return;
                }
                Cycles += 36;
                ctx.R1 = Halfword(ctx.R5 + 54);
                // FUN_027EAC68 gets R8+4 in R0 and R5+36 in R1. The halfword from R5+54 is written
                // to R8+44 first.
                ctx.R0 = ctx.R8 + 4;
                Write16(ctx.R8 + 44, (ushort)ctx.R1);
                ctx.R1 = ctx.R5 + 36;
                Cycles += 22;
                ctx.R14 = 0x27F3E14;
                PushActiveCall(0x27F3E14);
                Funcs.FUN_027EAC68(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3E14)) return;
            Lresume_5:
                Cycles += 66;
                ctx.R0 = Halfword(ctx.R5 + 52);
                Write16(ctx.R8 + 50, (ushort)ctx.R0);
                // Only the low byte of the halfword at R5+18 is kept in R8+2.
                ctx.R0 = Halfword(ctx.R5 + 18);
                ctx.R0 &= 255;
                Write16(ctx.R8 + 2, (ushort)ctx.R0);
                ctx.R0 = Word(ctx.R4 + 40);
                {
                    uint tmp = ctx.R0 - 0;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R0 >= 0;
                    ctx.V = ((ctx.R0 ^ 0) & (ctx.R0 ^ tmp) & 0x80000000u) != 0;
                }
                // The word at R4+40 selects the copy mode. If it is zero, the entry walk in
                // static_2_027F3E70 runs. Otherwise the counted copy starts with index R5 = 0 and
                // destination base R9 = R8+64.
                if (ctx.Z) {
                    Cycles += 22;
                    uint lr360 = ctx.R14;
                    Funcs.static_2_027F3E70(ctx);
                    TailJump(ctx, lr360, lr300);
                    return;
                }
                Cycles += 12;
                ctx.R5 = 0;
                ctx.R9 = ctx.R8 + 64;
                Cycles += 22;
                uint lr374 = ctx.R14;
                Funcs.FUN_027F3E60(ctx);
                TailJump(ctx, lr374, lr300);
                return;
            }

            /// <summary>
            /// This is the body of the counted copy. It reads the value at (word R4+40) + 10 + R5
            /// through FUN_027EB898, then passes it as R1 to FUN_027EB86C with R9 + R5 as R0, then
            /// advances R5.
            /// </summary>
            public static void static_2_027F3E40(RecompContext ctx) {
                NoteEntry(0x27F3E40);
                if (HasPendingResume) {
                    if (TakePendingResume(0x27F3E50)) goto Lresume_0;
                    if (TakePendingResume(0x27F3E5C)) goto Lresume_1;
                }
                Cycles += 18;
                NoteBlock(ctx, 0x27F3E40);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3E40);
                ctx.R0 = Word(ctx.R4 + 40);
                ctx.R0 += 10;
                ctx.R0 += ctx.R5;
                Cycles += 22;
                ctx.R14 = 0x27F3E50;
                PushActiveCall(0x27F3E50);
                Funcs.FUN_027EB898(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3E50)) return;
            Lresume_0:
                Cycles += 12;
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R9 + ctx.R5;
                Cycles += 22;
                ctx.R14 = 0x27F3E5C;
                PushActiveCall(0x27F3E5C);
                Funcs.FUN_027EB86C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3E5C)) return;
            Lresume_1:
                Cycles += 4;
                ctx.R5 += 1;
                // The loop continues by a direct call back into FUN_027F3E60, so each iteration
                // adds one nested C# call frame until the count is reached.
                Funcs.FUN_027F3E60(ctx);
            }

            /// <summary>
            /// This is the test of the counted copy. It repeats the body while R5 &lt; the halfword
            /// at R8+60 (unsigned), then goes on to FUN_027F3F14. A count of zero copies nothing.
            /// </summary>
            public static void FUN_027F3E60(RecompContext ctx) {
                NoteEntry(0x27F3E60);
                uint lr380 = ctx.R14 & 0xFFFFFFFEu;
                Cycles += 14;
                NoteBlock(ctx, 0x27F3E60);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3E60);
                ctx.R0 = Halfword(ctx.R8 + 60);
                {
                    uint tmp = ctx.R5 - ctx.R0;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R5 >= ctx.R0;
                    ctx.V = ((ctx.R5 ^ ctx.R0) & (ctx.R5 ^ tmp) & 0x80000000u) != 0;
                }
                if (!ctx.C) {
                    Cycles += 22;
                    uint lr394 = ctx.R14;
                    Funcs.static_2_027F3E40(ctx);
                    TailJump(ctx, lr394, lr380);
                    return;
                }
                Cycles += 4;
                Cycles += 22;
                uint lr408 = ctx.R14;
                Funcs.FUN_027F3F14(ctx);
                TailJump(ctx, lr408, lr380);
                return;
            }

            /// <summary>
            /// Stores the entry count from the halfword at R4+24 into R8+62. A zero count goes
            /// straight to FUN_027F3F14.
            /// </summary>
            public static void static_2_027F3E70(RecompContext ctx) {
                NoteEntry(0x27F3E70);
                uint lr416 = ctx.R14 & 0xFFFFFFFEu;
                Cycles += 38;
                NoteBlock(ctx, 0x27F3E70);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3E70);
                ctx.R0 = Halfword(ctx.R4 + 24);
                Write16(ctx.R8 + 62, (ushort)ctx.R0);
                ctx.R0 = Halfword(ctx.R4 + 24);
                {
                    uint tmp = ctx.R0 - 0;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R0 >= 0;
                    ctx.V = ((ctx.R0 ^ 0) & (ctx.R0 ^ tmp) & 0x80000000u) != 0;
                }
                if (ctx.Z) {
                    Cycles += 22;
                    uint lr430 = ctx.R14;
                    Funcs.FUN_027F3F14(ctx);
                    TailJump(ctx, lr430, lr416);
                    return;
                }
                Cycles += 16;
                // Sets up the entry walk. R9 is the source cursor at R5+56, R11 is the destination
                // cursor at R8+64, and R10 counts copied entries. R5 still holds the pointer that
                // FUN_027F3D28 received.
                ctx.R9 = ctx.R5 + 56;
                ctx.R11 = ctx.R8 + 64;
                ctx.R10 = 0;
                Cycles += 22;
                uint lr444 = ctx.R14;
                Funcs.FUN_027F3F08(ctx);
                TailJump(ctx, lr444, lr416);
                return;
            }

            /// <summary>
            /// Reads two values at R9 and R9+1 through FUN_027EB898. The first stays in R5 and the
            /// second stays in R0.
            /// </summary>
            public static void static_2_027F3E94(RecompContext ctx) {
                NoteEntry(0x27F3E94);
                uint lr436 = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume) {
                    if (TakePendingResume(0x27F3E9C)) goto Lresume_0;
                    if (TakePendingResume(0x27F3EA8)) goto Lresume_1;
                }
                Cycles += 8;
                NoteBlock(ctx, 0x27F3E94);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3E94);
                ctx.R0 = ctx.R9;
                Cycles += 22;
                ctx.R14 = 0x27F3E9C;
                PushActiveCall(0x27F3E9C);
                Funcs.FUN_027EB898(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3E9C)) return;
            Lresume_0:
                Cycles += 12;
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R9 + 1;
                Cycles += 22;
                ctx.R14 = 0x27F3EA8;
                PushActiveCall(0x27F3EA8);
                Funcs.FUN_027EB898(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3EA8)) return;
            Lresume_1:
                Cycles += 8;
                {
                    uint tmp = ctx.R5 - 6;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R5 >= 6;
                    ctx.V = ((ctx.R5 ^ 6) & (ctx.R5 ^ tmp) & 0x80000000u) != 0;
                }
                // An entry whose first value is 6 or less (unsigned) is skipped by
                // static_2_027F3F00 and is not copied.
                if (!ctx.C || ctx.Z) {
                    Cycles += 22;
                    uint lr460 = ctx.R14;
                    Funcs.static_2_027F3F00(ctx);
                    TailJump(ctx, lr460, lr436);
                    return;
                }
                Cycles += 14;
                ctx.R1 = Word(ctx.R4 + 40);
                {
                    uint tmp = ctx.R9 - ctx.R1;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R9 >= ctx.R1;
                    ctx.V = ((ctx.R9 ^ ctx.R1) & (ctx.R9 ^ tmp) & 0x80000000u) != 0;
                }
                // The cursor R9 is compared with the word at R4+40 itself. If they are equal, the
                // entry is also skipped.
                if (ctx.Z) {
                    Cycles += 22;
                    uint lr474 = ctx.R14;
                    Funcs.static_2_027F3F00(ctx);
                    TailJump(ctx, lr474, lr436);
                    return;
                }
                Cycles += 30;
                // The entry is copied whole, so the length stored at SP is the second value + 2
                // and covers both leading values. For example, 4 gives 6 values. R5 becomes the
                // inner index.
                ctx.R0 += 2;
                ctx.R5 = 0;
                Write32(ctx.R13, ctx.R0);
                Cycles += 22;
                uint lr488 = ctx.R14;
                Funcs.FUN_027F3EEC(ctx);
                TailJump(ctx, lr488, lr436);
                return;
            }

            /// <summary>
            /// This is the inner copy step. It reads the value at R9, passes it with R11 to
            /// FUN_027EB86C, then moves R9, R11 and R5 forward by one each. After the loop, R9 sits
            /// at the next entry.
            /// </summary>
            public static void static_2_027F3ECC(RecompContext ctx) {
                NoteEntry(0x27F3ECC);
                if (HasPendingResume) {
                    if (TakePendingResume(0x27F3ED4)) goto Lresume_0;
                    if (TakePendingResume(0x27F3EE0)) goto Lresume_1;
                }
                Cycles += 8;
                NoteBlock(ctx, 0x27F3ECC);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3ECC);
                ctx.R0 = ctx.R9;
                Cycles += 22;
                ctx.R14 = 0x27F3ED4;
                PushActiveCall(0x27F3ED4);
                Funcs.FUN_027EB898(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3ED4)) return;
            Lresume_0:
                Cycles += 12;
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R11;
                Cycles += 22;
                ctx.R14 = 0x27F3EE0;
                PushActiveCall(0x27F3EE0);
                Funcs.FUN_027EB86C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x27F3EE0)) return;
            Lresume_1:
                Cycles += 12;
                ctx.R11 += 1;
                ctx.R9 += 1;
                ctx.R5 += 1;
                Funcs.FUN_027F3EEC(ctx);
            }

            /// <summary>
            /// The inner loop runs while R5 &lt; the length saved at SP. When it ends, one copied
            /// entry is counted in R10 and control returns to the outer test.
            /// </summary>
            public static void FUN_027F3EEC(RecompContext ctx) {
                NoteEntry(0x27F3EEC);
                uint lr488 = ctx.R14 & 0xFFFFFFFEu;
                Cycles += 14;
                NoteBlock(ctx, 0x27F3EEC);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3EEC);
                ctx.R0 = Word(ctx.R13);
                {
                    uint tmp = ctx.R5 - ctx.R0;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R5 >= ctx.R0;
                    ctx.V = ((ctx.R5 ^ ctx.R0) & (ctx.R5 ^ tmp) & 0x80000000u) != 0;
                }
                if (!ctx.C) {
                    Cycles += 22;
                    uint lr504 = ctx.R14;
                    Funcs.static_2_027F3ECC(ctx);
                    TailJump(ctx, lr504, lr488);
                    return;
                }
                Cycles += 8;
                ctx.R10 += 1;
                Cycles += 22;
                uint lr520 = ctx.R14;
                Funcs.FUN_027F3F08(ctx);
                TailJump(ctx, lr520, lr488);
                return;
            }

            /// <summary>
            /// Skips an entry by moving R9 forward by its second value + 2, the same distance a
            /// copy would cover. R10 is not increased, so skipped entries do not count toward the
            /// total at R4+24.
            /// </summary>
            public static void static_2_027F3F00(RecompContext ctx) {
                NoteEntry(0x27F3F00);
                Cycles += 8;
                NoteBlock(ctx, 0x27F3F00);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3F00);
                ctx.R0 += 2;
                ctx.R9 += ctx.R0;
                Funcs.FUN_027F3F08(ctx);
            }

            /// <summary>
            /// This is the outer test of the entry walk. It continues while the copied-entry count
            /// R10 is below the halfword at R4+24 (unsigned), then goes on to FUN_027F3F14.
            /// </summary>
            public static void FUN_027F3F08(RecompContext ctx) {
                NoteEntry(0x27F3F08);
                uint lr524 = ctx.R14 & 0xFFFFFFFEu;
                Cycles += 14;
                NoteBlock(ctx, 0x27F3F08);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3F08);
                ctx.R0 = Halfword(ctx.R4 + 24);
                {
                    uint tmp = ctx.R10 - ctx.R0;
                    ctx.N = (tmp & 0x80000000u) != 0;
                    ctx.Z = tmp == 0;
                    ctx.C = ctx.R10 >= ctx.R0;
                    ctx.V = ((ctx.R10 ^ ctx.R0) & (ctx.R10 ^ tmp) & 0x80000000u) != 0;
                }
                if (!ctx.C) {
                    Cycles += 22;
                    uint lr538 = ctx.R14;
                    Funcs.static_2_027F3E94(ctx);
                    TailJump(ctx, lr538, lr524);
                    return;
                }
                Funcs.FUN_027F3F14(ctx);
            }

            public static void FUN_027F3F14(RecompContext ctx) {
                NoteEntry(0x27F3F14);
                uint lr552 = ctx.R14 & 0xFFFFFFFEu;
                // The only resume point here is the return from FUN_027EB898. A pending resume at
                // 0x27F3F28 skips the block and goes straight to the store.
                if (!HasPendingResume || !TakePendingResume(0x27F3F28))
                {
                    Cycles += 14;
                    NoteBlock(ctx, 0x27F3F14);
                    if (Cycles >= NextEvent) HandleEvents(ctx, 0x27F3F14);
                    ctx.R0 = Word(ctx.R4 + 28);
                    {
                        uint tmp = ctx.R0 - 0;
                        ctx.N = (tmp & 0x80000000u) != 0;
                        ctx.Z = tmp == 0;
                        ctx.C = ctx.R0 >= 0;
                        ctx.V = ((ctx.R0 ^ 0) & (ctx.R0 ^ tmp) & 0x80000000u) != 0;
                    }
                    // A zero word at R4+28 branches to static_2_027F3F68, so the halfword at R8+10
                    // is not written on that path.
                    if (ctx.Z) {
                        Cycles += 22;
                        uint lr566 = ctx.R14;
                        Funcs.static_2_027F3F68(ctx);
                        TailJump(ctx, lr566, lr552);
                        return;
                    }
                    Cycles += 8;
                    ctx.R0 += 1;
                    Cycles += 22;
                    ctx.R14 = 0x27F3F28;
                    PushActiveCall(0x27F3F28);
                    Funcs.FUN_027EB898(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x27F3F28)) return;
                }
                Cycles += 30;
                // The result of FUN_027EB898 for (word R4+28) + 1 is stored at R8+10. Then
                // FUN_027F3F58 is entered with R5 = 0 and R9 = R8+12.
                Write16(ctx.R8 + 10, (ushort)ctx.R0);
                ctx.R5 = 0;
                ctx.R9 = ctx.R8 + 12;
                Cycles += 22;
                uint lr596 = ctx.R14;
                Funcs.FUN_027F3F58(ctx);
                TailJump(ctx, lr596, lr552);
                return;
            }
        }
    }
}
