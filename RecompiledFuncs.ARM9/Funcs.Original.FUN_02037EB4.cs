/*
 * Runs a Thumb routine entered at 0x02037EB4 against the registers and flags in ctx and against
 * emulated memory, adding CPU cycles to Scheduler as it goes. It saves r3–r7 and lr, reserves a
 * 272-byte frame, calls FUN_020A532C, and stores that result and the incoming r0 in the frame. It
 * then calls FUN_02032D04 twice on the frame, once with r1 = 0 and once with r1 = 1. When the
 * first of those results is -1, it walks a four-entry signed-byte table, calls FUN_02035FD8 for
 * each non-negative entry, and may then call FUN_0205EC40. Otherwise it makes one FUN_02035FD8
 * call for an index below 4, or it fills a frame buffer through FUN_0200FD34, FUN_0200FD20 and
 * FUN_0200FBC4 and passes it with the saved argument to FUN_020A5B64. Every call site registers
 * its return address with Recomp, so execution can unwind out of the routine or resume at a label.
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
        /// <summary>
        /// On entry r0 is the argument and r14 the return address. On exit r0 holds 0 on every path
        /// except the buffer path, which returns whatever FUN_020A532C's sibling FUN_020A5B64
        /// leaves in r0.
        /// </summary>
        public static void FUN_02037EB4(RecompContext ctx)
        {
            // 33783476 is 0x02037EB4, this routine's entry address, as the instruction comments
            // below show.
            Recomp.NoteEntry(33783476u);
            // Bit 0 of lr only marks Thumb state, so it is cleared. The epilogue can then compare
            // the popped return address against this value to detect an ordinary return.
            var retTaggedMask = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume jumps straight to the matching label and skips the prologue. Every
            // listed address is either a return point of a bl call or a branch target; for example
            // 33783486 is 0x02037EBE, just past the first call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33783486u)) goto L_02037EBE;
                if (Recomp.TakePendingResume(33783506u)) goto L_02037ED2;
                if (Recomp.TakePendingResume(33783518u)) goto L_02037EDE;
                if (Recomp.TakePendingResume(33783524u)) goto L_02037EE4;
                if (Recomp.TakePendingResume(33783538u)) goto L_02037EF2;
                if (Recomp.TakePendingResume(33783558u)) goto L_02037F06;
                if (Recomp.TakePendingResume(33783582u)) goto L_02037F1E;
                if (Recomp.TakePendingResume(33783586u)) goto L_02037F22;
                if (Recomp.TakePendingResume(33783588u)) goto L_02037F24;
                if (Recomp.TakePendingResume(33783602u)) goto L_02037F32;
                if (Recomp.TakePendingResume(33783608u)) goto L_02037F38;
                if (Recomp.TakePendingResume(33783616u)) goto L_02037F40;
                if (Recomp.TakePendingResume(33783624u)) goto L_02037F48;
                if (Recomp.TakePendingResume(33783626u)) goto L_02037F4A;
                if (Recomp.TakePendingResume(33783642u)) goto L_02037F5A;
                if (Recomp.TakePendingResume(33783644u)) goto L_02037F5C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33783456, 5, thumb: true);
            Recomp.NoteBlock(ctx, 33783476u);
            // Scheduler events are serviced only at block starts, and only once the accumulated
            // cycles reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33783476u);
            /* 02037EB4    stmdb r13, { r3, r4, r5, r6, r7, r14 } */
            var _r13_ea_004 = ctx.R13;
            // A full-descending push of six registers takes 6 × 4 = 24 bytes. The lowest-numbered
            // register goes to the lowest address, so lr lands at the old sp − 4.
            var _r13_wb_004 = _r13_ea_004 - 24;
            Memory.Write32(_r13_wb_004, ctx.R3);
            Memory.Write32(_r13_wb_004 + 4, ctx.R4);
            Memory.Write32(_r13_wb_004 + 8, ctx.R5);
            Memory.Write32(_r13_wb_004 + 12, ctx.R6);
            Memory.Write32(_r13_wb_004 + 16, ctx.R7);
            Memory.Write32(_r13_wb_004 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_wb_004, 6, true);
            // sp is written back only after all six words are stored, which keeps the store
            // addresses based on the entry sp.
            ctx.R13 = ctx.R13 - 24;

            /* 02037EB6    sub r13, r13, #0x110 (272) */
            ctx.R13 = ctx.R13 - 272;

            /* 02037EB8    add r4, r0, #0x0 */
            { var _alu_rn_006 = ctx.R0; uint _alu_rm_006 = 0;
            var _alu_res_006 = _alu_rn_006 + _alu_rm_006;
            // Adding zero can never carry or overflow, so C and V always end up false here, while
            // N and Z reflect the incoming r0.
            ctx.N = (int)_alu_res_006 < 0; ctx.Z = _alu_res_006 == 0; ctx.C = _alu_res_006 < _alu_rn_006; ctx.V = ((_alu_rn_006 ^ _alu_res_006) & (_alu_rm_006 ^ _alu_res_006) & 0x80000000u) != 0;
            // r4 keeps the incoming argument across the first call. It is then stored at sp+4 and
            // sp+12, and sp+4 is reloaded near the end.
            ctx.R4 = _alu_res_006; }

            /* 02037EBA    bl 0x020A532C */
            ctx.R14 = 33783487u;
            // lr is set to 33783487 = 0x02037EBF, which is the return address 0x02037EBE with bit
            // 0 set for Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, thumb: true);
            Recomp.PushActiveCall(33783486u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this call site does not accept the resume, the
            // routine returns at once. The frame and saved registers are left on the emulated
            // stack in that case.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783486u)) return;
L_02037EBE:

            /* 02037EBE    add r5, r13, #0x0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783456, 1, thumb: true)
                + CPUTiming.FetchCycles(33783488, 9, thumb: true);
            // r5 = sp, the base of the 272-byte frame. It is passed as r0 to both FUN_02032D04
            // calls; the words at sp+0 to sp+12 are stored just before.
            ctx.R5 = ctx.R13;

            /* 02037EC0    str r0, [r13, #0x8] */
            Memory.Write32(ctx.R13 + 8u, ctx.R0);

            /* 02037EC2    str r0, [r13, #0x0] */
            Memory.Write32(ctx.R13 + 0u, ctx.R0);

            /* 02037EC4    add r0, r5, #0x0 */
            { var _alu_rn_011 = ctx.R5; uint _alu_rm_011 = 0;
            var _alu_res_011 = _alu_rn_011 + _alu_rm_011;
            ctx.C = _alu_res_011 < _alu_rn_011; ctx.V = ((_alu_rn_011 ^ _alu_res_011) & (_alu_rm_011 ^ _alu_res_011) & 0x80000000u) != 0;
            ctx.R0 = _alu_res_011; }

            /* 02037EC6    mov r1, #0x0 */
            { ctx.R1 = 0u; }

            /* 02037EC8    str r4, [r13, #0xc] */
            Memory.Write32(ctx.R13 + 12u, ctx.R4);

            /* 02037ECA    str r4, [r13, #0x4] */
            Memory.Write32(ctx.R13 + 4u, ctx.R4);

            /* 02037ECC    mov r6, #0x0 */
            { ctx.N = false; ctx.Z = true;
            // r6 = 0 is kept as the fallback value that replaces r5 when the second FUN_02032D04
            // call returns zero.
            ctx.R6 = 0u; }

            /* 02037ECE    bl 0x02032D04 */
            ctx.R14 = 33783507u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
            Recomp.PushActiveCall(33783506u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            // First FUN_02032D04 call, with r0 = frame base and r1 = 0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783506u)) return;
L_02037ED2:

            /* 02037ED2    mov r4, r0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783488, 6, thumb: true);
            // This first result stays in r4 and is compared against -1 at 0x02037EE8.
            ctx.R4 = ctx.R0;

            /* 02037ED4    add r0, r5, #0x0 */
            { var _alu_rn_021 = ctx.R5; uint _alu_rm_021 = 0;
            var _alu_res_021 = _alu_rn_021 + _alu_rm_021;
            ctx.C = _alu_res_021 < _alu_rn_021; ctx.V = ((_alu_rn_021 ^ _alu_res_021) & (_alu_rm_021 ^ _alu_res_021) & 0x80000000u) != 0;
            ctx.R0 = _alu_res_021; }

            /* 02037ED6    mov r1, #0x1 */
            { ctx.R1 = 1u; }

            /* 02037ED8    mov r5, #0x1 */
            { var _alu_res_025 = 1u;
            ctx.N = (int)_alu_res_025 < 0; ctx.Z = _alu_res_025 == 0;
            // r5 starts at 1 before the second FUN_02032D04 call, which uses r1 = 1.
            ctx.R5 = _alu_res_025; }

            /* 02037EDA    bl 0x02032D04 */
            ctx.R14 = 33783519u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
            Recomp.PushActiveCall(33783518u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783518u)) return;
L_02037EDE:

            /* 02037EDE    cmp r0, #0x0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783488, 1, thumb: true)
                + CPUTiming.FetchCycles(33783520, 1, thumb: true);
            { var _alu_rn_028 = ctx.R0; uint _alu_rm_028 = 0;
            var _alu_res_028 = _alu_rn_028 - _alu_rm_028;
            // Only Z is needed, because the following bne tests nothing else.
            ctx.Z = _alu_res_028 == 0; }

            /* 02037EE0    bne 0x02037EE4 */
            if (!ctx.Z)
            {
                // With both branches taken together, r5 = 1 when the second result is nonzero and
                // 0 otherwise; for example a result of 7 keeps r5 = 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(33783524u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33783520, 1, thumb: true);

                /* 02037EE2    mov r5, r6 */
                ctx.R5 = ctx.R6;
            }
L_02037EE4:

            /* 02037EE4    mov r0, #0x0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783520, 4, thumb: true);
            ctx.R0 = 0u;

            /* 02037EE6    mvn r0, r0 */
            ctx.R0 = ~ctx.R0;

            /* 02037EE8    cmp r4, r0 */
            { var _alu_rn_039 = ctx.R4; uint _alu_rm_039 = ctx.R0;
            var _alu_res_039 = _alu_rn_039 - _alu_rm_039;
            ctx.Z = _alu_res_039 == 0; }

            /* 02037EEA    bne 0x02037F24 */
            if (!ctx.Z)
            {
                // Any first result other than 0xFFFFFFFF goes to the index or buffer path at
                // L_02037F24.
                Scheduler.Cycles += CPUTiming.JumpCycles(33783588u, thumb: true);
                goto L_02037F24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33783520, 3, thumb: true);

            /* 02037EEC    ldr r7, [0x02037F60] */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783648u);
            // Base address taken from the literal word at 0x02037F60. The same value is reloaded
            // at 0x02037F4E, because r7 is set only on this path.
            ctx.R7 = 35244460u;

            /* 02037EEE    ldr r6, [0x02037F64] */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783652u);
            // Base of a four-entry signed-byte table, read from the literal at 0x02037F64 and
            // indexed by r4.
            ctx.R6 = 35256308u;

            /* 02037EF0    mov r4, #0x0 */
            ctx.R4 = 0u;
