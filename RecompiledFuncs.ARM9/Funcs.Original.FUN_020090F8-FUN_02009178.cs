/*
 * Runs three Thumb routines on a RecompContext. Each routine charges its fetch, memory and branch
 * cycles to Scheduler.Cycles, and at block starts calls HandleEvents once the count reaches
 * Scheduler.NextEvent. FUN_020090F8 saves the word at 0x020F9ED8 in r7 and stores 14 there. It
 * then drives two polling loops built on FUN_02004A00, FUN_02008AEC and FUN_02008FB8, and writes
 * the saved word back at the end. FUN_02009164 copies one word from 0x02FFFC3C to offset 8 of the
 * block at 0x02115CBC. FUN_02009178 runs a setup guarded by the halfword at 0x02115CF8, then polls
 * FUN_0200602C before calling FUN_02005FE0. Each call sits between PushActiveCall and
 * PopActiveCall, and a label after each call lets a pending resume or an internal return address
 * re-enter the routine midway.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using System;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Pushes r3–r7 and lr so the routine can keep values in r4–r7 across its calls. Runs
            /// that finish normally all pass through the epilogue at L_02009154: when FUN_02008FDC
            /// returns 1, when the first FUN_02008FB8 call returns nonzero, or when the second loop
            /// ends.
            /// </summary>
            public static void FUN_020090F8(RecompContext ctx) {
                NoteEntry(0x020090F8);
                // Original target: 0x020090F8
                uint target = ctx.R14 & ~1u;
                // With a resume pending, the first TakePendingResume that accepts one of these
                // call-return addresses jumps straight past its call, skipping the push and all
                // earlier work. If none accepts, execution starts from the top.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02009102)) goto L_02009102;
                    if (TakePendingResume(0x0200910E)) goto L_0200910E;
                    if (TakePendingResume(0x0200911A)) goto L_0200911A;
                    if (TakePendingResume(0x02009124)) goto L_02009124;
                    if (TakePendingResume(0x0200912A)) goto L_0200912A;
                    if (TakePendingResume(0x02009132)) goto L_02009132;
                    if (TakePendingResume(0x02009136)) goto L_02009136;
                    if (TakePendingResume(0x0200913C)) goto L_0200913C;
                    if (TakePendingResume(0x02009144)) goto L_02009144;
                    if (TakePendingResume(0x0200914A)) goto L_0200914A;
                    if (TakePendingResume(0x02009150)) goto L_02009150;
                    if (TakePendingResume(0x02009154)) goto L_02009154;
                }
                // Cycles are charged before NoteBlock and the event check, so HandleEvents sees
                // the push's fetch cost already counted.
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020090E0, 4, true) + (long)CPUTiming.FetchCycles(0x02009100, 1, true); // push {r3, r4, r5, r6, r7, lr}
                NoteBlock(ctx, 0x020090F8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020090F8);
                uint tmp_020090F8 = ctx.R13;
                // The push is full descending: the six words go from SP-24 upward, with r3 lowest
                // and lr highest, and SP drops only after all the writes. With SP at 0x027E0000
                // the frame spans 0x027DFFE8 to 0x027DFFFF, and lr lands at 0x027DFFFC.
                uint addr_020090F8 = tmp_020090F8 - (uint)24;
                Memory.Write32(addr_020090F8, ctx.R3);
                Memory.Write32(addr_020090F8 + (uint)4, ctx.R4);
                Memory.Write32(addr_020090F8 + (uint)8, ctx.R5);
                Memory.Write32(addr_020090F8 + (uint)12, ctx.R6);
                Memory.Write32(addr_020090F8 + (uint)16, ctx.R7);
                Memory.Write32(addr_020090F8 + (uint)20, ctx.R14);
                // SequentialSaving charges six consecutive stores less than six separate ones; the
                // matching pop makes the same call with false instead of true.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_020090F8, 6, true);
                ctx.R13 = tmp_020090F8 - (uint)24;
                ctx.R0 = (uint)54; // mov r0, #0x36
                // lsl #16 turns 54 into 0x360000 (3538944). C takes bit 16 of the unshifted value,
                // the last bit shifted out; 54 has no bit 16, so C clears. N and Z also clear
                // because the result is positive and nonzero.
                uint tmp_020090FC = ctx.R0 << 16;
                ctx.N = ((int)tmp_020090FC < 0);
                ctx.Z = (tmp_020090FC == 0);
                ctx.C = (bool)(((ctx.R0 >> (32 - 16)) & 1) != 0);
                ctx.R0 = tmp_020090FC; // lsl r0, r0, #0x10 (shift by immediate 16)
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02004A00, true); // bl FUN_02004A00 @ 0x020090FE
                // lr gets the address after the bl with its low bit set, the form the Thumb return
                // path expects. PushActiveCall records the same address without that bit.
                ctx.R14 = (uint)0x02009103;
                PushActiveCall(0x02009102);
                Funcs.FUN_02004A00(ctx);
                PopActiveCall();
                // After the callee returns, an unwind that TryResumeAt can't satisfy here ends
                // this method at once. The guest frame and the word at 0x020F9ED8 are left as they
                // are; otherwise execution continues at the label.
                if (IsUnwinding && !TryResumeAt(0x02009102)) return;
                L_02009102: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009100, 6, true); // ldr r0, [0x0200915C]
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0200915C); // ldr r0, [0x0200915C] (literal pool read)
                // r0 is a literal-pool constant: the read is charged, but the value is built in,
                // not fetched through Memory.
                ctx.R0 = (uint)0x020F9ED8;
                uint tmp_02009106 = (uint)14; // mov r1, #0xe
                ctx.N = ((int)tmp_02009106 < 0);
                ctx.Z = (tmp_02009106 == 0);
                ctx.R1 = tmp_02009106;
                // The old word is read into r7 before 14 overwrites it; the epilogue stores r7
                // back to 0x020F9ED8.
                ctx.R7 = Loads.Word(ctx.R0); // ldr r7, [r0]
                Memory.Write32(ctx.R0, ctx.R1); // str r1, [r0]
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02008FDC, true); // bl FUN_02008FDC @ 0x0200910A
                ctx.R14 = (uint)0x0200910F;
                PushActiveCall(0x0200910E);
                Funcs.FUN_02008FDC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200910E)) return;
                L_0200910E: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009100, 2, true); // cmp r0, #1
                uint tmp_0200910E = ctx.R0;
                uint tmp_02009110 = (uint)1;
                // cmp r0, #1 works as a subtraction. C means no borrow (r0 >= 1 unsigned), and V
                // is signed overflow, set when the operands differ in sign and the result's sign
                // differs from r0. With r0 = 1 the result is 0, Z sets, and the branch skips
                // straight to the epilogue.
                uint tmp_02009112 = tmp_0200910E - tmp_02009110;
                ctx.N = ((int)tmp_02009112 < 0);
                ctx.Z = (tmp_02009112 == 0);
                ctx.C = (tmp_0200910E >= tmp_02009110);
                ctx.V = ((int)((tmp_0200910E ^ tmp_02009110) & (tmp_0200910E ^ tmp_02009112)) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02009154, true); // beq 0x02009154
                    goto L_02009154;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009100, 4, true); // mov r0, #2
                // FUN_02008AEC gets r0 = 2 and r1 = 0, the same pair the polling loop later passes
                // through r4 and r6.
                ctx.R0 = (uint)2;
                uint tmp_02009114 = (uint)0; // mov r1, #0
                ctx.N = ((int)tmp_02009114 < 0);
                ctx.Z = (tmp_02009114 == 0);
                ctx.R1 = tmp_02009114;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02008AEC, true); // bl FUN_02008AEC @ 0x02009116
                ctx.R14 = (uint)0x0200911B;
                PushActiveCall(0x0200911A);
                Funcs.FUN_02008AEC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200911A)) return;
                L_0200911A: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009100, 2, true); // cmp r0, #0
                uint tmp_0200911A = ctx.R0;
                uint tmp_0200911C = (uint)0;
                uint tmp_0200911E = tmp_0200911A - tmp_0200911C;
                ctx.Z = (tmp_0200911E == 0);
                ctx.C = (tmp_0200911A >= tmp_0200911C);
                ctx.V = ((int)((tmp_0200911A ^ tmp_0200911C) & (tmp_0200911A ^ tmp_0200911E)) < 0);
                // A zero result from FUN_02008AEC skips the first loop entirely and goes to the
                // FUN_02008FB8 stage.
                if (ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02009136, true); // beq 0x02009136
                    goto L_02009136;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009100, 1, true) + (long)CPUTiming.FetchCycles(0x02009120, 2, true); // ldr r5, [0x02009160] // mov r4, #2 // mov r6, #0
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02009160); // ldr r5, [0x02009160] (literal pool read)
                // The loop constants live in r4–r6 because each call's arguments and results
                // overwrite r0 and r1. Every pass reloads r0 from r5 for FUN_02004A00, and r0/r1
                // from r4/r6 for FUN_02008AEC.
                ctx.R5 = (uint)0x51D23;
                ctx.R4 = (uint)2;
                ctx.R6 = (uint)0;
                // The loop head is a block start, so even a long wait reaches HandleEvents on each
                // pass once Scheduler.Cycles passes NextEvent.
                L_02009124: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009120, 3, true); // mov r0, r5
                NoteBlock(ctx, 0x02009124);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02009124);
                uint tmp_02009124 = ctx.R5;
                uint tmp_02009126 = (uint)0;
                // mov r0, r5 is carried out as r5 + 0 with flags. C and V always come out false,
                // and N and Z follow r5; for example, r5 = 0x51D23 gives N = 0 and Z = 0.
                uint tmp_02009128 = tmp_02009124 + tmp_02009126;
                ctx.N = ((int)tmp_02009128 < 0);
                ctx.Z = (tmp_02009128 == 0);
                ctx.C = (tmp_02009128 < tmp_02009124);
                ctx.V = ((int)((tmp_02009124 ^ tmp_02009128) & (tmp_02009126 ^ tmp_02009128)) < 0);
                ctx.R0 = tmp_02009128;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02004A00, true); // bl FUN_02004A00 @ 0x02009126
                ctx.R14 = (uint)0x0200912B;
                PushActiveCall(0x0200912A);
                Funcs.FUN_02004A00(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200912A)) return;
                L_0200912A: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009120, 4, true); // mov r0, r4
                ctx.R0 = ctx.R4;
                uint tmp_0200912C = ctx.R6; // mov r1, r6
                uint tmp_0200912E = (uint)0;
                // This is the same add-zero move; with r6 = 0 the result sets Z and clears N.
                uint tmp_02009130 = tmp_0200912C + tmp_0200912E;
                ctx.N = ((int)tmp_02009130 < 0);
                ctx.Z = (tmp_02009130 == 0);
                ctx.C = (tmp_02009130 < tmp_0200912C);
                ctx.V = ((int)((tmp_0200912C ^ tmp_02009130) & (tmp_0200912E ^ tmp_02009130)) < 0);
                ctx.R1 = tmp_02009130;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02008AEC, true); // bl FUN_02008AEC @ 0x0200912E
                ctx.R14 = (uint)0x02009133;
                PushActiveCall(0x02009132);
                Funcs.FUN_02008AEC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02009132)) return;
                L_02009132: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009120, 2, true); // cmp r0, #0
                uint tmp_02009132 = ctx.R0;
                uint tmp_02009133 = (uint)0;
                uint tmp_02009134 = tmp_02009132 - tmp_02009133;
                ctx.Z = (tmp_02009134 == 0);
                ctx.C = (tmp_02009132 >= tmp_02009133);
                ctx.V = ((int)((tmp_02009132 ^ tmp_02009133) & (tmp_02009132 ^ tmp_02009134)) < 0);
                // A nonzero return from FUN_02008AEC repeats the loop. Zero falls through to the
                // FUN_02008FB8 stage, the same place the earlier zero result branched to.
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02009124, true); // bne 0x02009124
                    goto L_02009124;
                }
                L_02009136: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009120, 3, true); // mov r0, #1
                // FUN_02008FB8 is first called with r0 = 1. A nonzero result skips the second loop
                // and goes to the epilogue.
                uint tmp_02009136 = (uint)1;
                ctx.N = ((int)tmp_02009136 < 0);
                ctx.Z = (tmp_02009136 == 0);
                ctx.R0 = tmp_02009136;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02008FB8, true); // bl FUN_02008FB8 @ 0x02009138
                ctx.R14 = (uint)0x0200913D;
                PushActiveCall(0x0200913C);
                Funcs.FUN_02008FB8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200913C)) return;
                L_0200913C: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009120, 2, true); // cmp r0, #0
                uint tmp_0200913C = ctx.R0;
                uint tmp_0200913D = (uint)0;
                uint tmp_0200913E = tmp_0200913C - tmp_0200913D;
                ctx.N = ((int)tmp_0200913E < 0);
                ctx.Z = (tmp_0200913E == 0);
                ctx.C = (tmp_0200913C >= tmp_0200913D);
                ctx.V = ((int)((tmp_0200913C ^ tmp_0200913D) & (tmp_0200913C ^ tmp_0200913E)) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02009154, true); // bne 0x02009154
                    goto L_02009154;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009140, 2, true); // mov r5, #5 // mov r4, #1
                // In the second loop, r5 = 5 goes to FUN_02004A00 and r4 = 1 goes to FUN_02008FB8
                // on every pass.
                ctx.R5 = (uint)5;
                ctx.R4 = (uint)1;
                // Unlike the first loop, this one repeats while the result is zero and ends on the
                // first nonzero return.
                L_02009144: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009140, 3, true); // mov r0, r5
                NoteBlock(ctx, 0x02009144);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02009144);
                uint tmp_02009144 = ctx.R5;
                uint tmp_02009145 = (uint)0;
                uint tmp_02009146 = tmp_02009144 + tmp_02009145;
                ctx.N = ((int)tmp_02009146 < 0);
                ctx.Z = (tmp_02009146 == 0);
                ctx.C = (tmp_02009146 < tmp_02009144);
                ctx.V = ((int)((tmp_02009144 ^ tmp_02009146) & (tmp_02009145 ^ tmp_02009146)) < 0);
                ctx.R0 = tmp_02009146;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02004A00, true); // bl FUN_02004A00 @ 0x02009146
                ctx.R14 = (uint)0x0200914B;
                PushActiveCall(0x0200914A);
                Funcs.FUN_02004A00(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200914A)) return;
                L_0200914A: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009140, 3, true); // mov r0, r4
                uint tmp_0200914A = ctx.R4;
                uint tmp_0200914B = (uint)0;
                uint tmp_0200914C = tmp_0200914A + tmp_0200914B;
                ctx.N = ((int)tmp_0200914C < 0);
                ctx.Z = (tmp_0200914C == 0);
                ctx.C = (tmp_0200914C < tmp_0200914A);
                ctx.V = ((int)((tmp_0200914A ^ tmp_0200914C) & (tmp_0200914B ^ tmp_0200914C)) < 0);
                ctx.R0 = tmp_0200914C;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02008FB8, true); // bl FUN_02008FB8 @ 0x0200914C
                ctx.R14 = (uint)0x02009151;
                PushActiveCall(0x02009150);
                Funcs.FUN_02008FB8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02009150)) return;
                L_02009150: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009140, 2, true); // cmp r0, #0
                uint tmp_02009150 = ctx.R0;
                uint tmp_02009151 = (uint)0;
                uint tmp_02009152 = tmp_02009150 - tmp_02009151;
                ctx.N = ((int)tmp_02009152 < 0);
                ctx.Z = (tmp_02009152 == 0);
                ctx.C = (tmp_02009150 >= tmp_02009151);
                ctx.V = ((int)((tmp_02009150 ^ tmp_02009151) & (tmp_02009150 ^ tmp_02009152)) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02009144, true); // beq 0x02009144
                    goto L_02009144;
                }
                L_02009154: ;
                // The word kept in r7 is restored to 0x020F9ED8 before the registers are popped,
                // because the pop replaces r7 with the caller's value.
                Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x02009140, 3, true); // ldr r0, [0x0200915C] // str r7, [r0] // pop {r3, r4, r5, r6, r7, pc}
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0200915C); // ldr r0, [0x0200915C] (literal pool read)
                ctx.R0 = (uint)0x020F9ED8;
                Memory.Write32(ctx.R0, ctx.R7);
                uint tmp_02009154 = ctx.R13;
                uint addr_02009154 = tmp_02009154;
                // The pop mirrors the push: r3–r7 come back from SP upward. The pushed lr, taken
                // as the new pc, stays in a local instead of a register, and SP rises by 24
                // afterward.
                ctx.R3 = Memory.Read32(addr_02009154);
                ctx.R4 = Memory.Read32(addr_02009154 + (uint)4);
                ctx.R5 = Memory.Read32(addr_02009154 + (uint)8);
                ctx.R6 = Memory.Read32(addr_02009154 + (uint)12);
                ctx.R7 = Memory.Read32(addr_02009154 + (uint)16);
                uint tmp_02009156 = Memory.Read32(addr_02009154 + (uint)20);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_02009154, 6, false);
                ctx.R13 = tmp_02009154 + (uint)24;
                // The jump cost depends on the popped address's low bit, which marks a Thumb
                // target.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(tmp_02009156, (tmp_02009156 & 1) != 0);
                // A popped pc equal to the caller's return address is a normal return. Addresses
                // of this routine's own labels jump back inside it.
                if ((tmp_02009156 & ~1u) == target) goto L_return;
                if ((tmp_02009156 & ~1u) == 0x02009124) goto L_02009124;
                if ((tmp_02009156 & ~1u) == 0x02009136) goto L_02009136;
                if ((tmp_02009156 & ~1u) == 0x02009144) goto L_02009144;
                if ((tmp_02009156 & ~1u) == 0x02009154) goto L_02009154;
                // Any other address inside the routine throws. The subtraction is unsigned, so
                // addresses below 0x020090FA wrap to huge values and don't throw. For example,
                // 0x02009100 gives 6 < 106 and throws, while 0x02009164 gives 106 and doesn't.
                if ((tmp_02009156 & ~1u) - 0x020090FA < 106u) throw JumpError("FUN_020090F8", 0x02009158, tmp_02009156);
                // Remaining addresses go through IndirectJump. R14 is captured first so that
                // TailJump receives the value from before that call, together with this routine's
                // target.
                uint r14_02009156 = ctx.R14;
                IndirectJump(ctx, tmp_02009156);  /* FUN_020090F8 */
                TailJump(ctx, r14_02009156, target);  /* FUN_020090F8 */
                L_return: ;
                // Clears CPSR bit 5 and copies the low bit of the return address into it. For
                // example, a return address ending in 1 sets the bit.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tmp_02009156 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Reads the word at 0x02FFFC3C into r1 and stores it at 0x02115CBC + 8 (0x02115CC4).
            /// It has no stack frame and makes no calls, so it needs no resume labels.
            /// </summary>
            public static void FUN_02009164(RecompContext ctx) {
                NoteEntry(0x02009164);
                uint target = ctx.R14 & ~1u;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009160, 5, true); // ldr r0, [0x02009170]
                // Original target: 0x02009164
                NoteBlock(ctx, 0x02009164);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02009164);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02009170); // ldr r0, [0x02009170] (literal pool read)
                ctx.R0 = (uint)0x02FFFC3C;
                ctx.R1 = Loads.Word(ctx.R0); // ldr r1, [r0]
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02009174); // ldr r0, [0x02009174] (literal pool read)
                ctx.R0 = (uint)0x02115CBC;
                Memory.Write32(ctx.R0 + (uint)8, ctx.R1); // str r1, [r0, #8]
                // bx lr returns through R14 itself, so one comparison with target replaces the
                // popped-value checks. The internal error range spans 0x02009166 to 0x02009177.
                uint tmp_0200916C = ctx.R14; // bx lr
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(tmp_0200916C, (tmp_0200916C & 1) != 0);
                if ((tmp_0200916C & ~1u) == target) goto L_return;
                if ((tmp_0200916C & ~1u) - 0x02009166 < 18u) throw JumpError("FUN_02009164", 0x0200916C, tmp_0200916C);
                uint r14_0200916C = ctx.R14;
                IndirectJump(ctx, tmp_0200916C);  /* FUN_02009164 */
                TailJump(ctx, r14_0200916C, target);  /* FUN_02009164 */
                L_return: ;
                // CPSR bit 5 takes the low bit of R14, the address bx jumped through.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// A setup guarded by the halfword at 0x02115CF8. When the halfword is zero, the
            /// routine sets it to 1, clears part of the block and calls FUN_02005F30. It then polls
            /// FUN_0200602C(5, 1) until nonzero, and finally calls FUN_02005FE0 with r0 = 5 and r1
            /// = 0x0200929D. A nonzero halfword goes straight to the pop.
            /// </summary>
            public static void FUN_02009178(RecompContext ctx) {
                NoteEntry(0x02009178);
                uint target = ctx.R14 & ~1u;
                // Each resume address is the return address of one of the four calls, so a pending
                // resume re-enters just after that call.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02009196)) goto L_02009196;
                    if (TakePendingResume(0x0200919A)) goto L_0200919A;
                    if (TakePendingResume(0x020091A2)) goto L_020091A2;
                    if (TakePendingResume(0x020091AE)) goto L_020091AE;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009160, 4, true) + (long)CPUTiming.FetchCycles(0x02009180, 1, true); // push {r3, r4, r5, lr}
                // Original target: 0x02009178
                NoteBlock(ctx, 0x02009178);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02009178);
                uint tmp_02009178 = ctx.R13;
                // Pushes r3, r4, r5 and lr into the 16 bytes below SP, with lr at SP-4.
                uint addr_02009178 = tmp_02009178 - (uint)16;
                Memory.Write32(addr_02009178, ctx.R3);
                Memory.Write32(addr_02009178 + (uint)4, ctx.R4);
                Memory.Write32(addr_02009178 + (uint)8, ctx.R5);
                Memory.Write32(addr_02009178 + (uint)12, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_02009178, 4, true);
                ctx.R13 = tmp_02009178 - (uint)16;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020091B0); // ldr r0, [0x020091B0]
                // r0 keeps this block's base through the stores below, and all their offsets are
                // relative to it.
                ctx.R0 = (uint)0x02115CF8; // ldrh r1, [r0]
                ctx.R1 = Loads.Halfword(ctx.R0);
                uint tmp_0200917C = ctx.R1; // cmp r1, #0
                uint tmp_0200917E = (uint)0;
                uint tmp_02009180 = tmp_0200917C - tmp_0200917E;
                ctx.N = ((int)tmp_02009180 < 0);
                ctx.Z = (tmp_02009180 == 0);
                ctx.C = (tmp_0200917C >= tmp_0200917E);
                ctx.V = ((int)((tmp_0200917C ^ tmp_0200917E) & (tmp_0200917C ^ tmp_02009180)) < 0);
                // Any nonzero halfword, not only 1, skips the setup. After one run it holds 1, so
                // later calls skip unless other code writes 0 there.
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020091AE, true); // bne 0x020091AE
                    goto L_020091AE;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009180, 10, true); // mov r1, #1
                ctx.R1 = (uint)1;
                Memory.Write16(ctx.R0, (ushort)ctx.R1); // strh r1, [r0]
                uint tmp_02009186 = (uint)0; // mov r1, #0
                ctx.N = ((int)tmp_02009186 < 0);
                ctx.Z = (tmp_02009186 == 0);
                ctx.R1 = tmp_02009186;
                // Zeroes are stored at offsets 4, 8, 32, 12 and 16. Offsets 20 through 31 keep
                // their contents, and offset 0 now holds the halfword 1.
                Memory.Write32(ctx.R0 + (uint)4, ctx.R1); // str r1, [r0, #4]
                Memory.Write32(ctx.R0 + (uint)8, ctx.R1); // str r1, [r0, #8]
                Memory.Write32(ctx.R0 + (uint)32, ctx.R1); // str r1, [r0, #0x20]
                Memory.Write32(ctx.R0 + (uint)12, ctx.R1); // str r1, [r0, #0xc]
                Memory.Write32(ctx.R0 + (uint)16, ctx.R1); // str r1, [r0, #0x10]
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02005F30, true); // bl FUN_02005F30 @ 0x02009192
                ctx.R14 = (uint)0x02009197;
                PushActiveCall(0x02009196);
                Funcs.FUN_02005F30(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02009196)) return;
                L_02009196: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009180, 2, true); // mov r5, #5 // mov r4, #1
                // r5 = 5 and r4 = 1 are reused as FUN_0200602C's arguments on every pass, and r5
                // again as FUN_02005FE0's r0.
                ctx.R5 = (uint)5;
                ctx.R4 = (uint)1;
                // The loop head re-runs the event check on each pass, so waiting on FUN_0200602C
                // still lets scheduled events run.
                L_0200919A: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02009180, 3, true) + (long)CPUTiming.FetchCycles(0x020091A0, 1, true); // mov r0, r5 // mov r1, r4
                // Original target: 0x0200919A
                NoteBlock(ctx, 0x0200919A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0200919A);
                ctx.R0 = ctx.R5; // mov r0, r5
                uint tmp_0200919C = ctx.R4;
                uint tmp_0200919D = (uint)0;
                uint tmp_0200919E = tmp_0200919C + tmp_0200919D;
                ctx.N = ((int)tmp_0200919E < 0);
                ctx.Z = (tmp_0200919E == 0);
                ctx.C = (tmp_0200919E < tmp_0200919C);
                ctx.V = ((int)((tmp_0200919C ^ tmp_0200919E) & (tmp_0200919D ^ tmp_0200919E)) < 0);
                ctx.R1 = tmp_0200919E;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0200602C, true); // bl FUN_0200602C @ 0x0200919E
                ctx.R14 = (uint)0x020091A3;
                PushActiveCall(0x020091A2);
                Funcs.FUN_0200602C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020091A2)) return;
                L_020091A2: ;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020091A0, 2, true); // cmp r0, #0
                uint tmp_020091A2 = ctx.R0;
                ctx.Z = (tmp_020091A2 == 0);
                // A zero result from FUN_0200602C repeats the loop; the first nonzero result moves
                // on to FUN_02005FE0.
                if (ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0200919A, true); // beq 0x0200919A
                    goto L_0200919A;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020091A0, 4, true); // ldr r1, [0x020091B4] // mov r0, r5
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020091B4); // ldr r1, [0x020091B4] (literal pool read)
                // r1 = 0x0200929D is a literal-pool constant passed as FUN_02005FE0's second
                // argument.
                ctx.R1 = (uint)0x0200929D;
                uint tmp_020091A6 = ctx.R5;
                uint tmp_020091A7 = (uint)0;
                uint tmp_020091A8 = tmp_020091A6 + tmp_020091A7;
                ctx.N = ((int)tmp_020091A8 < 0);
                ctx.Z = (tmp_020091A8 == 0);
                ctx.C = (tmp_020091A8 < tmp_020091A6);
                ctx.V = ((int)((tmp_020091A6 ^ tmp_020091A8) & (tmp_020091A7 ^ tmp_020091A8)) < 0);
                ctx.R0 = tmp_020091A8;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02005FE0, true); // bl FUN_02005FE0 @ 0x020091AA
                ctx.R14 = (uint)0x020091AF;
                PushActiveCall(0x020091AE);
                Funcs.FUN_02005FE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020091AE)) return;
                // This label is also the target of the guard's skip, so both the setup path and
                // the already-set path restore r3–r5 and return from here.
                L_020091AE: ;
                Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020091A0, 1, true); // pop {r3, r4, r5, pc}
                uint tmp_020091AE = ctx.R13;
                uint addr_020091AE = tmp_020091AE;
                ctx.R3 = Memory.Read32(addr_020091AE);
                ctx.R4 = Memory.Read32(addr_020091AE + (uint)4);
                ctx.R5 = Memory.Read32(addr_020091AE + (uint)8);
                // The popped lr is kept in a local as the new pc, and SP rises by 16 after all
                // four reads.
                uint tmp_020091AF = Memory.Read32(addr_020091AE + (uint)12);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_020091AE, 4, false);
                ctx.R13 = tmp_020091AE + (uint)16;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(tmp_020091AF, (tmp_020091AF & 1) != 0);
                if ((tmp_020091AF & ~1u) == target) goto L_return;
                if ((tmp_020091AF & ~1u) == 0x0200919A) goto L_0200919A;
                if ((tmp_020091AF & ~1u) == 0x020091AE) goto L_020091AE;
                // The range check covers 0x0200917A to 0x020091B7 (62 bytes). For example, a
                // popped 0x02009190 gives 0x16 < 62 and throws.
                if ((tmp_020091AF & ~1u) - 0x0200917A < 62u) throw JumpError("FUN_02009178", 0x020091AE, tmp_020091AF);
                uint r14_020091AE = ctx.R14;
                IndirectJump(ctx, tmp_020091AF);  /* FUN_02009178 */
                TailJump(ctx, r14_020091AE, target);  /* FUN_02009178 */
                L_return: ;
                // CPSR bit 5 follows the low bit of the popped pc, as at the end of FUN_020090F8.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tmp_020091AF & 1) << 5), 0xFF);
            }
        }
    }
}
