/*
 * Emulates four Thumb routines on a register context, keeping the stack in emulated memory and
 * charging scheduler cycles as each block runs. FUN_02060A10 reads one byte from a table at
 * 0x0219c12c, indexed by R0. The other three routines sign-extend that byte and pass it, together
 * with a slot number, to FUN_020606A8, then test the word it returns against 0x7fffffff.
 * FUN_02060A58 returns 1 or 0 for a single slot. FUN_02060A1C writes into a byte buffer the slots
 * 0..14 whose result differs from 0x7fffffff, in slot order. FUN_02060990 writes the same slots
 * ordered by ascending signed result. Both list builders append 0xFF and return the count. Each
 * routine can be re-entered mid-body through the pending-resume check, and every call is wrapped
 * in PushActiveCall/PopActiveCall so an unwind can resume at the call's return label.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

// arm 60: 02060990..02060a10 (128 bytes, thumb)
// arm 60: 02060a1c..02060a58 (60 bytes, thumb)
// arm 60: 02060a58..02060a7c (36 bytes, thumb)
// arm 60: 02060a10..02060a1c (12 bytes, thumb)

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 is the destination byte buffer and R1 the table index. For each slot 0..14 the
        /// routine stores the FUN_020606A8 result in a 15-word stack array, the 0x3c bytes reserved
        /// under the saved registers. It then repeatedly picks the smallest remaining signed value,
        /// writes that slot number to the buffer and overwrites the array entry with 0x7fffffff so
        /// the slot is not picked again.
        /// </summary>
        public static void FUN_02060990(RecompContext ctx) // arm 60: 02060990..02060a10
        {
            Recomp.NoteEntry(0x02060990);
            // Bit 0 is cleared so that later comparisons with popped return addresses ignore the
            // instruction-set mode.
            uint returnAddress = ctx.R14 & ~0x1u;
            uint ret;
            // When an unwind is being resumed, control jumps straight to the recorded block
            // instead of rerunning the prologue. The listed addresses are block starts and the
            // return points after each call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206099c)) goto __0206099c;
                if (Recomp.TakePendingResume(0x020609a8)) goto __020609a8;
                if (Recomp.TakePendingResume(0x020609b2)) goto __020609b2;
                if (Recomp.TakePendingResume(0x020609ca)) goto __020609ca;
                if (Recomp.TakePendingResume(0x020609d2)) goto __020609d2;
                if (Recomp.TakePendingResume(0x020609e2)) goto __020609e2;
                if (Recomp.TakePendingResume(0x02060a00)) goto __02060a00;
                if (Recomp.TakePendingResume(0x02060a04)) goto __02060a04;
            }
            // Charges the entry block's fetch cost before its instructions run. HandleEvents runs
            // once the count reaches the next scheduled event, so events are only serviced at
            // block boundaries.
            Scheduler.Cycles += FetchCycles(0x02060980, 6, true);
            Recomp.NoteBlock(ctx, 0x02060990);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02060990);
            // push {r4-r7, lr}
            ctx.R13 -= 0x14; Memory.Write32(ctx.R13 + 0x0, ctx.R4); Memory.Write32(ctx.R13 + 0x4, ctx.R5); Memory.Write32(ctx.R13 + 0x8, ctx.R6); Memory.Write32(ctx.R13 + 0xc, ctx.R7); Memory.Write32(ctx.R13 + 0x10, ctx.R14); Scheduler.Cycles -= SequentialSaving(ctx.R13, 5, true);
            // sub sp, #0x3c
            ctx.R13 = ctx.R13 - 0x3c;
            // mov r7, r0
            ctx.R7 = ctx.R0;
            // mov r6, r1
            ctx.R6 = ctx.R1;
            // mov r4, #0x0
            ctx.R4 = 0x00000000;
            // mov r5, #0x0
            ctx.R5 = 0x00000000;
        // First loop, slot R5 from 0 to 14. It sets buffer byte R5 to 0xFF (mvn of zero) and then
        // looks up the table byte for R6. R6 stays the same in this loop, so every pass reads the
        // same table entry and only the slot passed to FUN_020606A8 changes.
        __0206099c:
            Scheduler.Cycles += FetchCycles(0x02060980, 2, true) + FetchCycles(0x020609a0, 4, true);
            Recomp.NoteBlock(ctx, 0x0206099c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206099c);
            // mov r0, #0x0
            ctx.R0 = 0x00000000;
            // mvn r0, r0
            ctx.R0 = ~ctx.R0;
            // strb r0, [r7, r5]
            Memory.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0);
            // add r0, r6, #0x0
            { uint lhs = ctx.R6, res = lhs + 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0; ctx.R0 = res; }
            // R14 holds the return address with bit 0 set, so the callee returns in Thumb state.
            // If an unwind is pending and cannot resume at this call site, the routine returns
            // immediately.
            Scheduler.Cycles += JumpCycles(0x02060a10, true);
            // bl 0x02060a10
            ctx.R14 = 0x020609a9; Recomp.PushActiveCall(0x020609a8); Funcs.FUN_02060A10(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020609a8)) return;
        // The lsl/asr pair sign-extends the table byte, so 0x80..0xFF reach FUN_020606A8 as
        // negative values; for example, 0xFE becomes 0xFFFFFFFE (-2).
        __020609a8:
            Scheduler.Cycles += FetchCycles(0x020609a0, 5, true);
            // lsl r0, r0, #0x18
            ctx.R0 = ctx.R0 << 24;
            // asr r0, r0, #0x18
            ctx.R0 = (uint)((int)ctx.R0 >> 24);
            // add r1, r5, #0x0
            { uint lhs = ctx.R5, res = lhs + 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0; ctx.R1 = res; }
            Scheduler.Cycles += JumpCycles(0x020606a8, true);
            // bl 0x020606a8
            ctx.R14 = 0x020609b3; Recomp.PushActiveCall(0x020609b2); Funcs.FUN_020606A8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020609b2)) return;
        // Stores the result at sp + R5*4, so slot 14 lands at offset 0x38, the last word of the
        // 0x3c area. The counter is sign-extended through a byte, which changes nothing for 0..15.
        // blt tests N != V, a signed less-than.
        __020609b2:
            Scheduler.Cycles += FetchCycles(0x020609a0, 7, true) + FetchCycles(0x020609c0, 1, true);
            // lsl r2, r5, #0x2
            ctx.R2 = ctx.R5 << 2;
            // mov r1, sp
            ctx.R1 = ctx.R13;
            // str r0, [r1, r2]
            Memory.Write32(ctx.R1 + ctx.R2, ctx.R0);
            // add r0, r5, #0x1
            ctx.R0 = ctx.R5 + 1;
            // lsl r0, r0, #0x18
            ctx.R0 = ctx.R0 << 24;
            // asr r5, r0, #0x18
            ctx.R5 = (uint)((int)ctx.R0 >> 24);
            // cmp r5, #0xf
            { uint lhs = ctx.R5, res = lhs - 15u; ctx.N = (int)res < 0; ctx.V = (int)((lhs ^ 15u) & (lhs ^ res)) < 0; }
            // blt 0x0206099c
            if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(0x0206099c, true); goto __0206099c; }
            // R1 becomes the output position 0, and R0 becomes 0xFFFFFFFF >> 1 = 0x7fffffff. That
            // value is both the starting minimum for each search and the marker written over a
            // chosen slot. R0 is not changed again before the epilogue overwrites it.
            Scheduler.Cycles += FetchCycles(0x020609c0, 4, true);
            // mov r1, #0x0
            ctx.R1 = 0x00000000;
            // sub r0, r1, #0x1
            ctx.R0 = ctx.R1 - 1;
            // lsr r0, r0, #0x1
            ctx.R0 = ctx.R0 >> 1;
            // b 0x02060a00
            Scheduler.Cycles += JumpCycles(0x02060a00, true);
            goto __02060a00;
        // One selection pass. R2 = -1 means no slot has been found yet, R12 holds the smallest
        // value seen (starting at 0x7fffffff), and R3 scans the 15 slots.
        __020609ca:
            Scheduler.Cycles += FetchCycles(0x020609c0, 4, true);
            Recomp.NoteBlock(ctx, 0x020609ca);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020609ca);
            // mov r2, #0x0
            ctx.R2 = 0x00000000;
            // mvn r2, r2
            ctx.R2 = ~ctx.R2;
            // mov r12, r0
            ctx.R12 = ctx.R0;
            // mov r3, #0x0
            ctx.R3 = 0x00000000;
        // R6 and R5 serve as scratch here because their earlier contents are no longer read. bge
        // (N == V) skips the update when the slot value is greater than or equal to the current
        // minimum. Ties therefore keep the lower slot, and an entry equal to 0x7fffffff is never
        // chosen.
        __020609d2:
            Scheduler.Cycles += FetchCycles(0x020609c0, 6, true);
            Recomp.NoteBlock(ctx, 0x020609d2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020609d2);
            // lsl r6, r3, #0x2
            ctx.R6 = ctx.R3 << 2;
            // mov r5, sp
            ctx.R5 = ctx.R13;
            // ldr r6, [r5, r6]
            ctx.R6 = Loads.Word(ctx.R5 + ctx.R6);
            // mov r5, r12
            ctx.R5 = ctx.R12;
            // cmp r6, r5
            { uint lhs = ctx.R6, rhs = ctx.R5, res = lhs - rhs; ctx.N = (int)res < 0; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0; }
            // bge 0x020609e2
            if (ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(0x020609e2, true); }
            else
            {
                // Charges the two instructions that record a new minimum and its slot; the taken
                // branch charges a jump instead.
                Scheduler.Cycles += FetchCycles(0x020609c0, 1, true) + FetchCycles(0x020609e0, 1, true);
                // mov r12, r6
                ctx.R12 = ctx.R6;
                // mov r2, r3
                ctx.R2 = ctx.R3;
            }
        __020609e2:
            Scheduler.Cycles += FetchCycles(0x020609e0, 5, true);
            // add r3, r3, #0x1
            ctx.R3 = ctx.R3 + 1;
            // lsl r3, r3, #0x18
            ctx.R3 = ctx.R3 << 24;
            // asr r3, r3, #0x18
            ctx.R3 = (uint)((int)ctx.R3 >> 24);
            // cmp r3, #0xf
            { uint lhs = ctx.R3, res = lhs - 15u; ctx.N = (int)res < 0; ctx.V = (int)((lhs ^ 15u) & (lhs ^ res)) < 0; }
            // blt 0x020609d2
            if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(0x020609d2, true); goto __020609d2; }
            // The chosen slot, or -1, is written as a byte at buffer position R1, so -1 stores
            // 0xFF. Only Z is needed by beq, so only Z is computed. When nothing below 0x7fffffff
            // is left, selection ends early.
            Scheduler.Cycles += FetchCycles(0x020609e0, 5, true);
            // mov r3, #0x0
            ctx.R3 = 0x00000000;
            // mvn r3, r3
            ctx.R3 = ~ctx.R3;
            // strb r2, [r7, r1]
            Memory.Write8(ctx.R7 + ctx.R1, (byte)ctx.R2);
            // cmp r2, r3
            ctx.Z = ctx.R2 - ctx.R3 == 0u;
            // beq 0x02060a04
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x02060a04, true); goto __02060a04; }
            // Marks the chosen array entry with 0x7fffffff and advances R4 (the count) and R1 (the
            // position). Both start at 0 and step together, so they stay equal.
            Scheduler.Cycles += FetchCycles(0x020609e0, 5, true);
            // lsl r3, r2, #0x2
            ctx.R3 = ctx.R2 << 2;
            // mov r2, sp
            ctx.R2 = ctx.R13;
            // add r4, r4, #0x1
            ctx.R4 = ctx.R4 + 1;
            // str r0, [r2, r3]
            Memory.Write32(ctx.R2 + ctx.R3, ctx.R0);
            // add r1, r1, #0x1
            ctx.R1 = ctx.R1 + 1;
        // Limits selection to 15 passes, so the loop stops after the fifteenth slot is written
        // even without a -1 result.
        __02060a00:
            Scheduler.Cycles += FetchCycles(0x02060a00, 2, true);
            // cmp r1, #0xf
            { uint lhs = ctx.R1, res = lhs - 15u; ctx.N = (int)res < 0; ctx.V = (int)((lhs ^ 15u) & (lhs ^ res)) < 0; }
            // blt 0x020609ca
            if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(0x020609ca, true); goto __020609ca; }
        // Epilogue: writes 0xFF at position R4 and returns R4. Example: if every slot except 3
        // (value 9) and 7 (value -2) returns 0x7fffffff, the buffer becomes 7, 3, 0xFF and R0 is
        // 2. With 15 slots written, the terminator lands at offset 15.
        __02060a04:
            do
            {
                Scheduler.Cycles += 1L + FetchCycles(0x02060a00, 6, true);
                // mov r0, #0x0
                ctx.R0 = 0x00000000;
                // mvn r0, r0
                ctx.R0 = ~ctx.R0;
                // strb r0, [r7, r4]
                Memory.Write8(ctx.R7 + ctx.R4, (byte)ctx.R0);
                // add r0, r4, #0x0
                { uint lhs = ctx.R4, res = lhs + 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0; ctx.R0 = res; }
                // add sp, #0x3c
                ctx.R13 = ctx.R13 + 0x3c;
                // pop {r4-r7, pc}
                { uint sp = ctx.R13; ctx.R4 = Memory.Read32(sp); ctx.R5 = Memory.Read32(sp + 4); ctx.R6 = Memory.Read32(sp + 8); ctx.R7 = Memory.Read32(sp + 12); ret = Memory.Read32(sp + 16); Scheduler.Cycles -= SequentialSaving(sp, 5, false); ctx.R13 = sp + 0x14; }
                // Bit 0 of the popped PC selects Thumb or ARM timing for the jump cost.
                Scheduler.Cycles += JumpCycles(ret, (ret & 0x1u) != 0);
                // Normal case: the popped address equals the caller's return address.
                if ((ret & ~0x1u) == returnAddress) goto __return;
                // A popped address that names one of this routine's block labels continues at that
                // label; the enclosing loop handles the epilogue's own address.
                switch (ret & ~0x1u)
                {
                    case 0x0206099c: goto __0206099c;
                    case 0x020609ca: goto __020609ca;
                    case 0x020609d2: goto __020609d2;
                    case 0x020609e2: goto __020609e2;
                    case 0x02060a00: goto __02060a00;
                }
            }
            while ((ret & ~0x1u) == 0x02060a04);
            // An address inside this routine that matches no label raises JumpError. The unsigned
            // subtraction lets one compare cover 0x02060992 through 0x02060a0f.
            if ((ret & ~0x1u) - 0x02060992 < 0x7e) throw Recomp.JumpError("FUN_02060990", 0x02060a0e, ret);
            // Any other target goes through IndirectJump, and TailJump then receives the saved
            // link register and the expected return address.
            uint link = ctx.R14; Recomp.IndirectJump(ctx, ret); Recomp.TailJump(ctx, link, returnAddress);
        // Copies bit 0 of the popped address into the CPSR T bit (bit 5), as bx does.
        __return:
            // bx lr
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret & 0x1u) << 5, 0xff);
        }

        /// <summary>
        /// Returns in R0 the byte at 0x0219c12c + R0, zero-extended, with no range check on R0. It
        /// overwrites R1 with the table base and has no stack frame or resume labels.
        /// </summary>
        public static void FUN_02060A10(RecompContext ctx) // arm 60: 02060a10..02060a1c
        {
            Recomp.NoteEntry(0x02060a10);
            uint returnAddress = ctx.R14 & ~0x1u;
            Scheduler.Cycles += FetchCycles(0x02060a00, 3, true);
            Recomp.NoteBlock(ctx, 0x02060a10);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02060a10);
            // Charges the literal-pool read that supplies the table base.
            Scheduler.Cycles += ReadWordCycles(0x02060a18);
            // ldr r1, =0x0219c12c
            ctx.R1 = 0x0219c12c;
            // ldrb r0, [r1, r0]
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            // bx lr
            uint ret = ctx.R14;
            Scheduler.Cycles += JumpCycles(ret, (ret & 0x1u) != 0);
            // Handles an R14 that does not match the address recorded on entry.
            if ((ret & ~0x1u) != returnAddress)
            {
                // A target inside this routine, 0x02060a12 through 0x02060a1b, cannot be continued
                // and raises JumpError.
                if ((ret & ~0x1u) - 0x02060a12 < 0xa) throw Recomp.JumpError("FUN_02060A10", 0x02060a14, ret);
                uint link = ctx.R14; Recomp.IndirectJump(ctx, ret); Recomp.TailJump(ctx, link, returnAddress);
            }
            // The T bit follows bit 0 of R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xff);
        }

        /// <summary>
        /// R0 is the destination byte buffer and R1 the table index. Slots are checked in order
        /// 0..14, and each one whose FUN_020606A8 result is not 0x7fffffff is appended to the
        /// buffer. Unlike FUN_02060990, no stack array or sorting is needed; R3 is pushed and
        /// restored along with R4-R7.
        /// </summary>
        public static void FUN_02060A1C(RecompContext ctx) // arm 60: 02060a1c..02060a58
        {
            Recomp.NoteEntry(0x02060a1c);
            uint returnAddress = ctx.R14 & ~0x1u;
            uint ret;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02060a26)) goto __02060a26;
                if (Recomp.TakePendingResume(0x02060a2c)) goto __02060a2c;
                if (Recomp.TakePendingResume(0x02060a36)) goto __02060a36;
                if (Recomp.TakePendingResume(0x02060a40)) goto __02060a40;
            }
            // Prologue: R6 holds the buffer, R7 the table index, R4 the count and R5 the slot.
            Scheduler.Cycles += FetchCycles(0x02060a00, 2, true) + FetchCycles(0x02060a20, 3, true);
            Recomp.NoteBlock(ctx, 0x02060a1c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02060a1c);
            // push {r3-r7, lr}
            ctx.R13 -= 0x18; Memory.Write32(ctx.R13 + 0x0, ctx.R3); Memory.Write32(ctx.R13 + 0x4, ctx.R4); Memory.Write32(ctx.R13 + 0x8, ctx.R5); Memory.Write32(ctx.R13 + 0xc, ctx.R6); Memory.Write32(ctx.R13 + 0x10, ctx.R7); Memory.Write32(ctx.R13 + 0x14, ctx.R14); Scheduler.Cycles -= SequentialSaving(ctx.R13, 6, true);
            // mov r6, r0
            ctx.R6 = ctx.R0;
            // mov r7, r1
            ctx.R7 = ctx.R1;
            // mov r4, #0x0
            ctx.R4 = 0x00000000;
            // mov r5, #0x0
            ctx.R5 = 0x00000000;
        // Each pass reads the table byte for R7 again, sign-extends it and passes it with slot R5.
        __02060a26:
            Scheduler.Cycles += FetchCycles(0x02060a20, 3, true);
            Recomp.NoteBlock(ctx, 0x02060a26);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02060a26);
            // add r0, r7, #0x0
            { uint lhs = ctx.R7, res = lhs + 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0; ctx.R0 = res; }
            Scheduler.Cycles += JumpCycles(0x02060a10, true);
            // bl 0x02060a10
            ctx.R14 = 0x02060a2d; Recomp.PushActiveCall(0x02060a2c); Funcs.FUN_02060A10(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060a2c)) return;
        __02060a2c:
            Scheduler.Cycles += FetchCycles(0x02060a20, 5, true);
            // lsl r0, r0, #0x18
            ctx.R0 = ctx.R0 << 24;
            // asr r0, r0, #0x18
            ctx.R0 = (uint)((int)ctx.R0 >> 24);
            // add r1, r5, #0x0
            { uint lhs = ctx.R5, res = lhs + 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0; ctx.R1 = res; }
            Scheduler.Cycles += JumpCycles(0x020606a8, true);
            // bl 0x020606a8
            ctx.R14 = 0x02060a37; Recomp.PushActiveCall(0x02060a36); Funcs.FUN_020606A8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060a36)) return;
        // Only equality with 0x7fffffff is tested, so negative and large results both count as
        // present. Only Z is computed for this compare.
        __02060a36:
            Scheduler.Cycles += FetchCycles(0x02060a20, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x02060a54);
            // ldr r1, =0x7fffffff
            ctx.R1 = 0x7fffffff;
            // cmp r0, r1
            ctx.Z = ctx.R0 - ctx.R1 == 0u;
            // beq 0x02060a40
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x02060a40, true); }
            else
            {
                // Appends slot R5 at position R4 and advances the count.
                Scheduler.Cycles += FetchCycles(0x02060a20, 2, true);
                // strb r5, [r6, r4]
                Memory.Write8(ctx.R6 + ctx.R4, (byte)ctx.R5);
                // add r4, r4, #0x1
                ctx.R4 = ctx.R4 + 1;
            }
        // The loop reruns this block when a popped address equals 0x02060a40.
        __02060a40:
            do
            {
                Scheduler.Cycles += FetchCycles(0x02060a40, 5, true);
                // add r0, r5, #0x1
                ctx.R0 = ctx.R5 + 1;
                // lsl r0, r0, #0x18
                ctx.R0 = ctx.R0 << 24;
                // asr r5, r0, #0x18
                ctx.R5 = (uint)((int)ctx.R0 >> 24);
                // cmp r5, #0xf
                { uint lhs = ctx.R5, res = lhs - 15u; ctx.N = (int)res < 0; ctx.V = (int)((lhs ^ 15u) & (lhs ^ res)) < 0; }
                // blt 0x02060a26
                if (ctx.N != ctx.V) { Scheduler.Cycles += JumpCycles(0x02060a26, true); goto __02060a26; }
                // After slot 14, writes 0xFF at R4 and returns R4. Example: if only slots 2 and 9
                // give a result other than 0x7fffffff, the buffer holds 2, 9, 0xFF and R0 is 2.
                Scheduler.Cycles += 1L + FetchCycles(0x02060a40, 5, true);
                // mov r0, #0x0
                ctx.R0 = 0x00000000;
                // mvn r0, r0
                ctx.R0 = ~ctx.R0;
                // strb r0, [r6, r4]
                Memory.Write8(ctx.R6 + ctx.R4, (byte)ctx.R0);
                // add r0, r4, #0x0
                { uint lhs = ctx.R4, res = lhs + 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0; ctx.R0 = res; }
                // pop {r3-r7, pc}
                { uint sp = ctx.R13; ctx.R3 = Memory.Read32(sp); ctx.R4 = Memory.Read32(sp + 4); ctx.R5 = Memory.Read32(sp + 8); ctx.R6 = Memory.Read32(sp + 12); ctx.R7 = Memory.Read32(sp + 16); ret = Memory.Read32(sp + 20); Scheduler.Cycles -= SequentialSaving(sp, 6, false); ctx.R13 = sp + 0x18; }
                Scheduler.Cycles += JumpCycles(ret, (ret & 0x1u) != 0);
                if ((ret & ~0x1u) == returnAddress) goto __return;
                // A popped 0x02060a26 restarts the per-slot body.
                if ((ret & ~0x1u) == 0x02060a26) goto __02060a26;
            }
            while ((ret & ~0x1u) == 0x02060a40);
            // Unlabelled addresses from 0x02060a1e through 0x02060a57 raise JumpError.
            if ((ret & ~0x1u) - 0x02060a1e < 0x3a) throw Recomp.JumpError("FUN_02060A1C", 0x02060a52, ret);
            uint link = ctx.R14; Recomp.IndirectJump(ctx, ret); Recomp.TailJump(ctx, link, returnAddress);
        __return:
            // bx lr
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret & 0x1u) << 5, 0xff);
        }

        /// <summary>
        /// R0 is the table index and R1 the slot. Returns 1 in R0 when FUN_020606A8 gives anything
        /// other than 0x7fffffff, otherwise 0. Each outcome has its own pop and return-address
        /// check.
        /// </summary>
        public static void FUN_02060A58(RecompContext ctx) // arm 60: 02060a58..02060a7c
        {
            uint ret;
            Recomp.NoteEntry(0x02060a58);
            uint returnAddress = ctx.R14 & ~0x1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02060a60)) goto __02060a60;
                if (Recomp.TakePendingResume(0x02060a6a)) goto __02060a6a;
                if (Recomp.TakePendingResume(0x02060a74)) goto __02060a74;
            }
            Scheduler.Cycles += FetchCycles(0x02060a40, 4, true);
            Recomp.NoteBlock(ctx, 0x02060a58);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02060a58);
            // push {r4, lr}
            ctx.R13 -= 0x8; Memory.Write32(ctx.R13 + 0x0, ctx.R4); Memory.Write32(ctx.R13 + 0x4, ctx.R14); Scheduler.Cycles -= SequentialSaving(ctx.R13, 2, true);
            // add r4, r1, #0x0
            { uint lhs = ctx.R1, res = lhs + 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0; ctx.R4 = res; }
            Scheduler.Cycles += JumpCycles(0x02060a10, true);
            // bl 0x02060a10
            ctx.R14 = 0x02060a61; Recomp.PushActiveCall(0x02060a60); Funcs.FUN_02060A10(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060a60)) return;
        // R4, saved by the push, carries the slot across the table lookup, which overwrites R1.
        __02060a60:
            Scheduler.Cycles += FetchCycles(0x02060a60, 5, true);
            // lsl r0, r0, #0x18
            ctx.R0 = ctx.R0 << 24;
            // asr r0, r0, #0x18
            ctx.R0 = (uint)((int)ctx.R0 >> 24);
            // add r1, r4, #0x0
            { uint lhs = ctx.R4, res = lhs + 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (0u ^ res)) < 0; ctx.R1 = res; }
            Scheduler.Cycles += JumpCycles(0x020606a8, true);
            // bl 0x020606a8
            ctx.R14 = 0x02060a6b; Recomp.PushActiveCall(0x02060a6a); Funcs.FUN_020606A8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060a6a)) return;
        // beq reads only Z; equality with 0x7fffffff goes to the return-0 block.
        __02060a6a:
            Scheduler.Cycles += FetchCycles(0x02060a60, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x02060a78);
            // ldr r1, =0x7fffffff
            ctx.R1 = 0x7fffffff;
            // cmp r0, r1
            { uint lhs = ctx.R0, rhs = ctx.R1, res = lhs - rhs; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0; }
            // beq 0x02060a74
            if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x02060a74, true); }
            else
            {
                // Result present: return 1, with N and Z set as Thumb MOVS sets them.
                Scheduler.Cycles += 1L + FetchCycles(0x02060a60, 2, true);
                // mov r0, #0x1
                ctx.R0 = 0x00000001; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u;
                // pop {r4, pc}
                uint sp = ctx.R13; ctx.R4 = Memory.Read32(sp); ret = Memory.Read32(sp + 4); Scheduler.Cycles -= SequentialSaving(sp, 2, false); ctx.R13 = sp + 0x8;
                Scheduler.Cycles += JumpCycles(ret, (ret & 0x1u) != 0);
                // Handles a popped address that is not the caller's return address.
                if ((ret & ~0x1u) != returnAddress)
                {
                    // A popped 0x02060a74 continues at the return-0 block. Other addresses from
                    // 0x02060a5a through 0x02060a7b raise JumpError.
                    if ((ret & ~0x1u) == 0x02060a74) goto __02060a74;
                    if ((ret & ~0x1u) - 0x02060a5a < 0x22) throw Recomp.JumpError("FUN_02060A58", 0x02060a72, ret);
                    uint link = ctx.R14; Recomp.IndirectJump(ctx, ret); Recomp.TailJump(ctx, link, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret & 0x1u) << 5, 0xff); return;
            }
        // Result equals 0x7fffffff: return 0. The loop repeats this block when the popped address
        // is this block's own start.
        __02060a74:
            while (true)
            {
                Scheduler.Cycles += 1L + FetchCycles(0x02060a60, 2, true);
                // mov r0, #0x0
                ctx.R0 = 0x00000000; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u;
                // pop {r4, pc}
                uint sp = ctx.R13; ctx.R4 = Memory.Read32(sp); ret = Memory.Read32(sp + 4); Scheduler.Cycles -= SequentialSaving(sp, 2, false); ctx.R13 = sp + 0x8;
                Scheduler.Cycles += JumpCycles(ret, (ret & 0x1u) != 0);
                if ((ret & ~0x1u) != returnAddress)
                {
                    if ((ret & ~0x1u) == 0x02060a74) continue;
                    if ((ret & ~0x1u) - 0x02060a5a < 0x22) throw Recomp.JumpError("FUN_02060A58", 0x02060a76, ret);
                    uint link = ctx.R14; Recomp.IndirectJump(ctx, ret); Recomp.TailJump(ctx, link, returnAddress);
                }
                // Leaves once the return, or the indirect jump, has completed.
                break;
            }
            // bx lr
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret & 0x1u) << 5, 0xff);
        }
    }
}