// Loop head. Events are checked on each of the four iterations.
L_02037EF2:

            Scheduler.Cycles += CPUTiming.FetchCycles(33783520, 3, thumb: true);
            Recomp.NoteBlock(ctx, 33783538u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33783538u);

            /* 02037EF2    ldrsb r0, [r6, r4] */
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R4);

            /* 02037EF4    cmp r0, #0x0 */
            { var _alu_rn_057 = ctx.R0; uint _alu_rm_057 = 0;
            // The sbyte cast sign-extends the byte, so 0x80–0xFF become negative; 0xFF, for
            // example, becomes 0xFFFFFFFF and sets N.
            var _alu_res_057 = _alu_rn_057 - _alu_rm_057;
            // Subtracting zero never overflows, so V stays false and blt reduces to a test of N
            // alone.
            ctx.N = (int)_alu_res_057 < 0; ctx.V = ((_alu_rn_057 ^ _alu_rm_057) & (_alu_rn_057 ^ _alu_res_057) & 0x80000000u) != 0; }

            /* 02037EF6    blt 0x02037F06 */
            if (ctx.N != ctx.V)
            {
                // A negative table entry skips the call for that index.
                Scheduler.Cycles += CPUTiming.JumpCycles(33783558u, thumb: true);
            }
            else
            {
                // The entry offset is ((r4 << 2) + r4) << 6, which is r4 × 320. For r4 = 3 this
                // gives 12, then 15, then 960.
                Scheduler.Cycles += CPUTiming.FetchCycles(33783520, 4, thumb: true)
                    + CPUTiming.FetchCycles(33783552, 3, thumb: true);

                /* 02037EF8    lsl r0, r4, #0x2 */
                ctx.R0 = ctx.R4 << 2;

                /* 02037EFA    add r0, r4, r0 */
                ctx.R0 = ctx.R4 + ctx.R0;

                /* 02037EFC    lsl r0, r0, #0x6 */
                ctx.R0 = ctx.R0 << 6;

                /* 02037EFE    add r0, r7, r0 */
                { var _alu_rn_063 = ctx.R7; uint _alu_rm_063 = ctx.R0;
                var _alu_res_063 = _alu_rn_063 + _alu_rm_063;
                ctx.R0 = _alu_res_063; }

                /* 02037F00    add r1, r5, #0x0 */
                { var _alu_rn_064 = ctx.R5; uint _alu_rm_064 = 0;
                var _alu_res_064 = _alu_rn_064 + _alu_rm_064;
                ctx.N = (int)_alu_res_064 < 0; ctx.Z = _alu_res_064 == 0; ctx.C = _alu_res_064 < _alu_rn_064; ctx.V = ((_alu_rn_064 ^ _alu_res_064) & (_alu_rm_064 ^ _alu_res_064) & 0x80000000u) != 0;
                // r1 carries the 0/1 value in r5 that was derived from the second FUN_02032D04
                // result.
                ctx.R1 = _alu_res_064; }

                /* 02037F02    bl 0x02035FD8 */
                ctx.R14 = 33783559u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33775576u, thumb: true);
                Recomp.PushActiveCall(33783558u);
                // FUN_02035FD8 is called with r0 = base + index × 320 and r1 = r5.
                Funcs.FUN_02035FD8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783558u)) return;
            }
