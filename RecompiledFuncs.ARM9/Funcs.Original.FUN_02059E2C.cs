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
            /// Fills the descriptor at R0 and returns its address in R0. The R3 argument and the
            /// first stack argument are split into an 8-unit tile index and a remainder, and the
            /// tile counts from the third and fourth stack arguments are padded. Packed 4-bit rows
            /// are copied into a scratch buffer at the remainder's offset, with a one-nibble shift
            /// when R3 is odd. Nonzero nibbles then get the offset from the fifth stack halfword
            /// added. The rows are regrouped into 32-byte 8x8 tiles in the buffer stored at [r4+4],
            /// and [r4+0x1a] is set from the sixth stack word.
            /// </summary>
            public static void FUN_02059E2C(RecompContext ctx)
            {
                Recomp.NoteEntry(33922604u);
                var return_addr = (ctx.R14 & ~1u);
                if (Recomp.HasPendingResume)
                {
                    // Each block address a resume can target is listed here. A pending resume
                    // re-enters at its block and skips the prologue, so registers are not pushed a
                    // second time and the frame is reused.
                    if (Recomp.TakePendingResume(33922678u)) goto label_02059E76;
                    if (Recomp.TakePendingResume(33922688u)) goto label_02059E80;
                    if (Recomp.TakePendingResume(33922708u)) goto label_02059E94;
                    if (Recomp.TakePendingResume(33922732u)) goto label_02059EAC;
                    if (Recomp.TakePendingResume(33922766u)) goto label_02059ECE;
                    if (Recomp.TakePendingResume(33922776u)) goto label_02059ED8;
                    if (Recomp.TakePendingResume(33922806u)) goto label_02059EF6;
                    if (Recomp.TakePendingResume(33922824u)) goto label_02059F08;
                    if (Recomp.TakePendingResume(33922830u)) goto label_02059F0E;
                    if (Recomp.TakePendingResume(33922840u)) goto label_02059F18;
                    if (Recomp.TakePendingResume(33922850u)) goto label_02059F22;
                    if (Recomp.TakePendingResume(33922854u)) goto label_02059F26;
                    if (Recomp.TakePendingResume(33922880u)) goto label_02059F40;
                    if (Recomp.TakePendingResume(33922894u)) goto label_02059F4E;
                    if (Recomp.TakePendingResume(33922906u)) goto label_02059F5A;
                    if (Recomp.TakePendingResume(33922912u)) goto label_02059F60;
                    if (Recomp.TakePendingResume(33922916u)) goto label_02059F64;
                    if (Recomp.TakePendingResume(33922944u)) goto label_02059F80;
                    if (Recomp.TakePendingResume(33922960u)) goto label_02059F90;
                    if (Recomp.TakePendingResume(33922968u)) goto label_02059F98;
                    if (Recomp.TakePendingResume(33923012u)) goto label_02059FC4;
                    if (Recomp.TakePendingResume(33923018u)) goto label_02059FCA;
                    if (Recomp.TakePendingResume(33923028u)) goto label_02059FD4;
                    if (Recomp.TakePendingResume(33923038u)) goto label_02059FDE;
                    if (Recomp.TakePendingResume(33923040u)) goto label_02059FE0;
                }
                // The entry block's fetch cost is charged up front, across the instruction spans
                // it covers.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059E20, 0xA, true)  + CPUTiming.FetchCycles(0x2059E40, 0x10, true)  + CPUTiming.FetchCycles(0x2059E60, 0x9, true) ;
                Recomp.NoteBlock(ctx, 0x2059E2C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2059E2C);
                var tmp_R13_0 = ctx.R13;
                var tmp_R13_1 = (ctx.R13 - 0x14);
                Memory.Write32(tmp_R13_1, ctx.R4);
                Memory.Write32((tmp_R13_1 + 4), ctx.R5);
                Memory.Write32((tmp_R13_1 + 8), ctx.R6);
                Memory.Write32((tmp_R13_1 + 12), ctx.R7);
                Memory.Write32((tmp_R13_1 + 16), ctx.R14);
                // The five stores are one multi-register transfer, so the cycles saved on
                // sequential accesses are taken back off.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_R13_1, 5, true);
                // push {r4, r5, r6, r7, lr}
                ctx.R13 = (tmp_R13_0 - 0x14);
                // The frame totals 0x40 bytes (0x14 pushed plus 0x2c of locals), so the caller's
                // stack arguments start at [sp+0x40] and run up to [sp+0x54].
                ctx.R13 -= 44;
                // sub sp, sp, #0x2c
                ctx.R4 = ctx.R0;
                // mov r4, r0
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2059FE8);
                // ldr r0, [pc, #0x1b4]
                ctx.R0 = 34600544u /* 0x20FF660 */;
                // The R3 argument is parked at [sp], because R3 is reused right away and the value
                // is read again for the odd and misaligned checks.
                Memory.Write32(ctx.R13, ctx.R3);
                // str r3, [sp]
                Memory.Write32(ctx.R4, ctx.R0);
                // str r0, [r4]
                ctx.R0 = ctx.R3;
                // mov r0, r3
                ctx.R5 = (uint)((int)ctx.R0 >> 3);
                // asr r5, r0, #3
                ctx.R0 = Loads.Word((ctx.R13 + 64));
                // ldr r0, [sp, #0x40]
                ctx.R3 = (uint)((int)ctx.R0 >> 3);
                // asr r3, r0, #3
                ctx.R3 = (ctx.R3 << 5);
                // lsl r3, r3, #5
                ctx.R5 = (ctx.R5 + ctx.R3);
                // add r5, r5, r3
                ctx.R3 = (ctx.R5 << 5);
                // lsl r3, r5, #5
                ctx.R1 = (ctx.R1 + ctx.R3);
                // add r1, r1, r3
                Memory.Write32((ctx.R4 + 8), ctx.R1);
                // str r1, [r4, #8]
                ctx.R1 = (ctx.R5 << 1);
                // lsl r1, r5, #1
                ctx.R1 = (ctx.R2 + ctx.R1);
                // add r1, r2, r1
                Memory.Write32((ctx.R4 + 12), ctx.R1);
                // str r1, [r4, #0xc]
                ctx.R1 = (ctx.R13 + 64);
                // add r1, sp, #0x40
                ctx.R1 = Loads.Halfword((ctx.R1 + 16));
                // ldrh r1, [r1, #0x10]
                ctx.R6 = ctx.R0;
                // mov r6, r0
                ctx.R0 = Loads.Word((ctx.R13 + 76));
                // ldr r0, [sp, #0x4c]
                Memory.Write32((ctx.R13 + 8), ctx.R1);
                // str r1, [sp, #8]
                ctx.R1 = (ctx.R1 << 20);
                // lsl r1, r1, #0x14
                ctx.R1 = (ctx.R1 >> 24);
                // lsr r1, r1, #0x18
                Memory.Write16((ctx.R4 + 24), (ushort)(ctx.R1));
                // strh r1, [r4, #0x18]
                ctx.R1 = 7u /* 0x7 */;
                // mov r1, #7
                ctx.R2 = Loads.Word((ctx.R13 + 72));
                // ldr r2, [sp, #0x48]
                Memory.Write32((ctx.R4 + 20), ctx.R0);
                // str r0, [r4, #0x14]
                ctx.R6 = (ctx.R6 & ctx.R1);
                // and r6, r1
                ctx.R0 = Loads.Word((ctx.R13 + 0));
                // ldr r0, [sp]
                Memory.Write8((ctx.R4 + 28), (byte)(ctx.R6));
                // strb r6, [r4, #0x1c]
                Memory.Write32((ctx.R4 + 16), ctx.R2);
                // str r2, [r4, #0x10]
                uint tmp_5_0 = (ctx.R0 & ctx.R1);
                // A nonzero low 3 bits of the R3 argument shift the data inside a tile, so one
                // more tile column is reserved. The R3 column offset of at most 3 bytes, plus the
                // row, plus the shifted extra byte then still fit in the padded row.
                ctx.Z = tmp_5_0 == 0;
                // tst r0, r1
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059E76, true) ;
                    goto label_02059E76;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059E60, 2, true) ;
                ctx.R0 = (ctx.R2 + 1);
                // add r0, r2, #1
                Memory.Write32((ctx.R4 + 16), ctx.R0);
                // str r0, [r4, #0x10]
                label_02059E76:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059E60, 2, true) ;
                uint tmp_7_0 = ctx.R6;
                // The same rule for rows: a nonzero remainder from the first stack argument adds
                // one more tile row.
                ctx.Z = tmp_7_0 == 0;
                // cmp r6, #0
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059E80, true) ;
                    goto label_02059E80;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059E60, 3, true) ;
                ctx.R0 = Loads.Word((ctx.R4 + 20));
                // ldr r0, [r4, #0x14]
                ctx.R0 = (ctx.R0 + 1);
                // add r0, r0, #1
                Memory.Write32((ctx.R4 + 20), ctx.R0);
                // str r0, [r4, #0x14]
                label_02059E80:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059E80, 10, true) ;
                ctx.R0 = Loads.Word((ctx.R4 + 16));
                // ldr r0, [r4, #0x10]
                ctx.R1 = (ctx.R0 << 2);
                // lsl r1, r0, #2
                ctx.R0 = Loads.Word((ctx.R4 + 20));
                // ldr r0, [r4, #0x14]
                Memory.Write32((ctx.R4 + 16), ctx.R1);
                // str r1, [r4, #0x10]
                ctx.R0 = (ctx.R0 << 3);
                // lsl r0, r0, #3
                uint tmp_9_0 = (uint)(ctx.R1);
                // R0 gets the negated product of row bytes and rows, and that negative value is
                // what FUN_02026C94 receives. For 3 tiles by 2 tiles it is -(12 * 16) = -192.
                uint tmp_9_1 = (uint)(0U - tmp_9_0);
                ctx.C = (uint)((0 >= tmp_9_0) ? 1 : 0) != 0;
                ctx.V = (int)(((uint)0 ^ tmp_9_0) & ((uint)0 ^ tmp_9_1)) < 0;
                ctx.R1 = tmp_9_1;
                // neg r1, r1
                Memory.Write32((ctx.R4 + 20), ctx.R0);
                // str r0, [r4, #0x14]
                var tmp_10_0 = (uint)((ctx.R1 * ctx.R0));
                ctx.R0 = tmp_10_0;
                ctx.N = (tmp_10_0 & 0x80000000u) != 0u;
                ctx.Z = tmp_10_0 == 0 ;
                // mul r0, r1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026C94, true) ;
                // The return address has bit 0 set to mark Thumb state. The matching label below
                // is where execution continues after the callee.
                ctx.R14 = 33922709 /* 0x2059E95 */;
                Recomp.PushActiveCall(0x2059E94);
                Funcs.FUN_02026C94(ctx);
                Recomp.PopActiveCall();
                // While an unwind is in progress, control leaves this routine unless the unwind's
                // target is the block right after this call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2059E94)) return;
                label_02059E94:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059E80, 6, true)  + CPUTiming.FetchCycles(0x2059EA0, 6, true) ;
                Memory.Write32((ctx.R4 + 4), ctx.R0);
                // str r0, [r4, #4]
                ctx.R0 = Loads.Word((ctx.R13 + 72));
                // ldr r0, [sp, #0x48]
                ctx.R0 = (ctx.R0 << 2);
                // lsl r0, r0, #2
                Memory.Write32((ctx.R13 + 12), ctx.R0);
                // str r0, [sp, #0xc]
                ctx.R0 = Loads.Word((ctx.R13 + 76));
                // ldr r0, [sp, #0x4c]
                ctx.R5 = (ctx.R0 << 3);
                // lsl r5, r0, #3
                ctx.R0 = Loads.Word((ctx.R4 + 16));
                // ldr r0, [r4, #0x10]
                uint tmp_13_0 = (uint)(ctx.R0);
                // A second request of the same negated size. Its result becomes the scratch buffer
                // at [sp+0x20], which both copy paths and the nibble pass write into.
                uint tmp_13_1 = (uint)(0U - tmp_13_0);
                ctx.C = (uint)((0 >= tmp_13_0) ? 1 : 0) != 0;
                ctx.V = (int)(((uint)0 ^ tmp_13_0) & ((uint)0 ^ tmp_13_1)) < 0;
                ctx.R1 = tmp_13_1;
                // neg r1, r0
                ctx.R0 = Loads.Word((ctx.R4 + 20));
                // ldr r0, [r4, #0x14]
                var tmp_14_0 = (uint)((ctx.R1 * ctx.R0));
                ctx.R0 = tmp_14_0;
                ctx.N = (tmp_14_0 & 0x80000000u) != 0u;
                ctx.Z = tmp_14_0 == 0 ;
                // mul r0, r1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026C94, true) ;
                ctx.R14 = 33922733 /* 0x2059EAD */;
                Recomp.PushActiveCall(0x2059EAC);
                Funcs.FUN_02026C94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2059EAC)) return;
                label_02059EAC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059EA0, 10, true)  + CPUTiming.FetchCycles(0x2059EC0, 6, true) ;
                // Start of the copy in the scratch buffer: byte ((R3 >> 1) & 3) within the row,
                // plus (first stack argument & 7) rows down. With R3 = 13 and a remainder of 5 on
                // the other axis, this is 2 + 5 * rowBytes.
                ctx.R1 = Loads.Word((ctx.R13 + 0));
                // ldr r1, [sp]
                Memory.Write32((ctx.R13 + 32), ctx.R0);
                // str r0, [sp, #0x20]
                ctx.R2 = (uint)((int)ctx.R1 >> 1);
                // asr r2, r1, #1
                ctx.R1 = 3u /* 0x3 */;
                // mov r1, #3
                ctx.R2 = (ctx.R2 & ctx.R1);
                // and r2, r1
                ctx.R1 = Loads.Word((ctx.R13 + 32));
                // ldr r1, [sp, #0x20]
                ctx.R0 = Loads.Word((ctx.R4 + 16));
                // ldr r0, [r4, #0x10]
                ctx.R2 = (ctx.R1 + ctx.R2);
                // add r2, r1, r2
                ctx.R1 = ctx.R0;
                // mov r1, r0
                var tmp_21_0 = (uint)((ctx.R6 * ctx.R1));
                ctx.R1 = tmp_21_0;
                // mul r1, r6
                ctx.R7 = (ctx.R2 + ctx.R1);
                // add r7, r2, r1
                ctx.R1 = Loads.Word((ctx.R13 + 0));
                // ldr r1, [sp]
                ctx.R2 = 1u /* 0x1 */;
                // mov r2, #1
                ctx.R6 = Loads.Word((ctx.R13 + 68));
                // ldr r6, [sp, #0x44]
                uint tmp_25_0 = (ctx.R1 & ctx.R2);
                // Bit 0 of the R3 argument picks the path. Even values copy whole bytes through
                // FUN_01FF9A60. Odd values take the nibble-shifting loop.
                ctx.Z = tmp_25_0 == 0;
                // tst r1, r2
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F22, true) ;
                    goto label_02059F22;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059EC0, 1, true)  + CPUTiming.JumpCycles(0x2059F08, true) ;
                goto label_02059F08;
                label_02059ECE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059EC0, 5, true) ;
                // Loop heads note the block and run due events, so long copy loops still let
                // scheduled events fire when Cycles reaches NextEvent.
                Recomp.NoteBlock(ctx, 0x2059ECE);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2059ECE);
                ctx.R0 = Loads.Word((ctx.R13 + 12));
                // ldr r0, [sp, #0xc]
                Memory.Write32((ctx.R13 + 20), ctx.R6);
                // str r6, [sp, #0x14]
                ctx.R3 = ctx.R7;
                // mov r3, r7
                ctx.R1 = 0u /* 0x0 */;
                // mov r1, #0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2059EF6, true) ;
                goto label_02059EF6;
                label_02059ED8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059EC0, 4, true)  + CPUTiming.FetchCycles(0x2059EE0, 11, true) ;
                Recomp.NoteBlock(ctx, 0x2059ED8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2059ED8);
                // Shifts the row right by one nibble. The carry in R1 keeps the previous byte's
                // high nibble, so each output byte is (prev high nibble) | (cur low nibble << 4).
                // For source 0x21, 0x43 the output is 0x10, 0x32, then 0x04 from the final store,
                // with a zero pixel in front.
                ctx.R2 = Loads.Word((ctx.R13 + 20));
                // ldr r2, [sp, #0x14]
                ctx.R1 = (uint)((int)ctx.R1 >> 8);
                // asr r1, r1, #8
                ctx.R2 = Memory.Read8(ctx.R2);
                // ldrb r2, [r2]
                ctx.R0 = (ctx.R0 - 1);
                // sub r0, r0, #1
                Memory.Write32((ctx.R13 + 40), ctx.R2);
                // str r2, [sp, #0x28]
                ctx.R2 = Loads.Word((ctx.R13 + 20));
                // ldr r2, [sp, #0x14]
                ctx.R2 = (ctx.R2 + 1);
                // add r2, r2, #1
                Memory.Write32((ctx.R13 + 20), ctx.R2);
                // str r2, [sp, #0x14]
                ctx.R2 = Loads.Word((ctx.R13 + 40));
                // ldr r2, [sp, #0x28]
                ctx.R2 = (ctx.R2 << 4);
                // lsl r2, r2, #4
                ctx.R1 = (ctx.R1 | ctx.R2);
                // orr r1, r2
                ctx.R1 = (ctx.R1 << 16);
                // lsl r1, r1, #0x10
                ctx.R1 = (ctx.R1 >> 16);
                // lsr r1, r1, #0x10
                Memory.Write8(ctx.R3, (byte)(ctx.R1));
                // strb r1, [r3]
                ctx.R3 = (ctx.R3 + 1);
                // add r3, r3, #1
                label_02059EF6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059EE0, 2, true) ;
                uint tmp_42_0 = ctx.R0;
                ctx.Z = tmp_42_0 == 0;
                // cmp r0, #0
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059ED8, true) ;
                    goto label_02059ED8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059EE0, 3, true)  + CPUTiming.FetchCycles(0x2059F00, 4, true) ;
                ctx.R0 = (uint)((int)ctx.R1 >> 8);
                // asr r0, r1, #8
                Memory.Write8(ctx.R3, (byte)(ctx.R0));
                // strb r0, [r3]
                ctx.R0 = Loads.Word((ctx.R4 + 16));
                // ldr r0, [r4, #0x10]
                ctx.R1 = Loads.Word((ctx.R13 + 12));
                // ldr r1, [sp, #0xc]
                ctx.R7 = (ctx.R7 + ctx.R0);
                // add r7, r7, r0
                ctx.R6 = (ctx.R6 + ctx.R1);
                // add r6, r6, r1
                ctx.R5 = (ctx.R5 - 1);
                // sub r5, r5, #1
                label_02059F08:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F00, 2, true) ;
                // Both row loops test the count before the first pass, so a zero fourth stack
                // argument copies no rows.
                uint tmp_45_0 = ctx.R5;
                ctx.Z = tmp_45_0 == 0;
                // cmp r5, #0
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059ECE, true) ;
                    goto label_02059ECE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F00, 1, true)  + CPUTiming.JumpCycles(0x2059F26, true) ;
                goto label_02059F26;
                label_02059F0E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F00, 5, true) ;
                Recomp.NoteBlock(ctx, 0x2059F0E);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2059F0E);
                // R0 is the source row, R1 the destination row and R2 the source stride (third
                // stack argument x 4). The source advances by that stride and the destination by
                // the padded row width.
                ctx.R2 = Loads.Word((ctx.R13 + 12));
                // ldr r2, [sp, #0xc]
                ctx.R0 = ctx.R6;
                // mov r0, r6
                uint tmp_47_0 = (uint)(ctx.R7);
                uint tmp_47_1 = tmp_47_0 + (uint)(0);
                ctx.N = (tmp_47_1 & 0x80000000) != 0;
                ctx.Z = tmp_47_1 == 0;
                ctx.C = tmp_47_1 < tmp_47_0;
                ctx.V = (((tmp_47_0 ^ tmp_47_1) & (0 ^ tmp_47_1)) & 0x80000000) != 0;
                ctx.R1 = tmp_47_1;
                // add r1, r7, #0
                Scheduler.Cycles += 2;
                ctx.R14 = 33922841 /* 0x2059F19 */;
                Recomp.PushActiveCall(0x2059F18);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2059F18)) return;
                label_02059F18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F00, 4, true)  + CPUTiming.FetchCycles(0x2059F20, 1, true) ;
                ctx.R0 = Loads.Word((ctx.R4 + 16));
                // ldr r0, [r4, #0x10]
                ctx.R1 = Loads.Word((ctx.R13 + 12));
                // ldr r1, [sp, #0xc]
                ctx.R7 = (ctx.R7 + ctx.R0);
                // add r7, r7, r0
                ctx.R6 = (ctx.R6 + ctx.R1);
                // add r6, r6, r1
                ctx.R5 = (ctx.R5 - 1);
                // sub r5, r5, #1
                label_02059F22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F20, 2, true) ;
                uint tmp_54_0 = ctx.R5;
                ctx.Z = tmp_54_0 == 0;
                // cmp r5, #0
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F0E, true) ;
                    goto label_02059F0E;
                }
                label_02059F26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F20, 4, true) ;
                // Only the low 4 bits of the fifth stack halfword act as the colour offset. Bits 4
                // to 11 of it went to [r4+0x18] earlier. When the offset is zero, the whole pass
                // is skipped.
                ctx.R1 = Loads.Word((ctx.R13 + 8));
                // ldr r1, [sp, #8]
                ctx.R2 = 15u /* 0xf */;
                // mov r2, #0xf
                uint tmp_57_0 = (ctx.R1 & ctx.R2);
                ctx.Z = tmp_57_0 == 0;
                ctx.R1 = tmp_57_0;
                // and r1, r2
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F64, true) ;
                    goto label_02059F64;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F20, 9, true) ;
                ctx.R1 = (ctx.R1 << 24);
                // lsl r1, r1, #0x18
                ctx.R1 = (ctx.R1 >> 24);
                // lsr r1, r1, #0x18
                ctx.R3 = Loads.Word((ctx.R4 + 20));
                // ldr r3, [r4, #0x14]
                ctx.R2 = (ctx.R1 << 28);
                // lsl r2, r1, #0x1c
                ctx.R2 = (ctx.R2 >> 24);
                // lsr r2, r2, #0x18
                ctx.R5 = Loads.Word((ctx.R13 + 32));
                // ldr r5, [sp, #0x20]
                var tmp_61_0 = (uint)((ctx.R0 * ctx.R3));
                ctx.R3 = tmp_61_0;
                // mul r3, r0
                ctx.R7 = 240u /* 0xf0 */;
                // mov r7, #0xf0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F60, true) ;
                goto label_02059F60;
                label_02059F40:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F40, 4, true) ;
                Recomp.NoteBlock(ctx, 0x2059F40);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2059F40);
                ctx.R0 = Memory.Read8(ctx.R5);
                // ldrb r0, [r5]
                ctx.R6 = ctx.R0;
                // mov r6, r0
                uint tmp_64_0 = (ctx.R6 & ctx.R7);
                ctx.Z = tmp_64_0 == 0;
                // tst r6, r7
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F4E, true) ;
                    goto label_02059F4E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F40, 3, true) ;
                // A nonzero high nibble gets the offset << 4 added, truncated to a byte. With
                // offset 3, 0xE0 becomes 0x10.
                ctx.R0 = (ctx.R0 + ctx.R2);
                // add r0, r0, r2
                ctx.R0 = (ctx.R0 << 24);
                // lsl r0, r0, #0x18
                ctx.R0 = (ctx.R0 >> 24);
                // lsr r0, r0, #0x18
                label_02059F4E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F40, 3, true) ;
                ctx.R6 = 15u /* 0xf */;
                // mov r6, #0xf
                uint tmp_67_0 = (ctx.R6 & ctx.R0);
                ctx.Z = tmp_67_0 == 0;
                // tst r6, r0
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F5A, true) ;
                    goto label_02059F5A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F40, 3, true) ;
                // A nonzero low nibble gets the offset added. The check uses the updated byte, but
                // adding a multiple of 16 never changes the low nibble. A sum above 15 carries
                // into the high nibble: 0x0E plus 3 gives 0x11. Zero nibbles stay zero, so index 0
                // is never shifted.
                ctx.R0 = (ctx.R0 + ctx.R1);
                // add r0, r0, r1
                ctx.R0 = (ctx.R0 << 24);
                // lsl r0, r0, #0x18
                ctx.R0 = (ctx.R0 >> 24);
                // lsr r0, r0, #0x18
                label_02059F5A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F40, 3, true) ;
                Memory.Write8(ctx.R5, (byte)(ctx.R0));
                // strb r0, [r5]
                ctx.R5 = (ctx.R5 + 1);
                // add r5, r5, #1
                ctx.R3 = (ctx.R3 - 1);
                // sub r3, r3, #1
                label_02059F60:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F60, 2, true) ;
                // The count is tested before each byte, so a zero-sized buffer is left untouched.
                uint tmp_70_0 = ctx.R3;
                ctx.Z = tmp_70_0 == 0;
                // cmp r3, #0
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F40, true) ;
                    goto label_02059F40;
                }
                label_02059F64:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F60, 14, true) ;
                // [r4+0x10] and [r4+0x14] become tile counts again (>> 2 and >> 3). The byte width
                // stays in [sp+0x24] as the source stride, and [sp+0x10] = width x 8 is the size
                // of one band of eight rows.
                ctx.R0 = Loads.Word((ctx.R13 + 32));
                // ldr r0, [sp, #0x20]
                ctx.R5 = Loads.Word((ctx.R4 + 4));
                // ldr r5, [r4, #4]
                Memory.Write32((ctx.R13 + 4), ctx.R0);
                // str r0, [sp, #4]
                ctx.R0 = Loads.Word((ctx.R4 + 16));
                // ldr r0, [r4, #0x10]
                Memory.Write32((ctx.R13 + 36), ctx.R0);
                // str r0, [sp, #0x24]
                ctx.R0 = (uint)((int)ctx.R0 >> 2);
                // asr r0, r0, #2
                Memory.Write32((ctx.R4 + 16), ctx.R0);
                // str r0, [r4, #0x10]
                ctx.R0 = Loads.Word((ctx.R4 + 20));
                // ldr r0, [r4, #0x14]
                ctx.R1 = Loads.Word((ctx.R13 + 36));
                // ldr r1, [sp, #0x24]
                ctx.R0 = (uint)((int)ctx.R0 >> 3);
                // asr r0, r0, #3
                ctx.R1 = (ctx.R1 << 3);
                // lsl r1, r1, #3
                Memory.Write32((ctx.R4 + 20), ctx.R0);
                // str r0, [r4, #0x14]
                Memory.Write32((ctx.R13 + 16), ctx.R1);
                // str r1, [sp, #0x10]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2059FCA, true) ;
                goto label_02059FCA;
                label_02059F80:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F80, 8, true) ;
                Recomp.NoteBlock(ctx, 0x2059F80);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2059F80);
                // [sp+4] walks down the scratch buffer one band at a time, and [sp+0x1c] walks
                // across the current band in 4-byte tile columns.
                ctx.R1 = Loads.Word((ctx.R13 + 4));
                // ldr r1, [sp, #4]
                Memory.Write32((ctx.R13 + 28), ctx.R1);
                // str r1, [sp, #0x1c]
                ctx.R2 = ctx.R1;
                // mov r2, r1
                ctx.R1 = Loads.Word((ctx.R13 + 16));
                // ldr r1, [sp, #0x10]
                ctx.R1 = (ctx.R2 + ctx.R1);
                // add r1, r2, r1
                Memory.Write32((ctx.R13 + 4), ctx.R1);
                // str r1, [sp, #4]
                ctx.R1 = Loads.Word((ctx.R4 + 16));
                // ldr r1, [r4, #0x10]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2059FC4, true) ;
                goto label_02059FC4;
                label_02059F90:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F80, 4, true) ;
                Recomp.NoteBlock(ctx, 0x2059F90);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2059F90);
                // Per tile, R2 starts at the output pointer R5 and R3 at the current column in the
                // band.
                ctx.R6 = 8u /* 0x8 */;
                // mov r6, #8
                ctx.R3 = Loads.Word((ctx.R13 + 28));
                // ldr r3, [sp, #0x1c]
                ctx.R2 = ctx.R5;
                // mov r2, r5
                Memory.Write32((ctx.R13 + 24), ctx.R6);
                // str r6, [sp, #0x18]
                label_02059F98:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059F80, 4, true)  + CPUTiming.FetchCycles(0x2059FA0, 13, true) ;
                Recomp.NoteBlock(ctx, 0x2059F98);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2059F98);
                // One tile row is four bytes, eight 4-bit pixels. The source steps by a full
                // buffer row, while the destination stays contiguous, so one tile is 32 bytes.
                // With 16-byte rows, tile 1 of band 0 reads bytes 4..7 of rows 0 to 7.
                ctx.R6 = Memory.Read8(ctx.R3);
                // ldrb r6, [r3]
                Memory.Write8(ctx.R2, (byte)(ctx.R6));
                // strb r6, [r2]
                ctx.R6 = Memory.Read8((ctx.R3 + 1));
                // ldrb r6, [r3, #1]
                Memory.Write8((ctx.R2 + 1), (byte)(ctx.R6));
                // strb r6, [r2, #1]
                ctx.R6 = Memory.Read8((ctx.R3 + 2));
                // ldrb r6, [r3, #2]
                Memory.Write8((ctx.R2 + 2), (byte)(ctx.R6));
                // strb r6, [r2, #2]
                ctx.R6 = (ctx.R2 + 3);
                // add r6, r2, #3
                ctx.R7 = Memory.Read8((ctx.R3 + 3));
                // ldrb r7, [r3, #3]
                ctx.R2 = (ctx.R2 + 4);
                // add r2, r2, #4
                Memory.Write8(ctx.R6, (byte)(ctx.R7));
                // strb r7, [r6]
                ctx.R6 = Loads.Word((ctx.R13 + 36));
                // ldr r6, [sp, #0x24]
                ctx.R3 = (ctx.R3 + ctx.R6);
                // add r3, r3, r6
                ctx.R6 = Loads.Word((ctx.R13 + 24));
                // ldr r6, [sp, #0x18]
                ctx.R6 = (ctx.R6 - 1);
                // sub r6, r6, #1
                Memory.Write32((ctx.R13 + 24), ctx.R6);
                // str r6, [sp, #0x18]
                uint tmp_88_0 = (uint)(ctx.R6);
                // A signed greater-than loop over the eight rows of a tile, counted in [sp+0x18]
                // because R6 is reused as a temporary.
                uint tmp_88_1 = (uint)(0);
                uint tmp_88_2 = (uint)(tmp_88_0 - tmp_88_1);
                ctx.N = (tmp_88_2 & 0x8000_0000u) != 0;
                ctx.Z = tmp_88_2 == 0 ;
                ctx.V = (((tmp_88_0 ^ tmp_88_1) & (tmp_88_0 ^ tmp_88_2)) & 0x8000_0000u) != 0;
                // cmp r6, #0
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F98, true) ;
                    goto label_02059F98;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059FA0, 3, true)  + CPUTiming.FetchCycles(0x2059FC0, 2, true) ;
                // After each tile the column cursor moves 4 bytes right and the output pointer
                // moves 32 bytes on, so tiles come out in row-major order.
                ctx.R2 = Loads.Word((ctx.R13 + 28));
                // ldr r2, [sp, #0x1c]
                ctx.R5 = (ctx.R5 + 32);
                // add r5, r5, #0x20
                ctx.R2 = (ctx.R2 + 4);
                // add r2, r2, #4
                Memory.Write32((ctx.R13 + 28), ctx.R2);
                // str r2, [sp, #0x1c]
                ctx.R1 = (ctx.R1 - 1);
                // sub r1, r1, #1
                label_02059FC4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059FC0, 2, true) ;
                uint tmp_77_0 = ctx.R1;
                ctx.Z = tmp_77_0 == 0;
                // cmp r1, #0
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F90, true) ;
                    goto label_02059F90;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059FC0, 1, true) ;
                ctx.R0 = (ctx.R0 - 1);
                // sub r0, r0, #1
                label_02059FCA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059FC0, 2, true) ;
                uint tmp_81_0 = (uint)(ctx.R0);
                uint tmp_81_1 = (uint)(0);
                uint tmp_81_2 = (uint)(tmp_81_0 - tmp_81_1);
                ctx.N = (tmp_81_2 & 0x8000_0000u) != 0;
                ctx.Z = tmp_81_2 == 0 ;
                ctx.C = (uint)((tmp_81_0 >= tmp_81_1) ? 1 : 0) != 0;
                ctx.V = (((tmp_81_0 ^ tmp_81_1) & (tmp_81_0 ^ tmp_81_2)) & 0x8000_0000u) != 0;
                // cmp r0, #0
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059F80, true) ;
                    goto label_02059F80;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059FC0, 3, true) ;
                // Only the scratch pointer from [sp+0x20] is handed to FUN_02026CE8. The tiled
                // buffer at [r4+4] stays referenced by the descriptor.
                ctx.R0 = Loads.Word((ctx.R13 + 32));
                // ldr r0, [sp, #0x20]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
                ctx.R14 = 33923029 /* 0x2059FD5 */;
                Recomp.PushActiveCall(0x2059FD4);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2059FD4)) return;
                label_02059FD4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059FC0, 3, true) ;
                // The word at [sp+0x54] is the sixth stack argument. Any nonzero value is stored
                // as 1, so [r4+0x1a] only ever holds 0 or 1.
                ctx.R0 = Loads.Word((ctx.R13 + 84));
                // ldr r0, [sp, #0x54]
                uint tmp_89_0 = ctx.R0;
                ctx.Z = tmp_89_0 == 0;
                // cmp r0, #0
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2059FDE, true) ;
                    goto label_02059FDE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059FC0, 2, true) ;
                ctx.R0 = 1u /* 0x1 */;
                // mov r0, #1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2059FE0, true) ;
                goto label_02059FE0;
                label_02059FDE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2059FC0, 1, true) ;
                ctx.R0 = 0u /* 0x0 */;
                // mov r0, #0
                label_02059FE0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2059FE0, 4, true) ;
                Memory.Write16((ctx.R4 + 26), (ushort)(ctx.R0));
                // strh r0, [r4, #0x1a]
                var tmp_92_0 = (uint)(ctx.R4);
                uint tmp_92_1 = (uint)(0);
                uint tmp_92_2 = (uint)(tmp_92_0 + tmp_92_1);
                ctx.N = (tmp_92_2 & 0x80000000) != 0;
                ctx.Z = tmp_92_2 == 0;
                ctx.C = tmp_92_2 < tmp_92_0;
                ctx.V = (((tmp_92_0 ^ tmp_92_2) & (tmp_92_1 ^ tmp_92_2)) & 0x80000000) != 0;
                ctx.R0 = tmp_92_2;
                // add r0, r4, #0
                ctx.R13 = (ctx.R13 + 44);
                // add sp, sp, #0x2c
                var tmp_93_0 = (uint)(ctx.R13);
                ctx.R4 = Memory.Read32(tmp_93_0);
                ctx.R5 = Memory.Read32((tmp_93_0 + 4));
                ctx.R6 = Memory.Read32((tmp_93_0 + 8));
                ctx.R7 = Memory.Read32((tmp_93_0 + 12));
                // The saved LR is popped into dest rather than R14, and it alone decides where
                // control goes next.
                var dest = (uint)(Memory.Read32((tmp_93_0 + 16)));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_93_0, 5, false);
                // pop {r4, r5, r6, r7, pc}
                ctx.R13 = (tmp_93_0 + 20);
                Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 1) != 0);
                // The normal case is a pop back to the caller's return address, which ends the
                // routine.
                if ((dest & ~1u) == return_addr) goto exit;
                // A popped address that is a known block inside this routine continues there.
                switch (dest & ~1u)
                {
                    case 33922678: goto label_02059E76;
                    case 33922688: goto label_02059E80;
                    case 33922766: goto label_02059ECE;
                    case 33922776: goto label_02059ED8;
                    case 33922806: goto label_02059EF6;
                    case 33922824: goto label_02059F08;
                    case 33922830: goto label_02059F0E;
                    case 33922850: goto label_02059F22;
                    case 33922854: goto label_02059F26;
                    case 33922880: goto label_02059F40;
                    case 33922894: goto label_02059F4E;
                    case 33922906: goto label_02059F5A;
                    case 33922912: goto label_02059F60;
                    case 33922916: goto label_02059F64;
                    case 33922944: goto label_02059F80;
                    case 33922960: goto label_02059F90;
                    case 33922968: goto label_02059F98;
                    case 33923012: goto label_02059FC4;
                    case 33923018: goto label_02059FCA;
                    case 33923038: goto label_02059FDE;
                    case 33923040: goto label_02059FE0;
                    default: break;
                }
                // Any other address inside the routine is an error. The unsigned subtraction makes
                // the entry address itself wrap (0x2059E2C - 0x2059E2E = 0xFFFFFFFE), so it is not
                // caught here.
                if ((dest & ~1u) - 0x02059E2E < 0x1BE) throw Recomp.JumpError("FUN_02059E2C", 0x2059FE6, dest);
                // Any other target is entered as an indirect jump, and the return is then followed
                // to return_addr.
                var tail_return = ctx.R14;
                Recomp.IndirectJump(ctx, dest);
                Recomp.TailJump(ctx, tail_return, return_addr);
                // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address. All
                // other CPSR bits keep their values.
                exit:
                ctx.WriteCPSR((uint)(((ctx.CPSR & ~0x20u) | ((dest & 1u) << 5))), 0xFF);
            }
        }
    }
}
