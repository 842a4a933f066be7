/*
 * Runs one guest ARM9 Thumb routine on the shared RecompContext. R0 holds an object pointer. The
 * routine first calls a callback found through a table at a fixed address. It then checks up to
 * two table entries for a matching record. Last, it makes three passes over the object and keeps
 * the largest signed status value seen. Guest registers, flags and the stack live in ctx and guest
 * memory. Each direct call is wrapped in PushActiveCall/PopActiveCall, and the TryResumeAt check
 * after every call lets a suspended run continue at the matching label rather than from the top.
 * Cycles grows with each fetch, load and jump, and events are handled once it reaches NextEvent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the object pointer in R0 and returns 0, 1 or 2 in R0. The early-exit path
            /// returns 0. Otherwise the result is 1 if a table entry matched and 0 if none did, and
            /// it becomes 2 if any pass leaves the word at object+20 at zero.
            /// </summary>
            public static void FUN_020D882C(RecompContext ctx)
            {
                NoteEntry(34441260u);
                // The caller's return address with the Thumb bit cleared. The final switch
                // compares the popped return address with it to recognise an ordinary return.
                var _targetMask = ctx.R14 & ~1u;
                // On a resumed run, TakePendingResume takes the saved resume point and jumps to
                // its label. The prologue is skipped, so the stack frame is not pushed a second
                // time.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34441278u)) goto L0;
                    if (TakePendingResume(34441302u)) goto L1;
                    if (TakePendingResume(34441316u)) goto L2;
                    if (TakePendingResume(34441332u)) goto L3;
                    if (TakePendingResume(34441336u)) goto L4;
                    if (TakePendingResume(34441344u)) goto L5;
                    if (TakePendingResume(34441356u)) goto L6;
                    if (TakePendingResume(34441362u)) goto L7;
                    if (TakePendingResume(34441390u)) goto L8;
                    if (TakePendingResume(34441410u)) goto L9;
                    if (TakePendingResume(34441434u)) goto L10;
                    if (TakePendingResume(34441450u)) goto L11;
                    if (TakePendingResume(34441452u)) goto L12;
                    if (TakePendingResume(34441454u)) goto L13;
                    if (TakePendingResume(34441470u)) goto L14;
                    if (TakePendingResume(34441478u)) goto L15;
                    if (TakePendingResume(34441486u)) goto L16;
                    if (TakePendingResume(34441488u)) goto L17;
                    if (TakePendingResume(34441498u)) goto L18;
                    if (TakePendingResume(34441514u)) goto L19;
                    if (TakePendingResume(34441518u)) goto L20;
                    if (TakePendingResume(34441526u)) goto L21;
                    if (TakePendingResume(34441536u)) goto L22;
                    if (TakePendingResume(34441548u)) goto L23;
                }
                // Charges fetch cycles for the first block and handles any due events before guest
                // state changes.
                Cycles += CPUTiming.FetchCycles(34441248u, 9, true);
                NoteBlock(ctx, 34441260u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34441260u);
                // push {r3-r7, lr}: six words are stored upward from SP-24. SequentialSaving then
                // refunds the burst discount for the stored words.
                uint addr0_0 = ctx.R13;
                uint r13s0_0 = addr0_0;
                uint r13s1_0 = r13s0_0 - 24u;
                Write32(r13s1_0, ctx.R3);
                Write32(r13s1_0 + 4, ctx.R4);
                Write32(r13s1_0 + 8, ctx.R5);
                Write32(r13s1_0 + 12, ctx.R6);
                Write32(r13s1_0 + 16, ctx.R7);
                Write32(r13s1_0 + 20, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(r13s1_0, 6, true);
                ctx.R13 = r13s0_0 - 24u;
                // 192 bytes of locals. Slots used: [sp] object, [sp+4] found flag, [sp+8] saved
                // word from object+8, [sp+12] callback address, [sp+16] running maximum, [sp+24]
                // 20-byte record, [sp+40] and [sp+44] and [sp+76] work buffers.
                ctx.R13 = ctx.R13 - 192u;
                // adds r4, r0, #0 copies the argument into R4 with ARM flag semantics. Adding zero
                // always leaves C and V false.
                uint tmp1_0 = ctx.R0;
                uint op2_0 = 0u;
                uint r_0 = tmp1_0 + op2_0;
                ctx.C = r_0 < tmp1_0;
                ctx.V = (int)((tmp1_0 ^ r_0) & (op2_0 ^ r_0)) < 0;
                ctx.R4 = r_0;
                uint r0_0 = 0u;
                ctx.N = (int)r0_0 < 0;
                ctx.Z = r0_0 == 0;
                ctx.R0 = r0_0;
                // The running maximum starts at 0. The same slot is read back into R7 if the first
                // callback returns zero.
                Write32(ctx.R13 + 16, ctx.R0);
                Cycles += CPUTiming.ReadWordCycles(34441552u);
                // The halfword at this fixed address goes to FUN_02009A08 here. Every path to the
                // epilogue later passes it to FUN_02009A14, so these two calls always come in
                // pairs.
                ctx.R0 = 36168072u;
                ctx.R0 = Halfword(ctx.R0);
                Cycles += CPUTiming.JumpCycles(33593864u, true);
                // Return addresses carry bit 0 set because the guest code runs in Thumb state.
                ctx.R14 = 34441279u;
                PushActiveCall(34441278u);
                Funcs.FUN_02009A08(ctx);
                PopActiveCall();
                // If a callee is unwinding and this frame is not the resume target, return at once
                // so the unwind goes on to the caller.
                if (IsUnwinding && !TryResumeAt(34441278u)) return;
                L0:;
                Cycles += CPUTiming.FetchCycles(34441248u, 1, true) + CPUTiming.FetchCycles(34441280u, 11, true);
                Cycles += CPUTiming.ReadWordCycles(34441556u);
                // R5 is the object pointer stored at a fixed address. Its first word points to a
                // table, and that table's first word is the callback called below.
                ctx.R0 = 36168076u;
                Cycles += CPUTiming.ReadWordCycles(34441560u);
                ctx.R1 = 65504u;
                ctx.R5 = Word(ctx.R0);
                ctx.R2 = ctx.R13 + 44u;
                uint addr0_1 = ctx.R5;
                uint r1s1_1 = 0u;
                uint r0s2_1 = addr0_1 + r1s1_1;
                ctx.C = r0s2_1 < addr0_1;
                ctx.V = (int)((addr0_1 ^ r0s2_1) & (r1s1_1 ^ r0s2_1)) < 0;
                ctx.R0 = r0s2_1;
                ctx.R6 = Word(ctx.R0);
                ctx.R3 = 32u;
                Write32(ctx.R13 + 12, ctx.R6);
                ctx.R6 = Word(ctx.R6);
                uint r0_1 = 1u;
                ctx.N = (int)r0_1 < 0;
                ctx.Z = r0_1 == 0;
                ctx.R7 = r0_1;
                Write32(ctx.R13 + 12, ctx.R6);
                uint addr0_2 = ctx.R6;
                ctx.R14 = 34441303u;
                Cycles += CPUTiming.JumpCycles(addr0_2, (addr0_2 & 1u) != 0u);
                ctx.R14 = 34441303u;
                // Indirect call through LookupFunc with R0=object, R1=65504, R2=sp+44, R3=32.
                // JumpCycles takes Thumb or ARM timing from bit 0 of the target.
                LibRecomp.ARM9.Recomp.LookupFunc(addr0_2)(ctx);
                if (IsUnwinding && !TryResumeAt(34441302u)) return;
                L1:;
                Cycles += CPUTiming.FetchCycles(34441280u, 2, true);
                uint r0_2 = ctx.R0;
                ctx.Z = r0_2 == 0u;
                // A nonzero result keeps R7 at 1. A zero result sets bits 514 in the object's
                // halfword at +4 and loads R7 from [sp+16], which is still 0, so the next test
                // takes the early exit.
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441316u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34441280u, 3, true) + CPUTiming.FetchCycles(34441312u, 2, true);
                    ctx.R1 = Halfword(ctx.R5 + 4);
                    Cycles += CPUTiming.ReadWordCycles(34441564u);
                    ctx.R0 = 514u;
                    ctx.R7 = Word(ctx.R13 + 16);
                    ctx.R0 = ctx.R0 | ctx.R1;
                    Write16(ctx.R5 + 4, (ushort)ctx.R0);
                }
                L2:;
                Cycles += CPUTiming.FetchCycles(34441312u, 2, true);
                uint r7_0 = ctx.R7;
                uint op2_1 = 0u;
                uint r0_3 = r7_0 - op2_1;
                ctx.N = (int)r0_3 < 0;
                ctx.Z = r0_3 == 0u;
                ctx.C = r7_0 >= op2_1;
                ctx.V = (int)((r7_0 ^ op2_1) & (r7_0 ^ r0_3)) < 0;
                // If R7 is zero, the early exit stores 4 into object+20, calls FUN_02009A14 and
                // returns 0.
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441336u, true);
                    goto L4;
                }
                Cycles += CPUTiming.FetchCycles(34441312u, 6, true);
                uint r0_4 = 4u;
                ctx.N = (int)r0_4 < 0;
                ctx.Z = r0_4 == 0u;
                ctx.R0 = r0_4;
                Write32(ctx.R4 + 20, ctx.R0);
                Cycles += CPUTiming.ReadWordCycles(34441552u);
                ctx.R0 = 36168072u;
                ctx.R0 = Halfword(ctx.R0);
                Cycles += CPUTiming.JumpCycles(33593876u, true);
                ctx.R14 = 34441333u;
                PushActiveCall(34441332u);
                Funcs.FUN_02009A14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34441332u)) return;
                L3:;
                Cycles += CPUTiming.FetchCycles(34441312u, 2, true);
                uint r0_5 = 0u;
                ctx.N = (int)r0_5 < 0;
                ctx.Z = r0_5 == 0;
                ctx.R0 = r0_5;
                Cycles += CPUTiming.JumpCycles(34441548u, true);
                goto L23;
                L4:;
                Cycles += CPUTiming.FetchCycles(34441312u, 4, true);
                Cycles += CPUTiming.ReadWordCycles(34441552u);
                ctx.R0 = 36168072u;
                ctx.R0 = Halfword(ctx.R0);
                Cycles += CPUTiming.JumpCycles(33593876u, true);
                ctx.R14 = 34441345u;
                PushActiveCall(34441344u);
                Funcs.FUN_02009A14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34441344u)) return;
                L5:;
                Cycles += CPUTiming.FetchCycles(34441344u, 6, true);
                // The word at object+8 is kept at [sp+8] for use as the first argument of
                // FUN_0200CFF4 inside the probe loop.
                ctx.R0 = Word(ctx.R4 + 8);
                Write32(ctx.R13 + 8, ctx.R0);
                Cycles += CPUTiming.ReadWordCycles(34441552u);
                ctx.R0 = 36168072u;
                ctx.R0 = Halfword(ctx.R0);
                Cycles += CPUTiming.JumpCycles(33593864u, true);
                ctx.R14 = 34441357u;
                PushActiveCall(34441356u);
                Funcs.FUN_02009A08(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34441356u)) return;
                L6:;
                Cycles += CPUTiming.FetchCycles(34441344u, 3, true);
                // The probe loop starts with index R6 = 0 and R7 = 1. R7 is passed as the third
                // argument of both match calls. Entry goes straight to the bound check at L13.
                ctx.R6 = 0u;
                ctx.R7 = 1u;
                Cycles += CPUTiming.JumpCycles(34441454u, true);
                goto L13;
                L7:;
                // Probe loop body. It reads the table entry at 34577664 + R6*4, so R6 = 1 reads
                // address 34577668, and passes that entry to the object's callback. [sp+4] starts
                // at 1 and marks the entry as still in play.
                Cycles += CPUTiming.FetchCycles(34441344u, 7, true) + CPUTiming.FetchCycles(34441376u, 7, true);
                NoteBlock(ctx, 34441362u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34441362u);
                Cycles += CPUTiming.ReadWordCycles(34441556u);
                ctx.R0 = 36168076u;
                Cycles += CPUTiming.ReadWordCycles(34441568u);
                ctx.R1 = 34577664u;
                ctx.R0 = Word(ctx.R0);
                uint tmp1_2 = ctx.R6 << 2;
                // C takes bit 30 of R6, the last bit shifted out by lsls #2.
                ctx.C = (ctx.R6 & 1073741824u) != 0u;
                ctx.R2 = tmp1_2;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = 1u;
                Write32(ctx.R13 + 4, ctx.R0);
                // R5 is again the callback: object, then its table, then the table's first word.
                ctx.R0 = Word(ctx.R13);
                ctx.R1 = Word(ctx.R1 + ctx.R2);
                ctx.R5 = Word(ctx.R0);
                ctx.R2 = ctx.R13 + 24u;
                ctx.R5 = Word(ctx.R5);
                uint r0_6 = 20u;
                ctx.N = (int)r0_6 < 0;
                ctx.Z = r0_6 == 0u;
                ctx.R3 = r0_6;
                uint addr0_8 = ctx.R5;
                ctx.R14 = 34441391u;
                Cycles += CPUTiming.JumpCycles(addr0_8, (addr0_8 & 1u) != 0u);
                ctx.R14 = 34441391u;
                // Called with R0=object, R1=table entry, R2=sp+24 (20-byte record), R3=20.
                LibRecomp.ARM9.Recomp.LookupFunc(addr0_8)(ctx);
                if (IsUnwinding && !TryResumeAt(34441390u)) return;
                L8:;
                Cycles += CPUTiming.FetchCycles(34441376u, 2, true);
                uint r0_7 = ctx.R0;
                ctx.Z = r0_7 == 0u;
                // A zero result sets bits 514 in the object's halfword at +4 and clears [sp+4], so
                // this entry is skipped.
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441410u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34441376u, 7, true) + CPUTiming.FetchCycles(34441408u, 1, true);
                    ctx.R0 = Word(ctx.R13);
                    ctx.R1 = Halfword(ctx.R0 + 4);
                    Cycles += CPUTiming.ReadWordCycles(34441564u);
                    ctx.R0 = 514u;
                    ctx.R1 = ctx.R1 | ctx.R0;
                    ctx.R0 = Word(ctx.R13);
                    Write16(ctx.R0 + 4, (ushort)ctx.R1);
                    ctx.R0 = 0u;
                    Write32(ctx.R13 + 4, ctx.R0);
                }
                L9:;
                Cycles += CPUTiming.FetchCycles(34441408u, 3, true);
                ctx.R0 = Word(ctx.R13 + 4);
                uint r0_8 = ctx.R0;
                ctx.Z = r0_8 == 0u;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441452u, true);
                    goto L12;
                }
                // The first word of the record must equal a fixed constant, otherwise the entry is
                // skipped.
                Cycles += CPUTiming.FetchCycles(34441408u, 4, true);
                ctx.R1 = Word(ctx.R13 + 24);
                Cycles += CPUTiming.ReadWordCycles(34441572u);
                ctx.R0 = 1398353968u;
                uint r0_9 = ctx.R1 - ctx.R0;
                ctx.Z = r0_9 == 0u;
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441452u, true);
                    goto L12;
                }
                Cycles += CPUTiming.FetchCycles(34441408u, 5, true);
                ctx.R0 = Word(ctx.R13 + 8);
                ctx.R1 = ctx.R13 + 40u;
                uint r7_2 = ctx.R7;
                uint op2_2 = 0u;
                uint r2_0 = r7_2 + op2_2;
                ctx.N = (int)r2_0 < 0;
                ctx.Z = r2_0 == 0u;
                ctx.C = r2_0 < r7_2;
                ctx.V = (int)((r7_2 ^ r2_0) & (op2_2 ^ r2_0)) < 0;
                ctx.R2 = r2_0;
                // FUN_0200CFF4 is called with the saved word, sp+40 and 1. Its result must equal
                // the record's second word at [sp+28] for a match.
                Cycles += CPUTiming.JumpCycles(33607668u, true);
                ctx.R14 = 34441435u;
                PushActiveCall(34441434u);
                Funcs.FUN_0200CFF4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34441434u)) return;
                L10:;
                Cycles += CPUTiming.FetchCycles(34441408u, 3, true);
                ctx.R1 = Word(ctx.R13 + 28);
                uint tmp1_3 = ctx.R0 - ctx.R1;
                ctx.Z = tmp1_3 == 0u;
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441452u, true);
                    goto L12;
                }
                // On a match, FUN_01FF9B90 is called with R0=sp+40, R1=a fixed address and R2=1.
                // The loop then ends with R7 still 1, skipping the no-match call.
                Cycles += CPUTiming.FetchCycles(34441440u, 5, true);
                Cycles += CPUTiming.ReadWordCycles(34441576u);
                ctx.R1 = 36168069u;
                ctx.R0 = ctx.R13 + 40u;
                uint r7_4 = ctx.R7;
                uint op2_3 = 0u;
                uint r2_1 = r7_4 + op2_3;
                ctx.N = (int)r2_1 < 0;
                ctx.Z = r2_1 == 0u;
                ctx.C = r2_1 < r7_4;
                ctx.V = (int)((r7_4 ^ r2_1) & (op2_3 ^ r2_1)) < 0;
                ctx.R2 = r2_1;
                Cycles += 2;
                ctx.R14 = 34441451u;
                PushActiveCall(34441450u);
                Funcs.FUN_01FF9B90(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34441450u)) return;
                L11:;
                Cycles += CPUTiming.FetchCycles(34441440u, 1, true);
                Cycles += CPUTiming.JumpCycles(34441470u, true);
                goto L14;
                L12:;
                Cycles += CPUTiming.FetchCycles(34441440u, 1, true);
                // Moves on to the next table entry.
                ctx.R6 = ctx.R6 + 1u;
                L13:;
                Cycles += CPUTiming.FetchCycles(34441440u, 2, true);
                uint r6_2 = ctx.R6;
                uint op2_4 = 2u;
                uint r0_12 = r6_2 - op2_4;
                ctx.N = (int)r0_12 < 0;
                ctx.C = r6_2 >= op2_4;
                ctx.V = (int)((r6_2 ^ op2_4) & (r6_2 ^ r0_12)) < 0;
                // N != V is a signed less-than, so the loop runs while R6 < 2 and probes at most
                // two entries.
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(34441362u, true);
                    goto L7;
                }
                // No entry matched. FUN_01FF997C is called with the fixed address, 0 and 1, and R7
                // is cleared so the result starts at 0.
                Cycles += CPUTiming.FetchCycles(34441440u, 6, true);
                Cycles += CPUTiming.ReadWordCycles(34441576u);
                ctx.R0 = 36168069u;
                ctx.R1 = 0u;
                ctx.R2 = 1u;
                uint r0_13 = 0u;
                ctx.N = (int)r0_13 < 0;
                ctx.Z = r0_13 == 0;
                ctx.R7 = r0_13;
                Cycles += 2;
                ctx.R14 = 34441471u;
                PushActiveCall(34441470u);
                Funcs.FUN_01FF997C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34441470u)) return;
                // This is the second FUN_02009A14 call, matching the FUN_02009A08 call made at L5.
                L14:;
                Cycles += CPUTiming.FetchCycles(34441440u, 1, true) + CPUTiming.FetchCycles(34441472u, 3, true);
                Cycles += CPUTiming.ReadWordCycles(34441552u);
                ctx.R0 = 36168072u;
                ctx.R0 = Halfword(ctx.R0);
                Cycles += CPUTiming.JumpCycles(33593876u, true);
                ctx.R14 = 34441479u;
                PushActiveCall(34441478u);
                Funcs.FUN_02009A14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34441478u)) return;
                L15:;
                Cycles += CPUTiming.FetchCycles(34441472u, 3, true);
                // The provisional result is 1 if an entry matched and 0 if not. A later pass can
                // override it with 2.
                ctx.R6 = 1u;
                uint r7_5 = ctx.R7;
                ctx.Z = r7_5 == 0u;
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441486u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34441472u, 1, true);
                    ctx.R6 = 0u;
                }
                L16:;
                Cycles += CPUTiming.FetchCycles(34441472u, 1, true);
                ctx.R5 = 0u;
                L17:;
                // Three passes with R5 = 0, 1, 2. Each calls FUN_020D8F94(object, R5, sp+76) and
                // then checks the status word at object+20.
                Cycles += CPUTiming.FetchCycles(34441472u, 5, true);
                NoteBlock(ctx, 34441488u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34441488u);
                ctx.R0 = ctx.R4;
                uint r5_3 = ctx.R5;
                uint op2_5 = 0u;
                uint r1_3 = r5_3 + op2_5;
                ctx.N = (int)r1_3 < 0;
                ctx.Z = r1_3 == 0u;
                ctx.C = r1_3 < r5_3;
                ctx.V = (int)((r5_3 ^ r1_3) & (op2_5 ^ r1_3)) < 0;
                ctx.R1 = r1_3;
                ctx.R2 = ctx.R13 + 76u;
                Cycles += CPUTiming.JumpCycles(34443156u, true);
                ctx.R14 = 34441499u;
                PushActiveCall(34441498u);
                Funcs.FUN_020D8F94(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34441498u)) return;
                L18:;
                Cycles += CPUTiming.FetchCycles(34441472u, 3, true);
                // Status 0 sets the result to 2. Status 1 skips the maximum update. Status 2 calls
                // FUN_020D90A0(object, R5) and then updates the maximum. Any other value goes
                // straight to the update.
                ctx.R0 = Word(ctx.R4 + 20);
                uint r0_14 = ctx.R0;
                ctx.Z = r0_14 == 0u;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441514u, true);
                    goto L19;
                }
                Cycles += CPUTiming.FetchCycles(34441504u, 2, true);
                uint tmp1_4 = ctx.R0 - 1u;
                ctx.Z = tmp1_4 == 0u;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441536u, true);
                    goto L22;
                }
                Cycles += CPUTiming.FetchCycles(34441504u, 2, true);
                uint tmp1_5 = ctx.R0 - 2u;
                ctx.Z = tmp1_5 == 0u;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(34441518u, true);
                    goto L20;
                }
                Cycles += CPUTiming.FetchCycles(34441504u, 1, true);
                Cycles += CPUTiming.JumpCycles(34441526u, true);
                goto L21;
                L19:;
                Cycles += CPUTiming.FetchCycles(34441504u, 2, true);
                ctx.R6 = 2u;
                Cycles += CPUTiming.JumpCycles(34441536u, true);
                goto L22;
                L20:;
                Cycles += CPUTiming.FetchCycles(34441504u, 4, true);
                ctx.R0 = ctx.R4;
                uint r5_4 = ctx.R5;
                uint op2_6 = 0u;
                uint r1_4 = r5_4 + op2_6;
                ctx.N = (int)r1_4 < 0;
                ctx.Z = r1_4 == 0u;
                ctx.C = r1_4 < r5_4;
                ctx.V = (int)((r5_4 ^ r1_4) & (op2_6 ^ r1_4)) < 0;
                ctx.R1 = r1_4;
                Cycles += CPUTiming.JumpCycles(34443424u, true);
                ctx.R14 = 34441527u;
                PushActiveCall(34441526u);
                Funcs.FUN_020D90A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34441526u)) return;
                L21:;
                Cycles += CPUTiming.FetchCycles(34441504u, 4, true);
                ctx.R1 = Word(ctx.R4 + 20);
                ctx.R0 = Word(ctx.R13 + 16);
                uint r0_15 = ctx.R0;
                uint r1_5 = ctx.R1;
                uint tmp1_7 = r0_15 - r1_5;
                ctx.N = (int)tmp1_7 < 0;
                ctx.V = (int)((r0_15 ^ r1_5) & (r0_15 ^ tmp1_7)) < 0;
                // Signed compare. [sp+16] keeps its value if it is already >= the status. For
                // example, a maximum of 0 and a status of 3 stores 3, but a status of 0xFFFFFFFF
                // counts as -1 and is not stored.
                if (ctx.N == ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(34441536u, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(34441504u, 1, true);
                    Write32(ctx.R13 + 16, ctx.R1);
                }
                L22:;
                Cycles += CPUTiming.FetchCycles(34441536u, 3, true);
                ctx.R5 = ctx.R5 + 1u;
                uint r5_5 = ctx.R5;
                uint op2_7 = 3u;
                uint r0_16 = r5_5 - op2_7;
                ctx.N = (int)r0_16 < 0;
                ctx.V = (int)((r5_5 ^ op2_7) & (r5_5 ^ r0_16)) < 0;
                // Loops while R5 < 3 (signed), so exactly three passes are made.
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(34441488u, true);
                    goto L17;
                }
                Cycles += CPUTiming.FetchCycles(34441536u, 3, true);
                // The object's status word is replaced by the largest value recorded. It stays 0
                // if no pass stored a larger one. The adds copies R6 into R0 as the return value.
                ctx.R0 = Word(ctx.R13 + 16);
                Write32(ctx.R4 + 20, ctx.R0);
                uint r6_4 = ctx.R6;
                uint op2_8 = 0u;
                uint r0_17 = r6_4 + op2_8;
                ctx.N = (int)r0_17 < 0;
                ctx.Z = r0_17 == 0u;
                ctx.C = r0_17 < r6_4;
                ctx.V = (int)((r6_4 ^ r0_17) & (op2_8 ^ r0_17)) < 0;
                ctx.R0 = r0_17;
                L23:;
                Cycles += 1;
                Cycles += CPUTiming.FetchCycles(34441536u, 2, true);
                // Epilogue: frees the 192-byte local area and then pops r3-r7 and the return
                // address. The pop is priced as a non-sequential burst.
                ctx.R13 = ctx.R13 + 192u;
                uint addr0_25 = ctx.R13;
                ctx.R3 = Read32(addr0_25);
                ctx.R4 = Read32(addr0_25 + 4);
                ctx.R5 = Read32(addr0_25 + 8);
                ctx.R6 = Read32(addr0_25 + 12);
                ctx.R7 = Read32(addr0_25 + 16);
                uint addr0_26 = Read32(addr0_25 + 20);
                Cycles -= CPUTiming.SequentialSaving(addr0_25, 6, false);
                ctx.R13 = ctx.R13 + 24u;
                Cycles += CPUTiming.JumpCycles(addr0_26, (addr0_26 & 1u) != 0u);
                // The popped address is checked against the caller's return address first. An
                // address at one of this routine's labels re-enters the matching label. Any other
                // address inside the routine's range throws JumpError. An address outside the
                // range goes through IndirectJump and TailJump with the saved R14 and target mask.
                switch (addr0_26 & ~1u)
                {
                    case var _t2 when _t2 == _targetMask:
                        goto L24;
                    case 34441302: goto L1;
                    case 34441316: goto L2;
                    case 34441336: goto L4;
                    case 34441362: goto L7;
                    case 34441390: goto L8;
                    case 34441410: goto L9;
                    case 34441452: goto L12;
                    case 34441454: goto L13;
                    case 34441470: goto L14;
                    case 34441486: goto L16;
                    case 34441488: goto L17;
                    case 34441514: goto L19;
                    case 34441518: goto L20;
                    case 34441526: goto L21;
                    case 34441536: goto L22;
                    case 34441548: goto L23;
                    default: {
                        if (addr0_26 >= 34441262u && addr0_26 < 34441580u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D882C", 34441550u, addr0_26);
                        }
                        else
                        {
                            uint tmp = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr0_26);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, tmp, _targetMask);
                        }
                        break;
                    }
                }
                L24:;
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb bit, and leaves
                // the other bits as they are.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((addr0_26 & 1u) << 5), 0xFF);
            }
        }
    }
}