L_02037F06:

            /* 02037F06    add r4, #0x1 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783552, 3, thumb: true);
            ctx.R4 = ctx.R4 + 1u;

            /* 02037F08    cmp r4, #0x4 */
            { var _alu_rn_068 = ctx.R4; uint _alu_rm_068 = 4u;
            var _alu_res_068 = _alu_rn_068 - _alu_rm_068;
            // The loop runs while r4 < 4 as a signed compare, covering indices 0, 1, 2 and 3.
            ctx.N = (int)_alu_res_068 < 0; ctx.V = ((_alu_rn_068 ^ _alu_rm_068) & (_alu_rn_068 ^ _alu_res_068) & 0x80000000u) != 0; }

            /* 02037F0A    blt 0x02037EF2 */
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33783538u, thumb: true);
                goto L_02037EF2;
            }

            /* 02037F0C    ldr r1, [0x02037F68] */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783552, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783656u);
            // Literal from 0x02037F68. The byte at offset 3 from it is read sign-extended.
            ctx.R1 = 35256324u;

            /* 02037F0E    mov r0, #0x3 */
            ctx.R0 = 3u;

            /* 02037F10    ldrsb r0, [r1, r0] */
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);

            /* 02037F12    cmp r0, #0x0 */
            { var _alu_rn_071 = ctx.R0; uint _alu_rm_071 = 0;
            var _alu_res_071 = _alu_rn_071 - _alu_rm_071;
            // A negative byte skips FUN_0205EC40 and returns 0.
            ctx.N = (int)_alu_res_071 < 0; ctx.C = _alu_rn_071 >= _alu_rm_071; ctx.V = ((_alu_rn_071 ^ _alu_rm_071) & (_alu_rn_071 ^ _alu_res_071) & 0x80000000u) != 0;
             }

            /* 02037F14    blt 0x02037F5A */
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33783642u, thumb: true);
                goto L_02037F5A;
            }

            /* 02037F16    mov r1, #0x1 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783552, 3, thumb: true);
            // r1 becomes the inverse of r5, that is 1 when r5 = 0 and 0 otherwise.
            ctx.R1 = 1u;

            /* 02037F18    cmp r5, #0x0 */
            { var _alu_rn_073 = ctx.R5; uint _alu_rm_073 = 0;
            var _alu_res_073 = _alu_rn_073 - _alu_rm_073;
            ctx.N = (int)_alu_res_073 < 0; ctx.Z = _alu_res_073 == 0; ctx.C = _alu_rn_073 >= _alu_rm_073; ctx.V = ((_alu_rn_073 ^ _alu_rm_073) & (_alu_rn_073 ^ _alu_res_073) & 0x80000000u) != 0; }

            /* 02037F1A    beq 0x02037F1E */
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33783582u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33783552, 1, thumb: true);

                /* 02037F1C    mov r1, #0x0 */
                { ctx.N = false; ctx.Z = true;
                // r0 still holds the non-negative byte read above and serves as the first
                // argument.
                ctx.R1 = 0u; }
            }
