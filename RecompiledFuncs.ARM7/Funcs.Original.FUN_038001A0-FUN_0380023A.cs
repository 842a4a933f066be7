/*
 * Routines that work on 36-byte records in tables reached through literal words, running on an
 * emulated ARM7 register context. FUN_038001A0 copies bit 0 of R1 into bit 2 of a record's first
 * byte. When R1 is nonzero it passes slots 0 to 15 of that record through FUN_03800608,
 * FUN_038005A4 and FUN_038005E8. FUN_038001EC runs the same sixteen-slot pass and then a counting
 * loop spread over FUN_0380023A, static_1_03800224 and static_1_0380023E; those three share the
 * stack frame FUN_038001EC pushed and expect R4 (record address), R5 (counter), R6 (limit) and R7
 * as it left them. Every method charges Scheduler.Cycles, records resume points around each call
 * so an unwinding callee can re-enter at a label, and ends by popping the frame and jumping to the
 * saved return address.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;
using LibRecomp;
using System.Runtime;
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Range: 0x038001A0 -> 0x038001EC
            public static void FUN_038001A0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x038001A0);
                // R14 with bit 0 cleared; the epilogue compares the popped target with this value
                // to recognise a normal return, and TailJump receives it.
                uint returnAddress = ctx.R14 & ~1u;
                // On re-entry after a callee unwound, jump straight to the pending label (loop
                // head, one of the three call return points, or the epilogue), skipping the
                // prologue and its stack push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x038001C2)) goto L_038001C2;
                    if (Recomp.TakePendingResume(0x038001CA)) goto L_038001CA;
                    if (Recomp.TakePendingResume(0x038001D6)) goto L_038001D6;
                    if (Recomp.TakePendingResume(0x038001DC)) goto L_038001DC;
                    if (Recomp.TakePendingResume(0x038001E2)) goto L_038001E2;
                }
                // The block's base cost is charged first; once the total reaches
                // Scheduler.NextEvent, pending events are handled with this block's address before
                // any register work.
                Scheduler.Cycles += 36L;
                Recomp.NoteBlock(ctx, 0x038001A0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038001A0); }
                m_038001A0:
                // push {r3,r4,r5,r6,r7,lr}
                uint v_856 = ctx.R13;
                // Six words go below R13 with R3 lowest and R14 at +20, the layout the epilogue
                // reads back; the sequential-access discount is taken once for all six stores and
                // R13 moves only afterwards.
                uint v_861 = v_856 - 24;
                Memory.Write32(v_861, ctx.R3);
                Memory.Write32(v_861 + 4, ctx.R4);
                Memory.Write32(v_861 + 8, ctx.R5);
                Memory.Write32(v_861 + 12, ctx.R6);
                Memory.Write32(v_861 + 16, ctx.R7);
                Memory.Write32(v_861 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v_861, 6);
                ctx.R13 = v_856 - 24;
                // ldr r6, [0x038001e8]
                ctx.R6 = Loads.Word(0x038001E8);
                // mov r2, #36
                ctx.R2 = 36;
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // mul r4, r2, r4
                {
                    // R4 = R0 * 36, the byte offset of record R0 in the table whose base R6 was
                    // just loaded from the literal at 0x038001E8; record 3 gives offset 108.
                    uint _mul_b = ctx.R4;
                    // The multiply cost depends on the multiplier operand, so it is charged before
                    // R4 is overwritten.
                    Scheduler.Cycles += CPUTiming.Multiply(_mul_b);
                    ctx.R4 = ctx.R2 * _mul_b;
                }
                // ldrb r0, [r6, r4]
                ctx.R0 = Memory.Read8(ctx.R6 + ctx.R4);
                // mov r2, #4
                unchecked { ctx.R2 = (uint)(int)4u; }
                // bic r0, r0, r2
                ctx.R0 = ctx.R0 & ~ctx.R2;
                // mov r2, r1, lsl #24
                unchecked { ctx.R2 = (uint)((int)ctx.R1 << 24); }
                // mov r2, r2, lsr #24
                ctx.R2 = ctx.R2 >> 24;
                // mov r2, r2, lsl #31
                unchecked { ctx.R2 = (uint)((int)ctx.R2 << 31); }
                // mov r2, r2, lsr #29
                ctx.R2 = 0u + (ctx.R2 >> (int)29u);
                // orr r0, r0, r2
                ctx.R0 = ctx.R0 | ctx.R2;
                // strb r0, [r6, r4]
                Memory.Write8(ctx.R6 + ctx.R4, (byte)ctx.R0);
                // cmp r1, #0
                {
                    // Before this compare, the first byte of the record had bit 2 cleared and then
                    // set from bit 0 of R1. R1 = 3 gives 3 << 31 = 0x80000000 and >> 29 = 4, while
                    // R1 = 2 gives 0. The whole of R1 is compared here, so R1 = 2 clears the bit
                    // and still runs the slot loop.
                    uint v_902 = ctx.R1;
                    uint v_903 = 0;
                    uint v_904 = v_902 - v_903;
                    ctx.N = (int)v_904 < 0;
                    ctx.Z = v_904 == 0;
                    ctx.C = v_902 >= v_903;
                    ctx.V = (int)((v_902 ^ v_903) & (v_902 ^ v_904)) < 0;
                }
                // beq 0x038001e2
              if (ctx.Z) {
                    // R1 = 0 skips the slot loop and goes straight to the epilogue; R5 is never
                    // set on this path.
                    Scheduler.Cycles += 4;
                goto L_038001E2;
            }
                // Nonzero R1 starts the slot counter R5 at 0.
                Scheduler.Cycles += 2;   // not-taken beq
                // mov r5, #0
                ctx.R5 = 0u;
            // Loop head, run once per slot while R5 counts 0 to 15.
            L_038001C2:;
                // loop_start
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x038001C2);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038001C2); }
                // Marks 0x038001CA as the active call's return point so unwinding can resume
                // there.
                Recomp.PushActiveCall(0x038001CA);
                // mov r0, r6
                ctx.R0 = ctx.R6;
                // add r0, r0 (lsl #0)
                {
                    // R0 becomes the record address (table base plus R4), the first argument to
                    // FUN_03800608.
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R4;
                    uint r = (uint)(lhs + rhs);
                    ctx.R0 = r;
                }
                // adds r1, r5, #0
                {
                    // R1 = slot index R5; adding zero leaves C and V always false, and only N and
                    // Z reflect R5.
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R1 = r;
                }
                Scheduler.Cycles += 4L;
                // bl 0x03800608
                ctx.R14 = 0x038001CB;
                Funcs.FUN_03800608(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and resuming at 0x038001CA is refused, this method
                // returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038001CA)) return;
            L_038001CA:;
                Scheduler.Cycles += 4L;
                // movs r7, r0
                ctx.R7 = ctx.R0;
                // R7 keeps FUN_03800608's result across the next two calls; a zero result skips
                // both and goes to the counter step.
                ctx.Z = ctx.R7 == 0;
                // beq 0x038001dc
              if (ctx.Z) {
                    Scheduler.Cycles += 4;
                goto L_038001DC;
            }
                Scheduler.Cycles += 8;   // not-taken beq
                Recomp.PushActiveCall(0x038001D6);
                // add r1, r6, r4
                {
                    // R1 = record address and R2 = 127, while R0 still holds the nonzero result
                    // from FUN_03800608.
                    uint lhs = ctx.R6;
                    uint rhs = ctx.R4;
                    uint r = (uint)(lhs + rhs);
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R1 = r;
                }
                // movs r2, #127
                ctx.R2 = 127u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += 4L;
                // bl 0x038005a4
                ctx.R14 = 0x038001D7;
                Funcs.FUN_038005A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038001D6)) return;
            L_038001D6:;
                Scheduler.Cycles += 6L;
                Recomp.PushActiveCall(0x038001DC);
                // adds r0, r7, #0
                {
                    // The saved result in R7 becomes the sole argument to FUN_038005E8.
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += 4L;
                // bl 0x038005e8
                ctx.R14 = 0x038001DD;
                Funcs.FUN_038005E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038001DC)) return;
            L_038001DC:;
                Scheduler.Cycles += 6L;
                // add r5, r5, #1
                ctx.R5 = ctx.R5 + 1;
                // cmp r5, #16
                {
                    // The signed compare against 16 drives the blt below.
                    uint v_975 = ctx.R5;
                    uint v_976 = (uint)(int)16u;
                    uint v_977 = v_975 - v_976;
                    ctx.N = (int)v_977 < 0;
                    ctx.Z = v_977 == 0;
                    ctx.C = v_975 >= v_976;
                    ctx.V = (int)((v_975 ^ v_976) & (v_975 ^ v_977)) < 0;
                }
                // blt 0x038001c2
              if (ctx.N != ctx.V) {
                    // N != V means R5 < 16 signed, so slots 0 through 15 each run once and the
                    // loop falls through when R5 reaches 16.
                    Scheduler.Cycles += 4L;
                goto L_038001C2;
            }
            L_038001E2:;
                // ldm sp, {r3,r4,r5,r6,r7,pc}
                uint v_990;
                uint v_995;
                uint v_1005;
                      // loop_start
                uint v_1009;
                // Pops the frame: five words reload R3 to R7 and R13 advances 20 then 4, undoing
                // the 24-byte push. The sixth word, the saved R14, is read into R3 and becomes the
                // jump target v_1009.
                while (true)
                {
                    Scheduler.Cycles += 10;
                    v_990 = ctx.R13;
                    v_995 = v_990;
                    ctx.R3 = Memory.Read32(v_995);
                    ctx.R4 = Memory.Read32(v_995 + 4);
                    ctx.R5 = Memory.Read32(v_995 + 8);
                    ctx.R6 = Memory.Read32(v_995 + 12);
                    ctx.R7 = Memory.Read32(v_995 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v_995, 5);
                    ctx.R13 = v_990 + 20;
                    v_1005 = ctx.R13;
                    var t_1003_a0 = v_1005;
                    ctx.R3 = Memory.Read32(t_1003_a0);
                    ctx.R13 = v_1005 + 4;
                    v_1009 = ctx.R3;
                    // The jump cost depends on the target and on whether its bit 0 selects Thumb
                    // state.
                    Scheduler.Cycles += CPUTiming.JumpCycles(v_1009, (v_1009 & 1) != 0);
                    // A target equal to the entry's return address is the normal return path.
                    if ((v_1009 & ~1u) == returnAddress) goto m_OuterReturn;
                    // Targets that are labels in this method jump back into it; 0x038001E2 repeats
                    // the pop with the now-advanced R13.
                    switch (v_1009 & ~1u)
                    {
                        case 0x038001C2: goto L_038001C2;
                        case 0x038001DC: goto L_038001DC;
                        case 0x038001E2: continue;
                        default:
                            // The unsigned subtraction makes one check cover 0x038001A2 through
                            // 0x038001E7; any other target in that span throws JumpError.
                            // Addresses below 0x038001A2 wrap to large values and pass through.
                            if ((v_1009 & ~1u) - 0x038001A2u < 70u) throw Recomp.JumpError("FUN_038001A0", 0x038001E6, v_1009);
                            // Outside targets run through IndirectJump, then TailJump gets the R14
                            // captured before it and this method's return address.
                            uint v_1037 = ctx.R14;
                            Recomp.IndirectJump(ctx, v_1009);
                            Recomp.TailJump(ctx, v_1037, returnAddress);
                            break;
                    }
                    break;
                }
            m_OuterReturn:;
                // bx lr
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((v_1009 & 1) << 5), 0xFF);
                return;
            }

            // Range: 0x038001EC -> 0x0380023A
            public static void FUN_038001EC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x038001EC);
                // Return address with bit 0 cleared, compared in the epilogue of FUN_0380023A's
                // path via TailJump.
                uint returnAddress = ctx.R14 & ~1u;
                // Resume labels: the loop head, the three slot-loop call returns, and the point
                // after FUN_037FF424.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x038001FA)) goto L_038001FA;
                    if (Recomp.TakePendingResume(0x03800202)) goto L_03800202;
                    if (Recomp.TakePendingResume(0x0380020E)) goto L_0380020E;
                    if (Recomp.TakePendingResume(0x03800214)) goto L_03800214;
                    if (Recomp.TakePendingResume(0x0380021E)) goto L_0380021E;
                }
                Scheduler.Cycles += 16L;
                Recomp.NoteBlock(ctx, 0x038001EC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038001EC); }
                m_038001EC:
                // push {r3,r4,r5,r6,r7,lr}
                uint v_1071 = ctx.R13;
                uint v_1076 = v_1071 - 24;
                Memory.Write32(v_1076, ctx.R3);
                Memory.Write32(v_1076 + 4, ctx.R4);
                Memory.Write32(v_1076 + 8, ctx.R5);
                Memory.Write32(v_1076 + 12, ctx.R6);
                Memory.Write32(v_1076 + 16, ctx.R7);
                Memory.Write32(v_1076 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v_1076, 6);
                ctx.R13 = v_1071 - 24;
                // mov r6, r1
                ctx.R6 = ctx.R1;
                // mov r1, #36
                ctx.R1 = 36;
                // ldr r2, [0x03800260]
                ctx.R2 = Loads.Word(0x03800260);
                // mul r1, r0, r1
                {
                    // R1 = R0 * 36 (record 2 gives 72). R4 becomes that record's address in the
                    // table based at the literal 0x03800260 and R5 starts at 0. R6 holds the
                    // caller's R1, the limit FUN_0380023A compares against.
                    uint _mul_b = ctx.R1;
                    Scheduler.Cycles += CPUTiming.Multiply(_mul_b);
                    ctx.R1 = ctx.R0 * _mul_b;
                }
                // add r4, r2, r1
                ctx.R4 = ctx.R2 + ctx.R1;
                // mov r5, #0
                ctx.R5 = 0u;
            // Slot loop head; unlike FUN_038001A0 there is no R1 = 0 guard, so all sixteen slots
            // always run.
            L_038001FA:;
                // loop_start
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x038001FA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038001FA); }
                Recomp.PushActiveCall(0x03800202);
                // mov r0, r4
                ctx.R0 = ctx.R4;
                // add r0, r0, #0
                unchecked { ctx.R0 = (uint)(ctx.R4 + 0u); }
                // adds r1, r5, #0
                {
                    // R0 = record address R4 and R1 = slot index R5 for FUN_03800608.
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R1 = r;
                }
                Scheduler.Cycles += 4L;
                // bl 0x03800608
                ctx.R14 = 0x03800203;
                Funcs.FUN_03800608(ctx);
                Recomp.PopActiveCall();
                // Unwinding that cannot resume at 0x03800202 leaves this method with its frame
                // still pushed.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800202)) return;
            L_03800202:;
                Scheduler.Cycles += 4L;
                // movs r7, r0
                ctx.R7 = ctx.R0;
                // A zero result skips both follow-up calls for this slot.
                ctx.Z = ctx.R7 == 0;
                // beq 0x03800214
              if (ctx.Z) {
                    Scheduler.Cycles += 4;
                goto L_03800214;
            }
                Scheduler.Cycles += 8;   // not-taken beq
                Recomp.PushActiveCall(0x0380020E);
                // add r1, r4, #0
                {
                    // R1 = record address, R2 = 127, R0 the nonzero result.
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint r = (uint)(lhs + rhs);
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R1 = r;
                }
                // movs r2, #127
                ctx.R2 = 127u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += 4L;
                // bl 0x038005a4
                ctx.R14 = 0x0380020F;
                Funcs.FUN_038005A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380020E)) return;
            L_0380020E:;
                Scheduler.Cycles += 6L;
                Recomp.PushActiveCall(0x03800214);
                // adds r0, r7, #0
                {
                    // The saved result goes to FUN_038005E8 as R0.
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += 4L;
                // bl 0x038005e8
                ctx.R14 = 0x03800215;
                Funcs.FUN_038005E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800214)) return;
            L_03800214:;
                Scheduler.Cycles += 6L;
                // add r5, r5, #1
                ctx.R5 = ctx.R5 + 1;
                // cmp r5, #16
                {
                    // Signed compare against 16; the blt repeats the loop for R5 = 0 through 15.
                    uint v_1140 = ctx.R5;
                    uint v_1141 = (uint)(int)16u;
                    uint v_1142 = v_1140 - v_1141;
                    ctx.N = (int)v_1142 < 0;
                    ctx.Z = v_1142 == 0;
                    ctx.C = v_1140 >= v_1141;
                    ctx.V = (int)((v_1140 ^ v_1141) & (v_1140 ^ v_1142)) < 0;
                }
                // blt 0x038001fa
              if (ctx.N != ctx.V) {
                    Scheduler.Cycles += 4L;
                goto L_038001FA;
            }
                // After all sixteen slots, FUN_037FF424 is called once before the counting phase.
                Scheduler.Cycles += 4;   // not-taken blt
                Recomp.PushActiveCall(0x0380021E);
                // bl 0x037ff424
                Scheduler.Cycles += 4;
                ctx.R14 = 0x0380021F;
                Funcs.FUN_037FF424(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380021E)) return;
            L_0380021E:;
                // Reset R5 to 0 as the attempt counter for the counting loop.
                Scheduler.Cycles += 6L;
                // mov r5, #0
                ctx.R5 = 0u;
                // adds r7, r5, #0
                {
                    // R7 becomes 0, the R1 value static_1_03800224 passes to FUN_0380079C; the
                    // adds leaves Z set and N, C, V clear.
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R7 = r;
                }
                Scheduler.Cycles += 4L;
                // b 0x0380023a
                uint v_1148 = ctx.R14;
                Funcs.FUN_0380023A(ctx);
                Recomp.TailJump(ctx, v_1148, returnAddress);
                return;
            }

            // Range: 0x03800224 -> 0x0380023A
            static public void static_1_03800224(RecompContext ctx)
            {
                // There is no prologue here: this code runs inside the frame FUN_038001EC pushed,
                // using R4 as the record address, R5 as the counter and R7 as R1. FUN_038001EC
                // sets R7 to 0 and nothing on this path changes it.
                Recomp.NoteEntry(0x03800224);
                uint returnAddress = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Resume labels are the two call return points and the counter step.
                    if (Recomp.TakePendingResume(0x0380022C)) goto L_0380022C;
                    if (Recomp.TakePendingResume(0x03800236)) goto L_03800236;
                    if (Recomp.TakePendingResume(0x03800238)) goto L_03800238;
                }
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x03800224);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03800224); }
                m_03800224:
                // mov r0, r4
                ctx.R0 = ctx.R4;
                // adds r1, r7, #0
                {
                    // Arguments for FUN_0380079C: R0 = record address, R1 = R7.
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R1 = r;
                }
                Scheduler.Cycles += 4L;
                Recomp.PushActiveCall(0x0380022C);
                // bl 0x0380079c
                ctx.R14 = 0x0380022D;
                Funcs.FUN_0380079C(ctx);
                Recomp.PopActiveCall();
                // Unwinding that cannot resume at 0x0380022C returns immediately.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380022C)) return;
            L_0380022C:;
                Scheduler.Cycles += 4L;
                // cmp r0, #0
                ctx.Z = ctx.R0 == 0;
                // beq 0x03800238
              if (ctx.Z) {
                    // A zero result goes to the counter step and another attempt.
                    Scheduler.Cycles += 4;
                goto L_03800238;
            }
                // A nonzero result ends the attempts: FUN_03800664 gets the record address, then
                // the shared tail runs.
                Scheduler.Cycles += 6;   // not-taken beq
                Recomp.PushActiveCall(0x03800236);
                // adds r0, r4, #0
                {
                    // R0 = record address for FUN_03800664.
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += 4L;
                // bl 0x03800664
                ctx.R14 = 0x03800237;
                Funcs.FUN_03800664(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800236)) return;
            L_03800236:;
                Scheduler.Cycles += 2;
                // b 0x0380023e
                Scheduler.Cycles += 4;
                // static_1_0380023E runs the tail shared with FUN_0380023A (call FUN_037FF3E8, add
                // R5 to the stored word, pop the frame), with R5 equal to the number of zero
                // results seen.
                uint v_1209 = ctx.R14;
                Funcs.static_1_0380023E(ctx);
                Recomp.TailJump(ctx, v_1209, returnAddress);
                return;
            L_03800238:;
                Scheduler.Cycles += 2;
                // adds r5, r5, #1
                {
                    // One more zero result counted.
                    uint lhs = ctx.R5;
                    uint rhs = 1u;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R5 = r;
                }
                // Re-enters FUN_0380023A, which compares R5 with R6 again, so each zero result
                // adds a nested call and nothing follows it here. With R6 = 3 and FUN_0380079C
                // always returning 0, it runs three times and R5 ends at 3.
                Funcs.FUN_0380023A(ctx);
            }

            // Range: 0x0380023A -> 0x03800240
            public static void FUN_0380023A(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0380023A);
                // R14 here is the return address shared by the whole chain, since callers reach
                // this method by tail transfer or by the call above.
                uint returnAddress = ctx.R14 & ~1u;
                // Resume labels are the point after FUN_037FF3E8 and the epilogue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x03800242)) goto L_03800242;
                    if (Recomp.TakePendingResume(0x0380025A)) goto L_0380025A;
                }
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 0x0380023A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0380023A); }
                m_0380023A:
                // cmp r5, r6
                {
                    // Unsigned compare of counter R5 with limit R6; only the carry flag is used.
                    uint v_1233 = ctx.R5;
                    uint v_1234 = ctx.R6;
                    uint v_1235 = v_1233 - v_1234;
                    ctx.N = (int)v_1235 < 0;
                    ctx.Z = v_1235 == 0;
                    ctx.C = v_1233 >= v_1234;
                    ctx.V = (int)((v_1233 ^ v_1234) & (v_1233 ^ v_1235)) < 0;
                }
                // bcc 0x03800224
              if (!ctx.C) {
                    // Carry clear means R5 < R6 unsigned, so another attempt runs through
                    // static_1_03800224. With R6 = 0 the carry is set at once, no attempt is made,
                    // and 0 is added below.
                    Scheduler.Cycles += 4;
                    uint v_1274 = ctx.R14;
                    Funcs.static_1_03800224(ctx);
                    Recomp.TailJump(ctx, v_1274, returnAddress);
                    return;
            }
                Scheduler.Cycles += 4;   // not-taken bcc
                // Limit reached: FUN_037FF3E8 runs before the stored word is updated.
                Recomp.PushActiveCall(0x03800242);
                // bl 0x037ff3e8
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x03800243;
                Funcs.FUN_037FF3E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800242)) return;
            L_03800242:;
                // The literal at 0x03800264 holds the address of a pointer; a zero pointer skips
                // the update and goes to the epilogue.
                Scheduler.Cycles += 12L;
                // ldr r0, [0x03800264]
                ctx.R0 = Loads.Word(0x03800264);
                // ldr r3, [r0, #0]
                ctx.R3 = Loads.Word((uint)(ctx.R0 + 0));
                // cmp r3, #0
                {
                    uint v_1288 = ctx.R3;
                    uint v_1289 = 0;
                    uint v_1290 = v_1288 - v_1289;
                    ctx.N = (int)v_1290 < 0;
                    ctx.Z = v_1290 == 0;
                    ctx.C = v_1288 >= v_1289;
                    ctx.V = (int)((v_1288 ^ v_1289) & (v_1288 ^ v_1290)) < 0;
                }
                // beq 0x0380025a
              if (ctx.Z) {
                    // Null pointer: no update, straight to the pop.
                    Scheduler.Cycles += 4;
                goto L_0380025A;
            }
                // R5 is added to a word in a table with 36-byte stride at pointer + 64, indexed by
                // the byte at record + 1. Byte 2 gives R2 = 72, so the word at pointer + 136 grows
                // by R5.
                Scheduler.Cycles += 20;   // not-taken beq
                // ldrb r1, [r4, #1]
                ctx.R1 = Memory.Read8(ctx.R4 + 1);
                // mov r0, #36
                ctx.R0 = 36;
                // mov r2, r1
                ctx.R2 = ctx.R1;
                // add r3, r3, #64
                ctx.R3 = ctx.R3 + 64;
                // mul r2, r0, r2
                {
                    // Multiply cost is charged from the index operand before the product replaces
                    // it.
                    uint _mul_b = ctx.R2;
                    Scheduler.Cycles += CPUTiming.Multiply(_mul_b);
                    ctx.R2 = ctx.R0 * _mul_b;
                }
                // ldr r0, [r3, r2]
                ctx.R0 = Loads.Word((uint)(ctx.R3 + ctx.R2));
                // adds r0, r0, r5
                {
                    // The sum wraps modulo 2^32; the flags set here are not read afterwards.
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R5;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R0 = r;
                }
                // str r0, [r3, r2]
                Memory.Write32(ctx.R3 + ctx.R2, ctx.R0);
            // Epilogue pops the frame pushed by FUN_038001EC, not one pushed by this method.
            L_0380025A:;
                // ldm sp, {r3,r4,r5,r6,r7,pc}
                uint v_1350;
                uint v_1355;
                uint v_1365;
                      // loop_start
                uint v_1369;
                // Five words restore R3 to R7, then the saved R14 is read into R3 as the target
                // and R13 ends 24 bytes higher.
                while (true)
                {
                    Scheduler.Cycles += 10;
                    v_1350 = ctx.R13;
                    v_1355 = v_1350;
                    ctx.R3 = Memory.Read32(v_1355);
                    ctx.R4 = Memory.Read32(v_1355 + 4);
                    ctx.R5 = Memory.Read32(v_1355 + 8);
                    ctx.R6 = Memory.Read32(v_1355 + 12);
                    ctx.R7 = Memory.Read32(v_1355 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v_1355, 5);
                    ctx.R13 = v_1350 + 20;
                    v_1365 = ctx.R13;
                    var t_1363_a0 = v_1365;
                    ctx.R3 = Memory.Read32(t_1363_a0);
                    ctx.R13 = v_1365 + 4;
                    v_1369 = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v_1369, (v_1369 & 1) != 0);
                    // A target equal to the chain's return address is the normal exit.
                    if ((v_1369 & ~1u) == returnAddress) goto m_OuterReturn;
                    switch (v_1369 & ~1u)
                    {
                        // 0x0380025A repeats the pop from the advanced R13.
                        case 0x0380025A: continue;
                        default:
                            // Covers 0x0380023C through 0x0380025F; other targets in that span
                            // throw JumpError, and those outside run via IndirectJump and
                            // TailJump.
                            if ((v_1369 & ~1u) - 0x0380023Cu < 36u) throw Recomp.JumpError("FUN_0380023A", 0x0380025E, v_1369);
                            uint v_1397 = ctx.R14;
                            Recomp.IndirectJump(ctx, v_1369);
                            Recomp.TailJump(ctx, v_1397, returnAddress);
                            break;
                    }
                    break;
                }
            // CPSR bit 5 takes bit 0 of the popped target, as BX does.
            m_OuterReturn:;
                // bx lr
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((v_1369 & 1) << 5), 0xFF);
                return;
            }

            // Range: 0x0380023E -> 0x03800258
            static public void static_1_0380023E(RecompContext ctx)
            {
                // Runs the same tail as FUN_0380023A after its compare, reached from
                // static_1_03800224 on a nonzero result; it likewise pops the frame FUN_038001EC
                // pushed.
                Recomp.NoteEntry(0x0380023E);
                uint returnAddress = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Same resume labels as FUN_0380023A's tail.
                    if (Recomp.TakePendingResume(0x03800242)) goto L_03800242;
                    if (Recomp.TakePendingResume(0x0380025A)) goto L_0380025A;
                }
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 0x0380023E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0380023E); }
                m_0380023E:
                Scheduler.Cycles += 4L;
                Recomp.PushActiveCall(0x03800242);
                // bl 0x037ff3e8
                ctx.R14 = 0x03800243;
                // FUN_037FF3E8 runs before the stored word is updated.
                Funcs.FUN_037FF3E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800242)) return;
            L_03800242:;
                // Loads the pointer through the literal at 0x03800264; a zero pointer skips the
                // update.
                Scheduler.Cycles += 12L;
                // ldr r0, [0x03800264]
                ctx.R0 = Loads.Word(0x03800264);
                // ldr r3, [r0, #0]
                ctx.R3 = Loads.Word((uint)(ctx.R0 + 0));
                // cmp r3, #0
                {
                    uint v_1429 = ctx.R3;
                    uint v_1430 = 0;
                    uint v_1431 = v_1429 - v_1430;
                    ctx.N = (int)v_1431 < 0;
                    ctx.Z = v_1431 == 0;
                    ctx.C = v_1429 >= v_1430;
                    ctx.V = (int)((v_1429 ^ v_1430) & (v_1429 ^ v_1431)) < 0;
                }
                // beq 0x0380025a
              if (ctx.Z) {
                    Scheduler.Cycles += 4;
                goto L_0380025A;
            }
                // Same update as FUN_0380023A: the word at pointer + 64 + (byte at R4 + 1) * 36
                // grows by R5.
                Scheduler.Cycles += 20;   // not-taken beq
                // ldrb r1, [r4, #1]
                ctx.R1 = Memory.Read8(ctx.R4 + 1);
                // mov r0, #36
                ctx.R0 = 36;
                // mov r2, r1
                ctx.R2 = ctx.R1;
                // add r3, r3, #64
                ctx.R3 = ctx.R3 + 64;
                // mul r2, r0, r2
                {
                    uint _mul_b = ctx.R2;
                    Scheduler.Cycles += CPUTiming.Multiply(_mul_b);
                    ctx.R2 = ctx.R0 * _mul_b;
                }
                // ldr r0, [r3, r2]
                ctx.R0 = Loads.Word((uint)(ctx.R3 + ctx.R2));
                // adds r0, r0, r5
                {
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R5;
                    uint r = (uint)(lhs + rhs);
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < lhs; ctx.V = (int)((lhs ^ r) & (rhs ^ r)) < 0;
                    ctx.R0 = r;
                }
                // str r0, [r3, r2]
                Memory.Write32(ctx.R3 + ctx.R2, ctx.R0);
            // Epilogue restoring the FUN_038001EC frame.
            L_0380025A:;
                // ldm sp, {r3,r4,r5,r6,r7,pc}
                uint v_1472;
                uint v_1477;
                uint v_1487;
                      // loop_start
                uint v_1491;
                // Reloads R3 to R7, takes the sixth word as the target and raises R13 by 24.
                while (true)
                {
                    Scheduler.Cycles += 10;
                    v_1472 = ctx.R13;
                    v_1477 = v_1472;
                    ctx.R3 = Memory.Read32(v_1477);
                    ctx.R4 = Memory.Read32(v_1477 + 4);
                    ctx.R5 = Memory.Read32(v_1477 + 8);
                    ctx.R6 = Memory.Read32(v_1477 + 12);
                    ctx.R7 = Memory.Read32(v_1477 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v_1477, 5);
                    ctx.R13 = v_1472 + 20;
                    v_1487 = ctx.R13;
                    var t_1485_a0 = v_1487;
                    ctx.R3 = Memory.Read32(t_1485_a0);
                    ctx.R13 = v_1487 + 4;
                    v_1491 = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v_1491, (v_1491 & 1) != 0);
                    // Normal exit when the target matches the return address.
                    if ((v_1491 & ~1u) == returnAddress) goto m_OuterReturn;
                    switch (v_1491 & ~1u)
                    {
                        case 0x0380025A: continue;
                        default:
                            // Covers 0x03800240 through 0x0380025F; other targets there throw
                            // JumpError, and outside targets run via IndirectJump and TailJump.
                            if ((v_1491 & ~1u) - 0x03800240u < 32u) throw Recomp.JumpError("static_1_0380023E", 0x0380025E, v_1491);
                            uint v_1519 = ctx.R14;
                            Recomp.IndirectJump(ctx, v_1491);
                            Recomp.TailJump(ctx, v_1519, returnAddress);
                            break;
                    }
                    break;
                }
            // CPSR bit 5 takes bit 0 of the popped target before returning.
            m_OuterReturn:;
                // bx lr
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((v_1491 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