L_02037F1E:

            /* 02037F1E    bl 0x0205EC40 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783552, 1, thumb: true)
                + CPUTiming.FetchCycles(33783584, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33942592u, thumb: true);
            ctx.R14 = 33783587u;
            Recomp.PushActiveCall(33783586u);
            // FUN_0205EC40 is called with the byte in r0 and the inverted flag in r1.
            Funcs.FUN_0205EC40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783586u)) return;
L_02037F22:

            /* 02037F22    b 0x02037F5A */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783584, 1, thumb: true);
            // After the call the routine returns 0 through L_02037F5A.
            Scheduler.Cycles += CPUTiming.JumpCycles(33783642u, thumb: true);
            goto L_02037F5A;
// Reached only when the first FUN_02032D04 result is not -1.
L_02037F24:

            /* 02037F24    cmp r4, #0x4 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783584, 2, thumb: true);
            { var _alu_rn_084 = ctx.R4; uint _alu_rm_084 = 4u;
            // The compare is unsigned, because bcc tests C alone. A result of 2 takes the index
            // path, while 0xFFFFFFFE is ≥ 4 and takes the buffer path.
            ctx.C = _alu_rn_084 >= _alu_rm_084; }

            /* 02037F26    bcc 0x02037F4A */
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33783626u, thumb: true);
                goto L_02037F4A;
            }

            /* 02037F28    add r4, r13, #0x10 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783584, 5, thumb: true);
            { var _alu_rn_086 = ctx.R13; uint _alu_rm_086 = 16u;
            var _alu_res_086 = _alu_rn_086 + _alu_rm_086;
            // r4 = sp+16 points at the 256 bytes that run from sp+16 to the end of the frame,
            // above the four words at sp+0 to sp+12.
            ctx.R4 = _alu_res_086; }

            /* 02037F2A    ldr r1, [0x02037F6C] */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783660u);
            // r1 is a constant read from the literal word at 0x02037F6C.
            ctx.R1 = 34586743u;

            /* 02037F2C    add r0, r4, #0x0 */
            { var _alu_rn_088 = ctx.R4; uint _alu_rm_088 = 0;
            var _alu_res_088 = _alu_rn_088 + _alu_rm_088;
            ctx.N = (int)_alu_res_088 < 0; ctx.Z = _alu_res_088 == 0; ctx.C = _alu_res_088 < _alu_rn_088; ctx.V = ((_alu_rn_088 ^ _alu_res_088) & (_alu_rm_088 ^ _alu_res_088) & 0x80000000u) != 0;
            ctx.R0 = _alu_res_088; }

            /* 02037F2E    bl 0x0200FD34 */
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, thumb: true);
            ctx.R14 = 33783603u;
            Recomp.PushActiveCall(33783602u);
            // FUN_0200FD34 is called with the buffer in r0 and that constant in r1.
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783602u)) return;
L_02037F32:

            /* 02037F32    add r0, r4, #0x0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783584, 3, thumb: true);
            { var _alu_rn_091 = ctx.R4; uint _alu_rm_091 = 0;
            var _alu_res_091 = _alu_rn_091 + _alu_rm_091;
            ctx.N = (int)_alu_res_091 < 0; ctx.Z = _alu_res_091 == 0; ctx.C = _alu_res_091 < _alu_rn_091; ctx.V = ((_alu_rn_091 ^ _alu_res_091) & (_alu_rm_091 ^ _alu_res_091) & 0x80000000u) != 0;
            ctx.R0 = _alu_res_091; }

            /* 02037F34    bl 0x0200FD20 */
            ctx.R14 = 33783609u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, thumb: true);
            Recomp.PushActiveCall(33783608u);
            // FUN_0200FD20 is called on the same buffer, and its r0 result is used as a byte
            // offset below.
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783608u)) return;
L_02037F38:

            /* 02037F38    ldr r1, [0x02037F70] */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783584, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783664u);
            ctx.R1 = 34586781u;

            /* 02037F3A    add r0, r4, r0 */
            { var _alu_rn_095 = ctx.R4; uint _alu_rm_095 = ctx.R0;
            var _alu_res_095 = _alu_rn_095 + _alu_rm_095;
            ctx.N = (int)_alu_res_095 < 0; ctx.Z = _alu_res_095 == 0; ctx.C = _alu_res_095 < _alu_rn_095; ctx.V = ((_alu_rn_095 ^ _alu_res_095) & (_alu_rm_095 ^ _alu_res_095) & 0x80000000u) != 0;
            // The result is added to the buffer address; for example a result of 5 gives sp+21.
            ctx.R0 = _alu_res_095; }

            /* 02037F3C    bl 0x0200FBC4 */
            ctx.R14 = 33783617u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, thumb: true);
            Recomp.PushActiveCall(33783616u);
            // FUN_0200FBC4 is called at buffer + offset with the constant from the literal at
            // 0x02037F70.
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783616u)) return;
L_02037F40:

            /* 02037F40    ldr r0, [r13, #0x4] */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783616, 4, thumb: true);
            // Reloads the incoming argument that was stored at sp+4 at 0x02037ECA.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);

            /* 02037F42    add r1, r4, #0x0 */
            { var _alu_rn_098 = ctx.R4; uint _alu_rm_098 = 0;
            var _alu_res_098 = _alu_rn_098 + _alu_rm_098;
            ctx.N = (int)_alu_res_098 < 0; ctx.Z = _alu_res_098 == 0; ctx.C = _alu_res_098 < _alu_rn_098; ctx.V = ((_alu_rn_098 ^ _alu_res_098) & (_alu_rm_098 ^ _alu_res_098) & 0x80000000u) != 0;
            ctx.R1 = _alu_res_098; }

            /* 02037F44    bl 0x020A5B64 */
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, thumb: true);
            ctx.R14 = 33783625u;
            Recomp.PushActiveCall(33783624u);
            // FUN_020A5B64 is called with r0 = original argument and r1 = buffer.
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783624u)) return;
L_02037F48:

            /* 02037F48    b 0x02037F5C */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783616, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33783644u, thumb: true);
            // Skips the r0 = 0 step, so FUN_020A5B64's r0 becomes the return value.
            goto L_02037F5C;
L_02037F4A:

            /* 02037F4A    lsl r0, r4, #0x2 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783616, 8, thumb: true);
            // Index path for results below 4. It uses the same × 320 offset as the loop, with r1
            // as the base, because r7 was never loaded on this path.
            ctx.R0 = ctx.R4 << 2;

            /* 02037F4C    add r0, r4, r0 */
            ctx.R0 = ctx.R4 + ctx.R0;

            /* 02037F4E    ldr r1, [0x02037F60] */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783648u);
            ctx.R1 = 35244460u;

            /* 02037F50    lsl r0, r0, #0x6 */
            ctx.R0 = ctx.R0 << 6;

            /* 02037F52    add r0, r1, r0 */
            { var _alu_rn_102 = ctx.R1; uint _alu_rm_102 = ctx.R0;
            var _alu_res_102 = _alu_rn_102 + _alu_rm_102;
            ctx.R0 = _alu_res_102; }

            /* 02037F54    add r1, r5, #0x0 */
            { var _alu_rn_103 = ctx.R5; uint _alu_rm_103 = 0;
            var _alu_res_103 = _alu_rn_103 + _alu_rm_103;
            ctx.N = (int)_alu_res_103 < 0; ctx.Z = _alu_res_103 == 0; ctx.C = _alu_res_103 < _alu_rn_103; ctx.V = ((_alu_rn_103 ^ _alu_res_103) & (_alu_rm_103 ^ _alu_res_103) & 0x80000000u) != 0;
            ctx.R1 = _alu_res_103; }

            /* 02037F56    bl 0x02035FD8 */
            Scheduler.Cycles += CPUTiming.JumpCycles(33775576u, thumb: true);
            ctx.R14 = 33783643u;
            Recomp.PushActiveCall(33783642u);
            Funcs.FUN_02035FD8(ctx);
            Recomp.PopActiveCall();
            // FUN_02035FD8 is called with r0 = base + r4 × 320 and r1 = r5, after which 0 is
            // returned.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783642u)) return;
L_02037F5A:

            /* 02037F5A    mov r0, #0x0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(33783616, 1, thumb: true);
            { var _alu_res_105 = 0u;
            ctx.N = (int)_alu_res_105 < 0; ctx.Z = _alu_res_105 == 0;
            // Return value 0 for every path except the buffer path.
            ctx.R0 = _alu_res_105; }
L_02037F5C:

            /* 02037F5C    add r13, #0x110 */
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(33783616, 2, thumb: true);
            // Releases the 272-byte frame, so sp points back at the six saved words.
            ctx.R13 = ctx.R13 + 272;
            var _epilogueAddr = ctx.R13;

            /* 02037F5E    ldmia r13!, { r3, r4, r5, r6, r7, r15 } */
            var _epilogueSp = _epilogueAddr;
            // The words are restored in push order: r3 at sp+0 through r7 at sp+16. The popped
            // return address comes from sp+20.
            ctx.R3 = Memory.Read32(_epilogueSp);
            ctx.R4 = Memory.Read32(_epilogueSp + 4);
            ctx.R5 = Memory.Read32(_epilogueSp + 8);
            ctx.R6 = Memory.Read32(_epilogueSp + 12);
            ctx.R7 = Memory.Read32(_epilogueSp + 16);
            var _popEA = Memory.Read32(_epilogueSp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_epilogueSp, 6, false);
            ctx.R13 = _epilogueAddr + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_popEA, thumb: (_popEA & 1) != 0);
            // A popped address that matches the entry lr, ignoring bit 0, counts as an ordinary
            // return.
            if ((_popEA & 0xFFFFFFFE) == retTaggedMask) goto __countedReturn;
            {
                var _retEA = _popEA & 0xFFFFFFFE;
                // Any other popped address that matches a label in this routine continues
                // execution there.
                if (_retEA == 33783524u) goto L_02037EE4;
                if (_retEA == 33783538u) goto L_02037EF2;
                if (_retEA == 33783558u) goto L_02037F06;
                if (_retEA == 33783582u) goto L_02037F1E;
                if (_retEA == 33783588u) goto L_02037F24;
                if (_retEA == 33783626u) goto L_02037F4A;
                if (_retEA == 33783642u) goto L_02037F5A;
                if (_retEA == 33783644u) goto L_02037F5C;
                // The unsigned subtraction wraps addresses below 0x02037EB6 to large values, so
                // one compare covers 0x02037EB6 up to, but not including, 33783478 + 190 =
                // 0x02037F74. Any other address in that range throws. Addresses outside it are
                // handed to IndirectJump, followed by a TailJump using lr and the entry mask.
                if (_retEA - 33783478u < 190u) throw Recomp.JumpError("FUN_02037EB4", 33783646u, _popEA);
                { var _implTarget = ctx.R14; Recomp.IndirectJump(ctx, _popEA); Recomp.TailJump(ctx, _implTarget, retTaggedMask); }
            }
// CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the popped address, so an odd return
// address stays in Thumb and an even one switches to ARM.
__countedReturn:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_popEA & 1u) << 5, 255);
        }
    }
}
